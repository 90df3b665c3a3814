/*
 * Image shape for the media timeline. On top of the base image drawing it adds text-style outline,
 * glow and drop-shadow effects around its polygon, chroma keying, a pluggable colour filter, a
 * mirrored reflection under the image, and a second overlay image with its own opacity.
 * LoadFromStream and SaveToStream write the base shape first and then a versioned block, currently
 * 103, whose later fields are read only when the stored version is high enough. Draw swaps Image
 * for loaded, keyed or filtered bitmaps for the length of one call and restores the stored state
 * before it returns. Many properties are plain views over BrushStyle, PenStyle and RotationAngle.
 */
using System;
using System.IO;
using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Drawing2D;
using MediaDraw.TextDesigner;
using VideoTimeline.Engine;
using VideoTimeline.ImageFilter;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaImageShape : ImageShape, IMediaShape
    {
        public MediaImageShape()
        {
            
        }
        public MediaImageShape(PointReal p1, PointReal p2, string imageName)
            : base(p1, p2, imageName)
        {

        }

        public MediaImageShape(PointReal p1, PointReal p2, Image image)
            : base(p1, p2, image)
        {

        }

        #region Customizable properties
        /// <summary>
        /// Pixel cap on the reflection height. A value of zero or less turns the reflection off in
        /// Draw. It is streamed only from version 101 on.
        /// </summary>
        public int MaxReflectionLength { get; set; }

        string _ImageUrl;
        /// <summary>
        /// Only stored and streamed; nothing in this class reads it while drawing. Streams older
        /// than version 102 leave the current value untouched.
        /// </summary>
        public string ImageUrl
        {
            get
            {
                return _ImageUrl;
            }
            set
            {
                _ImageUrl = value;
            }
        }

        bool _AsDataUrl;
        public bool AsDataUrl
        {
            get
            {
                return _AsDataUrl;
            }
            set
            {
                _AsDataUrl = value;
            }
        }

        /// <summary>
        /// Get-only; LoadFromStream fills this same instance in place rather than replacing it.
        /// </summary>
        ChromaKey _ChromaKey = new ChromaKey();
        public ChromaKey ChromaKey
        {
            get { return _ChromaKey; }
        }

        ImageFilterParams _ImageFilterParams = new ImageFilterParams();
        /// <summary>
        /// LoadFromStream replaces this object. SaveToStream and Draw dereference it without a
        /// check, so it must not be null when either runs.
        /// </summary>
        public ImageFilterParams ImageFilterParams
        {
            get { return _ImageFilterParams; }
            set { _ImageFilterParams = value; }
        }

        /// <summary>
        /// Reads a one-byte filter type, asks Utils for a params object of that type, and lets that
        /// object read its own payload. If Utils returns null, no payload bytes are consumed and
        /// null is returned. This mirrors SaveToStream, which writes the type byte before the
        /// payload.
        /// </summary>
        public static ImageFilterParams LoadImageFilterParams(BinaryReader reader)
        {
            ImageFilterType filterType = (ImageFilterType)reader.ReadByte();
            ImageFilterParams imageFilterParams = Utils.GetImageFilterParams(filterType);
            if (imageFilterParams != null)
                imageFilterParams.LoadFromStream(reader);

            return imageFilterParams;
        }

        /// <summary>
        /// Reads fields in exactly the order SaveToStream writes them; any change to one must be
        /// made to the other. Fields newer than the stored version are not read and keep their
        /// current values. For example, a version-101 stream sets MaxReflectionLength but leaves
        /// ImageUrl, AsDataUrl and Cursor as they were.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            // Any nonzero byte counts as visible.
            _Visible = (reader.ReadByte() == 0) ? false : true;
            _SmoothingMode = (SmoothingMode)reader.ReadByte();

            // Optional strings are stored as a presence byte followed by the string only when that
            // byte is nonzero. A zero byte loads as string.Empty.
            _NewImageName = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;
            _NewOpacity = reader.ReadSingle();
            _OutlineEffect = (OutlineEffect)reader.ReadByte();
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);
            _FieldName = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;

            _ChromaKey.LoadFromStream(reader);
            _ImageFilterParams = LoadImageFilterParams(reader);

            // "> 100" means 101 or later; each later block gates on the next number up.
            if (version > 100)
            {
                MaxReflectionLength = reader.ReadInt32();
            }
            if (version > 101)
            {
                _ImageUrl = (reader.ReadByte() == 0) ? string.Empty: reader.ReadString();
                _AsDataUrl = (reader.ReadByte() == 0) ? false : true;
            }
            if (version > 102)
            {
                _Cursor = (reader.ReadByte() == 0) ? string.Empty: reader.ReadString();
            }
        }

        /// <summary>
        /// Always writes version 103 and every gated field, so a reader that sees 103 consumes the
        /// whole block. Null and empty strings both produce a zero presence byte and come back as
        /// string.Empty, not null.
        /// </summary>
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 103;
            writer.Write(version);
            byte b = (byte)((_Visible) ? 0x01 : 0x00);
            writer.Write(b);
            b = (byte)_SmoothingMode;
            writer.Write(b);

            b = (byte)((!string.IsNullOrEmpty(_NewImageName)) ? 0x01 : 0x00);
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_NewImageName);
            }

            writer.Write(_NewOpacity);
            b = (byte)_OutlineEffect;
            writer.Write(b);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);

            b = (byte)((!string.IsNullOrEmpty(_FieldName)) ? 0x01 : 0x00);
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_FieldName);
            }

            _ChromaKey.SaveToStream(writer);

            // The type byte goes first so LoadImageFilterParams can choose the right params class
            // before reading the payload.
            b = (byte)_ImageFilterParams.FilterType;
            writer.Write(b);
            _ImageFilterParams.SaveToStream(writer);

            // Written unconditionally because version 103 covers it; the reader only gates it for
            // older streams.
            writer.Write(MaxReflectionLength);

            b = (byte)((!string.IsNullOrEmpty(_ImageUrl)) ? 0x01 : 0x00);
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_ImageUrl);
            }

            b = (byte)((_AsDataUrl) ? 0x01 : 0x00);
            writer.Write(b);

            b = (byte)((!string.IsNullOrEmpty(_Cursor)) ? 0x01 : 0x00);
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_Cursor);
            }
        }

        /// <summary>
        /// Maps _OutlineEffect to the matching OutlineText call. With no brush the fill comes from
        /// BrushStyle.Color; otherwise the given brush fills the text. GradientOutline gets the two
        /// thicknesses combined, so 2 and 3 give 5. JustOutline ignores the fill in both branches,
        /// and an effect value not listed leaves the text unconfigured.
        /// </summary>
        public void SetOutlineEffect(OutlineText pOutlineText, Brush pBrush)
        {
            if (pBrush == null)
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                    pOutlineText.TextOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                    pOutlineText.TextDblOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                    pOutlineText.TextGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                    pOutlineText.TextGradOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                    pOutlineText.TextNoOutline(BrushStyle.Color);
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                    pOutlineText.TextDblGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
            }
            else
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                    pOutlineText.TextOutline(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                    pOutlineText.TextDblOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                    pOutlineText.TextGlow(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                    pOutlineText.TextGradOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                    pOutlineText.TextNoOutline(pBrush);
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                    pOutlineText.TextDblGlow(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
            }
        }

        /// <summary>
        /// First draws the outline effect pass when it applies, then always runs the default image
        /// drawing. State changed during the call (Image, SmoothingMode, Opacity, ImageName) is put
        /// back before the method returns.
        /// </summary>
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            Brush brush;
            bool test = false;
            Point[] polygon;
            bool identityMatrix;

            if (TransformMatrix == null)
                identityMatrix = true;
            else
                identityMatrix = TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);

            // DrawPoints are converted to device points once; only the effect pass uses this
            // polygon.
            polygon = new Point[DrawPoints.Count];

            for (int i = 0; i < DrawPoints.Count; ++i)
            {
                polygon[i] = grapher.RealToPoint(DrawPoints[i]);
            }

            //Shape's drawing with shape's effects.
            if (identityMatrix && (_OutlineEffect != OutlineEffect.NoOutline))
            {
                // The effect pass runs only when TransformMatrix is null or equal to the identity
                // and an outline effect is set; transformed shapes skip it.
                brush = null;

                // Gradient fills need device-space bounds to build the brush; other styles and
                // custom brushes come from CreateBrush.
                if (BrushStyle.CustomBrush == null)
                {
                    if (BrushStyle.Style == FillStyle.QuickGradient || BrushStyle.Style == FillStyle.Gradient)
                        brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                    else
                        brush = BrushStyle.CreateBrush();
                }
                else
                    brush = BrushStyle.CreateBrush();

                using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                {
                    OutlineText text = new OutlineText();

                    text.EnableShadow(DropShadow.Visible);

                    // Extruded takes priority over Diffused; if neither is set, a plain shadow is
                    // used. SetNullShadow runs first, before the chosen style is applied.
                    if (DropShadow.Visible)
                    {
                        text.SetNullShadow();
                        
                        if (DropShadow.Extruded)
                            text.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else if (DropShadow.Diffused)
                            text.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else
                            text.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                    }
                    
                    path.AddPolygon(polygon);

                    SetOutlineEffect(text, brush);
                    text.DrawPath(graphics, path, false);
                }

                // The brush belongs to this pass and is released once the path has been drawn.
                if (brush != null)
                    brush.Dispose();
            }
            //Default shape's drawing
            {
                // The caller's smoothing mode is saved here and restored after both base draws.
                SmoothingMode smoothingMode = graphics.SmoothingMode;

                graphics.SmoothingMode = SmoothingMode;

                Image image = null;

                //Chroma key
                if (drawMode == ShapeDrawMode.Default)
                {
                    // Keying applies only in Default draw mode. If Image is null, the image is
                    // fetched by name from Preferences.
                    if (_ChromaKey.ChromaType == ChromaKeyType.KeyGreen ||
                        _ChromaKey.ChromaType == ChromaKeyType.KeyBlue)
                    {
                        image = (Image != null) ? Image : Globals.Preferences.GetImage(ImageName, out test);
                        // Render works on the image object itself, and that object then becomes
                        // Image. When Image was already set, the key is applied to the stored
                        // bitmap.
                        _ChromaKey.Render(image as Bitmap);
                        Image = image;
                    }
                }
                //Color filter
                if ((drawMode == ShapeDrawMode.Default) && 
                    image == null && _ImageFilterParams.FilterType != ImageFilterType.NoFilter)
                {
                    // Reached only when keying did not already load an image, so the filter has
                    // something to work on.
                    image = (Image != null) ? Image : Globals.Preferences.GetImage(ImageName, out test);
                    Image = image;
                }
                Image unfiltered = null;
                if ((drawMode == ShapeDrawMode.Default) &&
                    (Image != null))
                {
                    // The filter runs on a copy. The original is kept in unfiltered so it can be
                    // restored after the base draw, and the filtered copy is disposed at that
                    // point.
                    unfiltered = Image;
                    Bitmap bmp = new Bitmap(Image);
                    Image = (Image)_ImageFilterParams.ApplyFilter(ref bmp);
                }

                // The reflection is drawn only in Default mode, when MaxReflectionLength is
                // positive and the shape is not rotated.
                if (drawMode == ShapeDrawMode.Default && MaxReflectionLength > 0 && RotationAngle == 0.0)
                {
                    Rectangle imageBounds = grapher.RealToRect(Bounds);

                    // Zero-sized device bounds are skipped, because a zero-width or zero-height
                    // Bitmap cannot be created.
                    if (imageBounds.Width != 0 && imageBounds.Height != 0)
                    {
                        using (Bitmap bmpTemp = new Bitmap(imageBounds.Width, imageBounds.Height))
                        {
                            using (Graphics graphicsTemp = Graphics.FromImage(bmpTemp))
                            {
                                if (image == null)
                                {
                                    image = (Image != null) ? Image : Globals.Preferences.GetImage(ImageName, out test);
                                    Image = image;
                                }
                                // The whole current Image is scaled to the device bounds, so the
                                // reflection mirrors what is shown on screen, including any
                                // filter.
                                graphicsTemp.DrawImage(Image, new Rectangle(0, 0, imageBounds.Width, imageBounds.Height),
                                    new Rectangle(0, 0, Image.Width, Image.Height), GraphicsUnit.Pixel);
                            }

                            // The reflection height is capped. For example, an image 200 px tall
                            // with a cap of 80 gives an 80 px reflection.
                            int height = Math.Min(bmpTemp.Height, MaxReflectionLength);

                            using (Bitmap bmpReflected = ReflectedThumbnail.CreateReflectedBitmap(bmpTemp, height, 0))
                            {
                                // The reflection starts just below the image and is pushed down by
                                // the outline width so it clears the outline. For example, Top 100
                                // and Height 50 with a DoubleOutline of 2 and 3 give 155.
                                int topPos = imageBounds.Top + imageBounds.Height;
                                if (_OutlineEffect == OutlineEffect.SingleOutline ||
                                    _OutlineEffect == OutlineEffect.TextGlow ||
                                        _OutlineEffect == OutlineEffect.JustOutline)
                                {
                                    topPos += Glow.Thickness1;
                                }
                                else if (_OutlineEffect == OutlineEffect.DoubleOutline || 
                                    _OutlineEffect == OutlineEffect.GradientOutline ||
                                        _OutlineEffect == OutlineEffect.DoubleTextGlow)
                                {
                                    topPos += Glow.Thickness1 + Glow.Thickness2;
                                }
                                graphics.DrawImage(bmpReflected, new Point(imageBounds.Left, topPos));
                            }
                        }
                    }
                }
                

                // Draws with the keyed or filtered Image currently assigned.
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);

                if (unfiltered != null)
                {
                    Image.Dispose();
                    Image = unfiltered;
                }

                // When GetImage reported test as true, the image it loaded is detached from Image
                // and disposed, so it is not kept between draws.
                if (test)
                {
                    Image = null;
                    image.Dispose();
                }

                graphics.SmoothingMode = smoothingMode;

                // The overlay is drawn as a second base draw, using NewImage or NewImageName and
                // NewOpacity in place of the shape's own values, which are saved first and put
                // back afterwards.
                if (!string.IsNullOrEmpty(_NewImageName) || _NewImage != null)
                {
                    float opacity = Opacity;
                    Image image1 = Image;
                    string imageName = ImageName;

                    Opacity = _NewOpacity;
                    Image = _NewImage;
                    ImageName = _NewImageName;
                    base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);

                    Opacity = opacity;
                    Image = image1;
                    ImageName = imageName;
                }
            }
        }

        #endregion

        #region Custom properties
        /// <summary>
        /// Stored and streamed with a presence byte; not used while drawing.
        /// </summary>
        string _FieldName;
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        string _NewImageName;
        public string NewImageName
        {
            get { return _NewImageName; }
            set { _NewImageName = value; }
        }

        /// <summary>
        /// Opacity used only for the overlay draw.
        /// </summary>
        Single _NewOpacity = 1f;
        public Single NewOpacity
        {
            get { return _NewOpacity; }
            set { _NewOpacity = value; }
        }

        Image _NewImage;
        /// <summary>
        /// Not streamed; only NewImageName survives a save and load.
        /// </summary>
        public Image NewImage
        {
            get { return _NewImage; }
            set { _NewImage = value; }
        }

        /// <summary>
        /// Defaults to "default". Streams older than version 103 leave this value unchanged.
        /// </summary>
        string _Cursor = "default";
        public string Cursor
        {
            get
            {
                return _Cursor;
            }
            set
            {
                _Cursor = value;
            }
        }

        OutlineEffect _OutlineEffect;
        /// <summary>
        /// Chooses the OutlineText call in SetOutlineEffect and how far the reflection is pushed
        /// down. NoOutline skips the effect pass entirely.
        /// </summary>
        public OutlineEffect OutlineEffect
        {
            get { return _OutlineEffect; }
            set { _OutlineEffect = value; }
        }

        bool _Visible = true;
        /// <summary>
        /// Streamed as a byte but not consulted by Draw in this class.
        /// </summary>
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }
        #endregion

        #region Common core properties
        /// <summary>
        /// Alias of the base RotationAngle. Any nonzero value disables the reflection.
        /// </summary>
        public double RotateAngle
        {
            get { return RotationAngle; }
            set { RotationAngle = value; }
        }

        SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        /// <summary>
        /// Applied to the Graphics only for the duration of Draw.
        /// </summary>
        public SmoothingMode SmoothingMode
        {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }

        /// <summary>
        /// Exposes the fill colour's alpha on a 0 to 1 scale. Setting 0.5 stores round(127.5) =
        /// 128. Values outside 0 to 1 give an alpha outside 0 to 255, which Color.FromArgb rejects.
        /// </summary>
        public Single FillOpacity
        {
            get { return (Single)(BrushStyle.Color.A / 255.0); }
            set 
            { 
                BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0), BrushStyle.Color);
            }
        }

        /// <summary>
        /// Same 0 to 1 alpha mapping, applied to the quick-gradient end colour.
        /// </summary>
        public Single FillOpacity2
        {
            get { return (Single)(BrushStyle.QuickGradientParameters.ToColor.A / 255.0); }
            set
            {
                BrushStyle.QuickGradientParameters.ToColor = 
                    Color.FromArgb((int)Math.Round(value * 255.0), BrushStyle.QuickGradientParameters.ToColor);
            }
        }

        public Color FillColor
        {
            get { return BrushStyle.Color; }
            set { BrushStyle.Color = value; }
        }

        public Color FillColor2
        {
            get { return BrushStyle.QuickGradientParameters.ToColor; }
            set { BrushStyle.QuickGradientParameters.ToColor = value; }
        }

        public FillStyle FillStyle
        {
            get { return BrushStyle.Style; }
            set { BrushStyle.Style = value; }
        }

        public Color StrokeColor
        {
            get { return PenStyle.Color; }
            set { PenStyle.Color = value; }
        }

        public float StrokeThickness
        {
            get { return PenStyle.Thickness; }
            set { PenStyle.Thickness = value; }
        }

        public LineStyle StrokeStyle
        {
            get { return PenStyle.Style; }
            set { PenStyle.Style = value; }
        }

        /// <summary>
        /// Same 0 to 1 alpha mapping, applied to the pen colour.
        /// </summary>
        public Single StrokeOpacity
        {
            get { return (Single)(PenStyle.Color.A / 255.0); }
            set
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0), PenStyle.Color);
            }
        }

        public GradientStyle FillGradientStyle
        {
            get { return BrushStyle.QuickGradientParameters.GradientStyle; }
            set { BrushStyle.QuickGradientParameters.GradientStyle = value; }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get { return BrushStyle.QuickGradientParameters.QuickGradientLinearDirection; }
            set { BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value; }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get { return BrushStyle.QuickGradientParameters.QuickGradientRadialPosition; }
            set { BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value; }
        }

        /// <summary>
        /// Get-only; LoadFromStream fills this instance in place.
        /// </summary>
        TextDropShadow _DropShadow = new TextDropShadow();
        public TextDropShadow DropShadow
        {
            get { return _DropShadow; }
        }

        TextGlow _Glow = new TextGlow();
        public TextGlow Glow
        {
            get { return _Glow; }
        }
        #endregion
        /// <summary>
        /// Sets the shape's Opacity and pushes the same alpha into the fill, the gradient end
        /// colour, the pen, the shadow and both glow colours. For example, 0.25 becomes alpha
        /// round(63.75) = 64. BrushStyle and PenStyle are checked for null; the shadow and glow are
        /// not.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            Opacity = opacity;
            if (BrushStyle != null)
            {
                BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255.0), BrushStyle.QuickGradientParameters.ToColor);
            }
            if (PenStyle != null)
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0), PenStyle.Color);
            }
            DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255.0), DropShadow.Color);
            Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255.0), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255.0), Glow.OutlineColor2);
        }

        /// <summary>
        /// Edge length between the first two draw points, which stays correct when the shape is
        /// rotated. At least two points are required.
        /// </summary>
        public double RotatedWidth
        {
            get { return Globals.Dist2D(DrawPoints[0], DrawPoints[1]); }
        }

        /// <summary>
        /// Edge length between the second and third draw points; at least three points are
        /// required.
        /// </summary>
        public double RotatedHeight
        {
            get { return Globals.Dist2D(DrawPoints[1], DrawPoints[2]); }
        }
    }
}
