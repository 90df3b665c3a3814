/*
 * Adapts one BaseShape to flat, named properties that a DevExpress vertical grid binds to.
 * Optional parts are reached through the type tests MediaShape, Animator, TextEx and Chroma; when
 * one is null, its getters return the type default and its setters return before writing or
 * raising Changed. Radius, CenterX, CenterY, ArcStyle, NumPointsInCurve and Order cast instead, so
 * those rows need the matching shape type. Settings that several shape types name alike go through
 * reflection in Prop and SetProp. The button handlers pick files, clear colours or close the
 * grid's active editor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;
using VideoTimeline.ImageFilter;
using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.GlobalEditors
{
	/// <summary>
	/// The object the shape property grid edits: every property reads and writes the shape (or
	/// its text, animation, chroma key, shadow or glow) directly and raises Changed, so the
	/// inspector stores the shape after each edit. AddRows (the other part) builds the rows.
	/// </summary>
	public partial class ShapeEditor
	{
        /// <summary>
        /// Set by the constructor; every lookup below starts from it. A null shape makes Name,
        /// Bounds and the pen, brush, font and symbol properties throw, and it makes Prop and
        /// SetProp throw on GetType.
        /// </summary>
        private BaseShape baseShape;
        /// <summary>
        /// This is the grid whose active editor ricMemo_ButtonClick and
        /// comboBoxGroupShapes_SelectedIndexChanged close. It must be assigned before either
        /// handler fires, or CloseEditor is called on null.
        /// </summary>
        private VGridControlBase vg;
        private bool isCurrentFrameEditor;
        private Grapher grapher;

        /// <summary>
        /// Raised only after a setter has actually written to the shape. It is not raised when a
        /// guarded setter returns early because the part is missing, when SetProp finds no writable
        /// property, or when a cast throws first.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Only stores the shape. Nothing is read until the grid asks for a property, so each read
        /// reflects the shape at that moment.
        /// </summary>
        public ShapeEditor(BaseShape shape)
        {
            baseShape = shape;
        }

        /// <summary>
        /// The edited shape.
        /// </summary>
        public BaseShape Shape
        {
            get { return baseShape; }
        }

        private void OnChanged()
        {
            // Checks for subscribers first, because invoking a null event delegate throws
            // NullReferenceException.
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        #region Parts of the shape
        private IMediaShape MediaShape
        {
            // Null for shapes that do not implement IMediaShape. The properties built on it then
            // read their type default (Visible reads true instead) and ignore writes.
            get { return baseShape as IMediaShape; }
        }

        /// <summary>
        /// The text of the shape: the shape itself, or the text inside a rectangle-like shape.
        /// </summary>
        private MediaTextExShape TextEx
        {
            // MediaDrawUtils.GetTextExShape is called again on every access, so a property that
            // tests TextEx and then uses it calls the helper two or three times. The null tests
            // below treat a null result as "no text": they read the default and skip the write.
            get { return MediaDrawUtils.GetTextExShape(baseShape); }
        }

        /// <summary>
        /// The text inside a rectangle-like shape (or the text shape itself).
        /// </summary>
        private IMediaShape InsideTextMediaShape
        {
            // Uses the same helper as TextEx, typed as IMediaShape. This lets the InsideText*
            // properties reach the text object's own shadow, glow and outline rather than those
            // reached through MediaShape.
            get { return MediaDrawUtils.GetTextExShape(baseShape); }
        }

        private MediaAnimatorShape Animator
        {
            // Null unless the shape is a MediaAnimatorShape. MovieWidth, MovieHeight,
            // PreserveAspectRatio and MovieBackColor depend on it.
            get { return baseShape as MediaAnimatorShape; }
        }

        private ChromaKeyParams Chroma
        {
            // "as" binds tighter than "??". The result is the ChromaKey value if that property
            // exists and is non-null; otherwise the ImageFilterParams value when it is a
            // ChromaKeyParams; otherwise null. An ImageFilterParams holding another filter type
            // gives null, so the chroma rows read defaults and drop writes.
            get { return Prop<ChromaKeyParams>("ChromaKey") ?? Prop<ImageFilterParams>("ImageFilterParams") as ChromaKeyParams; }
        }

        /// <summary>
        /// Images, videos and their warped forms keep the same settings under the same names
        /// (a video's file under another); the first name the shape has is used.
        /// </summary>
        private T Prop<T>(params string[] names)
        {
            // Names are tried in order, and the first public property the runtime type has wins,
            // even if its value is null. With no match it returns default(T), for example false
            // for AsDataUrl. The (T) cast unboxes value types, so T must equal the property type
            // exactly: Prop<float>("Opacity") needs Opacity declared as float.
            foreach (string name in names)
            {
                PropertyInfo p = baseShape.GetType().GetProperty(name);
                if (p != null)
                    return (T)p.GetValue(baseShape, null);
            }
            return default(T);
        }

        /// <summary>
        /// Unlike Prop, a property that exists but has no setter is skipped and the next name is
        /// tried. With no writable match the call does nothing and raises no Changed.
        /// PropertyInfo.SetValue does not convert, so value must already be of the property's type,
        /// or ArgumentException is thrown.
        /// </summary>
        private void SetProp(object value, params string[] names)
        {
            foreach (string name in names)
            {
                PropertyInfo p = baseShape.GetType().GetProperty(name);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(baseShape, value, null);
                    // OnChanged is followed at once by return, so a shape that has several of the
                    // names is written and notified only once, through the first writable one.
                    OnChanged();
                    return;
                }
            }
        }
        #endregion

        #region Editor buttons
        /// <summary>
        /// The extra button of the colour editors clears the colour.
        /// </summary>
        private void buttonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Close-kind button acts here; other buttons on the same editor are ignored.
            // The shape is not written directly: only the editor's value becomes Color.Empty.
            if (e.Button.Kind == ButtonPredefines.Close)
                ((BaseEdit)sender).EditValue = Color.Empty;
        }

        /// <summary>
        /// Image row: picks an image file and loads it into the shape.
        /// </summary>
        private void ric_11_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The using block disposes the dialog whether or not a file is chosen. Cancel leaves
            // both the shape and the editor value as they were.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                // Only an ImageShape receives the decoded bitmap; other shapes get just the file
                // name through ImageName. Image.FromFile runs first, so a file it cannot load
                // throws before the editor value or the name changes.
                if (baseShape is ImageShape)
                    ((ImageShape)baseShape).Image = Image.FromFile(dlg.FileName);
                ((BaseEdit)sender).EditValue = dlg.FileName;
                // Goes through SetProp, so the name lands in ImageName or VideoFileName, whichever
                // the shape has writable, and raises Changed. A shape with neither keeps no name.
                ImageName = dlg.FileName;
            }
        }

        /// <summary>
        /// ImageUrl row: picks the file the exported page links to.
        /// </summary>
        private void ric_12_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The chosen local path is stored as it is. Nothing here turns it into a URL form, and
            // the file is not opened.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                ((BaseEdit)sender).EditValue = dlg.FileName;
                // Through SetProp this lands in ImageUrl, or in VideoUrl for shapes that lack
                // ImageUrl.
                ImageUrl = dlg.FileName;
            }
        }

        /// <summary>
        /// The close button of the text memo ends the edit, which stores the text.
        /// </summary>
        private void ricMemo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
                vg.CloseEditor();
        }

        /// <summary>
        /// The group's element list only shows the elements; choosing one ends the edit.
        /// </summary>
        private void comboBoxGroupShapes_SelectedIndexChanged(object sender, EventArgs e)
        {
            vg.CloseEditor();
        }
        #endregion

        #region Properties
        public string Name
        {
            get { return baseShape.Name; }
            // Like the other setters, this does not compare against the old value, so writing an
            // unchanged name still raises Changed.
            set { baseShape.Name = value; OnChanged(); }
        }

        public string CompositeOperation
        {
            get { return baseShape.CompositeOperation; }
            set { baseShape.CompositeOperation = value; OnChanged(); }
        }

        public string Cursor
        {
            get { return MediaShape == null ? default(string) : MediaShape.Cursor; }
            set { if (MediaShape == null) return; MediaShape.Cursor = value; OnChanged(); }
        }

        public double Rotangle
        {
            get { return MediaShape == null ? default(double) : MediaShape.RotateAngle; }
            // RotateAngle is passed through unchanged. No range check or wrapping happens here, so
            // 370 stays 370.
            set { if (MediaShape == null) return; MediaShape.RotateAngle = value; OnChanged(); }
        }

        public bool Visible
        {
            // Unlike the other MediaShape getters, this reads true rather than default(bool) for a
            // shape that is not an IMediaShape. Such a shape shows as visible while writes are
            // still ignored.
            get { return MediaShape == null || MediaShape.Visible; }
            set { if (MediaShape == null) return; MediaShape.Visible = value; OnChanged(); }
        }

        public OutlineEffect OutlineEffect
        {
            get { return MediaShape == null ? default(OutlineEffect) : MediaShape.OutlineEffect; }
            set { if (MediaShape == null) return; MediaShape.OutlineEffect = value; OnChanged(); }
        }

        public SmoothingMode SmoothingMode
        {
            get { return MediaShape == null ? default(SmoothingMode) : MediaShape.SmoothingMode; }
            set { if (MediaShape == null) return; MediaShape.SmoothingMode = value; OnChanged(); }
        }

        public RectReal Bounds
        {
            // There is no setter, so this row can only display the bounds and never raises
            // Changed.
            get { return baseShape.Bounds; }
        }

        public int MovieWidth
        {
            get { return Animator == null ? default(int) : Animator.MovieWidth; }
            // MovieWidth and MovieHeight are written independently. Nothing here applies
            // PreserveAspectRatio, so changing one leaves the other as it was.
            set { if (Animator == null) return; Animator.MovieWidth = value; OnChanged(); }
        }

        public int MovieHeight
        {
            get { return Animator == null ? default(int) : Animator.MovieHeight; }
            set { if (Animator == null) return; Animator.MovieHeight = value; OnChanged(); }
        }

        public bool PreserveAspectRatio
        {
            get { return Animator == null ? default(bool) : Animator.PreserveAspectRatio; }
            set { if (Animator == null) return; Animator.PreserveAspectRatio = value; OnChanged(); }
        }

        public Color MovieBackColor
        {
            get { return Animator == null ? default(Color) : Animator.BackColor; }
            // Maps to the animator's BackColor, not to the brush colour that the Color property
            // edits.
            set { if (Animator == null) return; Animator.BackColor = value; OnChanged(); }
        }

        public double Radius
        {
            // Chosen by type: ArcShape is tested first, and any other shape is cast to
            // MediaRoundRectangleShape. Shapes of neither type throw InvalidCastException, so this
            // row belongs only to arcs and rounded rectangles.
            get { return baseShape is ArcShape ? ((ArcShape)baseShape).Radius : ((MediaRoundRectangleShape)baseShape).Radius; }
            // OnChanged runs after either branch. A failed cast throws before it, so no Changed is
            // raised in that case.
            set { if (baseShape is ArcShape) ((ArcShape)baseShape).Radius = value; else ((MediaRoundRectangleShape)baseShape).Radius = value; OnChanged(); }
        }

        public double CenterX
        {
            // The cast is not tested, so this works only while the shape is an ArcShape. CenterY
            // and ArcStyle below have the same precondition.
            get { return ((ArcShape)baseShape).CenterX; }
            set { ((ArcShape)baseShape).CenterX = value; OnChanged(); }
        }

        public double CenterY
        {
            get { return ((ArcShape)baseShape).CenterY; }
            set { ((ArcShape)baseShape).CenterY = value; OnChanged(); }
        }

        public ArcStyle ArcStyle
        {
            get { return ((ArcShape)baseShape).ArcStyle; }
            set { ((ArcShape)baseShape).ArcStyle = value; OnChanged(); }
        }

        public int NumPointsInCurve
        {
            // SplineShape is tested first, and anything else is treated as an ArcShape, so other
            // shapes throw on the cast. Order below casts to SplineShape alone.
            get { return baseShape is SplineShape ? ((SplineShape)baseShape).NumPointsInCurve : ((ArcShape)baseShape).NumPointsInCurve; }
            set { if (baseShape is SplineShape) ((SplineShape)baseShape).NumPointsInCurve = value; else ((ArcShape)baseShape).NumPointsInCurve = value; OnChanged(); }
        }

        public int Order
        {
            get { return ((SplineShape)baseShape).Order; }
            set { ((SplineShape)baseShape).Order = value; OnChanged(); }
        }

        public string ImageName
        {
            // An image reads ImageName; a shape without that property reads VideoFileName; a shape
            // with neither reads null. A shape whose ImageName holds null also returns null,
            // without looking at VideoFileName.
            get { return Prop<string>("ImageName", "VideoFileName"); }
            set { SetProp(value, "ImageName", "VideoFileName"); }
        }

        public string ImageUrl
        {
            get { return Prop<string>("ImageUrl", "VideoUrl"); }
            // Uses the same fallback as ImageName, with VideoUrl as the second name.
            // ric_12_ButtonClick writes a local file path here.
            set { SetProp(value, "ImageUrl", "VideoUrl"); }
        }

        public bool AsDataUrl
        {
            // Reads false, not an error, for shapes without the property, and the write is then
            // dropped without raising Changed.
            get { return Prop<bool>("AsDataUrl"); }
            set { SetProp(value, "AsDataUrl"); }
        }

        public string FieldName
        {
            get { return Prop<string>("FieldName"); }
            set { SetProp(value, "FieldName"); }
        }

        public float Opacity
        {
            // Prop<float> unboxes, so this works only where Opacity is declared as float. Another
            // numeric type would throw InvalidCastException on read.
            get { return Prop<float>("Opacity"); }
            set { SetProp(value, "Opacity"); }
        }

        public int MaxReflectionLength
        {
            get { return Prop<int>("MaxReflectionLength"); }
            set { SetProp(value, "MaxReflectionLength"); }
        }

        public double SpeedFactor
        {
            get { return Prop<double>("SpeedFactor"); }
            set { SetProp(value, "SpeedFactor"); }
        }

        public bool Reverse
        {
            get { return Prop<bool>("Reverse"); }
            set { SetProp(value, "Reverse"); }
        }

        public ChromaKeyType ChromaType
        {
            // Chroma is resolved through reflection on every access. The setter resolves it twice:
            // once for the null test and once to write.
            get { return Chroma == null ? default(ChromaKeyType) : Chroma.ChromaType; }
            set { if (Chroma == null) return; Chroma.ChromaType = value; OnChanged(); }
        }

        public int AlphaFunction_LowBound
        {
            get { return Chroma == null ? default(int) : Chroma.AlphaFunction_LowBound; }
            // LowBound and UpperBound are written separately. Nothing here keeps the low bound at
            // or below the upper one.
            set { if (Chroma == null) return; Chroma.AlphaFunction_LowBound = value; OnChanged(); }
        }

        public int AlphaFunction_UpperBound
        {
            get { return Chroma == null ? default(int) : Chroma.AlphaFunction_UpperBound; }
            set { if (Chroma == null) return; Chroma.AlphaFunction_UpperBound = value; OnChanged(); }
        }

        public byte SoftenGreen
        {
            get { return Chroma == null ? default(byte) : Chroma.SoftenGreen; }
            set { if (Chroma == null) return; Chroma.SoftenGreen = value; OnChanged(); }
        }

        public string Text
        {
            // Reads and writes the text object's Text. For a shape with inside text, this edits
            // the inner text, not a property of the outer shape.
            get { return TextEx == null ? default(string) : TextEx.Text; }
            set { if (TextEx == null) return; TextEx.Text = value; OnChanged(); }
        }

        public string BindingText
        {
            get { return TextEx == null ? default(string) : TextEx.BindingText; }
            set { if (TextEx == null) return; TextEx.BindingText = value; OnChanged(); }
        }

        public float FontHeight
        {
            // Stored in points. This property and the font colour and gradient rows write the text
            // object's font, whereas FontName and Bold to Strikeout write baseShape.FontStyle.
            get { return TextEx == null ? default(float) : TextEx.FontHeightInPoints; }
            set { if (TextEx == null) return; TextEx.FontHeightInPoints = value; OnChanged(); }
        }

        public FillStyle FontFillStyle
        {
            // This is the text's own brush, separate from the shape brush that FillStyle, Color
            // and the gradient rows without the Font prefix edit.
            get { return TextEx == null ? default(FillStyle) : TextEx.FontStyle.BrushStyle.Style; }
            set { if (TextEx == null) return; TextEx.FontStyle.BrushStyle.Style = value; OnChanged(); }
        }

        public Color FontColor
        {
            get { return TextEx == null ? default(Color) : TextEx.FontStyle.BrushStyle.Color; }
            set { if (TextEx == null) return; TextEx.FontStyle.BrushStyle.Color = value; OnChanged(); }
        }

        public GradientStyle FontGradientStyle
        {
            get { return TextEx == null ? default(GradientStyle) : TextEx.FontStyle.BrushStyle.QuickGradientParameters.GradientStyle; }
            set { if (TextEx == null) return; TextEx.FontStyle.BrushStyle.QuickGradientParameters.GradientStyle = value; OnChanged(); }
        }

        public QuickGradientLinearDirection FontLinearGradientDirection
        {
            get { return TextEx == null ? default(QuickGradientLinearDirection) : TextEx.FontStyle.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection; }
            set { if (TextEx == null) return; TextEx.FontStyle.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value; OnChanged(); }
        }

        public QuickGradientRadialPosition FontRadialGradientOrigin
        {
            get { return TextEx == null ? default(QuickGradientRadialPosition) : TextEx.FontStyle.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition; }
            set { if (TextEx == null) return; TextEx.FontStyle.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value; OnChanged(); }
        }

        public Color FontGradientToColor
        {
            get { return TextEx == null ? default(Color) : TextEx.FontStyle.BrushStyle.QuickGradientParameters.ToColor; }
            set { if (TextEx == null) return; TextEx.FontStyle.BrushStyle.QuickGradientParameters.ToColor = value; OnChanged(); }
        }

        public double Angle
        {
            get { return TextEx == null ? default(double) : TextEx.Angle; }
            set { if (TextEx == null) return; TextEx.Angle = value; OnChanged(); }
        }

        public StringAlignment Alignment
        {
            get { return TextEx == null ? default(StringAlignment) : TextEx.Alignment; }
            set { if (TextEx == null) return; TextEx.Alignment = value; OnChanged(); }
        }

        public StringAlignment LineAlignment
        {
            get { return TextEx == null ? default(StringAlignment) : TextEx.LineAlignment; }
            set { if (TextEx == null) return; TextEx.LineAlignment = value; OnChanged(); }
        }

        public VideoTimeline.MediaDraw.Shapes.AutoSizeMode TextAutoSizeMode
        {
            get { return TextEx == null ? default(VideoTimeline.MediaDraw.Shapes.AutoSizeMode) : TextEx.AutoSizeMode; }
            set { if (TextEx == null) return; TextEx.AutoSizeMode = value; OnChanged(); }
        }

        public string FontName
        {
            // Goes to baseShape.FontStyle with no null test, unlike FontHeight and FontColor,
            // which go through TextEx.
            get { return baseShape.FontStyle.Name; }
            set { baseShape.FontStyle.Name = value; OnChanged(); }
        }

        public LineStyle PenStyle
        {
            // The pen rows have no guard and write baseShape.PenStyle directly, so every shape
            // type shows and accepts them.
            get { return baseShape.PenStyle.Style; }
            set { baseShape.PenStyle.Style = value; OnChanged(); }
        }

        public Color PenColor
        {
            get { return baseShape.PenStyle.Color; }
            set { baseShape.PenStyle.Color = value; OnChanged(); }
        }

        public DashStyle DashStyle
        {
            get { return baseShape.PenStyle.DashStyle; }
            set { baseShape.PenStyle.DashStyle = value; OnChanged(); }
        }

        public float PenThickness
        {
            get { return baseShape.PenStyle.Thickness; }
            set { baseShape.PenStyle.Thickness = value; OnChanged(); }
        }

        public FillStyle FillStyle
        {
            get { return baseShape.BrushStyle.Style; }
            set { baseShape.BrushStyle.Style = value; OnChanged(); }
        }

        public Color Color
        {
            get { return baseShape.BrushStyle.Color; }
            set { baseShape.BrushStyle.Color = value; OnChanged(); }
        }

        public GradientStyle GradientStyle
        {
            // GradientStyle, LinearGradientDirection, RadialGradientOrigin and GradientToColor are
            // four separate writes into QuickGradientParameters. Setting any of them does not
            // change FillStyle.
            get { return baseShape.BrushStyle.QuickGradientParameters.GradientStyle; }
            set { baseShape.BrushStyle.QuickGradientParameters.GradientStyle = value; OnChanged(); }
        }

        public QuickGradientLinearDirection LinearGradientDirection
        {
            get { return baseShape.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection; }
            set { baseShape.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value; OnChanged(); }
        }

        public QuickGradientRadialPosition RadialGradientOrigin
        {
            get { return baseShape.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition; }
            set { baseShape.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value; OnChanged(); }
        }

        public Color GradientToColor
        {
            get { return baseShape.BrushStyle.QuickGradientParameters.ToColor; }
            set { baseShape.BrushStyle.QuickGradientParameters.ToColor = value; OnChanged(); }
        }

        public short SymbolIndex
        {
            get { return baseShape.SymbolStyle.Index; }
            // Stored as a short. No range check against the available symbols happens here.
            set { baseShape.SymbolStyle.Index = value; OnChanged(); }
        }

        public double SymbolHeight
        {
            get { return baseShape.SymbolStyle.Height; }
            set { baseShape.SymbolStyle.Height = value; OnChanged(); }
        }

        public bool DropShadowVisible
        {
            get { return MediaShape == null ? default(bool) : MediaShape.DropShadow.Visible; }
            set { if (MediaShape == null) return; MediaShape.DropShadow.Visible = value; OnChanged(); }
        }

        public int DropShadowOffsetX
        {
            get { return MediaShape == null ? default(int) : MediaShape.DropShadow.OffsetX; }
            set { if (MediaShape == null) return; MediaShape.DropShadow.OffsetX = value; OnChanged(); }
        }

        public int DropShadowOffsetY
        {
            get { return MediaShape == null ? default(int) : MediaShape.DropShadow.OffsetY; }
            set { if (MediaShape == null) return; MediaShape.DropShadow.OffsetY = value; OnChanged(); }
        }

        public int DropShadowThickness
        {
            get { return MediaShape == null ? default(int) : MediaShape.DropShadow.Thickness; }
            set { if (MediaShape == null) return; MediaShape.DropShadow.Thickness = value; OnChanged(); }
        }

        public bool DropShadowExtruded
        {
            get { return MediaShape == null ? default(bool) : MediaShape.DropShadow.Extruded; }
            set { if (MediaShape == null) return; MediaShape.DropShadow.Extruded = value; OnChanged(); }
        }

        public bool DropShadowDiffused
        {
            get { return MediaShape == null ? default(bool) : MediaShape.DropShadow.Diffused; }
            set { if (MediaShape == null) return; MediaShape.DropShadow.Diffused = value; OnChanged(); }
        }

        public Color DropShadowColor
        {
            get { return MediaShape == null ? default(Color) : MediaShape.DropShadow.Color; }
            // The alpha is kept from the current shadow colour and only RGB is taken from value.
            // With the shadow at A=128 and an opaque red chosen, the result is (128, 255, 0, 0),
            // so picking a colour never resets transparency.
            set { if (MediaShape == null) return; MediaShape.DropShadow.Color = Color.FromArgb(MediaShape.DropShadow.Color.A, value); OnChanged(); }
        }

        public int DropShadowTransparency
        {
            // The value is the inverse of alpha: A=255 reads 0, A=55 reads 200, A=0 reads 255.
            get { return MediaShape == null ? default(int) : 255 - MediaShape.DropShadow.Color.A; }
            // The new alpha is 255 minus value, with RGB kept. Setting 200 gives A=55.
            // Color.FromArgb throws ArgumentException for an alpha outside 0 to 255, so value must
            // stay in 0 to 255.
            set { if (MediaShape == null) return; MediaShape.DropShadow.Color = Color.FromArgb(255 - value, MediaShape.DropShadow.Color); OnChanged(); }
        }

        public bool GlowVisible
        {
            get { return MediaShape == null ? default(bool) : MediaShape.Glow.Visible; }
            set { if (MediaShape == null) return; MediaShape.Glow.Visible = value; OnChanged(); }
        }

        public Color GlowOutlineColor1
        {
            get { return MediaShape == null ? default(Color) : MediaShape.Glow.OutlineColor1; }
            set { if (MediaShape == null) return; MediaShape.Glow.OutlineColor1 = value; OnChanged(); }
        }

        public Color GlowOutlineColor2
        {
            get { return MediaShape == null ? default(Color) : MediaShape.Glow.OutlineColor2; }
            set { if (MediaShape == null) return; MediaShape.Glow.OutlineColor2 = value; OnChanged(); }
        }

        public int GlowThickness1
        {
            get { return MediaShape == null ? default(int) : MediaShape.Glow.Thickness1; }
            set { if (MediaShape == null) return; MediaShape.Glow.Thickness1 = value; OnChanged(); }
        }

        public int GlowThickness2
        {
            get { return MediaShape == null ? default(int) : MediaShape.Glow.Thickness2; }
            set { if (MediaShape == null) return; MediaShape.Glow.Thickness2 = value; OnChanged(); }
        }

        public bool InsideTextDropShadowVisible
        {
            // Acts on the text object's DropShadow. When TextEx is the shape itself, these write
            // the same DropShadow as the properties without the InsideText prefix.
            get { return InsideTextMediaShape == null ? default(bool) : InsideTextMediaShape.DropShadow.Visible; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.Visible = value; OnChanged(); }
        }

        public int InsideTextDropShadowOffsetX
        {
            get { return InsideTextMediaShape == null ? default(int) : InsideTextMediaShape.DropShadow.OffsetX; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.OffsetX = value; OnChanged(); }
        }

        public int InsideTextDropShadowOffsetY
        {
            get { return InsideTextMediaShape == null ? default(int) : InsideTextMediaShape.DropShadow.OffsetY; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.OffsetY = value; OnChanged(); }
        }

        public int InsideTextDropShadowThickness
        {
            get { return InsideTextMediaShape == null ? default(int) : InsideTextMediaShape.DropShadow.Thickness; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.Thickness = value; OnChanged(); }
        }

        public bool InsideTextDropShadowExtruded
        {
            get { return InsideTextMediaShape == null ? default(bool) : InsideTextMediaShape.DropShadow.Extruded; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.Extruded = value; OnChanged(); }
        }

        public bool InsideTextDropShadowDiffused
        {
            get { return InsideTextMediaShape == null ? default(bool) : InsideTextMediaShape.DropShadow.Diffused; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.Diffused = value; OnChanged(); }
        }

        public Color InsideTextDropShadowColor
        {
            get { return InsideTextMediaShape == null ? default(Color) : InsideTextMediaShape.DropShadow.Color; }
            // Uses the same alpha-keeping merge as DropShadowColor, applied to the text's shadow.
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.Color = Color.FromArgb(InsideTextMediaShape.DropShadow.Color.A, value); OnChanged(); }
        }

        public int InsideTextDropShadowTransparency
        {
            get { return InsideTextMediaShape == null ? default(int) : 255 - InsideTextMediaShape.DropShadow.Color.A; }
            // Uses the same inverse-alpha rule and the same 0 to 255 limit as
            // DropShadowTransparency.
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.DropShadow.Color = Color.FromArgb(255 - value, InsideTextMediaShape.DropShadow.Color); OnChanged(); }
        }

        public bool InsideTextGlowVisible
        {
            get { return InsideTextMediaShape == null ? default(bool) : InsideTextMediaShape.Glow.Visible; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.Glow.Visible = value; OnChanged(); }
        }

        public Color InsideTextGlowOutlineColor1
        {
            get { return InsideTextMediaShape == null ? default(Color) : InsideTextMediaShape.Glow.OutlineColor1; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.Glow.OutlineColor1 = value; OnChanged(); }
        }

        public Color InsideTextGlowOutlineColor2
        {
            get { return InsideTextMediaShape == null ? default(Color) : InsideTextMediaShape.Glow.OutlineColor2; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.Glow.OutlineColor2 = value; OnChanged(); }
        }

        public int InsideTextGlowThickness1
        {
            get { return InsideTextMediaShape == null ? default(int) : InsideTextMediaShape.Glow.Thickness1; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.Glow.Thickness1 = value; OnChanged(); }
        }

        public int InsideTextGlowThickness2
        {
            get { return InsideTextMediaShape == null ? default(int) : InsideTextMediaShape.Glow.Thickness2; }
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.Glow.Thickness2 = value; OnChanged(); }
        }

        public OutlineEffect InsideTextOutlineEffect
        {
            get { return InsideTextMediaShape == null ? default(OutlineEffect) : InsideTextMediaShape.OutlineEffect; }
            // Sets the text object's OutlineEffect, separate from the OutlineEffect property that
            // goes through MediaShape.
            set { if (InsideTextMediaShape == null) return; InsideTextMediaShape.OutlineEffect = value; OnChanged(); }
        }

        public bool FormatFlags_DirectionRightToLeft
        {
            // Each FormatFlags_* property is one bit of the text's StringFormatFlags. The getter
            // masks the bit, and reads false when there is no text.
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.DirectionRightToLeft) != 0; }
            // The setter ORs the bit in or ANDs with its complement, leaving other bits alone. For
            // example, NoWrap|LineLimit with this set to true becomes
            // NoWrap|LineLimit|DirectionRightToLeft, and setting it back to false restores
            // NoWrap|LineLimit.
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.DirectionRightToLeft : TextEx.FormatFlags & ~StringFormatFlags.DirectionRightToLeft; OnChanged(); }
        }

        public bool FormatFlags_DirectionVertical
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.DirectionVertical) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.DirectionVertical : TextEx.FormatFlags & ~StringFormatFlags.DirectionVertical; OnChanged(); }
        }

        public bool FormatFlags_FitBlackBox
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.FitBlackBox) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.FitBlackBox : TextEx.FormatFlags & ~StringFormatFlags.FitBlackBox; OnChanged(); }
        }

        public bool FormatFlags_DisplayFormatControl
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.DisplayFormatControl) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.DisplayFormatControl : TextEx.FormatFlags & ~StringFormatFlags.DisplayFormatControl; OnChanged(); }
        }

        public bool FormatFlags_NoFontFallback
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.NoFontFallback) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.NoFontFallback : TextEx.FormatFlags & ~StringFormatFlags.NoFontFallback; OnChanged(); }
        }

        public bool FormatFlags_MeasureTrailingSpaces
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.MeasureTrailingSpaces) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.MeasureTrailingSpaces : TextEx.FormatFlags & ~StringFormatFlags.MeasureTrailingSpaces; OnChanged(); }
        }

        public bool FormatFlags_NoWrap
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.NoWrap) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.NoWrap : TextEx.FormatFlags & ~StringFormatFlags.NoWrap; OnChanged(); }
        }

        public bool FormatFlags_LineLimit
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.LineLimit) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.LineLimit : TextEx.FormatFlags & ~StringFormatFlags.LineLimit; OnChanged(); }
        }

        public bool FormatFlags_NoClip
        {
            get { return TextEx != null && (TextEx.FormatFlags & StringFormatFlags.NoClip) != 0; }
            set { if (TextEx == null) return; TextEx.FormatFlags = value ? TextEx.FormatFlags | StringFormatFlags.NoClip : TextEx.FormatFlags & ~StringFormatFlags.NoClip; OnChanged(); }
        }

        public bool Bold
        {
            get { return (baseShape.FontStyle.Style & System.Drawing.FontStyle.Bold) != 0; }
            // Bold, Italic, Underline and Strikeout each set or clear one bit of
            // baseShape.FontStyle.Style. For example, Bold|Italic with Underline set to true gives
            // Bold|Italic|Underline, and Bold set to false then gives Italic|Underline.
            set { baseShape.FontStyle.Style = value ? baseShape.FontStyle.Style | System.Drawing.FontStyle.Bold : baseShape.FontStyle.Style & ~System.Drawing.FontStyle.Bold; OnChanged(); }
        }

        public bool Italic
        {
            get { return (baseShape.FontStyle.Style & System.Drawing.FontStyle.Italic) != 0; }
            set { baseShape.FontStyle.Style = value ? baseShape.FontStyle.Style | System.Drawing.FontStyle.Italic : baseShape.FontStyle.Style & ~System.Drawing.FontStyle.Italic; OnChanged(); }
        }

        public bool Underline
        {
            get { return (baseShape.FontStyle.Style & System.Drawing.FontStyle.Underline) != 0; }
            // Unlike the FormatFlags_* rows, these have no null guard and act on the outer shape's
            // font, not the text object's.
            set { baseShape.FontStyle.Style = value ? baseShape.FontStyle.Style | System.Drawing.FontStyle.Underline : baseShape.FontStyle.Style & ~System.Drawing.FontStyle.Underline; OnChanged(); }
        }

        public bool Strikeout
        {
            get { return (baseShape.FontStyle.Style & System.Drawing.FontStyle.Strikeout) != 0; }
            set { baseShape.FontStyle.Style = value ? baseShape.FontStyle.Style | System.Drawing.FontStyle.Strikeout : baseShape.FontStyle.Style & ~System.Drawing.FontStyle.Strikeout; OnChanged(); }
        }

        #endregion
	}
}
