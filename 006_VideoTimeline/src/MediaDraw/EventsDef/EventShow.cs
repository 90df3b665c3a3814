/*
 * Fades a layer's shape in by making the position passed to Update its opacity, and makes the
 * shape visible on the first update of each run that passes the opacity check. BeforeStart must
 * run before Update: the first time, it checks that the shape exists in the layer; on every run it
 * clears the per-run flag. Each change is made on a shape loaded from the layer by Oid and then
 * written back with UpdateShape. AfterFinish leaves the shape visible.
 */
using Lorbefen.MediaGis.Core;
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventShow : EventBase
    {
        private bool _Init = false;        
        private float _FromOpacity;
        private bool _read = false;

        public EventShow(Layer layer, int oid)
            : base(layer, oid)
        {
            
        }

        protected override string GetDescription()
        {
            return "Show Shape";
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Reads past the version number that SaveToStream writes. No field of this class
            // depends on it, so its value is not checked.
            reader.ReadInt16();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // Write Version
            short version = 100;
            writer.Write(version);            
        }

        public override void BeforeStart()
        {
            if (!_read)
            {
                BaseShape shape = Layer.LoadShape(Oid);

                if (shape == null)
                {
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                }

                _read = true;
                _FromOpacity = 0f;
            }

            // Cleared on every start, not only the first, so a replayed event makes the shape
            // visible again.
            _Init = false;

            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            float realopacity = (float)position;

            // _FromOpacity is 0 after BeforeStart, so a negative position such as -0.2 leaves the
            // shape untouched. A position of 0.5 becomes an opacity of 0.5, which is alpha 128 on
            // a text shape.
            if (realopacity < _FromOpacity)
                return;

            BaseShape shape = Layer.LoadShape(Oid);
            IMediaShape mshape = shape as IMediaShape;

            if (!_Init)
            {
                _Init = true;

                if (!mshape.Visible)
                    mshape.Visible = true;
            }
            
            mshape.SetOpacity(realopacity);

            Layer.UpdateShape(Oid, shape);

            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            BaseShape shape = Layer.LoadShape(Oid);
            IMediaShape mshape = shape as IMediaShape;
            mshape.Visible = true;
            Layer.UpdateShape(Oid, shape);

            base.AfterFinish();
        }

    }
}
