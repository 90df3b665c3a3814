/*----------------------------------------------------------------------------
    File name   :   TextExShape.cs
    Description :   This File defines the behaviour of drawng the text Labels.

----------------------------------------------------------------------------*/
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core
{
    /// <summary> Implementation of TextExShape which is based on rectangular border
    /// instead of a single alignment point. Therefore, all string alignment choices apply to
    /// this object.</summary>

    #region TextExShape

    public class TextExShape : TextShape
    {
        /// <summary>
        /// Vertical extent of the text box; together with the inherited Width it sizes the envelope
        /// built in DoNormalizedVector and DoPolyPoints.
        /// </summary>
        private double _Height;
        /// <summary>
        /// Horizontal string alignment inside the box; stored and streamed here as a single byte.
        /// </summary>
        private StringAlignment _Alignment;
        private StringAlignment _LineAlignment;
        /// <summary>
        /// String format flags; SaveToStream writes them as a single byte, so only the low 8 bits
        /// survive a save and load.
        /// </summary>
        private StringFormatFlags _FormatFlags;

        #region public Properties

        /// <summary>
        /// Setting Height does not rebuild Points; the envelope changes only on the next
        /// UpdateBounds, ApplyTransform or DoPolyPoints.
        /// </summary>
        public double Height
        {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
            }
        }
        public StringAlignment Alignment
        {
            get
            {
                return _Alignment;
            }
            set
            {
                _Alignment = value;
            }
        }
        public StringAlignment LineAlignment
        {
            get
            {
                return _LineAlignment;
            }
            set
            {
                _LineAlignment = value;
            }
        }
        public StringFormatFlags FormatFlags
        {
            get
            {
                return _FormatFlags;
            }
            set
            {
                _FormatFlags = value;
            }
        }
        #endregion

        #region public Constructor

        /// <summary>
        /// Chains to the full constructor with an empty point and text and zero sizes, font height
        /// and angle.
        /// </summary>
        public TextExShape()
            : this(PointReal.Empty, string.Empty, 0, 0, 0, 0)
        {
        }

        /// <summary>
        /// Both alignments default to Center; FormatFlags keeps its default value.
        /// </summary>
        public TextExShape(PointReal p, string text, double width, double height, float fontHeightInPoints, double angle)
            : base(p, text, fontHeightInPoints, angle)
        {
            // First Set the properties
            Width = width;
            Height = height;
            _Alignment = StringAlignment.Center;
            _LineAlignment = StringAlignment.Center;
            FontHeightInPoints = fontHeightInPoints;
            Angle = angle;
            Text = text;

            // Now Initialize the PointReal Array
            this.Points[0] = p;
            // PopulatePoints runs before the envelope is written so that Points can hold the
            // entries used by DoNormalizedVector.
            PopulatePoints();
            // The envelope is built from BasePoint, unrotated, even when angle is non-zero.
            DoNormalizedVector(this.BasePoint, this.Points);
            this.Points.EndUpdate();
        }
        #endregion

        #region private Functions

        /// <summary>
        /// Writes the unrotated five-point envelope: base corner, the corner Height lower in Y, the
        /// opposite corner, the corner at base Y, and a copy of the base to close the ring. For
        /// base (10,20), Width 30 and Height 5 this gives (10,20), (10,15), (40,15), (40,20),
        /// (10,20).
        /// </summary>
        private void DoNormalizedVector(PointReal basePoint, Vector vector)
        {
            // The writes are bracketed by BeginUpdate/EndUpdate, and finally ensures EndUpdate
            // runs even if a write fails.
            vector.BeginUpdate();
            try
            {
                // Create clockwise extent points (2D normalized, height above base-point).
                PointReal Pt00;
                PointReal Pt01;
                PointReal Pt10;

                Pt00 = basePoint;
                Pt01 = Globals.Point2D(basePoint.X, basePoint.Y - this.Height);
                Pt10 = Globals.Point2D(basePoint.X + this.Width, basePoint.Y - this.Height);

                // Give the values to vector
                vector[0] = Pt00;
                // Index 1 shares X with the base, index 2 lies Width along X from it, and index 3
                // is built from index 2's X and the base Y.
                vector[1] = Pt01;
                vector[2] = Pt10;
                vector[3] = Globals.Point2D(Pt10.X, Pt00.Y);

                // Close the envelope
                vector[4] = vector[0];
            }
            finally
            {
                vector.EndUpdate();
            }
        }

        #endregion

        #region protected Functions

        /// <summary> Load (Read) Text Shape Structure from Binary Stream </summary>
        /// <param name="r"> Binary Reader</param>

        public override void LoadFromStream(BinaryReader r)
        {
            // The base class fields must be read first because SaveToStream writes them first.
            base.LoadFromStream(r);

            // Read order is alignment, line alignment, format flags (one byte each), then Height
            // as a double, matching SaveToStream exactly; changing either side alone corrupts
            // every later read.
            _Alignment = (StringAlignment)r.ReadByte();
            _LineAlignment = (StringAlignment)r.ReadByte();
            _FormatFlags = (StringFormatFlags)r.ReadByte();
            _Height = r.ReadDouble();

            // Rebuilds Points and Bounds from the loaded values; UpdateBounds does not use the
            // grapher, so null is passed.
            UpdateBounds(null);
        }

        /// <summary> Save (Write) Text Shape Structure to Binary Writer </summary>
        /// <param name="w"> Binary Writer</param>

        public override void SaveToStream(BinaryWriter w)
        {
            base.SaveToStream(w);

            // Write order must stay in step with LoadFromStream.
            w.Write((byte)_Alignment);
            w.Write((byte)_LineAlignment);
            w.Write((byte)_FormatFlags);
            w.Write(_Height);
        }

        /// <summary> Populate the Points Data Structure </summary>
        /// <param name="grapher">Grapher Object</param>

        public override void UpdateBounds(Grapher grapher)
        {
            // Rebuilds the envelope axis-aligned from Points[0], then rotates it, so previous
            // rotation of the other corners is discarded.
            PopulatePoints();
            // Update the Points
            DoNormalizedVector(this.Points[0], this.Points);

            // Rotation is about Points[0], which therefore stays fixed while the other four points
            // turn by Angle.
            if (this.Angle != 0)
            {
                MatrixReal matrix = Globals.Rotate2D(this.Angle, this.Points[0]);
                Points.BeginUpdate();
                try
                {
                    for (int I = 0; I < this.Points.Count; I++)
                    {
                        this.Points[I] = Globals.TransformPoint2D(this.Points[I], matrix);
                    }
                }
                finally
                {
                    Points.EndUpdate();
                }
            }

            // Bounds is taken from the rotated points, so it encloses the tilted box rather than
            // the unrotated one.
            this.Bounds = this.Points.Bounds;
        }

        /// <summary> Called when a control point is moved. </summary>
        /// <param name="grapher">Grapher Object</param>
        /// <param name="Index">Control Point Index undergoing update</param>
        /// <param name="Value">New Point Value</param>

        public override void UpdateControlPoint(Grapher grapher, int Index, PointReal Value)
        {
            // All changes happen inside one update; every case returns from within try, so finally
            // still calls EndUpdate.
            this.Points.BeginUpdate();
            try
            {
                // Indexes 0, 2, 4 and 6 are the corners Points[0] to Points[3]; odd indexes 1 to 7
                // are the sides between them; 8 moves and 9 rotates the whole box. Any other index
                // changes nothing.
                switch (Index)
                {
                    // Dragging corner 0: the opposite corner Points[2] stays put and the two
                    // neighbours are recomputed through Globals.Perpend from Value and the points
                    // of the side they lie on. Points[4] is kept equal to Points[0] to keep the
                    // ring closed.
                    case 0:
                        this.Points[0] = Value;
                        this.Points[4] = Value;
                        this.Points[3] = Globals.Perpend(Value, this.Points[2], this.Points[3]);
                        this.Points[1] = Globals.Perpend(Value, this.Points[1], this.Points[2]);
                        return;

                    // Side between Points[0] and Points[1]: both move with Value while Points[2]
                    // and Points[3] stay, and the closing point follows Points[0].
                    case 1:
                        this.Points[0] = Globals.Perpend(Value, this.Points[0], this.Points[3]);
                        this.Points[4] = this.Points[0];
                        this.Points[1] = Globals.Perpend(Value, this.Points[1], this.Points[2]);
                        return;

                    // Corner Points[1]: Points[3] stays fixed while Points[0] and Points[2]
                    // follow.
                    case 2:
                        this.Points[1] = Value;
                        this.Points[2] = Globals.Perpend(Value, this.Points[2], this.Points[3]);
                        this.Points[0] = Globals.Perpend(Value, this.Points[0], this.Points[3]);
                        this.Points[4] = this.Points[0];
                        return;

                    // Side between Points[1] and Points[2]: only those two move.
                    case 3:
                        this.Points[1] = Globals.Perpend(Value, this.Points[0], this.Points[1]);
                        this.Points[2] = Globals.Perpend(Value, this.Points[2], this.Points[3]);
                        return;

                    // Corner Points[2]: the opposite corner Points[0] stays, so the closing point
                    // needs no update.
                    case 4:
                        this.Points[2] = Value;
                        this.Points[1] = Globals.Perpend(Value, this.Points[0], this.Points[1]);
                        this.Points[3] = Globals.Perpend(Value, this.Points[0], this.Points[3]);
                        return;

                    // Side between Points[2] and Points[3]: only those two move.
                    case 5:
                        this.Points[2] = Globals.Perpend(Value, this.Points[1], this.Points[2]);
                        this.Points[3] = Globals.Perpend(Value, this.Points[0], this.Points[3]);
                        return;

                    // Corner Points[3]: Points[1] stays fixed, Points[0] and Points[2] follow and
                    // Points[4] is re-synced with Points[0].
                    case 6:
                        this.Points[3] = Value;
                        this.Points[0] = Globals.Perpend(Value, this.Points[0], this.Points[1]);
                        this.Points[4] = this.Points[0];
                        this.Points[2] = Globals.Perpend(Value, this.Points[1], this.Points[2]);
                        return;

                    // Side between Points[3] and Points[0]: both move and the closing point
                    // follows.
                    case 7:
                        this.Points[3] = Globals.Perpend(Value, this.Points[2], this.Points[3]);
                        this.Points[0] = Globals.Perpend(Value, this.Points[0], this.Points[1]);
                        this.Points[4] = this.Points[0];
                        return;

                    case 8:
                        {

                            // Center control point is being dragged. Move the entire shape.
                            PointReal origin;
                            // The shift is Value minus the centroid, so the centroid lands on
                            // Value. For a centroid at (25,17.5) and Value (30,20), every point
                            // moves by (5,2.5).
                            Centroid(out origin.X, out origin.Y);
                            PointReal pt1 = Globals.Point2D((this.Points[2].X + this.Points[3].X) / 2, (this.Points[2].Y + this.Points[3].Y) / 2);
                            PointReal middle = Globals.Point2D((origin.X + pt1.X) / 2, (origin.Y + pt1.Y) / 2);
                            MatrixReal matrix = Globals.Translate2D(Value.X - origin.X, Value.Y - origin.Y);

                            for (int i = 0; i < this.Points.Count; i++)
                            {
                                this.Points[i] = Globals.TransformPoint2D(this.Points[i], matrix);
                            }
                            return;
                        }
                    // The rotation handle is taken to sit at `middle`, halfway between the
                    // centroid and the midpoint of side Points[2]–Points[3]; the box turns about
                    // the centroid by the angle between that handle and Value.
                    case 9:
                        {
                            // Rotation Point control Points
                            PointReal origin;
                            Centroid(out origin.X, out origin.Y);
                            PointReal pt1 = Globals.Point2D((this.Points[2].X + this.Points[3].X) / 2, (this.Points[2].Y + this.Points[3].Y) / 2);
                            PointReal middle = Globals.Point2D((origin.X + pt1.X) / 2, (origin.Y + pt1.Y) / 2);
                            double angleStart = Globals.Angle2D(middle, origin);
                            double arcAngle = Globals.Angle2D(Value, origin);
                            // Rotation is about the centroid, so the box spins in place rather
                            // than around its base corner.
                            MatrixReal matrix = Globals.Rotate2D(arcAngle - angleStart, origin);

                            for (int i = 0; i < this.Points.Count; i++)
                            {
                                this.Points[i] = Globals.TransformPoint2D(this.Points[i], matrix);
                            }
                            return;
                        }
                }
            }
            finally
            {
                // Ends the single update opened above, whichever case ran.
                this.Points.EndUpdate();
            }
        }

        /// <summary> Called when a control point was moved. Should reconstruct the points array from the control points. </summary>
        /// <param name="grapher">Grapher Object</param>

        public override void ApplyTransform(Grapher grapher)
        {
            // Starts from an axis-aligned box at Points[0], so the edits made through
            // UpdateControlPoint are replaced by what Angle, Width, Height and TransformMatrix
            // describe.
            DoNormalizedVector(this.Points[0], this.Points);

            // DoNormalizedVector above manages its own update; this bracket covers the rotation
            // and the transform.
            this.Points.BeginUpdate();
            try
            {
                // Rotation by Angle about Points[0] is applied before the pending transform, so
                // the transform acts on the tilted box.
                if (this.Angle != 0)
                {
                    MatrixReal matrix = Globals.Rotate2D(this.Angle, this.Points[0]);

                    for (int I = 0; I < this.Points.Count; I++)
                    {
                        this.Points[I] = Globals.TransformPoint2D(this.Points[I], matrix);
                    }
                }

                // Each point, the closing copy included, is passed through the accumulated
                // transform.
                MatrixReal transform = this.TransformMatrix;
                for (int I = 0; I < this.Points.Count; I++)
                {
                    this.Points[I] = Globals.TransformPoint2D(this.Points[I], transform);
                }
            }
            finally
            {
                this.Points.EndUpdate();
            }

            // Angle, Height and Width are read back from the transformed corners (Points[0] to
            // Points[3] for direction and width, Points[0] to Points[1] for height), so scaling
            // and rotation in the transform become part of the shape's own properties.
            this.Angle = (float)Globals.Angle2D(this.Points[0], this.Points[3]);
            this.Height = Globals.Dist2D(this.Points[0], this.Points[1]);
            this.Width = Globals.Dist2D(this.Points[0], this.Points[3]);
            // The transform is reset to identity once baked into the properties, so a later
            // ApplyTransform does not apply it twice.
            this.TransformMatrix = Globals.IDENTITY_MATRIX2D;

            // Rebuilds the envelope from the new properties and refreshes Bounds.
            UpdateBounds(grapher);
        }

        /// <summary> If this Is a Class that Has Extensions, Update the Extensions with the changes
        /// that Has Been Performed on The Control Points </summary>
        /// <param name="grapher">Grapher Object</param>

        public override void UpdateExtensionFromControlPts(Grapher grapher)
        {
            // Height comes from side Points[0]–Points[1]; Width and Angle come from side
            // Points[1]–Points[2], which runs parallel to the base side in a rectangular envelope.
            Height = Globals.Dist2D(this.Points[0], this.Points[1]);
            Width = Globals.Dist2D(this.Points[1], this.Points[2]);
            Angle = (float)Globals.Angle2D(this.Points[1], this.Points[2]);
            // UpdateBounds rebuilds the box from Points[0] with the new values, so it stays
            // anchored at that corner.
            UpdateBounds(grapher);
        }


        /// <summary> Build the envelope points of the Text Container from the given base point,
        /// using the current width, height and angle </summary>
        /// <param name="grapher">Grapher Object</param>
        /// <param name="xy">Base Point of the Text Label or the Container</param>
        /// <param name="byCenter">True if Base Pt of the shape is to be calculated from the center of the text</param>

        public override void DoPolyPoints(Grapher grapher, PointReal xy, bool byCenter)
        {
            // This local shadows the UpdateBounds method and is false, so the Bounds step below is
            // skipped and Bounds is left as it was.
            bool UpdateBounds = false;

            PopulatePoints();

            // Init variable
            PointReal Pt;
            Pt.X = xy.X;
            Pt.Y = xy.Y;

            // BeginUpdate is called only when no update is already open, and EndUpdate only in
            // that case, so a caller's own update is not closed early.
            bool FInUpdate = this.Points.InUpdate();
            if (!FInUpdate)
            {
                this.Points.BeginUpdate();
            }

            // The caller's CanGrow setting is saved, forced on for the writes below, and restored
            // in finally.
            bool FCanGrow = this.Points.CanGrow;
            this.Points.CanGrow = true;
            try
            {
                if (byCenter)
                {
                    // With byCenter set, xy is treated as the centre of the box. For example, xy
                    // (50,50) with width 20 and height 10 gives base (40,55).
                    Pt.X = Pt.X - this.Width / 2;
                    Pt.Y = Pt.Y + this.Height / 2;
                }

                // The corners are built axis-aligned from Pt: Points[1] is Height lower in Y,
                // Points[2] is Width along X from Points[1], and Points[3] is at Pt's Y below
                // Points[2].
                this.Points[0] = Pt;
                this.Points[1] = Globals.Point2D(Pt.X, Pt.Y - this.Height);
                this.Points[2] = Globals.Point2D(Pt.X + this.Width, this.Points[1].Y);
                this.Points[3] = Globals.Point2D(this.Points[2].X, Pt.Y);

                // Rotation is about Pt, so Points[0] stays at the computed base and only the other
                // three corners are rotated.
                if (this.Angle != 0)
                {
                    MatrixReal matrix = Globals.Rotate2D(this.Angle, Pt);
                    this.Points[1] = Globals.TransformPoint2D(this.Points[1], matrix);
                    this.Points[2] = Globals.TransformPoint2D(this.Points[2], matrix);
                    this.Points[3] = Globals.TransformPoint2D(this.Points[3], matrix);
                }

                // Close the envelope
                this.Points[4] = this.Points[0];

                if (UpdateBounds)
                {
                    this.Bounds = this.Points.Bounds;
                }
            }
            finally
            {
                // Runs even if a write fails, so the update state and CanGrow are always returned
                // to how the caller had them.
                if (!FInUpdate)
                {
                    this.Points.EndUpdate();
                }
                this.Points.CanGrow = FCanGrow;
            }

        }
        #endregion
    }
    #endregion
}
