/*
 * Moves one shape during a timeline event, either to an absolute point or by a relative offset,
 * and saves those settings. BeforeStart works out the total displacement once per run. Update
 * moves the shape by the part of that displacement that matches the current position. AfterFinish
 * clears the setup flag, so the next run works out the displacement again from wherever the shape
 * is then. Update applies only the change since its previous call, so it depends on the
 * previous-translation values that BeforeStart resets to zero.
 */
using System;
using Lorbefen.MediaGis.Core;
using System.IO;
using System.Drawing;

namespace VideoTimeline.MediaDraw.EventsDef
{
    //---------------------------------
    #region EventMove
    public class EventMove : EventBase
    {

        /// <summary>
        /// The target point in absolute mode, or the offset in relative mode.
        /// </summary>
        double _X;
        double _Y;
        /// <summary>
        /// The total displacement for the run, set by BeforeStart.
        /// </summary>
        double _DeltaX;
        double _DeltaY;
        /// <summary>
        /// The translation already applied in this run; Update subtracts it to get each step.
        /// </summary>
        double _PreviousTx;
        double _PreviousTy;
        double _CurrX;
        double _CurrY;
        /// <summary>
        /// Set once the displacement has been worked out, so further BeforeStart calls in the same
        /// run keep it.
        /// </summary>
        bool _Setup;
        /// <summary>
        /// False until the first Update after BeforeStart.
        /// </summary>
        bool _Init;
        PositionMode _PositionMode = PositionMode.Relative;


        //--------------------------
        #region Custom Loader/Saver

        public EventMove(Layer layer, int oid)
            : base(layer, oid)
        {


        }
        //--------------------------
        protected override string GetDescription()
        {
            return "Move Shape";
        }
        //--------------------------
        public double X
        {
            get
            {
                return _X;
            }
            set
            {
                _X = value;
            }
        }

        public double Y
        {
            get
            {
                return _Y;
            }
            set
            {
                _Y = value;
            }
        }

        public PositionMode PositionMode
        {
            get { return this._PositionMode; }
            set { this._PositionMode = value; }
        }

        public string AreaGuideShapeName
        {
            get;
            set;
        }



        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            //----------------------------
            _X = reader.ReadDouble();
            _Y = reader.ReadDouble();
            //----------------------------
            this._PositionMode = (PositionMode)reader.ReadByte();
            // Only a version of exactly 101 carries the guide shape name; with version 100,
            // AreaGuideShapeName keeps its current value.
            if (version == 101)
            {
                AreaGuideShapeName = reader.ReadByte() != 0 ? reader.ReadString() : String.Empty;
            }
        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // The record after the base data holds the version, X, Y, a position-mode byte and a
            // flag byte, then the guide name only when the flag is 1.
            short version = 101;
            writer.Write(version);
            //-----------------------------
            writer.Write(_X);
            writer.Write(_Y);
            //----------------------------
            byte equal = (byte)this._PositionMode;
            writer.Write(equal);
            equal = (byte)(String.IsNullOrEmpty(AreaGuideShapeName) ? 0 : 1);
            writer.Write(equal);
            if (equal != 0)
            {
                writer.Write(AreaGuideShapeName);
            }

        }
        #endregion
        //--------------------------
        public override void BeforeStart()
        {

            if (!this._Setup)
            {
                BaseShape Shape = Layer.LoadShape(Oid);
                if (Shape == null)
                {
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                }

                this._Setup = true;

                //--------------------------------------
                // setup the initial value
                //--------------------------------------
                RectReal currBounds = Shape.Bounds;
                PointReal sourcePoint = currBounds.Center;


                // When a guide shape name is set and that shape is found, the displacement is
                // measured from the guide's center instead of the moved shape's own center. If the
                // guide is not found, the shape's own center is used.
                if (!String.IsNullOrEmpty(AreaGuideShapeName))
                {
                    Layer areaLayer;
                    int oid;

                    BaseShape guideAreaShape = Layer.Layers.DataSource.FindShapeByName(AreaGuideShapeName, out areaLayer, out oid);
                    if (guideAreaShape != null)
                    {
                        sourcePoint = guideAreaShape.Bounds.Center;
                    }
                }


                switch (_PositionMode)
                {
                    case PositionMode.Absolute:
                        {
                            // Example: a target X of 500 with a source center X of 200 gives a
                            // displacement of 300.
                            _DeltaX = _X - sourcePoint.X;
                            _DeltaY = _Y - sourcePoint.Y;
                        }
                        break;
                    case PositionMode.Relative:
                        {
                            _DeltaX = _X;
                            _DeltaY = _Y;
                        }
                        break;
                }
            }

            this._PreviousTx = 0;
            this._PreviousTy = 0;
            this._CurrX = _DeltaX;
            this._CurrY = _DeltaY;
            _Init = false;
            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            // The total translation for this position: with a displacement of 300, position 0.25
            // gives 75 and position 0.5 gives 150.
            double zTx = this._CurrX * position;
            double zTy = this._CurrY * position;
            double zCurrX = 0;
            double zCurrY = 0;
            if (!_Init)
            {
                zCurrX = zTx;
                zCurrY = zTy;
            }
            else
            {
                // Only the difference from the last call is applied, because the shape already
                // carries the earlier moves; going from 75 to 150 moves it another 75. A position
                // lower than the last one gives a negative step and moves the shape back.
                zCurrX = zTx - _PreviousTx;
                zCurrY = zTy - _PreviousTy;
            }
            _PreviousTx = zTx;
            _PreviousTy = zTy;
            _Init = true;
            //-------------------------------------
            BaseShape Shape = Layer.LoadShape(Oid);
            RectReal currBounds = Shape.Bounds;
            MatrixReal matrix = Globals.Translate2D(zCurrX, zCurrY);
            Shape.MatrixTransform(matrix);
            Shape.ApplyTransform(Grapher);
            Layer.UpdateShape(Oid, Shape);
            //-------------------------------------
            base.Update(t, position, graphics);
        }
        public override void AfterFinish()
        {
            // reset the setup for the next event
            this._Setup = false;
            base.AfterFinish();
        }
    }

    #endregion
    //---------------------------------
}
