using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// The MediaPolylineShape class.
    /// </summary>
    public class MediaPolylineShape : MediaBasePolylineShape
    {
        /// <summary>
        /// Initializes a new instance of the MediaPolylineShape class.
        /// </summary>
        /// <param name="numPts">The number of points being contained.</param>
        public MediaPolylineShape(int numPts): base(numPts)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MediaPolylineShape class.
        /// </summary>
        /// <param name="pts">.The array of the PointReal points.</param>
        public MediaPolylineShape(PointReal[] pts): base(pts)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MediaPolylineShape class.
        /// </summary>
        /// <param name="vector">Thevector being represented.</param>
        public MediaPolylineShape(Vector vector): base(vector)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MediaPolylineShape class.
        /// </summary>
        /// <param name="shape">The shape meta data being represented.</param>
        public MediaPolylineShape(BaseShape shape) : base(shape.DrawPoints)
        {
        }
    }
}
