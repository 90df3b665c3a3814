/*
 * Keeps a list of child items and makes them act as one item. UpdateBounds merges the children's
 * boxes into one union and stores its two corners in the group's own points. ApplyTransform hands
 * the group's matrix to every child before moving the group itself, and Draw only draws the
 * children. The stream record nests each child's record behind its type id and point count, so
 * loading can build the right item type before reading it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// Items that move together as one: the group's box is the union of its items' boxes, and
    /// a transform of the group is applied to every item.
    /// </summary>
    public class GroupTrackItem : BaseTrackItem
    {
        List<TrackItem> _TrackItems = new List<TrackItem>();
        /// <summary>
        /// Set while UpdateBounds writes the union into Points, so that a nested UpdateBounds
        /// reached from that write falls through to the base instead of merging the children again.
        /// </summary>
        bool _Updating;

        public GroupTrackItem() : this(TimeSpan.Zero, TimeSpan.FromMilliseconds(1000), 1)
        {
        }

        public GroupTrackItem(TimeSpan start, TimeSpan end, double height) : base(start, end, height)
        {
        }

        public List<TrackItem> TrackItems
        {
            get { return _TrackItems; }
        }

        /// <summary>
        /// The box follows the items; an empty group keeps its own points.
        /// </summary>
        public override void UpdateBounds()
        {
            // Empty groups, nested calls and calls made while the points are in an update use the
            // base behaviour, which leaves the group's own points as they are.
            if (_Updating || _TrackItems == null || _TrackItems.Count == 0 || Points.InUpdate())
            {
                base.UpdateBounds();
                return;
            }
            RectReal r = _TrackItems[0].Bounds;
            // Example: children with x 0..1000, y -1..0 and x 0..1000, y -2..-1 give the union x
            // 0..1000, y -2..0.
            foreach (TrackItem item in _TrackItems)
            {
                item.UpdateBounds();
                r = new RectReal(Math.Min(r.Xmin, item.Bounds.Xmin), Math.Min(r.Ymin, item.Bounds.Ymin),
                                 Math.Max(r.Xmax, item.Bounds.Xmax), Math.Max(r.Ymax, item.Bounds.Ymax));
            }
            _Updating = true;
            try
            {
                Points.BeginUpdate();
                // The union is stored as two corner points, minimum first, and the base then
                // recomputes Bounds from them.
                Points[0] = r.Emin;
                Points[1] = r.Emax;
                Points.EndUpdate();
                base.UpdateBounds();
            }
            finally
            {
                // Cleared in finally so that an exception while writing the points does not leave
                // later calls stuck in the fall-through path.
                _Updating = false;
            }
        }

        public override void ApplyTransform()
        {
            MatrixReal matrix = TransformMatrix;
            if (matrix == null)
                return;
            // Children are moved first, so the UpdateBounds at the end merges their new boxes.
            foreach (TrackItem item in _TrackItems)
            {
                item.TransformMatrix = matrix;
                item.ApplyTransform();
            }
            base.ApplyTransform();
            UpdateBounds();
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            foreach (TrackItem item in _TrackItems)
                item.Draw(track, grapher, graphics, clipArea, mode);
        }

        /// <summary>
        /// After the group's own record: the item count, then per item its type id, point count
        /// and record.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Version of the group record, read and not checked.
            reader.ReadInt16();
            _TrackItems.Clear();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                int id = reader.ReadInt32();
                int numPoints = reader.ReadInt32();
                // The type id and point count written by SaveToStream choose and size the child
                // before its own record is read.
                TrackItem item = TimelineGlobals.CreateTrackItem(id, numPoints);
                item.LoadFromStream(reader);
                _TrackItems.Add(item);
            }
            UpdateBounds();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Must stay in step with LoadFromStream: version, count, then for each child its id,
            // point count and record.
            short version = 100;
            writer.Write(version);
            writer.Write(_TrackItems.Count);
            foreach (TrackItem item in _TrackItems)
            {
                writer.Write(item.TrackItemID);
                writer.Write(item.Points.Count);
                item.SaveToStream(writer);
            }
        }
    }
}
