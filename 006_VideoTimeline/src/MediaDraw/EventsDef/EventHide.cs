/*
 * Fades a layer shape out over the event's span and then hides it. BeforeStart checks, on its
 * first call only, that the shape exists, and it resets the setup flag. Update sets the opacity to
 * one minus the position, makes the shape visible on its first call, and writes the shape back to
 * the layer. AfterFinish sets the shape invisible. Each step loads the shape fresh by Oid and
 * stores it with UpdateShape.
 */
using System;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using System.IO;
using System.Drawing;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventHide : EventBase
    {
        /// <summary>
        /// read makes the existence check and the start opacity set-up run once per instance;
        /// _Setup is reset on every BeforeStart.
        /// </summary>
        private bool read;
        private bool _Setup;
        private float _FromOpacity;

        public EventHide(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Hide Shape";
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version number written by SaveToStream is read and not checked.
            reader.ReadInt16();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
        }

        public override void BeforeStart()
        {
            if (!read)
            {
                BaseShape shape = Layer.LoadShape(Oid);
                if (shape == null)
                {
                    // A missing shape stops the event with the layer name and Oid in the message.
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                }

                read = true;
                _FromOpacity = 1f;
            }

            // Cleared on each start, so the first Update of every run forces the shape visible
            // again.
            _Setup = false;
            base.BeforeStart();
        }

        public override void Update(System.TimeSpan t, double position, Graphics graphics)
        {
            // Opacity falls linearly: with a start of 1, position 0.25 gives 0.75. Past position 1
            // it goes negative and the whole update, base call included, is skipped.
            float opacity = _FromOpacity - (float)position;
            if (opacity < 0)
            {
                return;
            }

            BaseShape baseShape = Layer.LoadShape(Oid);
            IMediaShape mediaShape = (baseShape as IMediaShape);
            if (!_Setup)
            {                
                _Setup = true;
                if (!mediaShape.Visible)
                {
                    mediaShape.Visible = true;
                }
            }
            mediaShape.SetOpacity(opacity);
            // The modified shape is stored back, since changes to the loaded copy are persisted
            // only through UpdateShape.
            Layer.UpdateShape(Oid, baseShape);
            
            base.Update(t, position, graphics);
        }

        /// <summary>
        /// Hides the shape at the end regardless of the last opacity reached.
        /// </summary>
        public override void AfterFinish()
        {
            BaseShape shape = Layer.LoadShape(Oid);
            IMediaShape mediaShape = (shape as IMediaShape);
            mediaShape.Visible = false;
            Layer.UpdateShape(Oid, shape);
            
            base.AfterFinish();
        }
    }
}
