/*
 * Fades out every non-deleted shape of a named layer during a timeline event, and leaves the
 * shapes hidden when the event ends. BeforeStart resolves the layer by name, makes each shape
 * visible and records a starting opacity of 1 per shape id in _FromOpacity. Update then lowers
 * each shape's opacity by the event position, and AfterFinish sets every shape invisible.
 * BeforeStart must run first, because Update and AfterFinish use the layer it caches and Update
 * looks up each visited shape id in _FromOpacity. The layer name is persisted after the base event
 * data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventHideLayer : EventBase
    {
        /// <summary>
        /// Cached target layer. It stays null until the first BeforeStart, and later starts skip
        /// the lookup.
        /// </summary>
        private Lorbefen.MediaGis.Core.Layer _HideLayer = null;
        private string _HideLayerName = string.Empty;
        private bool _Setup = false;
        /// <summary>
        /// Starting opacity per shape id, filled in BeforeStart. Update reads it with the indexer,
        /// so every shape Update visits needs an entry made here.
        /// </summary>
        private Dictionary<int, float> _FromOpacity = new Dictionary<int, float>();
        
        public EventHideLayer(Lorbefen.MediaGis.Core.Layer layer, int oid) : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Hide Layer";
        }

        public string LayerName
        {
            get { return _HideLayerName; }
            set { _HideLayerName = value; }
        }
        
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            
            // Record layout after the base data: an Int16 version, a flag byte, then the name
            // string only when the flag is nonzero. The version is read to keep the stream
            // position aligned; nothing here depends on its value.
            short version = reader.ReadInt16();

            bool hasLayerName = reader.ReadByte() != 0;
            if (hasLayerName)
                _HideLayerName = reader.ReadString();
            else
                _HideLayerName = string.Empty;
        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            
            short version = 100; // version
            writer.Write(version);

            
            // A null or empty name is written as flag 0 with no string, and it reads back as
            // string.Empty.
            byte hasLayerName = (!string.IsNullOrEmpty(_HideLayerName)) ? (byte)1 : (byte)0;
            writer.Write(hasLayerName);
            if (hasLayerName != 0)
                writer.Write(_HideLayerName);
        }

        public override void BeforeStart()
        {
            // The layer is resolved once. Shapes are made visible again and start opacities rebuilt on every start.
            if (_HideLayer == null)
            {
                _HideLayer = Layer.Layers[_HideLayerName];
                if (_HideLayer == null)
                    throw new ArgumentException("Layer not found", _HideLayerName);
            }

            {
                // Cleared on every start, because Dictionary.Add throws on a duplicate key and
                // each start adds every shape id again.
                _FromOpacity.Clear();

                IShapeEnumerator enumerator = _HideLayer.GetEnumerator();
                enumerator.Reset();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.IsDeleted)
                            continue;

                        BaseShape shape = enumerator.LoadShape();
                        IMediaShape mediaShape = shape as IMediaShape;
                        // Only shapes that were hidden are written back through UpdateShape.
                        if (!mediaShape.Visible)
                        {
                            mediaShape.Visible = true;
                            enumerator.UpdateShape(shape);
                        }

                        _FromOpacity.Add(shape.Oid, 1.0f);                  
                    }
                }
                finally
                {
                    // Called in finally, so it runs even when loading or updating a shape throws.
                    enumerator.CancelFilter();
                }
            }
            _Setup = false;
            base.BeforeStart();
        }
        
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            IShapeEnumerator enumerator = _HideLayer.GetEnumerator();
            enumerator.Reset();
            try
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.IsDeleted)
                        continue;

                    BaseShape shape = enumerator.LoadShape();                    
                    IMediaShape mediaShape = shape as IMediaShape;

                    // Opacity falls linearly from the stored 1.0: a position of 0.25 gives 0.75.
                    // Once the position passes 1.0 the value is negative, and the shape is skipped
                    // and keeps its last set opacity.
                    float fadeOpacity = _FromOpacity[shape.Oid] - (float)position;
                    if (fadeOpacity < 0)
                        continue;

                    mediaShape.SetOpacity(fadeOpacity);
                    enumerator.UpdateShape(shape);
                }
            }
            finally
            {
                enumerator.CancelFilter();
            }

            if (!_Setup)
            {
                _Setup = true;
            }

            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            IShapeEnumerator enumerator = _HideLayer.GetEnumerator();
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

                    // Shapes end hidden rather than at their last opacity; the next BeforeStart
                    // makes them visible again.
                    mediaShape.Visible = false;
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
