/*
 * Keeps an in-memory drawing on a timeline clip and animates it, storing each shape's timed events
 * as a binary blob in a byte-array column of the shape's layer row. When a frame is rendered,
 * BlendImageAtSampleTime loads the events of every non-deleted shape. It starts each event and
 * plays it at the time relative to the clip's start, then paints the shapes of every visible layer
 * onto the frame. The static load and save helpers share one binary layout, written by WriteEvents
 * and parsed by ReadEvents. The clip itself is persisted as the base item data, a version, an
 * optional name and the whole drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MemCad;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// A clip holding a drawing (MemoryCad) whose shapes carry timed events. The drawing uses the
    /// frame's coordinates (0..Width, 0..Height of the source); each shape keeps its events in the
    /// layer column "Events".
    /// </summary>
    public class AnimatorTrackItem : BaseTrackItem
    {
        /// <summary>
        /// Column name shared by the constructor, which creates it as a byte[] column, and by every
        /// load and save of shape events.
        /// </summary>
        const string EVENTS_COLUMN = "Events";

        string _Name;
        MemoryCad _Cad;

        protected override int GetTrackItemID()
        {
            return 5;
        }

        public AnimatorTrackItem() : this(string.Empty, TimeSpan.Zero, TimeSpan.FromMilliseconds(1000), 1)
        {
        }

        /// <summary>
        /// A new drawing with one empty "Canvas" layer.
        /// </summary>
        public AnimatorTrackItem(string name, TimeSpan start, TimeSpan end, double height) : base(start, end, height)
        {
            _Name = name;
            _Cad = new MemoryCad();
            // New() runs before any layer is added; the drawing then gets one layer whose rows can
            // hold an event blob, and that layer is made current.
            _Cad.New();
            DBColumnCollection columns = new DBColumnCollection();
            columns.Add(EVENTS_COLUMN, typeof(byte[]), 0);
            _Cad.AddLayer("Canvas", columns);
            _Cad.CurrentLayerName = "Canvas";
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public MemoryCad Cad
        {
            get { return _Cad; }
            set { _Cad = value; }
        }

        #region Shape events

        /// <summary>
        /// The events stored on the shape the enumerator is at: a count, then per event its
        /// registry index and its own record.
        /// </summary>
        public static List<EventBase> LoadShapeEvents(Layer layer, IShapeEnumerator shapeEnumerator)
        {
            // The column value is cast with as, so a value that is not a byte[] arrives as null
            // and yields an empty list.
            return ReadEvents(layer, shapeEnumerator.Oid, shapeEnumerator[EVENTS_COLUMN] as byte[]);
        }

        public static List<EventBase> LoadShapeEvents(Layer layer, int oid)
        {
            IShapeEnumerator shapeEnumerator = layer.GetEnumerator();
            // The filter limits the enumerator to the shape with this oid; when none exists
            // MoveNext fails and an empty list is returned, and CancelFilter runs in both cases so
            // the enumerator is not left filtered.
            shapeEnumerator.SetFilter(oid);
            shapeEnumerator.Reset();
            List<EventBase> events = shapeEnumerator.MoveNext() ? LoadShapeEvents(layer, shapeEnumerator) : new List<EventBase>();
            shapeEnumerator.CancelFilter();
            return events;
        }

        public static void SaveShapeEvents(Layer layer, List<EventBase> events, IShapeEnumerator shapeEnumerator)
        {
            // Replaces the shape's whole event list, so the list passed in must hold every event
            // to keep, not only new ones.
            shapeEnumerator[EVENTS_COLUMN] = WriteEvents(events);
            shapeEnumerator.SaveDBColumnsChanges();
        }

        /// <summary>
        /// Stores the events on the layer's current row (position it with Layer.Go first).
        /// </summary>
        public static void SaveShapeEvents(Layer layer, List<EventBase> events)
        {
            layer.CurrentRow[EVENTS_COLUMN] = WriteEvents(events);
            layer.CurrentRow.SaveDBColumnsChanges();
        }

        static List<EventBase> ReadEvents(Layer layer, int oid, byte[] buffer)
        {
            List<EventBase> events = new List<EventBase>();
            if (buffer == null || buffer.Length == 0)
                return events;
            using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer)))
            {
                // Layout: an Int32 count, then for each event an Int32 registry index followed by
                // that event's own record; the index picks the class through MediaGlobals, which
                // also receives the layer and the shape's oid.
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    EventBase ev = MediaGlobals.CreateShapeEventInstance(reader.ReadInt32(), layer, oid);
                    // An unknown event type cannot be skipped: its record length is not stored.
                    if (ev == null)
                        break;
                    // Reading stops at the first unknown index, so the list keeps the events read
                    // before it and drops the rest.
                    ev.LoadFromStream(reader);
                    events.Add(ev);
                }
            }
            return events;
        }

        static byte[] WriteEvents(List<EventBase> events)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms);
                // An empty list still writes a 4-byte zero count rather than an empty array;
                // ReadEvents treats both as no events.
                writer.Write(events.Count);
                foreach (EventBase ev in events)
                {
                    writer.Write(ev.EventIndex);
                    ev.SaveToStream(writer);
                }
                // Flush pushes any buffered bytes into the MemoryStream before ToArray copies them
                // out; the using block disposes the stream.
                writer.Flush();
                return ms.ToArray();
            }
        }

        #endregion

        #region Drawing

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // The background styles are copied from the preferences on every draw, so preference
            // changes show at the next repaint.
            PenStyle.CopyFrom(TimelineGlobals.Preferences.AnimatorBackgroundPenStyle);
            BrushStyle.CopyFrom(TimelineGlobals.Preferences.AnimatorBackgroundBrushStyle);
            base.Draw(track, grapher, graphics, clipArea, mode);
            if (!IsVisibleInRect(clipArea))
                return;
            Rectangle rect = grapher.RealToRect(Globals.ClipBoxToArea(Bounds, clipArea));
            // The name starts rect.Height pixels from the left, past the square DrawLeftArrow uses
            // when the clip begins before the visible area.
            if (!string.IsNullOrEmpty(_Name))
            {
                using (Font font = new Font("Arial", 8f))
                    graphics.DrawString(_Name, font, Brushes.Black, rect.Left + rect.Height, rect.Top + 2);
            }
            DrawLeftArrow(track, grapher, graphics, clipArea, mode);
        }

        /// <summary>
        /// Plays the shapes' events up to the item's own time and paints the drawing over the
        /// frame. The item is a fresh copy loaded for this frame, so moving its shapes is safe.
        /// </summary>
        public override void BlendImageAtSampleTime(TracksSource source, Track track, int trackno, Grapher grapher, Graphics graphics, TimeSpan tsabs, BaseTrackItem overlap, bool forceFull, ref Bitmap bitmap)
        {
            // Event time is relative to the clip: with tsabs at 5 s and TrackStart at 3 s, events
            // are played at 2 s.
            TimeSpan tsrel = tsabs - TrackStart;
            foreach (Layer layer in _Cad.Layers)
            {
                IShapeEnumerator shapeEnumerator = layer.GetEnumerator();
                // All of a layer's events are collected before any of them is started, so no event
                // runs while this enumerator is still walking the layer's rows.
                shapeEnumerator.Reset();
                List<EventBase> events = new List<EventBase>();
                while (shapeEnumerator.MoveNext())
                    if (!shapeEnumerator.IsDeleted)
                        events.AddRange(LoadShapeEvents(layer, shapeEnumerator));
                // Events are started and animated even on hidden layers; visibility only matters
                // in the painting pass below.
                foreach (EventBase ev in events)
                {
                    ev.Start(source, this, grapher, bitmap);
                    ev.AnimateAt(tsrel, graphics);
                }
            }
            RectReal visualWindow = grapher.CurrentParams.VisualWindow;
            // Painting begins only after the events of every layer have been applied at tsrel.
            foreach (Layer layer in _Cad.Layers)
            {
                if (!layer.Visible)
                    continue;
                IShapeEnumerator shapeEnumerator = layer.GetEnumerator();
                shapeEnumerator.Reset();
                while (shapeEnumerator.MoveNext())
                {
                    if (shapeEnumerator.IsDeleted)
                        continue;
                    BaseShape shape = shapeEnumerator.LoadShape();
                    if (shape == null)
                        continue;
                    bool canPaint = true;
                    // The drawing's paint hook may clear canPaint to skip a shape; shapes that
                    // fail to load were already skipped above.
                    _Cad.OnBeforePaintShape(layer, shapeEnumerator.Oid, shape, grapher, graphics, visualWindow, ShapeDrawMode.Normal, ref canPaint);
                    if (canPaint)
                        shape.Draw(grapher, ref bitmap, graphics, visualWindow, null, ShapeDrawMode.Normal);
                }
            }
        }

        #endregion

        #region Stream

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version short is read past, and the fields follow in the exact order
            // SaveToStream writes them.
            reader.ReadInt16();
            // A flag byte tells whether a name follows; null and empty names are both saved as 0
            // and load back as string.Empty.
            _Name = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            // A new MemoryCad replaces the one built by the constructor, so its default Canvas
            // layer gives way to the loaded layers.
            _Cad = new MemoryCad();
            _Cad.LoadFromStream(reader);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write(string.IsNullOrEmpty(_Name) ? (byte)0 : (byte)1);
            if (!string.IsNullOrEmpty(_Name))
                writer.Write(_Name);
            _Cad.SaveToStream(writer);
        }

        #endregion
    }
}
