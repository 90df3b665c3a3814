/*
 * Moves a shape into another named layer when the event finishes. Duration is zero, so the first
 * frame past Delay takes AnimateAt's finish branch. BeforeStart checks that the shape exists, and
 * AfterFinish deletes it from the current layer, adds it to the target layer and points Layer and
 * Oid at the new copy.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventMoveToLayer : EventBase
    {
        public EventMoveToLayer(Layer layer, int oid)
            : base(layer, oid)
        {
            Duration = 0d;//immediate
        }

        protected override string GetDescription()
        {
            return string.Format("Move to Layer {0}", LayerName);
        }

        public string LayerName { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            LayerName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            byte bt = !string.IsNullOrEmpty(LayerName) ? (byte)1 : (byte)0;
            writer.Write(bt);
            if (bt != 0)
            {
                writer.Write(LayerName);
            }
        }

        bool _Setup;
        bool read = false;
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                _Setup = true;
                if (!read)
                {
                    var s = Layer.LoadShape(Oid);
                    if (s == null) throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                    read = true;
                }
            }
            base.BeforeStart();
        }

        public override void AfterFinish()
        {
            // Skips the move when the target name matches the current layer's name, ignoring case,
            // or when no layer with that name is found.
            if (string.Compare(LayerName, this.Layer.Name, true) == 0) return;
            var nl = this.Layer.Layers[LayerName];
            if (nl == null) return;
            var s = Layer.LoadShape(Oid);
            // Bounds are refreshed before the shape is deleted and re-added. The Oid returned by
            // AddShape replaces the old one, so later calls find the moved shape.
            s.UpdateBounds(Grapher);
            Layer.DeleteShape(Oid);
            var noid = nl.AddShape(s);
            Layer = nl;
            Oid = noid;
            base.AfterFinish();
        
        }
        }
}
