/*
 * Holds the settings a timeline drawing control reads: optional file paths, a background brush and
 * pen style for each kind of timeline event, selection and control-point colors, rubber-band
 * drawing colors and numeric limits. The constructor calls SetDefaults, which fills the shared
 * DefaultStyles object and builds fresh brush and pen styles for every event kind. Pens for
 * rubber-band drawing go through an event, so a CreateCustomRubberPen subscriber can supply one;
 * otherwise a pen is built from RubberColor and RubberPenWeight. Errors go through OnGeneralError,
 * which hands them to GeneralError subscribers or throws them when there are none. The Create*
 * methods return a new GDI+ Pen or Brush on every call, which the caller must dispose.
 */
using System;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using System.Drawing;

namespace VideoTimeline.Engine
{
    /// <summary>
    /// This class contains general preferences for the control
    /// </summary>
    public class Preferences
    {
        /// <summary>
        /// Fallback pen, brush, font and font height. The three style objects are created with the
        /// instance and have no setters, so SetDefaults and callers change their properties rather
        /// than replace them, and references handed out earlier see those changes.
        /// </summary>
        public class DefaultStyles
        {
            private PenStyle _PenStyle = new PenStyle();
            public PenStyle PenStyle
            {
                get { return _PenStyle; }
            }

            private BrushStyle _BrushStyle = new BrushStyle();
            public BrushStyle BrushStyle
            {
                get { return _BrushStyle; }
            }

            private Lorbefen.MediaGis.Core.FontStyle _FontStyle = new Lorbefen.MediaGis.Core.FontStyle();
            public Lorbefen.MediaGis.Core.FontStyle FontStyle
            {
                get { return _FontStyle; }
            }

            private double _FontHeight;
            public double FontHeight
            {
                get { return _FontHeight; }
                set { _FontHeight = value; }
            }
        }

        /// <summary>
        /// Field initializers run before this body, so _Default already exists when SetDefaults
        /// writes through Default. Without this call every per-event background style getter would
        /// return null, and ControlPointsWidth, MinDrawLimit and SegmentCurvePoints would stay 0.
        /// </summary>
        public Preferences()
        {
            SetDefaults();
        }

        /// <summary>
        /// CreateRubberPen event handler
        /// </summary>
        public event CreateRubberPenEventHandler CreateCustomRubberPen;

        /// <summary>
        /// Raises the CreateCustomRubberPen event
        /// </summary>
        public void OnCreateRubberPen(ref System.Drawing.Pen pen)
        {
            // With no subscriber the ref argument is left as passed in; CreateRubberPen passes
            // null and then builds its own pen.
            if (CreateCustomRubberPen != null)
            {
                // One args object is shared by every handler on the multicast event, so the
                // handler that sets RubberPen last wins.
                CreateRubberPenEventArgs arg = new CreateRubberPenEventArgs();
                CreateCustomRubberPen(this, arg);
                // Whatever RubberPen holds after the handlers run replaces the caller's pen,
                // including null, which makes CreateRubberPen fall back to its default pen.
                pen = arg.RubberPen;
            }
        }

        /// <summary>
        /// All four path fields start as empty strings rather than null, and nothing here checks or
        /// normalizes what a setter stores.
        /// </summary>
        private string _MediaPath = string.Empty;
        /// <summary>
        /// Media file path (optional)
        /// </summary>
        public string MediaPath
        {
            get { return _MediaPath; }
            set { _MediaPath = value; }
        }

        private string _TemplatesPath = string.Empty;
        /// <summary>
        /// Templates file path (optional)
        /// </summary>
        public string TemplatesPath
        {
            get { return _TemplatesPath; }
            set { _TemplatesPath = value; }
        }

        private string _HtmlTemplatesPath = string.Empty;
        /// <summary>
        /// Html Templates file path (optional)
        /// </summary>
        public string HtmlTemplatesPath
        {
            get { return _HtmlTemplatesPath; }
            set { _HtmlTemplatesPath = value; }
        }

        private string _VideosPath = string.Empty;
        /// <summary>
        /// Videos file path (optional)
        /// </summary>
        public string VideosPath
        {
            get { return _VideosPath; }
            set { _VideosPath = value; }
        }

        /// <summary>
        /// The per-event background style fields have no initializer and no setter; SetDefaults is
        /// their only writer. To restyle an event kind, change the properties of the object the
        /// getter returns.
        /// </summary>
        private BrushStyle _DrawEventBackgroundBrushStyle;
        /// <summary>
        /// DrawEvent default background brush style
        /// </summary>
        public BrushStyle DrawEventBackgroundBrushStyle
        {
            get { return _DrawEventBackgroundBrushStyle; }
        }

        private PenStyle _DrawEventBackgroundPenStyle;
        /// <summary>
        /// DrawEvent default background pen style
        /// </summary>
        public PenStyle DrawEventBackgroundPenStyle
        {
            get { return _DrawEventBackgroundPenStyle; }
        }

        private BrushStyle _DrawEventDisabledBackgroundBrushStyle;
        /// <summary>
        /// DrawEvent default disabled background brush style
        /// </summary>
        public BrushStyle DrawEventDisabledBackgroundBrushStyle
        {
            get { return _DrawEventDisabledBackgroundBrushStyle; }
        }

        private PenStyle _DrawEventDisabledBackgroundPenStyle;
        /// <summary>
        /// DrawEvent default disabled background pen style
        /// </summary>
        public PenStyle DrawEventDisabledBackgroundPenStyle
        {
            get { return _DrawEventDisabledBackgroundPenStyle; }
        }

        private BrushStyle _ImageBackgroundBrushStyle;
        /// <summary>
        /// ImageEvent default background brush style
        /// </summary>
        public BrushStyle ImageBackgroundBrushStyle
        {
            get { return _ImageBackgroundBrushStyle; }
        }

        private PenStyle _ImageBackgroundPenStyle;
        /// <summary>
        /// ImageEvent default background pen style
        /// </summary>
        public PenStyle ImageBackgroundPenStyle
        {
            get { return _ImageBackgroundPenStyle; }
        }

        private BrushStyle _VideoBackgroundBrushStyle;
        /// <summary>
        /// VideoEvent default background brush style
        /// </summary>
        public BrushStyle VideoBackgroundBrushStyle
        {
            get { return _VideoBackgroundBrushStyle; }
        }

        private PenStyle _VideoBackgroundPenStyle;
        /// <summary>
        /// VideoEvent default background pen style
        /// </summary>
        public PenStyle VideoBackgroundPenStyle
        {
            get { return _VideoBackgroundPenStyle; }
        }

        private BrushStyle _TextBackgroundBrushStyle;
        /// <summary>
        /// TextEvent default background brush style
        /// </summary>
        public BrushStyle TextBackgroundBrushStyle
        {
            get { return _TextBackgroundBrushStyle; }
        }

        private PenStyle _TextBackgroundPenStyle;
        /// <summary>
        /// TextEvent default background pen style
        /// </summary>
        public PenStyle TextBackgroundPenStyle
        {
            get { return _TextBackgroundPenStyle; }
        }

        private BrushStyle _MultilineTextBackgroundBrushStyle;
        /// <summary>
        /// Multiline TextEvent default background brush style
        /// </summary>
        public BrushStyle MultilineTextBackgroundBrushStyle
        {
            get { return _MultilineTextBackgroundBrushStyle; }
        }

        private PenStyle _MultilineTextBackgroundPenStyle;
        /// <summary>
        /// Multiline TextEvent default background pen style
        /// </summary>
        public PenStyle MultilineTextBackgroundPenStyle
        {
            get { return _MultilineTextBackgroundPenStyle; }
        }

        private BrushStyle _AnimatorBackgroundBrushStyle;
        /// <summary>
        /// AnimatorEvent default background brush style
        /// </summary>
        public BrushStyle AnimatorBackgroundBrushStyle
        {
            get { return _AnimatorBackgroundBrushStyle; }
        }

        private PenStyle _AnimatorBackgroundPenStyle;
        /// <summary>
        /// AnimatorEvent default background pen style
        /// </summary>
        public PenStyle AnimatorBackgroundPenStyle
        {
            get { return _AnimatorBackgroundPenStyle; }
        }

        private PenStyle _TracksFileBackgroundPenStyle;
        /// <summary>
        /// TracksFileEvent default background pen style
        /// </summary>
        public PenStyle TracksFileBackgroundPenStyle
        {
            get { return _TracksFileBackgroundPenStyle; }
        }

        private BrushStyle _TracksFileBackgroundBrushStyle;
        /// <summary>
        /// TracksFileEvent default background brush style
        /// </summary>
        public BrushStyle TracksFileBackgroundBrushStyle
        {
            get { return _TracksFileBackgroundBrushStyle; }
        }

        private BrushStyle _AudioBackgroundBrushStyle;
        /// <summary>
        /// AudioEvent default background brush style
        /// </summary>
        public BrushStyle AudioBackgroundBrushStyle
        {
            get { return _AudioBackgroundBrushStyle; }
        }

        private PenStyle _AudioBackgroundPenStyle;
        /// <summary>
        /// AudioEvent default background pen style
        /// </summary>
        public PenStyle AudioBackgroundPenStyle
        {
            get { return _AudioBackgroundPenStyle; }
        }

        private BrushStyle _Text2SpeechBackgroundBrushStyle;
        /// <summary>
        /// Text2SpeechEvent default background brush style
        /// </summary>
        public BrushStyle Text2SpeechBackgroundBrushStyle
        {
            get { return _Text2SpeechBackgroundBrushStyle; }
        }

        private PenStyle _Text2SpeechBackgroundPenStyle;
        /// <summary>
        /// Text2SpeechEvent default background pen style
        /// </summary>
        public PenStyle Text2SpeechBackgroundPenStyle
        {
            get { return _Text2SpeechBackgroundPenStyle; }
        }

        private BrushStyle _SubtitlesBackgroundBrushStyle;
        /// <summary>
        /// SubtitlesEvent default background brush style
        /// </summary>
        public BrushStyle SubtitlesBackgroundBrushStyle
        {
            get { return _SubtitlesBackgroundBrushStyle; }
        }

        private PenStyle _SubtitlesBackgroundPenStyle;
        /// <summary>
        /// SubtitlesEvent default background pen style
        /// </summary>
        public PenStyle SubtitlesBackgroundPenStyle
        {
            get { return _SubtitlesBackgroundPenStyle; }
        }

        /// <summary>
        /// SetDefaults writes 8 here as well, so this initializer only matters if SetDefaults were
        /// not run.
        /// </summary>
        private int _ApertureWidth = 8;
        /// <summary>
        /// Selection aperture width
        /// </summary>
        public int ApertureWidth
        {
            get { return _ApertureWidth; }
            set { _ApertureWidth = value; }
        }

        /// <summary>
        /// Created by its initializer before the constructor runs SetDefaults; it is never
        /// replaced, only its members are changed.
        /// </summary>
        private DefaultStyles _Default = new DefaultStyles();
        /// <summary>
        /// Public, so it can be called again to restore the defaults. Each call creates new
        /// per-event style objects, so a style reference taken before the call keeps its old object
        /// and no longer matches what the getters return. It does not touch TouchLimit, the
        /// control-point and rubber colors, NumDecimals, CentroidAsCG, GNumPoint, ScalePen, the
        /// selection settings or the paths; those keep whatever values they currently hold.
        /// </summary>
        public void SetDefaults()
        {
            // These change the existing DefaultStyles objects in place rather than building new
            // ones.
            Default.PenStyle.Style = LineStyle.Solid;
            Default.PenStyle.Color = Color.Black;
            Default.PenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            Default.FontStyle.Name = "Arial";
            Default.FontHeight = -9;

            // Sets the fill color of the brush style that belongs to the default font style, not
            // the standalone Default.BrushStyle, which keeps its own defaults.
            Default.FontStyle.BrushStyle.Color = Color.Black;

            // ControlPointsWidth, MinDrawLimit and SegmentCurvePoints have no field initializer
            // and are 0 until this runs; MaxSavedViews and ApertureWidth are reset to the same
            // values their initializers give.
            ControlPointsWidth = 8;
            ApertureWidth = 8;
            MinDrawLimit = 5;
            SegmentCurvePoints = 50;
            MaxSavedViews = 10;
            // The backing field defaults to false, so picking inside is on only after SetDefaults.
            SelectPickingInside = true;

            // Every event kind follows the same pattern as this block: a QuickGradient brush
            // running horizontally and linearly from Color to ToColor, followed by a solid pen
            // with Thickness 0 in a separate border color.
            _DrawEventBackgroundBrushStyle = new BrushStyle();
            _DrawEventBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _DrawEventBackgroundBrushStyle.Color = Color.FromArgb(92, 114, 180);
            _DrawEventBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _DrawEventBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _DrawEventBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(65, 86, 152);

            // A new PenStyle per call, so each event kind gets its own object and changing one
            // kind's pen does not affect another's.
            _DrawEventBackgroundPenStyle = new PenStyle();
            _DrawEventBackgroundPenStyle.Style = LineStyle.Solid;
            _DrawEventBackgroundPenStyle.Color = Color.FromArgb(44, 65, 130);
            _DrawEventBackgroundPenStyle.Thickness = 0;

            // The disabled variant uses the same gradient layout as the enabled draw-event style,
            // only with different colors.
            _DrawEventDisabledBackgroundBrushStyle = new BrushStyle();
            _DrawEventDisabledBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _DrawEventDisabledBackgroundBrushStyle.Color = Color.FromArgb(241, 242, 244);
            _DrawEventDisabledBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _DrawEventDisabledBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _DrawEventDisabledBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(217, 218, 224);

            _DrawEventDisabledBackgroundPenStyle = new PenStyle();
            _DrawEventDisabledBackgroundPenStyle.Style = LineStyle.Solid;
            _DrawEventDisabledBackgroundPenStyle.Color = Color.FromArgb(157, 160, 170);
            _DrawEventDisabledBackgroundPenStyle.Thickness = 0;

            _ImageBackgroundBrushStyle = new BrushStyle();
            _ImageBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _ImageBackgroundBrushStyle.Color = Color.FromArgb(246, 230, 180);
            _ImageBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _ImageBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _ImageBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(239, 153, 29);

            _ImageBackgroundPenStyle = new PenStyle();
            _ImageBackgroundPenStyle.Style = LineStyle.Solid;
            _ImageBackgroundPenStyle.Color = Color.FromArgb(210, 125, 0);
            _ImageBackgroundPenStyle.Thickness = 0;

            _VideoBackgroundBrushStyle = new BrushStyle();
            _VideoBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _VideoBackgroundBrushStyle.Color = Color.FromArgb(145, 227, 253);
            _VideoBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _VideoBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _VideoBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(5, 171, 224);

            _VideoBackgroundPenStyle = new PenStyle();
            _VideoBackgroundPenStyle.Style = LineStyle.Solid;
            _VideoBackgroundPenStyle.Color = Color.FromArgb(1, 149, 197);
            _VideoBackgroundPenStyle.Thickness = 0;

            _TextBackgroundBrushStyle = new BrushStyle();
            _TextBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _TextBackgroundBrushStyle.Color = Color.FromArgb(246, 255, 230);
            _TextBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _TextBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _TextBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(184, 224, 52);

            _TextBackgroundPenStyle = new PenStyle();
            _TextBackgroundPenStyle.Style = LineStyle.Solid;
            _TextBackgroundPenStyle.Color = Color.FromArgb(159, 193, 32);
            _TextBackgroundPenStyle.Thickness = 0;

            // Multiline text gets its own pair of objects, separate from the single-line text
            // style, even though the gradient layout is the same.
            _MultilineTextBackgroundBrushStyle = new BrushStyle();
            _MultilineTextBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _MultilineTextBackgroundBrushStyle.Color = Color.FromArgb(255, 255, 255);
            _MultilineTextBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _MultilineTextBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _MultilineTextBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(237, 237, 237);

            _MultilineTextBackgroundPenStyle = new PenStyle();
            _MultilineTextBackgroundPenStyle.Style = LineStyle.Solid;
            _MultilineTextBackgroundPenStyle.Color = Color.FromArgb(207, 207, 207);
            _MultilineTextBackgroundPenStyle.Thickness = 0;

            _AnimatorBackgroundBrushStyle = new BrushStyle();
            _AnimatorBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _AnimatorBackgroundBrushStyle.Color = Color.FromArgb(197, 218, 247);
            _AnimatorBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _AnimatorBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _AnimatorBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(172, 200, 240);

            _AnimatorBackgroundPenStyle = new PenStyle();
            _AnimatorBackgroundPenStyle.Style = LineStyle.Solid;
            _AnimatorBackgroundPenStyle.Color = Color.FromArgb(132, 166, 218);
            _AnimatorBackgroundPenStyle.Thickness = 0;

            // The audio brush is set here but the audio pen further down, after the tracks-file
            // pair; each block builds its own new object, so this order has no effect.
            _AudioBackgroundBrushStyle = new BrushStyle();
            _AudioBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _AudioBackgroundBrushStyle.Color = Color.FromArgb(254, 187, 187);
            _AudioBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _AudioBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _AudioBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(255, 91, 92);

            // The tracks-file pen is created before its brush, the reverse of the other blocks;
            // both are independent objects.
            _TracksFileBackgroundPenStyle = new PenStyle();
            _TracksFileBackgroundPenStyle.Style = LineStyle.Solid;
            _TracksFileBackgroundPenStyle.Color = Color.FromArgb(18, 54, 130);
            _TracksFileBackgroundPenStyle.Thickness = 0;

            _TracksFileBackgroundBrushStyle = new BrushStyle();
            _TracksFileBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _TracksFileBackgroundBrushStyle.Color = Color.FromArgb(44, 82, 157);
            _TracksFileBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _TracksFileBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _TracksFileBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(36, 68, 135);

            // Completes the audio pair begun above with the brush.
            _AudioBackgroundPenStyle = new PenStyle();
            _AudioBackgroundPenStyle.Style = LineStyle.Solid;
            _AudioBackgroundPenStyle.Color = Color.FromArgb(211, 26, 28);
            _AudioBackgroundPenStyle.Thickness = 0;

            _Text2SpeechBackgroundBrushStyle = new BrushStyle();
            _Text2SpeechBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _Text2SpeechBackgroundBrushStyle.Color = Color.FromArgb(244, 151, 118);
            _Text2SpeechBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _Text2SpeechBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _Text2SpeechBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(238, 98, 50);

            _Text2SpeechBackgroundPenStyle = new PenStyle();
            _Text2SpeechBackgroundPenStyle.Style = LineStyle.Solid;
            _Text2SpeechBackgroundPenStyle.Color = Color.FromArgb(201, 51, 0);
            _Text2SpeechBackgroundPenStyle.Thickness = 0;

            // The subtitles pair is the last block; any new event kind added to this class needs a
            // block here too, or its getter will return null.
            _SubtitlesBackgroundBrushStyle = new BrushStyle();
            _SubtitlesBackgroundBrushStyle.Style = FillStyle.QuickGradient;
            _SubtitlesBackgroundBrushStyle.Color = Color.FromArgb(254, 255, 255);
            _SubtitlesBackgroundBrushStyle.QuickGradientParameters.GradientStyle = GradientStyle.Linear;
            _SubtitlesBackgroundBrushStyle.QuickGradientParameters.QuickGradientLinearDirection = QuickGradientLinearDirection.Horizontal;
            _SubtitlesBackgroundBrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(210, 235, 249);

            _SubtitlesBackgroundPenStyle = new PenStyle();
            _SubtitlesBackgroundPenStyle.Style = LineStyle.Solid;
            _SubtitlesBackgroundPenStyle.Color = Color.FromArgb(166, 208, 231);
            _SubtitlesBackgroundPenStyle.Thickness = 0;
        }

        /// <summary>
        /// False until SetDefaults sets it to true.
        /// </summary>
        private bool _SelectPickingInside;

        public bool SelectPickingInside
        {
            get { return _SelectPickingInside; }
            set { _SelectPickingInside = value; }
        }

        /// <summary>
        /// 0 until SetDefaults sets it to 50.
        /// </summary>
        private int _SegmentCurvePoints;

        /// <summary>
        /// Points de transició entre segments
        /// </summary>
        public int SegmentCurvePoints
        {
            get { return _SegmentCurvePoints; }
            set { _SegmentCurvePoints = value; }
        }

        /// <summary>
        /// Read-only; callers change the defaults through the returned DefaultStyles object's
        /// members.
        /// </summary>
        public DefaultStyles Default
        {
            get { return _Default; }
        }

        /// <summary>
        /// Set only by this initializer and the setter; SetDefaults leaves it as it is.
        /// </summary>
        private double _TouchLimit = 0.0001;
        /// <summary>
        /// Limit de proximitat per a considerar que dos punts són el mateix
        /// </summary>
        public double TouchLimit
        {
            get { return _TouchLimit; }
            set { _TouchLimit = value; }
        }

        /// <summary>
        /// 0 until SetDefaults sets it to 5.
        /// </summary>
        private int _MinDrawLimit;
        /// <summary>
        /// El Drawing plane dibuixi entre rellotings
        /// </summary>
        public int MinDrawLimit
        {
            get { return _MinDrawLimit; }
            set { _MinDrawLimit = value; }
        }

        /// <summary>
        /// No initializer; SetDefaults sets it to 8.
        /// </summary>
        private int _ControlPointsWidth;
        public int ControlPointsWidth
        {
            get { return _ControlPointsWidth; }
            set { _ControlPointsWidth = value; }
        }

        /// <summary>
        /// The control-point colors are set only by their initializers and setters; SetDefaults
        /// does not reset them.
        /// </summary>
        private Color _ControlPointsPenColor = Color.FromArgb(0, 163, 255);
        public Color ControlPointsPenColor
        {
            get { return _ControlPointsPenColor; }
            set { _ControlPointsPenColor = value; }
        }

        /// <summary>
        /// Start and end fill colors are kept as separate values for node points and for rotate
        /// points.
        /// </summary>
        private Color _ControlPointNodeStartFillColor = Color.FromArgb(142, 215, 255);
        public Color ControlPointNodeStartFillColor
        {
            get { return _ControlPointNodeStartFillColor; }
            set { _ControlPointNodeStartFillColor = value; }
        }

        private Color _ControlPointNodeEndFillColor = Color.FromArgb(0, 163, 255);
        public Color ControlPointNodeEndFillColor
        {
            get { return _ControlPointNodeEndFillColor; }
            set { _ControlPointNodeEndFillColor = value; }
        }

        private Color _ControlPointRotateStartFillColor = Color.FromArgb(210, 255, 173);
        public Color ControlPointRotateStartFillColor
        {
            get { return _ControlPointRotateStartFillColor; }
            set { _ControlPointRotateStartFillColor = value; }
        }

        private Color _ControlPointRotateEndFillColor = Color.FromArgb(132, 224, 54);
        public Color ControlPointRotateEndFillColor
        {
            get { return _ControlPointRotateEndFillColor; }
            set { _ControlPointRotateEndFillColor = value; }
        }

        /// <summary>
        /// NumDecimals (3) and CentroidAsCG (true) are set only by their initializers and setters;
        /// SetDefaults does not reset them.
        /// </summary>
        private int _NumDecimals = 3;
        public int NumDecimals
        {
            get { return _NumDecimals; }
            set { _NumDecimals = value; }
        }

        private bool _CentroidAsCG = true;
        public bool CentroidAsCG
        {
            get { return _CentroidAsCG; }
            set { _CentroidAsCG = value; }
        }

        /// <summary>
        /// Starts at the int default of 0 and is never set by this class.
        /// </summary>
        private int _GNumPoint;
        public int GNumPoint
        {
            get { return _GNumPoint; }
            set { _GNumPoint = value; }
        }

        /// <summary>
        /// Starts at false and is never set by this class.
        /// </summary>
        private bool _ScalePen;
        public bool ScalePen
        {
            get { return _ScalePen; }
            set { _ScalePen = value; }
        }

        /// <summary>
        /// Rubber-band colors used by the Create* methods and the properties below. These fields
        /// are not reset by SetDefaults.
        /// </summary>
        Color _RubberColor = Color.FromArgb(0, 163, 255);
        /// <summary>
        /// The four-argument FromArgb takes alpha first, so the 128 makes this fill about half
        /// transparent (128 of 255).
        /// </summary>
        Color _RubberFillColor = Color.FromArgb(128, 227, 239, 255);
        Color _RubberFillColorRotate = Color.Lavender;
        Color _RubberCrossFrameColor = Color.Green;
        /// <summary>
        /// No initializer, so the width is 0 unless RubberPenWeight is set; CreateRubberPen's
        /// fallback pen uses this value directly.
        /// </summary>
        float _RubberPenWeight;
        Color _RubberColorAuxLines = Color.Gray;

        public Color RubberColor
        {
            get { return _RubberColor; }
            set { _RubberColor = value; }
        }

        public Color RubberFillColor
        {
            get { return _RubberFillColor; }
            set { _RubberFillColor = value; }
        }

        public Color RubberFillColorRotate
        {
            get { return _RubberFillColorRotate; }
            set { _RubberFillColorRotate = value; }
        }

        public Color RubberCrossFrameColor
        {
            get { return _RubberCrossFrameColor; }
            set { _RubberCrossFrameColor = value; }
        }

        public float RubberPenWeight
        {
            get { return _RubberPenWeight; }
            set { _RubberPenWeight = value; }
        }

        public Color RubberColorAuxLines
        {
            get { return _RubberColorAuxLines; }
            set { _RubberColorAuxLines = value; }
        }

        /// <summary>
        /// Starts from null so that a null result means no subscriber supplied a pen. For example,
        /// with no handler attached, or a handler that leaves RubberPen null, this returns new
        /// Pen(RubberColor, RubberPenWeight). A handler's pen is returned as is, and the caller
        /// disposes it like any other pen.
        /// </summary>
        public Pen CreateRubberPen()
        {
            Pen pen = null;
            OnCreateRubberPen(ref pen);
            if (pen == null)
                return (new Pen(_RubberColor, _RubberPenWeight));
            else
                return pen;
        }

        /// <summary>
        /// Only RubberFillColor is used here; RubberFillColorRotate and RubberCrossFrameColor are
        /// exposed as properties but not read by any method in this class.
        /// </summary>
        public Brush CreateRubberBrush()
        {
            return (new SolidBrush(_RubberFillColor));
        }
        
        /// <summary>
        /// Half-transparent (alpha 128). It has no property, so it can change only inside this
        /// class.
        /// </summary>
        Color _SelectionBrushColor = Color.FromArgb(128, 255, 255, 204);
        public Brush CreateSelectionBrush()
        {
            return (new SolidBrush(_SelectionBrushColor));
        }

        /// <summary>
        /// Stored as an int and converted to float when CreateSelectionPen builds the Pen.
        /// </summary>
        int _SelectionPenWidth = 2;
        public int SelectionPenWidth
        {
            get { return _SelectionPenWidth; }
            set { _SelectionPenWidth = value; }
        }


        /// <summary>
        /// Also alpha 128, and also not exposed; only the width of the selection pen can be changed
        /// from outside.
        /// </summary>
        Color _SelectionPenColor = Color.FromArgb(128, 153, 204, 0);
        /// <summary>
        /// Returns a new pen with the current color and width on each call, so a change to
        /// SelectionPenWidth affects only pens created afterwards.
        /// </summary>
        public Pen CreateSelectionPen()
        {
            return (new Pen(_SelectionPenColor, _SelectionPenWidth));
        }

        /// <summary>
        /// FromKnownColor resolves to a system color, so the actual color follows the current
        /// system color scheme rather than a fixed RGB value.
        /// </summary>
        Color _ControlPointsDisabledColor = Color.FromKnownColor(KnownColor.InactiveBorder);
        public Color ControlPointsDisabledColor
        {
            get { return _ControlPointsDisabledColor; }
            set { _ControlPointsDisabledColor = value; }
        }

        Color _ControlPointsDisabledFillColor = Color.FromKnownColor(KnownColor.InactiveCaption);
        public Color ControlPointsDisabledFillColor
        {
            get { return _ControlPointsDisabledFillColor; }
            set { _ControlPointsDisabledFillColor = value; }
        }

        bool _ControlPointsShowNumber = true;
        public bool ControlPointsShowNumber
        {
            get { return _ControlPointsShowNumber; }
            set { _ControlPointsShowNumber = value; }
        }

        /// <summary>
        /// SetDefaults also writes 10, so this initializer matters only if SetDefaults were not
        /// run.
        /// </summary>
        int _MaxSavedViews = 10;
        public int MaxSavedViews
        {
            get { return _MaxSavedViews; }
            set { _MaxSavedViews = value; }
        }

        
        /// <summary>
        /// GeneralError event handler
        /// </summary>
        public event GeneralErrorEventHandler GeneralError;

        /// <summary>
        /// Raises the GeneralError event
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="fatal">If set to <c>true</c> fatal error, else 
        /// <c>false</c></param>
        public void OnGeneralError(Exception ex, bool fatal)
        {
            // With subscribers, the error is reported and execution continues after this call,
            // whether fatal is true or false; the fatal flag is only passed along in the args.
            if (GeneralError != null)
            {
                GeneralErrorEventArgs arg =
                    new GeneralErrorEventArgs(ex, fatal);
                GeneralError(this, arg);
            }
            else
            {
                // With no subscriber the exception reaches the caller of OnGeneralError, whatever
                // the fatal flag says.
                throw ex; 
            }
        }

        /// <summary>
        /// Raises the GeneralError event
        /// </summary>
        /// <param name="errorMessage">Error message</param>
        /// <param name="fatal">If set to <c>true</c> fatal error, else 
        /// <c>false</c></param>
        public void OnGeneralError(string errorMessage, bool fatal)
        {
            // Wraps the text in a plain Exception so both overloads share one path; for example,
            // OnGeneralError("bad", false) with no subscribers throws an Exception whose Message
            // is "bad".
            Exception ex = new Exception(errorMessage);
            OnGeneralError(ex, fatal);
        }
    }
}
