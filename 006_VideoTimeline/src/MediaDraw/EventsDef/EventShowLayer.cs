/*
 * Fades in every non-deleted shape of a named layer during a timeline event, and leaves the shapes
 * visible when the event ends. BeforeStart resolves the layer through the data source's layer
 * collection, makes each shape visible and records a threshold opacity of 0 per shape id. Update
 * sets each shape's opacity to the event position, and AfterFinish marks all shapes visible.
 * Update and AfterFinish use the layer cached by BeforeStart, so BeforeStart has to run first. The
 * layer name is saved and loaded after the base event data and also appears in the description.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventShowLayer : EventBase
    {
        private Lorbefen.MediaGis.Core.Layer _Layer = null;
        private string _LayerName = string.Empty;
        private bool _Init = false;
        /// <summary>
        /// Per-shape lower bound for the opacity Update applies, indexed by shape id.
        /// </summary>
        private Dictionary<int, float> _FromOpacity = new Dictionary<int, float>();

        public EventShowLayer(Lorbefen.MediaGis.Core.Layer layer, int oid) : base(layer, oid)
        {
            
        }

        protected override string GetDescription()
        {
            // A layer named Roads gives "Show Layer [Roads]".
            return string.Format("Show Layer [{0}]", _LayerName);
        }

        public string LayerName
        {
            get { return _LayerName; }
            set { _LayerName = value; }
        }
        
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            
            // Layout after the base data: an Int16 version, a flag byte, and the name only when
            // the flag is nonzero.
            short version = reader.ReadInt16();

            bool hasLayerName = reader.ReadByte() != 0;
            if (hasLayerName)
                _LayerName = reader.ReadString();
            else
                _LayerName = string.Empty;
        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            
            short version = 100; // version
            writer.Write(version);

            byte hasLayerName = (!string.IsNullOrEmpty(_LayerName)) ? (byte)1 : (byte)0;
            writer.Write(hasLayerName);
            if (hasLayerName != 0)
                writer.Write(_LayerName);
        }

        public override void BeforeStart()
        {
            // The layer lookup, the visibility reset and the threshold table all happen only while
            // no layer is cached, so later starts reuse the table built on the first start.
            if (_Layer == null)
            {
                _Layer = Layer.Layers.DataSource.Layers[_LayerName];
                // Thrown with the layer name as the parameter name.
                if (_Layer == null)
                    throw new ArgumentException("Layer not found", _LayerName);

                _FromOpacity.Clear();

                IShapeEnumerator enumerator = _Layer.GetEnumerator();
                enumerator.Reset();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.IsDeleted)
                            continue;

                        BaseShape shape = enumerator.LoadShape();

                        IMediaShape mediaShape = shape as IMediaShape;
                        // A shape must be visible for its opacity changes to show; only shapes
                        // that were hidden are written back.
                        if (!mediaShape.Visible)
                        {
                            mediaShape.Visible = true;
                            enumerator.UpdateShape(shape);
                        }

                        // The table was cleared just above, so each id is added once per fill.
                        _FromOpacity.Add(shape.Oid, 0.0f);                                                 
                    }
                }
                finally
                {
                    enumerator.CancelFilter();
                }
            }
            _Init = false;
            base.BeforeStart();
        }
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            // Opacity follows the position directly: a position of 0.4 gives every shape an
            // opacity of 0.4.
            float fadeOpacity = (float)position;

            IShapeEnumerator enumerator = _Layer.GetEnumerator();
            enumerator.Reset();
            try
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.IsDeleted)
                        continue;

                    BaseShape shape = enumerator.LoadShape();
                    
                    IMediaShape mediaShape = shape as IMediaShape;

                    // With every threshold at 0, only a negative position skips a shape.
                    if (fadeOpacity < _FromOpacity[shape.Oid])
                        continue;

                    mediaShape.SetOpacity(fadeOpacity);

                    enumerator.UpdateShape(shape);
                }
            }
            finally
            {
                enumerator.CancelFilter();
            }

            if (!_Init)
            {
                _Init = true;
            }

            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            IShapeEnumerator enumerator = _Layer.GetEnumerator();
            enumerator.Reset();
            try
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.IsDeleted)
                        continue;

                    BaseShape shape = enumerator.LoadShape();
                    int oid = enumerator.Oid;
                    IMediaShape mediaShape = shape as IMediaShape;

                    // Visibility is forced on at the end, whatever opacity the last Update left.
                    mediaShape.Visible = true;
                    enumerator.UpdateShape(shape);
                }
            }
            finally
            {
                enumerator.CancelFilter();
            }

            base.AfterFinish();
        }
    }    
}
