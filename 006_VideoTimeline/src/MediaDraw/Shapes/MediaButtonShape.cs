using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;
using VideoTimeline.Pages;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// A button of the buttons library (MediaGlobals.ButtonsLibrary), found by ButtonName and
    /// drawn stretched over the shape's rectangle in its Normal state, with the caption on top.
    /// A name the library does not hold draws the plain rectangle.
    /// </summary>
    public class MediaButtonShape : MediaBaseRectShape
    {
        private string _ButtonName = string.Empty;

        public MediaButtonShape()
            : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaButtonShape(PointReal p1, PointReal p2, string buttonName)
            : base(p1, p2)
        {
            _ButtonName = buttonName;
        }

        public string ButtonName
        {
            get { return _ButtonName; }
            set { _ButtonName = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            _ButtonName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            MediaImageWarpShape.WriteString(writer, _ButtonName);
        }

        /// <summary>
        /// The library button whose name matches ButtonName, ignoring case; null if none.
        /// </summary>
        public MediaCanvasButton FindButton()
        {
            foreach (MediaCanvasButton button in MediaGlobals.ButtonsLibrary.Buttons)
            {
                if (string.Compare(button.Name, _ButtonName, true) == 0)
                    return button;
            }
            return null;
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            MediaCanvasButton button = FindButton();
            if (button == null || button.Bounds.IsInvalid() || button.Bounds.Width <= 0 || button.Bounds.Height <= 0)
            {
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            }
            else
            {
                // The button's bounds map onto the unrotated rectangle, then turn with the shape.
                RectReal target = new RectReal(Points[0].X, Points[0].Y, Points[1].X, Points[1].Y);
                target.Normalize();
                RectReal source = button.Bounds;
                double sx = target.Width / source.Width;
                double sy = target.Height / source.Height;
                MatrixReal m = new MatrixReal(true);
                m[0, 0] = sx;
                m[0, 2] = target.Xmin - sx * source.Xmin;
                m[1, 1] = sy;
                m[1, 2] = target.Ymin - sy * source.Ymin;
                if (RotationAngle != 0)
                    m = Globals.MultiplyMatrix2D(Globals.Rotate2D(RotationAngle, target.Center), m);
                if (TransformMatrix != null)
                    m = Globals.MultiplyMatrix2D(TransformMatrix, m);
                graphics.SmoothingMode = SmoothingMode;
                button.Draw(CurrentButtonStatus.Normal, grapher, graphics, clipArea, m, drawMode);
            }
            DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
        }
    }
}
