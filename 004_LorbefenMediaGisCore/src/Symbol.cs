/*
 * Keeps a named vector symbol as a list of shapes with a cached bounding box, centroid and
 * optional insertion point. Add, Insert, Delete, CopyFrom and LoadFromStream all end in
 * UpdateBounds, which recomputes box and centroid and fires the owning Symbols' Change callback
 * when either moves. LoadFromStream and SaveToStream share one binary layout and must keep the
 * same field order. The static DrawSymbol and DrawBlock render a symbol into a screen rectangle
 * through a Grapher.
 */
using System;
using System.Drawing;


namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Simbolo vettoriale
    /// </summary>
    public class Symbol
    {
        #region Private Members

        private string _Name = string.Empty;
        private Symbols _Symbols;
        private ShapeList _Shapes;
        private RectReal _Bounds;
        private PointReal _Centroid;
        /// <summary>
        /// Invalid here means no explicit insertion point, so the property follows the centroid.
        /// </summary>
        private PointReal _insertionPoint = PointReal.Invalid;

        #endregion

        #region Properties

        public Symbols Symbols
        {
            get { return this._Symbols; }
            set { this._Symbols = value; }
        }

        public ShapeList Shapes
        {
            get { return this._Shapes; }
            set { this._Shapes = value; }
        }

        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        public RectReal Bounds
        {
            get { return this._Bounds; }
            set { this._Bounds = value; }
        }

        public PointReal Centroid
        {
            get { return this._Centroid; }
            set { this._Centroid = value; }
        }

        /// <summary>
        /// Gets or sets the point to use as upper left corner of the symbol when it is inserted in a graphic layout.
        /// </summary>
        public PointReal InsertionPoint
        {
            // Setting a value equal to the centroid stores Invalid, so it keeps following the
            // centroid: set (5,5) while the centroid is (5,5), and after the centroid moves to
            // (6,6) the getter returns (6,6).
            get { return _insertionPoint.IsInvalid() ? Centroid : _insertionPoint; }
            set { _insertionPoint = value == Centroid ? PointReal.Invalid : value; }
        }


        #endregion

        #region Constructors

        public Symbol(Symbols symbols)
        {
            this.Symbols = symbols;
            this._Shapes = new ShapeList();
            this.UpdateBounds();
        }

        public Symbol(Symbols symbols, System.IO.BinaryReader r)
            : this(symbols)
        {
            this.LoadFromStream(r);
            this.UpdateBounds();
        }

        #endregion
        #region Public Methods

        public BaseShape this[Int32 Index]
        {
            get
            {
                return this._Shapes[Index];
            }
        }

        public int Count
        {
            get
            {
                return this._Shapes.Count;
            }
        }

        public virtual void CopyFrom(Symbol Source)
        {
            Clear();
            this.Name = Source.Name;

            for (int i = 0; i < Source.Count; i++)
            {
                BaseShape currentSource = Source[i];
                // Each copy is a new shape of the source's runtime type, added straight to the
                // list, so neither polygon closing nor the per-shape bounds updates done by Add
                // apply.
                BaseShape currentTarget = Globals.CreateShape(currentSource.GetType(), currentSource.Points.Count);
                currentTarget.CopyFrom(currentSource);
                this._Shapes.Add(currentTarget);
            }

            // The raw field is copied, so an unset insertion point stays unset and follows this
            // symbol's own centroid.
            this._insertionPoint = Source._insertionPoint;

            // Viene fatto dopo la copia di tutti i punti della lista, si considera anche la forma che fa da titolo
            this.UpdateBounds();
        }

        #region IO Methods

        public virtual void LoadFromStream(System.IO.BinaryReader r)
        {
            Clear();

            // A nonzero flag byte means a name string follows; a zero flag leaves the name null
            // rather than empty.
            this._Name = r.ReadByte() != 0 ? r.ReadString() : null;

            int countShapes = r.ReadInt32();
            for (int i = 0; i < countShapes; i++)
            {
                // Each shape is prefixed by its type index, which picks the class to create before
                // the shape reads its own data.
                int shapeIndex = r.ReadInt32();

                BaseShape shape = Globals.CreateShape(shapeIndex, 2);
                shape.LoadFromStream(r);
                this._Shapes.Add(shape);
            }

            this._insertionPoint.LoadFromStream(r);

            UpdateBounds();
        }

        public virtual void SaveToStream(System.IO.BinaryWriter w)
        {
            // An empty name is written like a null one, with flag 0, so it reloads as null.
            byte b = !string.IsNullOrEmpty(this._Name) ? (byte)1 : (byte)0;
            w.Write(b);

            if (b != 0)
                w.Write(this._Name);

            int j = this._Shapes.Count;
            w.Write(j);
            for (int i = 0; i < j; i++)
            {
                BaseShape shape = this._Shapes[i];
                int index = shape.ShapeIndex;
                w.Write(index);
                shape.SaveToStream(w);
            }

            this._insertionPoint.SaveToStream(w);
        }

        #endregion

        #endregion

        #region ShapeList Behavior
        
        /// <summary>
        /// Clear does not recompute Bounds or Centroid; CopyFrom and LoadFromStream call
        /// UpdateBounds after refilling the list.
        /// </summary>
        public void Clear()
        {
            if (this._Shapes.Count == 0)
                return;

            this._Shapes.Clear();
        }

        public Int32 Add(BaseShape item)
        {
            Int32 result = -1;

            ConfigureSpecialItems(item);

            if (item == null)
                return result;

            // Returns the new item's index, the count before appending: with two shapes the result
            // is 2, while a null item returns -1 and is not added.
            result = this._Shapes.Count;
            this._Shapes.Add(item);
            UpdateBounds();

            return result;
        }

        /// <summary>
        /// Closes a single-part polygon whose first and last points differ by appending the first
        /// point, so A,B,C becomes A,B,C,A; the caller's shape is changed in place.
        /// </summary>
        private void ConfigureSpecialItems(BaseShape item)
        {
            if ((item as PolygonShape) != null)
                if (item.Points.Parts.Count < 2 && item.Points[0] != item.Points[item.Points.Count - 1])
                    item.Points.Add(item.Points[0]);
        }

        public void Insert(Int32 Index, BaseShape item)
        {
            ConfigureSpecialItems(item);

            if (item == null)
                return;

            this._Shapes.Insert(Index, item);
            UpdateBounds();
        }

        public void Delete(Int32 Index)
        {

            this._Shapes.RemoveAt(Index);
            UpdateBounds();
        }

        public Int32 IndexOf(BaseShape item)
        {
            return this._Shapes.IndexOf(item);
        }

        /// <summary>
        /// Order does not affect bounds or centroid, so no UpdateBounds call follows.
        /// </summary>
        public void Exchange(int Index1, int Index2)
        {
            this._Shapes.Exchange(Index1, Index2);
        }

        #endregion

        /// <summary>
        /// Rebuilds the box from scratch, starting from RectReal.Invalid and folding in each
        /// shape's Points.Bounds through Globals.MaxBound and MinBound, then sets the centroid to
        /// the box midpoint, e.g. Emin (0,0) and Emax (10,4) give (5,2); with no shapes the box
        /// stays Invalid and the centroid Empty.
        /// </summary>
        public virtual void UpdateBounds()
        {
            RectReal oldRect = this.Bounds;
            PointReal oldCentroid = this.Centroid;
            _Bounds = RectReal.Invalid;
            this.Centroid = PointReal.Empty;
            int count = this._Shapes.Count;

            for (int i = 0; i < count; i++)
            {
                RectReal r = this._Shapes[i].Points.Bounds;
                Globals.MaxBound(ref this._Bounds.Emax, r.Emax);
                Globals.MinBound(ref this._Bounds.Emin, r.Emin);
            }
            if (count > 0)
            {
                this._Centroid.X = Bounds.Emin.X + (Bounds.Emax.X - Bounds.Emin.X) / 2;
                this._Centroid.Y = Bounds.Emin.Y + (Bounds.Emax.Y - Bounds.Emin.Y) / 2;
            }
            // Change fires only when an owner with a Change callback is set and the box or
            // centroid differs from the values held before this call.
            if (this.Symbols != null && this.Symbols.Change != null)
            {
                if (oldRect != this.Bounds || oldCentroid != this.Centroid)
                {
                    this.Symbols.Change();
                }
            }
        }

        public void Draw(Grapher grapher, System.Drawing.Graphics graphics, RectReal clip, MatrixReal matrix, ShapeDrawMode drawMode)
        {
            if (this._Shapes.Count == 0) return;
            for (int i = 0; i < this._Shapes.Count; i++)
            {
                BaseShape shape = this._Shapes[i];
                // Bounds is saved and TransformMatrix set for this draw only, then the matrix is
                // reset to null and Bounds restored, so each shape leaves the call as it entered.
                RectReal r = shape.Bounds;
                shape.TransformMatrix = matrix;
                Bitmap bitmap = null;
                shape.Draw(grapher, ref bitmap, graphics, clip, null, drawMode);
                shape.TransformMatrix = null;
                shape.Bounds = r;
            }
        }

        /// <summary>
        /// Shared by DrawSymbol and DrawBlock: fills and borders the cell, draws the optional
        /// label, then fits the symbol's padded bounds into the space that remains.
        /// </summary>
        private static void DoDrawSymbol(Grapher grapher, System.Drawing.Graphics graphics, Symbol symbol, Rectangle rect, bool isSelected, Color fillColor, Int32 index, bool showIndex, bool showHexa, bool showName, bool clear, bool edged)
        {
            grapher.ViewsHistory.Clear();
            
            Rectangle r = rect;
            # region clear background
            
            if (clear && !isSelected)
            {

                using (Brush brush = new SolidBrush(fillColor))
                {
                    graphics.FillRectangle(brush, rect);
                }
            }
            #endregion
            #region draw edge
            if (edged)
            {
                // The border sits 1 pixel inside rect and the drawing area 2 pixels further in, 3
                // pixels from each edge in total.
                r.Inflate(-1, -1);
                System.Windows.Forms.ControlPaint.DrawBorder3D(graphics, r, System.Windows.Forms.Border3DStyle.Flat);
                r.Inflate(-2, -2);
            }
            #endregion
            #region draw index
            Rectangle viewPort = r;
            if (showIndex)
            {
                Color fontColor = isSelected ? Color.FromKnownColor(KnownColor.HighlightText) : Color.FromKnownColor(KnownColor.InfoText);
                // The label is the index in hex when showHexa is set, 26 becoming 1A, followed by
                // the name when showName is set and the name is non-empty.
                string text = showHexa ? string.Format("{0:X}", index) : index.ToString();
                if (showName && symbol.Name != null && symbol.Name.Length > 0)
                    text += " - " + symbol.Name;

                using (Font font = new Font("Arial", 6))
                {
                    using (Brush brushFontColor = new SolidBrush(fontColor))
                    {
                        graphics.DrawString(text, font, brushFontColor, viewPort.Location);
                    }
                    SizeF size = graphics.MeasureString(text, font);
                    // The viewport is moved right past the measured label width plus 1 pixel, so
                    // the symbol is drawn beside the text, not over it.
                    viewPort = new Rectangle(viewPort.Left + (int)size.Width + 1, viewPort.Top, viewPort.Width - ((int)size.Width + 1), viewPort.Height);
                }
            }
            #endregion
            if (symbol.Count == 0 || symbol.Bounds.IsInvalid()) return;
            #region draw symbol

            grapher.SetViewPort(viewPort.Left, viewPort.Top, viewPort.Right - 1, viewPort.Bottom - 1);

            // Pads the window by a twentieth of the symbol's size on each side: a symbol 100 units
            // wide gets 5 units either side, a window 110 wide.
            double extraX = (symbol.Bounds.Emax.X - symbol.Bounds.Emin.X) / 20;
            double extraY = (symbol.Bounds.Emax.Y - symbol.Bounds.Emin.Y) / 20;
            grapher.SetWindow(symbol.Bounds.Emin.X - extraX, symbol.Bounds.Emax.X + extraX, symbol.Bounds.Emin.Y - extraY, symbol.Bounds.Emax.Y + extraY);

            using (Region region = new Region(viewPort))
            {
                graphics.SetClip(region, System.Drawing.Drawing2D.CombineMode.Replace);

                symbol.Draw(grapher, graphics, grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Normal);

                // ResetClip leaves the Graphics unclipped, not with any clip the caller had set
                // before.
                graphics.ResetClip();
            }
            
            #endregion
        }

        public static void DrawSymbol(Grapher grapher, System.Drawing.Graphics graphics, int index, Rectangle rect, bool isSelected, Color fillColor, bool showIndex, bool showHexa, bool showName, bool clear, bool edged)
        {
            // An index outside Globals.Symbols draws nothing, including when the collection is
            // empty.
            if (index < 0 || index > Globals.Symbols.Count - 1)
                return;
            DoDrawSymbol(grapher, graphics, Globals.Symbols[index], rect, isSelected, fillColor, index, showIndex, showHexa, showName, clear, edged);
        }

        public static void DrawBlock(Symbol block, Grapher grapher, System.Drawing.Graphics graphics, Rectangle rect, bool isSelected, Color fillColor, bool showName, bool clear, bool edged)
        {
            // Draws a symbol that need not belong to Globals.Symbols and never shows an index
            // label; -1 is passed only because the label is off.
            DoDrawSymbol(grapher, graphics, block, rect, isSelected, fillColor, -1, false, false, showName, clear, edged);
        }
    }
}
