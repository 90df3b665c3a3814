using System;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// One entry of Globals.ProjectionUnits: a map unit, its display name and how many metres
    /// one unit measures.
    /// </summary>
    public class ProjectionUnits
    {
        public CoordUnits id;
        public string name;
        public double to_meter;

        public ProjectionUnits(CoordUnits id, double to_meter, string name)
        {
            this.id = id;
            this.to_meter = to_meter;
            this.name = name;
        }
    }
}
