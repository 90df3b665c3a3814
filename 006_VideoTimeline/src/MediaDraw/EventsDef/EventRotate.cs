/*
 * A timeline event that rotates a layer shape by RotationAngle degrees over the event's span,
 * around the centre of the shape's bounds or of a named guide shape. BeforeStart fixes the pivot
 * and resets the step tracking. Each Update loads the shape, rotates it only by the angle added
 * since the previous update, and stores it back. Serialization writes version 101, and version 100
 * data can still be read.
 */
using System;
using Lorbefen.MediaGis.Core;
using System.IO;
using System.Drawing;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventRotate : EventBase
    {
        public string AreaGuideShapeName { get; set; }

        double _RotationAngle;
        public double RotationAngle { get { return _RotationAngle; } set { _RotationAngle = value; } }

        public EventRotate(Layer layer, int oid) : base(layer, oid) { }

        protected override string GetDescription()
        {
            return "Rotate Shape";
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            UInt16 version = reader.ReadUInt16();

            // Version 100 holds a skipped byte, the angle, another skipped byte and two unused
            // doubles, with no guide name, and any other version is read in the 101 layout.
            if (version == 100)
            {
                reader.ReadByte(); // skip
                _RotationAngle = reader.ReadDouble();
                reader.ReadByte(); // skip
                reader.ReadDouble(); // ignore
                reader.ReadDouble(); // ignore
                return;
            }

            _RotationAngle = reader.ReadDouble();
            AreaGuideShapeName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            UInt16 version = 101;
            writer.Write(version);

            writer.Write(_RotationAngle);
            byte haveAreaGuide = !string.IsNullOrEmpty(AreaGuideShapeName) ? (byte)1 : (byte)0;
            writer.Write(haveAreaGuide);
            if (haveAreaGuide != 0)
            {
                writer.Write(AreaGuideShapeName);
            }
        }

        bool _Init;
        double _PreviousAngle;
        bool _Setup;

        bool read;
        PointReal _RefPt;

        public override void BeforeStart()
        {
            BaseShape shape = null;
            if (_Setup == false)
            {
                _Setup = true;

                // read is never cleared, so the pivot is computed on the first start only and kept
                // for later runs, even after AfterFinish.
                if (read == false)
                {
                    shape = Layer.LoadShape(Oid);
                    if (shape == null)
                    {
                        throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                    }
                    read = true;

                    _RefPt = shape.Bounds.Center;


                    if (string.IsNullOrEmpty(AreaGuideShapeName) == false)
                    {
                        // Look for the area guide shape
                        Layer guideShapesLayer;
                        int guideShapesIndex;
                        // If no shape has that name, the pivot stays at the rotated shape's own
                        // centre.
                        BaseShape areaGuideShape = Layer.Layers.DataSource.FindShapeByName(AreaGuideShapeName, out guideShapesLayer, out guideShapesIndex);
                        if (areaGuideShape != null)
                            _RefPt = areaGuideShape.Bounds.Center;
                    }
                }

                _PreviousAngle = 0;
            }
            else
            {
                shape = Layer.LoadShape(Oid);
            }

            // Reset on each start so the first Update applies its full angle instead of a
            // difference.
            _PreviousAngle = 0;
            _Init = false;

            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            double sum = RotationAngle;

            var angle = sum * position;
            // The stored shape keeps earlier rotations, so only the increase is applied. Example:
            // RotationAngle 90 at position 0.25 rotates 22.5, then position 0.5 rotates 45 - 22.5
            // = 22.5 more, for 45 in total.
            var newAngle = _Init == false ? angle : (angle - _PreviousAngle);
            _PreviousAngle = angle;
            _Init = true;

            BaseShape shape = Layer.LoadShape(Oid);

            // The step angle is converted from degrees to radians before it is passed with the
            // pivot to Rotate2D.
            MatrixReal rotate = Globals.Rotate2D(newAngle * (Math.PI / 180.0), _RefPt);

            shape.MatrixTransform(rotate);
            shape.ApplyTransform(Grapher);

            Layer.UpdateShape(Oid, shape);

            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            // Lets the next BeforeStart take the first-run branch again, which resets the angle
            // tracking but not the pivot.
            _Setup = false;

            base.AfterFinish();
        }
    }
}
