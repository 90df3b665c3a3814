/*
 * Represents one event's clip on the per-shape timeline as a two-corner rectangle item and paints
 * it. The constructor stores the bounds' Emin and Emax as the only points and locks the point
 * list. Draw recolours the item from the timeline preferences on every call, clips it to the
 * visible area, and then fills, outlines and captions the resulting pixel box.
 */
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// The clip of one shape event on its row: from the event's delay to delay + duration (in
    /// milliseconds), as high as the row.
    /// </summary>
    public class DrawBaseTrackItem : DrawTrackItem
    {
        PenStyle _PenStyle = new PenStyle();
        string _Caption;

        public DrawBaseTrackItem() : this(RectReal.Empty, string.Empty)
        {
        }

        /// <summary>
        /// The two corners are added inside BeginUpdate/EndUpdate, and CanGrow is turned off only
        /// afterwards, so the item keeps exactly these two points. UpdateBounds then derives Bounds
        /// from them.
        /// </summary>
        public DrawBaseTrackItem(RectReal bounds, string caption) : base(2, true)
        {
            _Caption = caption;
            Points.BeginUpdate();
            Points.Add(bounds.Emin);
            Points.Add(bounds.Emax);
            Points.EndUpdate();
            Points.CanGrow = false;
            UpdateBounds();
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        protected override PenStyle GetPenStyle()
        {
            return _PenStyle;
        }

        protected override void SetPenStyle(PenStyle value)
        {
            _PenStyle = value;
        }

        public override bool IsClosed()
        {
            return true;
        }

        /// <summary>
        /// The clip box with the event styles of the preferences and the event's caption.
        /// </summary>
        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            if (!IsVisibleInRect(clipArea))
                return;
            // Styles are copied from the preferences on every draw, replacing whatever was set on
            // the item. Enabled chooses between the normal and the disabled styles.
            PenStyle.CopyFrom(Enabled ? TimelineGlobals.Preferences.DrawEventBackgroundPenStyle : TimelineGlobals.Preferences.DrawEventDisabledBackgroundPenStyle);
            BrushStyle.CopyFrom(Enabled ? TimelineGlobals.Preferences.DrawEventBackgroundBrushStyle : TimelineGlobals.Preferences.DrawEventDisabledBackgroundBrushStyle);
            // The bounds are reordered, clipped to clipArea and converted to pixels. An empty
            // result is skipped just below.
            Rectangle rect = grapher.RealToRect(Globals.ClipBoxToArea(Globals.ReorderRect2D(Bounds), clipArea));
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            // Shrinks the box by 2 pixels at the top and 2 at the bottom, which leaves a gap
            // between rows. For example, a 20-pixel-high row is drawn 16 pixels high.
            rect.Inflate(0, -2);
            using (Brush brush = BrushStyle.CreateBrush())
                if (brush != null)
                    graphics.FillRectangle(brush, rect);
            // DrawRectangle covers one pixel beyond its width and height, hence the -1 that keeps
            // the outline inside the filled box.
            using (Pen pen = PenStyle.CreatePen(1))
                if (pen != null)
                    graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            // The caption is drawn in white 8-point Arial, vertically centred on one line, and cut
            // with an ellipsis when it is wider than the box.
            if (!string.IsNullOrEmpty(_Caption))
            {
                using (Font font = new Font("Arial", 8f))
                using (StringFormat format = new StringFormat() { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                    graphics.DrawString(_Caption, font, Brushes.White, rect, format);
            }
        }
    }
}
