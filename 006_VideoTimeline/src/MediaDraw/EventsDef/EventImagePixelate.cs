/*
 * Drives the pixelate filter's block size on an image or video shape over an event's run.
 * BeforeStart reloads the shape into _Shape on every start and checks its type only the first
 * time. Each Update builds a new parameter set for the current position and assigns it to the
 * shape's ImageFilterParams. It then stores the shape back in the layer. Both parameter sets are
 * saved after a version number, the start set before the end set.
 */
namespace VideoTimeline.MediaDraw.EventsDef
{
    using Lorbefen.MediaGis.Core;
    using ImageFilter;
    using System;
    using System.IO;
    using System.Drawing;
    using VideoTimeline.MediaDraw.Shapes;

    /// <summary>
    /// Animates a pixelate filter's block size from ParamsStart to ParamsEnd on an image or video
    /// shape.
    /// </summary>
    public class EventImagePixelate : EventBase
    {
        PixelateParams _ParamsStart = new PixelateParams();
        PixelateParams _ParamsEnd = new PixelateParams();
        /// <summary>
        /// Update writes this copy, loaded at the start of the run, instead of reloading the shape
        /// on each frame.
        /// </summary>
        BaseShape _Shape = null;
        bool _Setup = false;

        public EventImagePixelate(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Image Pixelate";
        }

        public PixelateParams ParamsStart
        {
            get { return _ParamsStart; }
        }

        public PixelateParams ParamsEnd
        {
            get { return _ParamsEnd; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16();// Version

            // The start set is read before the end set, the order SaveToStream writes them.
            _ParamsStart.LoadFromStream(reader);
            _ParamsEnd.LoadFromStream(reader);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            const Int16 eventVersion = 100;
            writer.Write(eventVersion);
            _ParamsStart.SaveToStream(writer);
            _ParamsEnd.SaveToStream(writer);
        }

        public override void BeforeStart()
        {
            _Shape = Layer.LoadShape(Oid);
            if (!_Setup)
            {
                _Setup = true;
                if (_Shape == null || !(_Shape is MediaImageShape || _Shape is MediaImageWarpShape || _Shape is MediaVideoShape || _Shape is MediaVideoWarpShape))
                {
                    throw new ArgumentException(string.Format("Shape not found or shape is not an image {0}.{1}", Layer.Name, Oid));
                }
            }
            base.BeforeStart();
        }

        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {
            // The block size goes linearly from the start to the end setting, rounded; the grid
            // setting is the start's.
            PixelateParams fp = new PixelateParams();
            // Going from 8 to 1, position 0.5 gives 8 plus round(-3.5), which is -4, so 4.
            // Math.Max keeps the block at one pixel or more, even when the position passes 1.
            fp.NumPixels = Math.Max(1, _ParamsStart.NumPixels + (int)Math.Round((_ParamsEnd.NumPixels - _ParamsStart.NumPixels) * position));
            fp.Grid = _ParamsStart.Grid;

            // Each of the four shape types has its own ImageFilterParams property, so the cast
            // matches the types accepted in BeforeStart.
            if (_Shape is MediaImageShape)
            {
                ((MediaImageShape)_Shape).ImageFilterParams = fp;
            }
            else if (_Shape is MediaImageWarpShape)
            {
                ((MediaImageWarpShape)_Shape).ImageFilterParams = fp;
            }
            else if (_Shape is MediaVideoShape)
            {
                ((MediaVideoShape)_Shape).ImageFilterParams = fp;
            }
            else if (_Shape is MediaVideoWarpShape)
            {
                ((MediaVideoWarpShape)_Shape).ImageFilterParams = fp;
            }

            // Storing the shape writes the new filter settings back, so the next draw uses them.
            Layer.UpdateShape(Oid, _Shape);

            base.Update(ts, position, graphics);
        }
    }
}
