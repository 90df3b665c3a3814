/*
 * Animates a Gaussian blur on an image or video shape of a layer by interpolating the blur radius
 * between a start and an end parameter set. BeforeStart loads the shape by its id and, on the
 * first call, rejects anything other than the four supported image and video shape types. Update
 * then builds fresh blur parameters for the current position, attaches them to the shape and
 * writes the shape back to the layer. The start and end sets are persisted one after the other,
 * behind a version number.
 */
using System;
using System.Linq;
using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using VideoTimeline.ImageFilter;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Gaussian blur event.
    /// </summary>
    public class EventImageGaussianBlur : EventBase
    {
        /// <summary>
        /// Becomes true on the first BeforeStart; after that, the shape type check is not repeated.
        /// </summary>
        private bool _Setup;

        private BaseShape _Shape;
        private GaussianBlurParams _ParamsStart = new GaussianBlurParams();
        private GaussianBlurParams _ParamsEnd = new GaussianBlurParams();

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        public EventImageGaussianBlur(Layer layer, int oid)
            : base(layer, oid)
        {
        }


        /// <summary>
        /// Get description.
        /// </summary>        
        /// <returns></returns>
        protected override string GetDescription()
        {
            return "Gaussian Blur";
        }


        public GaussianBlurParams ParamsStart
        {
            get { return _ParamsStart; }
        }

        public GaussianBlurParams ParamsEnd
        {
            get { return _ParamsEnd; }
        }

        /// <summary>
        /// Loads event specific definition from a compatible binary stream.
        /// </summary>
        /// <param name="reader"></param>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);            
            // The version is read so the stream position stays in step with SaveToStream. The
            // start parameters and then the end parameters follow, in the order SaveToStream
            // writes them.
            Int16 iVersion = reader.ReadInt16();

            _ParamsStart.LoadFromStream(reader);
            _ParamsEnd.LoadFromStream(reader);

        }

        /// <summary>
        /// Saves event specific definition to a binary stream (serialization).
        /// </summary>
        /// <param name="writer"></param>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 iVersion = 100;  /// update when binary changes 
            writer.Write(iVersion);

            _ParamsStart.SaveToStream(writer);
            _ParamsEnd.SaveToStream(writer);          

        }



        /// <summary>
        /// Setup before transciption, load shape.
        /// </summary>
        public override void BeforeStart()
        {
            // The shape is fetched again on every call, so Update works on the copy loaded by the
            // latest BeforeStart.
            _Shape = Layer.LoadShape(this.Oid);
            if (!_Setup)
            {
                _Setup = true;

                if (_Shape == null ||
                    (!(_Shape is VideoTimeline.MediaDraw.Shapes.MediaImageShape) &&
                    !(_Shape is VideoTimeline.MediaDraw.Shapes.MediaImageWarpShape) &&
                    !(_Shape is VideoTimeline.MediaDraw.Shapes.MediaVideoShape) &&
                    !(_Shape is VideoTimeline.MediaDraw.Shapes.MediaVideoWarpShape)))
                {                    
                    throw new ArgumentException("Shape not found or shape is not an image " +
                        Layer.Name + "." + Oid.ToString());
                }                
                
            }
            base.BeforeStart();
        }


        /// <summary>
        /// UI execution. This could be drawing a line, drawing a particle or simply setup color depth,
        /// get called when in UI preview mode.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="position"></param>
        /// <param name="ts"></param>
        public override void Update(TimeSpan ts, double position, System.Drawing.Graphics graphics)
        {

            // The radius is interpolated linearly by position and rounded with Math.Round's
            // default round-to-even rule. Start 2, end 10, position 0.5 gives 2 + 4 = 6, while
            // start 0, end 5, position 0.5 gives 2.5, which rounds to 2.
            int iRadius = _ParamsStart.Radius + 
                (int)Math.Round((_ParamsEnd.Radius - _ParamsStart.Radius) * position);

            // A new parameter object is built each frame and only Radius is set. Any other
            // settings are those of a freshly constructed GaussianBlurParams, not of the start or
            // end sets.
            GaussianBlurParams gaussParams = new GaussianBlurParams();
            gaussParams.Radius = iRadius;

            // Each accepted shape type is cast separately to set its ImageFilterParams. A shape of
            // any other type is left unchanged but is still passed to UpdateShape.
            if (_Shape is VideoTimeline.MediaDraw.Shapes.MediaImageShape)
            {
                ((VideoTimeline.MediaDraw.Shapes.MediaImageShape)_Shape).ImageFilterParams = gaussParams;
            }
            else if (_Shape is VideoTimeline.MediaDraw.Shapes.MediaImageWarpShape)
            {
                ((VideoTimeline.MediaDraw.Shapes.MediaImageWarpShape)_Shape).ImageFilterParams = gaussParams;
            }
            else if (_Shape is VideoTimeline.MediaDraw.Shapes.MediaVideoShape)
            {
                ((VideoTimeline.MediaDraw.Shapes.MediaVideoShape)_Shape).ImageFilterParams = gaussParams;
            }
            else if (_Shape is VideoTimeline.MediaDraw.Shapes.MediaVideoWarpShape)
            {
                ((VideoTimeline.MediaDraw.Shapes.MediaVideoWarpShape)_Shape).ImageFilterParams = gaussParams;
            }
            
            // The modified shape is handed back to the layer before the base Update runs.
            Layer.UpdateShape(this.Oid, _Shape);

            
            base.Update(ts, position, graphics);   
        }



    }
}
