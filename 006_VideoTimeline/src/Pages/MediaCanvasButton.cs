/*
 * Holds a button's artwork as an in-memory CAD document with one layer per CurrentButtonStatus
 * name, each layer carrying an Events byte-array column. Clear builds that empty layout and runs
 * both on construction and at the start of LoadFromStream, so each load begins from the same
 * defaults. Bounds is rebuilt from the document after loading and drives DrawButtonToSurface,
 * which fits the button into a pixel rectangle with a margin, clips to it and calls Draw. Draw
 * picks the layer for the status and DrawLayer paints that layer's visible shapes. CopyFrom and
 * Clone copy through the binary stream format.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.MemCad;

namespace VideoTimeline.Pages
{
    public class MediaCanvasButton : ICloneable
    {
        private string _Name = string.Empty;
        private RectReal _Bounds = RectReal.Empty;
        private MemoryCad _MemoryCad = new MemoryCad();

        public MediaCanvasButton()
        {
            Clear();
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public RectReal Bounds
        {
            get { return _Bounds; }
            set { _Bounds = value; }
        }

        public MemoryCad MemoryCad { get { return _MemoryCad; } }

        /// <summary>
        /// Copies by saving source into a memory stream, rewinding it to the start and loading it
        /// back; LoadFromStream clears this button first.
        /// </summary>
        public void CopyFrom(MediaCanvasButton source)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(memoryStream);
                //Write the data to the stream to create.
                source.SaveToStream(bw);
                //reset position so it can be read later
                memoryStream.Position = 0;
                //Create a binary reader stream from the original.
                BinaryReader br = new BinaryReader(memoryStream);
                LoadFromStream(br);
            }
        }

        /// <summary>
        /// Reads the layout SaveToStream writes: a format byte, a name flag followed by the name
        /// string only when the flag is nonzero, and then the CAD document. Bounds is recomputed
        /// afterwards.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            Clear();

            byte fileVersion = reader.ReadByte();
            _Name = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _MemoryCad.LoadFromStream(reader);
            UpdateBounds();
        }

        private void UpdateCadBounds(MemoryCad cad)
        {
            Globals.MaxBound(ref _Bounds.Emax, cad.Bounds.Emax);
            Globals.MinBound(ref _Bounds.Emin, cad.Bounds.Emin);
        }

        /// <summary>
        /// Resets Bounds to invalid, then merges in the document's extents through Globals.MaxBound
        /// and MinBound.
        /// </summary>
        public void UpdateBounds()
        {
            _Bounds = RectReal.Invalid;

            UpdateCadBounds(_MemoryCad);
        }

        private void Clear()
        {
            _MemoryCad.New();
            _MemoryCad.MapControlColor = Color.FromKnownColor(KnownColor.Window);
            _MemoryCad.GridSeparation = new PointReal(10, 10);
            _MemoryCad.GridSnap = new PointReal(5, 5);
            _MemoryCad.CoordSystem = CoordSystem.Euclidean;
            _MemoryCad.CoordUnits = CoordUnits.m;
            _MemoryCad.GridOffset = new PointReal(0, 0);
            _MemoryCad.Bounds = RectReal.Invalid;
            _MemoryCad.AerialViewLayerName = string.Empty;
            _MemoryCad.Layers.Clear();
            DBColumnCollection columns;
            // One layer per status name, so Draw can look layers up by status.ToString(); Normal
            // then becomes the current layer.
            foreach (var b in Enum.GetNames(typeof(CurrentButtonStatus)))
            {
                columns = new DBColumnCollection();
                columns.Add("Events", typeof(byte[]), 0);
                _MemoryCad.AddLayer(b, columns);
            }
            _MemoryCad.CurrentLayerName = CurrentButtonStatus.Normal.ToString();
        }

        public void SaveToStream(BinaryWriter writer)
        {
            byte b = 100;
            writer.Write(b);
            b = !string.IsNullOrEmpty(_Name) ? (byte)1 : (byte)0;
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_Name);
            }
            _MemoryCad.SaveToStream(writer);
        }

        private void DrawLayer(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, MatrixReal matrix, ShapeDrawMode drawMode)
        {
            // Keeps one reusable shape object per registered shape type, indexed by ShapeIndex:
            // the first shape of a type creates it, and later shapes of that type are loaded into
            // the same object.
            BaseShape[] shapes = new BaseShape[Globals.RegisteredShapes.Count];
            IShapeEnumerator en = layer.GetEnumerator();
            en.Reset();
            try
            {
                while (en.MoveNext())
                {
                    RectReal shapeBounds = Globals.TransformRect2D(en.Bounds, matrix);
                    // Deleted shapes, and shapes whose transformed bounds fall outside clipArea,
                    // are skipped before loading.
                    if (en.IsDeleted ||
                        !Globals.IsRectVisible(shapeBounds, clipArea)) continue;
                    int oid = en.Oid;
                    int idx = en.ShapeIndex;
                    // get shape
                    if (shapes[idx] == null)
                    {
                        shapes[idx] = Globals.CreateShape(idx, en.NumPoints);
                    }
                     en.LoadShape(shapes[idx]);
                     BaseShape s = shapes[idx];
                    // set matrix
                    s.TransformMatrix = matrix;
                    Bitmap sbmp = null;
                    s.Draw(grapher, ref sbmp, graphics, clipArea, null, drawMode);
                } // while

            }
            finally
            {
                // Ends the enumeration even when a draw throws.
                en.CancelFilter();
            }

        }

        public void Draw(CurrentButtonStatus status, Grapher grapher, Graphics graphics, RectReal clip, MatrixReal matrix, ShapeDrawMode drawMode)
        {
            Layer layer = null;
            // Only the four listed statuses map to a layer; any other value, or a lookup that
            // yields null, draws nothing.
            switch (status)
            {
                case CurrentButtonStatus.Normal:
                    layer = _MemoryCad.Layers[CurrentButtonStatus.Normal.ToString()];
                    break;
                case CurrentButtonStatus.Over:
                    layer = _MemoryCad.Layers[CurrentButtonStatus.Over.ToString()];
                    break;
                case CurrentButtonStatus.Down:
                    layer = _MemoryCad.Layers[CurrentButtonStatus.Down.ToString()];
                    break;
                case CurrentButtonStatus.Disabled:
                    layer = _MemoryCad.Layers[CurrentButtonStatus.Disabled.ToString()];
                    break;
            }
            if (layer == null) return;

            DrawLayer(layer, grapher, graphics, clip, matrix, drawMode);
        }

        public static void DrawButtonToSurface(CurrentButtonStatus status,
            string fontFamily,
            float emSize,
            Grapher grapher,
            Graphics graphics, MediaCanvasButton button,
            Rectangle rect,
            bool isSelected,
            Color fillColor, bool clear, bool edged)
        {
            grapher.ViewsHistory.Clear();
            Rectangle rectTotal = rect;
            // The background is filled only when clear is set and the button is not selected.
            if (clear && !isSelected)
            {
                using (Brush brush = new SolidBrush(fillColor))
                {
                    graphics.FillRectangle(brush, rect);
                }
            }
            if (edged)
            {
                // The border is drawn 1 pixel in, and the drawing area then shrinks by 2 more
                // pixels per side, 3 in all.
                rectTotal.Inflate(-1, -1);
                ControlPaint.DrawBorder3D(graphics, rectTotal, Border3DStyle.Flat);
                rectTotal.Inflate(-2, -2);
            }
            Rectangle rectView = rectTotal;
            // An invalid Bounds stops here, after the background and border are already drawn.
            if (button.Bounds.IsInvalid()) return;
            grapher.SetViewPort(rectView.Left, rectView.Top, rectView.Right - 1, rectView.Bottom - 1);

            // Adds a margin of one twentieth of the width and height on each side: bounds with X
            // from 0 to 100 give dx 5 and a window from -5 to 105.
            double dx = (button.Bounds.Emax.X - button.Bounds.Emin.X) / 20;
            double dy = (button.Bounds.Emax.Y - button.Bounds.Emin.Y) / 20;

            grapher.SetWindow(button.Bounds.Emin.X - dx, button.Bounds.Emax.X + dx,
                                button.Bounds.Emin.Y - dy, button.Bounds.Emax.Y + dy);
            using (Region vp = new Region(rectView))
            {
                 graphics.SetClip(vp, System.Drawing.Drawing2D.CombineMode.Replace);
                // The grapher's visual window serves as the clip area, and no transform matrix is
                // passed.
                button.Draw(status, grapher , graphics, grapher.CurrentParams.VisualWindow, null,
                    ShapeDrawMode.Normal);
                graphics.ResetClip();
            }
        }

        #region ICloneable Members

        /// <summary>
        /// The new button's constructor clears it, then CopyFrom fills it through the stream
        /// format.
        /// </summary>
        public object Clone()
        {
            MediaCanvasButton button = new MediaCanvasButton();
            button.CopyFrom(this);
            return button;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
