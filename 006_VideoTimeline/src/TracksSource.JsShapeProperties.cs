/*
 * Turns shape data into JavaScript source text and scans the timeline's tracks for content the
 * export has to handle. Each Get...JsProps method returns assignment statements on a script object
 * whose path is passed in as a prefix. GetShapeBaseJsProps supplies the common part (points, name,
 * visibility, bounds, shadow, glow, pen) that the text and animated-image builders embed, and
 * GetShapeBrushJsProps is nested in for fill and font brushes. The Has... methods walk visible
 * tracks from last to first, load each live, enabled track item, and stop at the first match.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Globalization;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using FontStyle = System.Drawing.FontStyle;
namespace VideoTimeline
    {
    public partial class TracksSource
        {
        /// <summary>
        /// Produces script for an animated image: frame preload code, opacity, rotation, delay,
        /// base properties and the given events text. It returns empty when no image can be
        /// obtained or the image has at most one time frame. Only an image fetched from preferences
        /// with unq set true is disposed here; an image taken from the shape itself is never
        /// disposed.
        /// </summary>
        private string GetGifShapeJsProps(MediaDraw.Shapes.MediaAnimatedGifShape gif, string events, string prefix)
            {
            bool unq = false;
            System.Drawing.Image _GifImage = gif.Image != null ? gif.Image : Globals.Preferences.GetImage(gif.ImageName, out unq);
            if (_GifImage == null)
                return string.Empty;
           
            // Only the time dimension carries animation frames. The loop stops at the first time
            // dimension with more than one frame.
            System.Guid[] guidlist = _GifImage.FrameDimensionsList;
            int count = guidlist.Length;
            int framecount = 0;
            bool animated = false;
            for (int i = 0; i < count; i++)
                {
                if (guidlist[i].Equals(System.Drawing.Imaging.FrameDimension.Time.Guid))
                    {
                    framecount = _GifImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time);
                    if (framecount > 1)
                        {
                        animated = true;
                        break;
                        }
                    }
                }

            // A non-animated image produces no script, and the fetched image is released before
            // returning when this method owns it.
            if (animated == false || framecount == 0)
                {
                if (unq)
                    _GifImage.Dispose();
                return string.Empty;
                }
            Image[] images = new Image[framecount];

            int delay;
            try
                {
                // The delay comes from the image property with this id: its first two bytes are
                // taken as low and high halves and multiplied by ten, so bytes 5 and 0 give 50. A
                // zero result falls back to 200.
                System.Drawing.Imaging.PropertyItem pp = _GifImage.GetPropertyItem(0x5100);
                delay = (pp.Value[0] + pp.Value[1] * 256) * 10;
                if (delay == 0)
                    delay = 200;
                // Selecting each frame and then cloning captures that frame as its own image, so
                // the clones can still be encoded after the source is disposed.
                for (int i = 0; i < framecount; ++i)
                    {
                    _GifImage.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, i);
                    images[i] = _GifImage.Clone() as System.Drawing.Image;
                    }
                }
            catch
                {
                // Any failure, including a missing delay property, uses 200. If the property read
                // itself fails, no frames have been cloned yet, so the frame script ends up empty.
                delay = 200;
                }
            StringBuilder sb = new StringBuilder();
            // counter advances only for frames that exist, so the script array indexes stay
            // contiguous even when some clones are missing.
            int counter = 0;
            foreach(var im in images)
                {
                if (im == null)
                    continue;
                // Each frame becomes an Image element in prefix.images, loaded from a data URL
                // through addpreloadimage.
                sb.Append(string.Format("    {1}.images[{0}] = new Image();", counter, prefix) + "\r\n");
                sb.Append(string.Format("dataUrl = {0};" + Environment.NewLine, ImageShape.ToDataUrl(im)));                
                sb.Append(string.Format("    this.addpreloadimage({1}.images[{0}], dataUrl, '');", counter, prefix) + "\r\n");
               
                counter += 1;
                }
                if (unq)
                    _GifImage.Dispose();

            // The clones are disposed once they are encoded; only their text form remains in sb.
            foreach (var im in images)
                if (im != null)
                    im.Dispose();
           
            // The frame preload code ({4}) comes before the base properties ({0}), and the events
            // text comes last. The base part is built without pen settings.
            string jss = string.Format(@"
    {5}.opacity = {1};
    {5}.rotationAngle = {2};
    {5}.delay = {3};
{4}
{0}

{6}
", GetShapeBaseJsProps(gif, false, prefix),
               gif.Opacity,
               gif.RotationAngle,
               delay,
               sb.ToString(),
               prefix,
               events
               );
           
            return jss;
            }

        /// <summary>
        /// Emits fill settings for one brush object at shapeprefix.prefix, for example
        /// textObj.fontStyle.brushStyle. Enum values are turned into lower camel case to name
        /// members of the script enums, and colors into canvas color strings.
        /// </summary>
        private string GetShapeBrushJsProps(Lorbefen.MediaGis.Core.BrushStyle style, string prefix, string shapeprefix)
            {
            StringBuilder gradstops = new StringBuilder();
            gradstops.Append("[");
            // Builds a script array literal with a comma after every stop except the last. No
            // stops gives [], and two stops give [new GradStopColor(...),new GradStopColor(...)].
            for (int i = 0; i < style.GradientParameters.StopColors.Count; i++)
                {
                GradientStopColor gsc = style.GradientParameters.StopColors[i];
                gradstops.AppendFormat(
                    i == style.GradientParameters.StopColors.Count - 1 ?
                    "new GradStopColor('{0}',{1})" :
                    "new GradStopColor('{0}',{1}),",
                    MediaDraw.MediaGlobals.GetHtml5CanvasColor(gsc.Color),
                    gsc.Offset);
                }
            gradstops.Append("]");
            string js = string.Format(@"
    {7}.{6}.style = FillStyle.{0};
    {7}.{6}.color = '{1}';
    {7}.{6}.quickGradParams.toColor = '{2}';
    {7}.{6}.quickGradParams.style = GradientStyle.{3};
    {7}.{6}.quickGradParams.linearDir = QuickLinearGradDir.{4};
    {7}.{6}.quickGradParams.radialPos = QuickRadialGradPos.{5};
    {7}.{6}.gradParams.style = GradientStyle.{8};
    {7}.{6}.gradParams.angle = {9};
    {7}.{6}.gradParams.stopColors = {10};
",
               MediaDraw.MediaGlobals.ToLowerCamelCase(style.Style.ToString()),//0
               MediaDraw.MediaGlobals.GetHtml5CanvasColor(style.Color),
               MediaDraw.MediaGlobals.GetHtml5CanvasColor(style.QuickGradientParameters.ToColor),
               MediaDraw.MediaGlobals.ToLowerCamelCase(style.QuickGradientParameters.GradientStyle.ToString()),
               MediaDraw.MediaGlobals.ToLowerCamelCase(style.QuickGradientParameters.QuickGradientLinearDirection.ToString()),
               MediaDraw.MediaGlobals.ToLowerCamelCase(style.QuickGradientParameters.QuickGradientRadialPosition.ToString()),
               prefix,//6
               shapeprefix,//7
               MediaDraw.MediaGlobals.ToLowerCamelCase(style.GradientParameters.GradientStyle.ToString()),
               style.GradientParameters.Angle,
               gradstops.ToString()
               );
            return js;

            }
        /// <summary>
        /// An empty or null text produces no script at all for the shape, not even its base
        /// properties.
        /// </summary>
        private string GetTextJsProps(MediaDraw.Shapes.MediaTextExShape text, Grapher grapher, string prefix)
            {
            if (string.IsNullOrEmpty(text.Text))
                return string.Empty;
            // The font brush is written under fontStyle.brushStyle, apart from the shape's own
            // brushStyle, which is emitted below.
            string brushjs = this.GetShapeBrushJsProps(text.FontStyle.BrushStyle, "fontStyle.brushStyle", prefix);
            StringBuilder sb = new StringBuilder();

            // The text is run through WebUtils.EncodeJsString before it goes between single
            // quotes. Bold, italic, underline and strikeout are each tested as bits of the font
            // style flags, so a bold italic font yields true, true, false, false.
            sb.Append(string.Format(@"
    {15}.width={0};
    {15}.height={1};
    {15}.alignment=StringAlignment.{2};
    {15}.lineAlignment = StringAlignment.{3};
    {15}.text='{4}';
    {15}.fntHeightPts = {5};
    {15}.angle={6};
    {15}.fontStyle.name='{7}';
    {15}.fontStyle.bold={8};
    {15}.fontStyle.italic={9};
    {15}.fontStyle.underline={10};
    {15}.fontStyle.strikeout={11};
{12}
{13}
{14}
",
  text.Width,
  text.Height,
  MediaDraw.MediaGlobals.ToLowerCamelCase(text.Alignment.ToString()),
  MediaDraw.MediaGlobals.ToLowerCamelCase(text.LineAlignment.ToString()),
  WebUtils.EncodeJsString(text.Text),
  text.FontHeightInPoints,
  text.Angle,
  text.FontStyle.Name,
  (text.FontStyle.Style & FontStyle.Bold) != 0 ? "true" : "false",
  (text.FontStyle.Style & FontStyle.Italic) != 0 ? "true" : "false",
  (text.FontStyle.Style & FontStyle.Underline) != 0 ? "true" : "false",
  (text.FontStyle.Style & FontStyle.Strikeout) != 0 ? "true" : "false",
  brushjs,
  GetShapeBaseJsProps(text, true, prefix),
  GetShapeBrushJsProps(text.BrushStyle, "brushStyle", prefix),
  prefix
  ));
            return sb.ToString();
            }
        /// <summary>
        /// Only motion blur and chroma key have script counterparts; any other filter type returns
        /// an empty string. The casts rely on FilterType matching the concrete parameter class, and
        /// suffix is used as the object path the filter settings are assigned to.
        /// </summary>
        private string GetImageJsFilterParams(MediaDraw.Shapes.MediaImageShape image, string suffix)
            {
            StringBuilder sb = new StringBuilder();
            if (image.ImageFilterParams.FilterType == ImageFilter.ImageFilterType.MotionBlur)
                {
                ImageFilter.MotionBlurParams mbp = (ImageFilter.MotionBlurParams)image.ImageFilterParams;
                sb.Append(string.Format("{0}.filterParams = new MotionBlurParams();", suffix) + "\r\n");
                sb.Append(string.Format("{0}.filterParams.angle = {1};", suffix, mbp.Angle) + "\r\n");
                sb.Append(string.Format("{0}.filterParams.distance = {1};", suffix, mbp.Distance) + "\r\n");
                sb.Append(string.Format("{0}.filterParams.centered = {1};", suffix, mbp.Centered ? "true" : "false") + "\r\n");
                }
            else if (image.ImageFilterParams.FilterType == ImageFilter.ImageFilterType.ChromaKey)
                {
                ImageFilter.ChromaKeyParams ckp = (ImageFilter.ChromaKeyParams)image.ImageFilterParams;
                sb.Append(string.Format("{0}.filterParams = new ChromaKeyParams();", suffix) + "\r\n");
                sb.Append(string.Format("{0}.filterParams.chromaType = ChromaKeyType.{1};", suffix,
                    MediaDraw.MediaGlobals.ToLowerCamelCase(ckp.ChromaType.ToString())
                    ) + "\r\n");
                sb.Append(string.Format("{0}.filterParams.alphaFuncLowBound = {1};", suffix, ckp.AlphaFunction_LowBound) + "\r\n");
                sb.Append(string.Format("{0}.filterParams.alphaFuncUpperBound = {1};", suffix, ckp.AlphaFunction_UpperBound) + "\r\n");
                sb.Append(string.Format("{0}.filterParams.softenGreen = {1};", suffix, ckp.SoftenGreen) + "\r\n");
                }
            return sb.ToString();
            }
        /// <summary>
        /// The shape must also be an IMediaShape, because shadow, glow, visibility and outline
        /// effect are read through that cast. usepen decides whether a pen block is added.
        /// </summary>
        private string GetShapeBaseJsProps(BaseShape shape, bool usepen, string prefix)
            {
            StringBuilder _points = new StringBuilder();
            foreach (PointReal pt in shape.Points)
                {
                // Points use the invariant culture, so coordinates always print with a dot as the
                // decimal separator inside the script.
                _points.Append(string.Format(CultureInfo.InvariantCulture, "\r\n    {2}.v.points.push(new Point({0}, {1}));", pt.X, pt.Y, prefix));
                }
            MediaDraw.Shapes.IMediaShape mediaShape = shape as MediaDraw.Shapes.IMediaShape;

            StringBuilder template = new StringBuilder();
            // Placeholder {0} is the point list, and {4}, {5} and {10} are the shadow, glow and
            // pen blocks, each of which may be empty.
            template.Append(@"
{0}
    {11}.name = '{1}';
    {11}.visible = {2};
    {11}.outlineEffect = OutlineEffect.{3};
    {11}.compOp = '{12}';
{4}
{5}
    {11}.bounds.xmin = {6};
    {11}.bounds.ymin = {7};
    {11}.bounds.xmax = {8};
    {11}.bounds.ymax = {9};
{10}
");
            StringBuilder _dropshadow = new StringBuilder();
            // Shadow settings are written only for a visible shadow, so the emitted visible flag
            // is always true.
            if (mediaShape.DropShadow.Visible)
                {
                _dropshadow.AppendFormat(
@"
    {7}.dropShadow.visible = {0};
    {7}.dropShadow.offsetX = {1};
    {7}.dropShadow.offsetY = {2};
    {7}.dropShadow.thickness = {3};
    {7}.dropShadow.color = '{4}';
    {7}.dropShadow.extruded = {5};
    {7}.dropShadow.diffused = {6};
",
                 mediaShape.DropShadow.Visible ? "true" : "false",
                 mediaShape.DropShadow.OffsetX,
                 mediaShape.DropShadow.OffsetY,
                 mediaShape.DropShadow.Thickness,
                 MediaDraw.MediaGlobals.GetHtml5CanvasColor(mediaShape.DropShadow.Color),
                 mediaShape.DropShadow.Extruded ? "true" : "false",
                 mediaShape.DropShadow.Diffused ? "true" : "false",
                 prefix
                 );
                }
            StringBuilder _glow = new StringBuilder();
            // Glow colors and thicknesses are also written when an outline effect other than None
            // or NoOutline is set, even when the glow is hidden.
            if (mediaShape.Glow.Visible || (mediaShape.OutlineEffect != MediaDraw.Shapes.OutlineEffect.None &&
                        mediaShape.OutlineEffect != MediaDraw.Shapes.OutlineEffect.NoOutline))
                {
                _glow.AppendFormat(
                @"
    {4}.glow.outlineColor1 = '{0}';
    {4}.glow.outlineColor2 = '{1}';
    {4}.glow.thickness1 = {2};
    {4}.glow.thickness2 = {3};
",
                MediaDraw.MediaGlobals.GetHtml5CanvasColor(mediaShape.Glow.OutlineColor1),//0
                MediaDraw.MediaGlobals.GetHtml5CanvasColor(mediaShape.Glow.OutlineColor2),
                mediaShape.Glow.Thickness1,
                mediaShape.Glow.Thickness2,
                 prefix
                );
                }
            StringBuilder _pen = new StringBuilder();
            // Text shapes ask for pen settings and animated images do not. Thickness is raised to
            // at least 1, and cap, join and miter limit are fixed values.
            if (usepen)
                {
                _pen.Append(string.Format(@"
    {6}.penStyle.style = LineStyle.{0};
    {6}.penStyle.color = '{1}';
    {6}.penStyle.thickness = {2};
    {6}.penStyle.lineCap = LineCap.{3};
    {6}.penStyle.lineJoin = LineJoin.{4};
    {6}.penStyle.miterLimit = {5};
",
              MediaDraw.MediaGlobals.ToLowerCamelCase(shape.PenStyle.Style.ToString()),
              MediaDraw.MediaGlobals.GetHtml5CanvasColor(shape.PenStyle.Color),
              Math.Max(1.0f, shape.PenStyle.Thickness),
              "butt",
              "miter",
              10.0,
              prefix,
              shape.CompositeOperation
              ));
                }

            return string.Format(template.ToString(),
                _points.ToString(),
                shape.Name,
                mediaShape.Visible ? "true" : "false",
                MediaDraw.MediaGlobals.ToLowerCamelCase(mediaShape.OutlineEffect.ToString()),
                _dropshadow.ToString(),
                _glow.ToString(),
                shape.Bounds.Xmin,
                shape.Bounds.Ymin,
                shape.Bounds.Xmax,
                shape.Bounds.Ymax,
                _pen.ToString(),
                prefix,
                shape.CompositeOperation);
            }

        /// <summary>
        /// Kinds of data a saved-info record can carry.
        /// </summary>
        private enum SavedInfoType
            {
            Text,
            TransitionStart,
            TransitionEnd,
            Subtitles,
            ShapeSavedInfoList,
            ImageName,
            FileName
            }
        /// <summary>
        /// Ties saved data of some kind to a track and an object id. SavedData is untyped, so a
        /// reader has to cast it according to SavedInfoType.
        /// </summary>
        private class TrackSavedInfo
            {
            public TracksSource.SavedInfoType SavedInfoType
                {
                get;
                set;
                }
            public VideoTimeline.TracksCore.Track Track
                {
                get;
                set;
                }
            public int Oid
                {
                get;
                set;
                }
            public object SavedData
                {
                get;
                set;
                }
            }
        /// <summary>
        /// Same layout as TrackSavedInfo, but tied to a layer instead of a track.
        /// </summary>
        private class ShapeSavedInfo
            {
            public TracksSource.SavedInfoType SavedInfoType
                {
                get;
                set;
                }
            public Lorbefen.MediaGis.Core.Layer Layer
                {
                get;
                set;
                }
            public int Oid
                {
                get;
                set;
                }
            public object SavedData
                {
                get;
                set;
                }
            }

       
        /// <summary>
        /// True as soon as any visible layer of an enabled animator item on a visible track has a
        /// shape with a particle-type event (custom or script particles, explode or implode image,
        /// fireworks, fountain, snow, spark, star field, tween to zone). Other item kinds are not
        /// inspected.
        /// </summary>
        private bool HasParticles()
            {
            List<TrackItems.BaseTrackItem> baseTrackItems = new List<VideoTimeline.TrackItems.BaseTrackItem>();

            VideoTimeline.TrackItems.TrackItem trackItem;
            for (int i = Tracks.Count - 1; i >= 0; i--)
                {
                TracksCore.Track track = Tracks[i];
                if (track.Visible == false)
                    continue;

                baseTrackItems.Clear();
                // The storage enumerator is disposable, and the using block releases it even when
                // the method returns early from inside the loop.
                using (TracksCore.TrackItemStorageEnumerator trackItemStorageEnumerator = track.GetTrackItemStorageEnumerator())
                    {
                    foreach (TracksCore.TrackItemStorage trackItemStorage in trackItemStorageEnumerator)
                        {
                        if (trackItemStorage.IsDeleted)
                            continue;
                        // Items are loaded from storage one at a time; a null result is skipped,
                        // as is a disabled item.
                        trackItem = trackItemStorage.LoadTrackItem();
                        if (trackItem == null)
                            continue;
                        if (trackItem.Enabled == false)
                            continue;
                       
                        if (trackItem is VideoTimeline.TrackItems.AnimatorTrackItem)
                            {
                            TrackItems.AnimatorTrackItem animatorTrackItem = trackItem as VideoTimeline.TrackItems.AnimatorTrackItem;
                            for (int layerIndex = 0; layerIndex < animatorTrackItem.Cad.Layers.Count; layerIndex++)
                                {
                                Lorbefen.MediaGis.Core.Layer layer = animatorTrackItem.Cad.Layers[layerIndex];
                                if (layer.Visible == false)
                                    continue;
                                Lorbefen.MediaGis.Core.IShapeEnumerator shapeEnumerator = layer.GetEnumerator();
                                // Reset places the enumerator before the first shape, so MoveNext
                                // visits every shape; deleted shapes are skipped.
                                shapeEnumerator.Reset();
                                while (shapeEnumerator.MoveNext())
                                    {
                                    if (shapeEnumerator.IsDeleted)
                                        continue;
                                    int oid = shapeEnumerator.Oid;
                                    // Events are loaded per shape from the layer without loading
                                    // the shape itself.
                                    List<MediaDraw.EventsDef.EventBase> eventBases = VideoTimeline.TrackItems.AnimatorTrackItem.LoadShapeEvents(layer, shapeEnumerator);
                                    foreach (MediaDraw.EventsDef.EventBase eventBase in eventBases)
                                        {
                                        if (eventBase is MediaDraw.EventsDef.EventCustomParticles ||
                                            eventBase is MediaDraw.EventsDef.EventJsParticles ||
                                            eventBase is MediaDraw.EventsDef.EventExplodeImage ||
                                            eventBase is MediaDraw.EventsDef.EventImplodeImage ||
                                            eventBase is MediaDraw.EventsDef.EventParticleFireworks ||
                                            eventBase is MediaDraw.EventsDef.EventParticleFountain ||
                                            eventBase is MediaDraw.EventsDef.EventParticleSnow ||
                                            eventBase is MediaDraw.EventsDef.EventParticleSpark ||
                                            eventBase is MediaDraw.EventsDef.EventParticleStarField ||
                                            eventBase is MediaDraw.EventsDef.EventParticleTweenToZone||
                                            eventBase is MediaDraw.EventsDef.EventParticleFountain
                                            )
                                            {
                                            return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            return false;
            }
        /// <summary>
        /// Returns true when any visible, enabled text, whether an animator text shape or a
        /// multiline text item, contains a [Customer.Name] or [Customer.LastName] placeholder in
        /// its text or in its binding text (the template the export puts into the text once the
        /// fields are answered). The match ignores case.
        /// </summary>
        public bool HasCustomerReferences()
            {
            List<TrackItems.BaseTrackItem> baseTrackItems = new List<VideoTimeline.TrackItems.BaseTrackItem>();

            VideoTimeline.TrackItems.TrackItem trackItem;
            for (int i = Tracks.Count - 1; i >= 0; i--)
                {
                TracksCore.Track track = Tracks[i];
                if (track.Visible == false)
                    continue;

                baseTrackItems.Clear();
                using (TracksCore.TrackItemStorageEnumerator trackItemStorageEnumerator = track.GetTrackItemStorageEnumerator())
                    {
                    foreach (TracksCore.TrackItemStorage trackItemStorage in trackItemStorageEnumerator)
                        {
                        if (trackItemStorage.IsDeleted)
                            continue;
                        trackItem = trackItemStorage.LoadTrackItem();
                        if (trackItem == null)
                            continue;
                        if (trackItem.Enabled == false)
                            continue;
                       
                        if (trackItem is VideoTimeline.TrackItems.AnimatorTrackItem)
                            {
                            TrackItems.AnimatorTrackItem animatorTrackItem = trackItem as VideoTimeline.TrackItems.AnimatorTrackItem;
                            for (int layerIndex = 0; layerIndex < animatorTrackItem.Cad.Layers.Count; layerIndex++)
                                {
                                Lorbefen.MediaGis.Core.Layer layer = animatorTrackItem.Cad.Layers[layerIndex];
                                if (layer.Visible == false)
                                    continue;
                                Lorbefen.MediaGis.Core.IShapeEnumerator shapeEnumerator = layer.GetEnumerator();
                                shapeEnumerator.Reset();
                                while (shapeEnumerator.MoveNext())
                                    {
                                    if (shapeEnumerator.IsDeleted)
                                        continue;
                                    int oid = shapeEnumerator.Oid;
                                    // Unlike HasParticles, the shape itself is loaded here so its
                                    // text can be read.
                                    Lorbefen.MediaGis.Core.BaseShape shape = shapeEnumerator.LoadShape();
                                    if (shape == null)
                                        continue;
                                    if (shape is MediaDraw.Shapes.MediaTextExShape)
                                        {
                                        MediaDraw.Shapes.MediaTextExShape text = shape as VideoTimeline.MediaDraw.Shapes.MediaTextExShape;
                                        // Text and BindingText are joined before searching. A null
                                        // part concatenates as empty, so either field alone can
                                        // hold the placeholder.
                                        if ((text.Text + text.BindingText).IndexOf("[Customer.Name]", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                                            (text.Text + text.BindingText).IndexOf("[Customer.LastName]", StringComparison.CurrentCultureIgnoreCase) >= 0 )
                                            {
                                            return true;
                                            }
                                        }
                                    }
                                }
                            }
                        else if (trackItem is VideoTimeline.TrackItems.MultilineTextTrackItem)
                            {
                            // Multiline text items hold their text shape directly, so no layer
                            // walk is needed.
                            VideoTimeline.TrackItems.MultilineTextTrackItem multilineTextTrackItem = trackItem as VideoTimeline.TrackItems.MultilineTextTrackItem;
                            if ((multilineTextTrackItem.TextShape.Text + multilineTextTrackItem.TextShape.BindingText).IndexOf("[Customer.Name]", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                                (multilineTextTrackItem.TextShape.Text + multilineTextTrackItem.TextShape.BindingText).IndexOf("[Customer.LastName]", StringComparison.CurrentCultureIgnoreCase) >= 0)
                                {
                                return true;
                                }
                            }
                        }
                    }
                }
            return false;
            }
        /// <summary>
        /// True when two visual items on the same visible track overlap in their Bounds span from
        /// Xmin to Xmax. Items on different tracks are never compared, and audio-only items are
        /// left out.
        /// </summary>
        private bool HasOverlappedTrackItems()
            {
            List<TrackItems.BaseTrackItem> baseTrackItems = new List<VideoTimeline.TrackItems.BaseTrackItem>();
  
            VideoTimeline.TrackItems.TrackItem trackItem;
            VideoTimeline.TrackItems.TrackItem trackItem1, trackItem2;
            bool hasOverlap = false;
            for (int i = Tracks.Count - 1; i >= 0; i--)
                {
                TracksCore.Track track = Tracks[i];
                if (track.Visible == false)
                    continue;
  
                baseTrackItems.Clear();
                using (TracksCore.TrackItemStorageEnumerator trackItemStorageEnumerator = track.GetTrackItemStorageEnumerator())
                    {
                    foreach (TracksCore.TrackItemStorage trackItemStorage in trackItemStorageEnumerator)
                        {
                        if (trackItemStorage.IsDeleted)
                            continue;

                        trackItem = trackItemStorage.LoadTrackItem();
                        if (trackItem == null)
                            continue;
                        if (trackItem.Enabled == false)
                            continue;

                        if (trackItem is VideoTimeline.TrackItems.AudioTrackItem)
                            continue;
                        // A combined video-audio item is judged by its first inner item, which
                        // must be a video item; otherwise the item is skipped.
                        if (trackItem is VideoTimeline.TrackItems.VideoAudioTrackItem)
                            {
                                trackItem = ((VideoTimeline.TrackItems.VideoAudioTrackItem)trackItem).TrackItems[0] as VideoTimeline.TrackItems.VideoTrackItem;
                                if (trackItem == null)
                                {
                                    continue;
                                }
                            }


                        VideoTimeline.TrackItems.BaseTrackItem basetrackitem = trackItem as VideoTimeline.TrackItems.BaseTrackItem;
                        if (basetrackitem != null)
                            baseTrackItems.Add(basetrackitem);
 
                        }
                    // Every pair is compared once. Two spans overlap only when each starts before
                    // the other ends, so items that only touch do not count: 0 to 10 and 10 to 20
                    // pass, while 0 to 10 and 5 to 15 overlap.
                    for (int j = 0; j < baseTrackItems.Count - 1; j++)
                        {
                        trackItem1 = baseTrackItems[j];
                        for (int k = j + 1; k < baseTrackItems.Count; k++)
                            {
                            trackItem2 = baseTrackItems[k];
                            if (trackItem1.Bounds.Xmin < trackItem2.Bounds.Xmax)
                                {
                                if (trackItem2.Bounds.Xmin < trackItem1.Bounds.Xmax)
                                    {
                                    hasOverlap = true;
                                    break;
                                    }
                                }
                            }
                           
                        // The first overlap ends the pair loops here and the track loop below.
                        if (hasOverlap)
                            break;
                        }
                    }
                if (hasOverlap)
                    break;
                }
               
            return hasOverlap;
            }
        }
    }
