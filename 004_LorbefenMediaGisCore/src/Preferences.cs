/*
 * Holds the drawing and editing settings: default styles for new shapes, selection, rubber-band
 * and control-point colours, curve segment counts, picking limits, guides and grids. It moves them
 * to and from two formats, a binary stream and an XML file. The constructor builds the grid and
 * image objects and then calls SetDefaults, which overrides several field initializers.
 * LoadFromStream and SaveToStream must walk the fields in exactly the same order, and CopyFrom
 * depends on that pair by writing the source to a temporary file and reading it back. ReadXml and
 * WriteXml match elements by name instead, so their element names must agree but their order is
 * free.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Dispose releases only the images dictionary; the style objects, grids, block symbols and GDI
    /// objects created by the Create methods are not released here.
    /// </summary>
    public class Preferences : IDisposable
    {
        private bool _ShowGuides = true;
        private GridInfo _GridInfo;
        private MapGrid _MapGrid;
        private bool _ScalePen;
        private bool _SnapToGuides;
        private double _SnapToGuidesDistance = 1;
        private PenStyle _DefPenStyle = new PenStyle();
        private BrushStyle _DefBrushStyle = new BrushStyle();
        private SymbolStyle _DefSymbolStyle = new SymbolStyle();
        private FontStyle _DefFontStyle = new FontStyle();
        private double _DefFontHeight;
        /// <summary>
        /// The binary format stores this width as a single byte. A round trip through SaveToStream
        /// and LoadFromStream keeps only values from 0 to 255, so a width of 300 comes back as 44.
        /// </summary>
        private int _selectionPenWidth = 2;
        private Color _SelectionPenColor = Color.FromArgb(153,204,0);
        /// <summary>
        /// The first argument of FromArgb is alpha, so this selection fill is partly transparent
        /// (200 of 255), unlike the fully opaque selection pen colour.
        /// </summary>
        private Color _SelectionBrushColor = Color.FromArgb(200, 255, 255, 204);
        private ImagesDictionary _Images;
        /// <summary>
        /// Created as a field initializer, before the constructor body runs. Neither save format
        /// writes it, so loading or CopyFrom leaves the current block set in place.
        /// </summary>
        private Symbols _preloadedBlocks = new Symbols("Blocks.gnblks", false);
        private double _DirectionArrowSize;
        /// <summary>
        /// SetDefaults sets the same value of 10 again, so a fresh instance and a reset one agree.
        /// </summary>
        private int _MaxSavedViews = 10;
        private bool _centroidAsCG = true;
        private bool _RoundedBuffers = true;
        private int _PointWidth = 48;
        private int _PointSize;
        /// <summary>
        /// Starts at 0 here but SetDefaults raises it to 12, so every constructed instance begins
        /// with 12.
        /// </summary>
        private int _controlPointsWidth;
        /// <summary>
        /// SetDefaults overrides this 8 with 12, so a new instance reports ApertureWidth 12 despite
        /// this initializer.
        /// </summary>
        private int _apertureWidth = 8;
        private double _touchLimit = 0.0001;
        private int _MinDrawLimit;
        private int _AerialMinDrawLimit;
        private bool _ShowText;
        private bool _SelectPickingInside;
        private int _splineSegs;
        private int _arcSegs;
        private int _segmentCurvePoints;
        private int _ellipseSegs;
        private string _ImagesPath = string.Empty;
        private string _BlocksPath = string.Empty;
        private int _GNumPoint;
        /// <summary>
        /// Starts as the invalid point and is never written or read by either save format, so it
        /// keeps its runtime value across loads.
        /// </summary>
        private PointReal _GRotatePoint = PointReal.Invalid;
        private ArcStyle _arcStyle;
        private PolygonClipTool _polyClipTool = new PolygonClipTool();
        private float _rubberPenWeight;
        private Color _rubberColor = Color.FromArgb(0, 163, 255);
        /// <summary>
        /// The inner FromArgb supplies only the RGB part; the outer call sets alpha to 80 of 255,
        /// so the rubber-band fill is mostly transparent.
        /// </summary>
        private Color _rubberFillColor = Color.FromArgb(80, Color.FromArgb(227, 239, 255));
        private Color _rubberFillColorRotate = Color.Lavender;
        private Color _rubberCrossFrameColor = Color.Green;
        private Color _rubberColorAuxLines = Color.Gray;
        private Color _fullViewCursorColor = Color.Coral;
        private Color _controlPointsPenColor = Color.FromArgb(0, 163, 255);
        private Color _controlPointNodeStartFillColor = Color.FromArgb(142, 215, 255);
        private Color _controlPointNodeEndFillColor = Color.FromArgb(0, 163, 255);
        private Color _controlPointRotateStartFillColor = Color.FromArgb(210, 255, 173);
        private Color _controlPointRotateEndFillColor = Color.FromArgb(132, 224, 54);
        /// <summary>
        /// These colours come from the system palette. After an XML round trip through ToArgb and
        /// FromArgb they become plain ARGB values that no longer follow system colour changes.
        /// </summary>
        private Color _controlPointsDisabledColor = Color.FromKnownColor(KnownColor.InactiveBorder);
        private Color _controlPointsDisabledFillColor = Color.FromKnownColor(KnownColor.InactiveCaption);
        private bool _controlPointsShowNumber = true;
        private int _numDecimals = 3;
        private short _symbolMarker;
        private Color _blinkLineColor = Color.FromArgb(5, 53, 138);
        private float _blinkLineWeight;
        private Color _blinkFillColor = Color.FromArgb(203, 220, 248);

        /// <summary>
        /// The order matters. The images dictionary and both grids are created first, then
        /// SetDefaults adjusts style and limit values. SetDefaults does not touch the map grid's
        /// Silver colour or its step of (1, 1), so those apply only to a freshly built instance.
        /// </summary>
        public Preferences()
        {
            _Images = new ImagesDictionary();
            _GridInfo = new GridInfo();
            _MapGrid = new MapGrid();
            _MapGrid.Color = Color.Silver;
            _MapGrid.Step = Globals.Point2D(1.0, 1.0);
            SetDefaults();
        }

        public GridInfo GridInfo => _GridInfo;

        /// <summary>
        /// Read-only; the getter recreates a map grid whenever the field is null. The load and save
        /// methods use the field directly and do not go through this guard.
        /// </summary>
        public MapGrid MapGrid
        {
            get
            {
                return _MapGrid ?? (_MapGrid = new MapGrid());
            }
        }

        public bool ScalePen
        {
            get
            {
                return _ScalePen;
            }
            set
            {
                _ScalePen = value;
            }
        }

        public bool ShowGuides
        {
            get
            {
                return _ShowGuides;
            }
            set
            {
                _ShowGuides = value;
            }
        }

        /// <summary>
        /// Hidden from property grids and from designer serialization. The value is still written
        /// and read by both the binary and the XML formats here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SnapToGuides
        {
            get
            {
                return _SnapToGuides;
            }
            set
            {
                _SnapToGuides = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double SnapToGuidesDistance
        {
            get
            {
                return _SnapToGuidesDistance;
            }
            set
            {
                _SnapToGuidesDistance = value;
            }
        }

        /// <summary>
        /// Getter-only. Callers change the returned style object in place, and SetDefaults and both
        /// loaders also fill this same instance rather than replacing it, so a held reference stays
        /// current.
        /// </summary>
        [Description("Default pen style for new shapes")]
        public PenStyle DefPenStyle => _DefPenStyle;

        [Description("Default brush style for new shapes")]
        public BrushStyle DefBrushStyle => _DefBrushStyle;

        [Description("Default symbol style for new shapes")]
        public SymbolStyle DefSymbolStyle => _DefSymbolStyle;

        [Description("Default font style for new shapes")]
        public FontStyle DefFontStyle => _DefFontStyle;

        /// <summary>
        /// SetDefaults stores -9.0 here. The loaders store whatever value the file holds, with no
        /// range check.
        /// </summary>
        [Description("Default font height for shapes")]
        public double DefFontHeight
        {
            get
            {
                return _DefFontHeight;
            }
            set
            {
                _DefFontHeight = value;
            }
        }

        /// <summary>
        /// Used as the pen width by CreateSelectionPen. It is saved as one byte in the binary
        /// format and as a full integer in XML.
        /// </summary>
        public int SelectionPenWidth
        {
            get
            {
                return _selectionPenWidth;
            }
            set
            {
                _selectionPenWidth = value;
            }
        }

        [Description("Selection pen color")]
        public Color SelectionPenColor
        {
            get
            {
                return _SelectionPenColor;
            }
            set
            {
                _SelectionPenColor = value;
            }
        }

        [Description("Selection brush color")]
        public Color SelectionBrushColor
        {
            get
            {
                return _SelectionBrushColor;
            }
            set
            {
                _SelectionBrushColor = value;
            }
        }

        /// <summary>
        /// Dispose disposes whichever dictionary the field holds at that time. A dictionary
        /// replaced through this setter is not disposed by this class.
        /// </summary>
        public ImagesDictionary Images
        {
            get
            {
                return _Images;
            }
            set
            {
                _Images = value;
            }
        }

        /// <summary>
        /// A GetCustomImage handler gets the first chance. If it sets a non-null Image, that image
        /// is returned and dispose stays false. Otherwise the dictionary lookup decides both the
        /// image and the dispose flag that tells the caller whether to release it.
        /// </summary>
        public Image GetImage(string name, out bool dispose)
        {
            dispose = false;
            if ((GetCustomImage != null))
            {
                GetCustomImageEventArgs ea = new GetCustomImageEventArgs(name);
                GetCustomImage.Invoke(this, ea);
                if ((ea.Image != null))
                {
                    return ea.Image;
                }
            }
            // Find the image
            return _Images.GetImage(name, out dispose);
        }

        /// <summary>
        /// Every subscribed handler runs on the same args object in subscription order. The Image
        /// left on the args after the last handler is the one GetImage checks.
        /// </summary>
        public event GetCustomImageEventHandler GetCustomImage;

        /// <summary>
        /// Replaceable at run time. Neither save format includes it, so CopyFrom leaves the
        /// target's block set unchanged.
        /// </summary>
        public Symbols PreloadedBlocks
        {
            get
            {
                return _preloadedBlocks;
            }
            set
            {
                _preloadedBlocks = value;
            }
        }

        [Description("Size of arrow when showing direction on line segments")]
        public double DirectionArrowSize
        {
            get
            {
                return _DirectionArrowSize;
            }
            set
            {
                _DirectionArrowSize = value;
            }
        }

        [Description("Max views that can be remembered")]
        public int MaxSavedViews
        {
            get
            {
                return _MaxSavedViews;
            }
            set
            {
                _MaxSavedViews = value;
            }
        }

        /// <summary>
        /// Defaults to true. No save path writes it, so it survives ReadXml, LoadFromStream and
        /// CopyFrom with its current value, and CopyFrom does not carry it over from the source.
        /// </summary>
        public bool CentroidAsCG
        {
            get
            {
                return _centroidAsCG;
            }
            set
            {
                _centroidAsCG = value;
            }
        }

        [Description("Defines if buffers are created rounded")]
        public bool RoundedBuffers
        {
            get
            {
                return _RoundedBuffers;
            }
            set
            {
                _RoundedBuffers = value;
            }
        }

        /// <summary>
        /// Defaults to 48 from the field initializer; SetDefaults does not reset it. Both formats
        /// store it as a 32-bit integer.
        /// </summary>
        [Description("Defines the widht of point shapes in nth of an inch")]
        public int PointWidth
        {
            get
            {
                return _PointWidth;
            }
            set
            {
                _PointWidth = value;
            }
        }

        /// <summary>
        /// Starts at 0 and SetDefaults leaves it there, so it stays 0 until a caller or a loaded
        /// file sets it.
        /// </summary>
        [Description("Defines the size of point shapes in pixels")]
        public int PointSize
        {
            get
            {
                return _PointSize;
            }
            set
            {
                _PointSize = value;
            }
        }

        [Description("Defines the size of control points in pixels")]
        public int ControlPointsWidth
        {
            get
            {
                return _controlPointsWidth;
            }
            set
            {
                _controlPointsWidth = value;
            }
        }

        /// <summary>
        /// Both loaders assign the stored integer directly, with no lower bound.
        /// </summary>
        [Description("Defines the aperture or limit for considering a shape is picked/selected")]
        public int ApertureWidth
        {
            get
            {
                return _apertureWidth;
            }
            set
            {
                _apertureWidth = value;
            }
        }

        [Description("Aperture for considering a point is completely inside a closed shape and does not touch the outline")]
        public double TouchLimit
        {
            get
            {
                return _touchLimit;
            }
            set
            {
                _touchLimit = value;
            }
        }

        /// <summary>
        /// Starts at 0 and SetDefaults sets it to 5. AerialMinDrawLimit follows the same path and
        /// is stored right after it in both formats.
        /// </summary>
        [Description("Entities whose size on the draw box are less than this limit are discarded from drawing")]
        public int MinDrawLimit
        {
            get
            {
                return _MinDrawLimit;
            }
            set
            {
                _MinDrawLimit = value;
            }
        }

        [Description("Minimum draw limit for aerial views")]
        public int AerialMinDrawLimit
        {
            get
            {
                return _AerialMinDrawLimit;
            }
            set
            {
                _AerialMinDrawLimit = value;
            }
        }

        [Description("Defines if text shapes are shown or not")]
        public bool ShowText
        {
            get
            {
                return _ShowText;
            }
            set
            {
                _ShowText = value;
            }
        }

        [Description("Determines if a closed shape is selected when clicked inside")]
        public bool SelectPickingInside
        {
            get
            {
                return _SelectPickingInside;
            }
            set
            {
                _SelectPickingInside = value;
            }
        }

        /// <summary>
        /// SetDefaults sets 100 segments here, 20 for ArcSegs, 50 for EllipseSegs and 50 for
        /// SegmentCurvePoints. The binary format stores the four values in the order spline, arc,
        /// segment curve points, ellipse.
        /// </summary>
        [Description("The number of segments a spline curve is split.")]
        public int SplineSegs
        {
            get
            {
                return _splineSegs;
            }
            set
            {
                _splineSegs = value;
            }
        }

        [Description("The number of segments an arc curve is split.")]
        public int ArcSegs
        {
            get
            {
                return _arcSegs;
            }
            set
            {
                _arcSegs = value;
            }
        }

        [Description("The number of segments a polyline/polygon curve is split")]
        public int SegmentCurvePoints
        {
            get
            {
                return _segmentCurvePoints;
            }
            set
            {
                _segmentCurvePoints = value;
            }
        }

        [Description("The number of segments an ellipse curve is split.")]
        public int EllipseSegs
        {
            get
            {
                return _ellipseSegs;
            }
            set
            {
                _ellipseSegs = value;
            }
        }

        /// <summary>
        /// Neither save format writes this path or BlocksPath, so they keep their runtime values
        /// when settings are loaded or copied.
        /// </summary>
        [Description("The path for placing images")]
        public string ImagesPath
        {
            get
            {
                return _ImagesPath;
            }
            set
            {
                _ImagesPath = value;
            }
        }

        [Description("The path for placing blocks")]
        public string BlocksPath
        {
            get
            {
                return _BlocksPath;
            }
            set
            {
                _BlocksPath = value;
            }
        }

        /// <summary>
        /// Not written by either save format; loading or copying settings leaves it unchanged.
        /// </summary>
        public int GNumPoint
        {
            get
            {
                return _GNumPoint;
            }
            set
            {
                _GNumPoint = value;
            }
        }

        public PointReal GRotatePoint
        {
            get
            {
                return _GRotatePoint;
            }
            set
            {
                _GRotatePoint = value;
            }
        }

        /// <summary>
        /// Stored as the enum name in XML and as a single byte cast in the binary format. Renaming
        /// a member breaks reading existing XML, and renumbering one breaks reading existing binary
        /// data.
        /// </summary>
        [Description("Style of arc for new arcs.")]
        public ArcStyle ArcStyle
        {
            get
            {
                return _arcStyle;
            }
            set
            {
                _arcStyle = value;
            }
        }

        /// <summary>
        /// Both loaders fill the tool object currently held here. Replacing it through the setter
        /// before loading means the new object receives the stored values.
        /// </summary>
        [Description("Configuration for the polygon clipping feature.")]
        public PolygonClipTool PolyClipTool
        {
            get
            {
                return _polyClipTool;
            }
            set
            {
                _polyClipTool = value;
            }
        }

        /// <summary>
        /// CreateRubberPen's fallback pen uses this weight directly as the Pen width. The field
        /// starts at 0, and SetDefaults does not change it.
        /// </summary>
        [Description("Weight of pen in inches, when rubber banding.")]
        public float RubberPenWeight
        {
            get
            {
                return _rubberPenWeight;
            }
            set
            {
                _rubberPenWeight = value;
            }
        }

        [Description("Color of pen when rubber banding.")]
        public Color RubberColor
        {
            get
            {
                return _rubberColor;
            }
            set
            {
                _rubberColor = value;
            }
        }

        [Description("Fill Color of shapes when rubber banding.")]
        public Color RubberFillColor
        {
            get
            {
                return _rubberFillColor;
            }
            set
            {
                _rubberFillColor = value;
            }
        }

        [Description("Fill Color for rubber banding shapes.")]
        public Color RubberFillColorRotate
        {
            get
            {
                return _rubberFillColorRotate;
            }
            set
            {
                _rubberFillColorRotate = value;
            }
        }

        [Description("Rubber pen color when selecting by intersection.")]
        public Color RubberCrossFrameColor
        {
            get
            {
                return _rubberCrossFrameColor;
            }
            set
            {
                _rubberCrossFrameColor = value;
            }
        }

        [Description("Rubber pen color for auxiliary lines on shapes.")]
        public Color RubberColorAuxLines
        {
            get
            {
                return _rubberColorAuxLines;
            }
            set
            {
                _rubberColorAuxLines = value;
            }
        }

        [Description("Color of full screen cursor.")]
        public Color FullViewCursorColor
        {
            get
            {
                return _fullViewCursorColor;
            }
            set
            {
                _fullViewCursorColor = value;
            }
        }

        [Description("Pen color of control points")]
        public Color ControlPointsPenColor
        {
            get
            {
                return _controlPointsPenColor;
            }
            set
            {
                _controlPointsPenColor = value;
            }
        }

        [Description("Fill color of control points.")]
        public Color ControlPointNodeStartFillColor
        {
            get
            {
                return _controlPointNodeStartFillColor;
            }
            set
            {
                _controlPointNodeStartFillColor = value;
            }
        }

        [Description("Fill color of control points.")]
        public Color ControlPointNodeEndFillColor
        {
            get
            {
                return _controlPointNodeEndFillColor;
            }
            set
            {
                _controlPointNodeEndFillColor = value;
            }
        }

        [Description("Fill color of rotate control point.")]
        public Color ControlPointRotateStartFillColor
        {
            get
            {
                return _controlPointRotateStartFillColor;
            }
            set
            {
                _controlPointRotateStartFillColor = value;
            }
        }

        [Description("Fill color of rotate control point.")]
        public Color ControlPointRotateEndFillColor
        {
            get
            {
                return _controlPointRotateEndFillColor;
            }
            set
            {
                _controlPointRotateEndFillColor = value;
            }
        }

        [Description("Pen color of disabled control points.")]
        public Color ControlPointsDisabledColor
        {
            get
            {
                return _controlPointsDisabledColor;
            }
            set
            {
                _controlPointsDisabledColor = value;
            }
        }

        [Description("Fill color of disabled control points.")]
        public Color ControlPointsDisabledFillColor
        {
            get
            {
                return _controlPointsDisabledFillColor;
            }
            set
            {
                _controlPointsDisabledFillColor = value;
            }
        }

        [Description("Defines if control points number are displayed.")]
        public bool ControlPointsShowNumber
        {
            get
            {
                return _controlPointsShowNumber;
            }
            set
            {
                _controlPointsShowNumber = value;
            }
        }

        [Description("Number of decimals for displaying floating point values.")]
        public int NumDecimals
        {
            get
            {
                return _numDecimals;
            }
            set
            {
                _numDecimals = value;
            }
        }

        [Description("The number of symbol used for markers.")]
        public short SymbolMarker
        {
            get
            {
                return _symbolMarker;
            }
            set
            {
                _symbolMarker = value;
            }
        }

        public Color BlinkLineColor
        {
            get
            {
                return _blinkLineColor;
            }
            set
            {
                _blinkLineColor = value;
            }
        }

        /// <summary>
        /// The setter stores the absolute value, so -2.5 becomes 2.5. Both loaders assign the field
        /// directly and keep the stored sign.
        /// </summary>
        public float BlinkLineWeight
        {
            get
            {
                return _blinkLineWeight;
            }
            set
            {
                _blinkLineWeight = Math.Abs(value);
            }
        }

        public Color BlinkFillColor
        {
            get
            {
                return _blinkFillColor;
            }
            set
            {
                _blinkFillColor = value;
            }
        }

        /// <summary>
        /// Each call creates a new brush from the current selection colour. The brush is
        /// disposable, and the caller is responsible for disposing it.
        /// </summary>
        public Brush CreateSelectionBrush()
        {
            return new SolidBrush(_SelectionBrushColor);
        }

        /// <summary>
        /// Each call creates a new pen whose width is the integer SelectionPenWidth. The caller
        /// disposes it.
        /// </summary>
        public Pen CreateSelectionPen()
        {
            return new Pen(_SelectionPenColor, _selectionPenWidth);
        }

        /// <summary>
        /// A handler can supply its own rubber-band pen; see CreateRubberPen for how a missing pen
        /// is handled.
        /// </summary>
        public event CreateRubberPenEventHandler CreateCustomRubberPen;

        /// <summary>
        /// With a subscriber, pen is overwritten by RubberPen from the args, even when that is
        /// null. With no subscriber, the passed value is left unchanged.
        /// </summary>
        public void OnCreateRubberPen(ref System.Drawing.Pen pen)
        {
            if ((CreateCustomRubberPen != null))
            {
                CreateRubberPenEventArgs ea = new CreateRubberPenEventArgs();
                CreateCustomRubberPen.Invoke(this, ea);
                pen = ea.RubberPen;
            }
        }

        /// <summary>
        /// Starts from null, so with no handler or a handler that leaves RubberPen null, a new pen
        /// from RubberColor and RubberPenWeight is built. Either way the caller receives a pen it
        /// should dispose.
        /// </summary>
        public Pen CreateRubberPen()
        {
            System.Drawing.Pen pen = null;
            OnCreateRubberPen(ref pen);
            if (pen == null)
            {
                return new Pen(_rubberColor, _rubberPenWeight);
            }
            return pen;
        }

        /// <summary>
        /// Uses RubberFillColor only; RubberFillColorRotate is not used by this method.
        /// </summary>
        public Brush CreateRubberBrush()
        {
            return new SolidBrush(_rubberFillColor);
        }

        /// <summary>
        /// Copies through the binary format, so only fields written by SaveToStream reach this
        /// instance. Images, preloaded blocks, paths, CentroidAsCG, GNumPoint, GRotatePoint and
        /// event subscribers keep the target's own values.
        /// </summary>
        public void CopyFrom(Preferences Source)
        {
            // GetTempFileName creates an empty file with a unique name. SaveToFile then overwrites
            // it, because it opens the file with FileMode.Create.
            string FileName = Path.GetTempFileName();
            try
            {
                Source.SaveToFile(FileName);
                LoadFromFile(FileName);
            }
            finally
            {
                // Runs even when saving or loading throws, so the temporary file is removed on
                // every path.
                System.IO.File.Delete(FileName);
            }
        }

        /// <summary>
        /// FileMode.Open throws if the file does not exist. If the header check in LoadFromStream
        /// fails, the method returns with no field changed.
        /// </summary>
        public void LoadFromFile(string FileName)
        {
            FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(stream);

            try
            {
                LoadFromStream(reader);
            }
            finally
            {
                // Closing the stream first and then the reader is harmless, because closing an
                // already closed stream does nothing.
                stream.Close();
                reader.Close();
            }
        }

        /// <summary>
        /// Elements are matched by local name, ignoring case, and unknown elements are skipped. A
        /// missing element leaves its field unchanged, and a file without an Identifier element is
        /// read with no header check. A value that XmlConvert or Enum.Parse cannot convert throws
        /// and leaves the remaining fields unread.
        /// </summary>
        public void ReadXml(string fileName)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            settings.CloseInput = true;
            // The using block disposes the reader, and CloseInput makes that close the file on
            // each early return as well.
            using (XmlReader reader = XmlReader.Create(fileName, settings))
            {
            // MoveToContent stops on the root element, and the first Read inside the loop moves
            // past it, so the root's own name never reaches the switch.
            reader.MoveToContent();
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // The header is checked only when the element carries exactly two
                        // attributes. An Identifier with any other attribute count is passed over
                        // without a check.
                        if (string.Compare(reader.LocalName, "Identifier", true) == 0 && reader.HasAttributes && (reader.AttributeCount == 2))
                        {
                            reader.MoveToAttribute("FileId");
                            int fileId = XmlConvert.ToInt32(reader.Value);
                            // Compared against the same constant that WriteXml writes. On a
                            // mismatch the method returns, but elements read before the Identifier
                            // have already been applied.
                            if(fileId != 8888)
                            {
                                return;
                            }
                            reader.MoveToAttribute("Version");
                            int version = XmlConvert.ToInt32(reader.Value);
                            if(version != 100)
                            {
                                return;
                            }
                            // Moves back from the attribute to the element node so that the next
                            // Read continues with the following sibling.
                            reader.MoveToElement();
                        }
                        else if (string.Compare(reader.LocalName, "DefPenStyle", true) == 0)
                        {
                            _DefPenStyle.LoadFromXml(reader, "DefPenStyle");
                        }
                        else if (string.Compare(reader.LocalName, "DefBrushStyle", true) == 0)
                        {
                            _DefBrushStyle.LoadFromXml(reader, "DefBrushStyle");
                        }
                        else if (string.Compare(reader.LocalName, "DefSymbolStyle", true) == 0)
                        {
                            _DefSymbolStyle.LoadFromXml(reader, "DefSymbolStyle");
                        }
                        else if (string.Compare(reader.LocalName, "DefFontStyle", true) == 0)
                        {
                            _DefFontStyle.LoadFromXml(reader, "DefFontStyle");
                        }
                        else if (string.Compare(reader.LocalName, "SelectionPenColor", true) == 0)
                        {
                            // Colours are stored as a signed ARGB integer, so opaque red (A 255, R
                            // 255, G 0, B 0) is written as -65536 and restored by FromArgb.
                            _SelectionPenColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "DefFontHeight", true) == 0)
                        {
                            _DefFontHeight = XmlConvert.ToDouble(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "SelectionBrushColor", true) == 0)
                        {
                            _SelectionBrushColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "DirectionArrowSize", true) == 0)
                        {
                            _DirectionArrowSize = XmlConvert.ToDouble(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "MaxSavedViews", true) == 0)
                        {
                            _MaxSavedViews = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "RoundedBuffers", true) == 0)
                        {
                            _RoundedBuffers = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "PointWidth", true) == 0)
                        {
                            _PointWidth = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "PointSize", true) == 0)
                        {
                            _PointSize = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointsWidth", true) == 0)
                        {
                            _controlPointsWidth = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ApertureWidth", true) == 0)
                        {
                            _apertureWidth = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "TouchLimit", true) == 0)
                        {
                            _touchLimit = XmlConvert.ToDouble(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "MinDrawLimit", true) == 0)
                        {
                            _MinDrawLimit = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "AerialMinDrawLimit", true) == 0)
                        {
                            _AerialMinDrawLimit = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ShowText", true) == 0)
                        {
                            _ShowText = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "SelectPickingInside", true) == 0)
                        {
                            _SelectPickingInside = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "SplineSegs", true) == 0)
                        {
                            _splineSegs = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ArcSegs", true) == 0 || string.Compare(reader.LocalName, "SrcSegs", true) == 0)
                        {
                            _arcSegs = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "SegmentCurvePoints", true) == 0)
                        {
                            _segmentCurvePoints = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "EllipseSegs", true) == 0)
                        {
                            _ellipseSegs = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ArcStyle", true) == 0)
                        {
                            // Parsing ignores case, so "arc" would match a member named Arc. A
                            // name that matches no member throws ArgumentException.
                            _arcStyle = (ArcStyle)Enum.Parse(typeof(ArcStyle), reader.ReadString(), true);
                        }
                        else if (string.Compare(reader.LocalName, "PolyClipTool", true) == 0)
                        {
                            _polyClipTool.LoadFromXml(reader, "PolyClipTool");
                        }
                        else if (string.Compare(reader.LocalName, "RubberPenWeight", true) == 0)
                        {
                            _rubberPenWeight = XmlConvert.ToSingle(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "RubberColor", true) == 0)
                        {
                            _rubberColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "RubberFillColor", true) == 0)
                        {
                            _rubberFillColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "RubberFillColorRotate", true) == 0)
                        {
                            _rubberFillColorRotate = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "RubberCrossFrameColor", true) == 0)
                        {
                            _rubberCrossFrameColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "RubberColorAuxLines", true) == 0)
                        {
                            _rubberColorAuxLines = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "FullViewCursorColor", true) == 0)
                        {
                            _fullViewCursorColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointsColor", true) == 0)
                        {
                            _controlPointsPenColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointNodeStartFillColor", true) == 0)
                        {
                            _controlPointNodeStartFillColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointNodeEndFillColor", true) == 0)
                        {
                            _controlPointNodeEndFillColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointRotateStartFillColor", true) == 0)
                        {
                            _controlPointRotateStartFillColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointRotateEndFillColor", true) == 0)
                        {
                            _controlPointRotateEndFillColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointsDisabledColor", true) == 0)
                        {
                            _controlPointsDisabledColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointsDisabledFillColor", true) == 0)
                        {
                            _controlPointsDisabledFillColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "ControlPointsWithNumber", true) == 0)
                        {
                            _controlPointsShowNumber = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "NumDecimals", true) == 0)
                        {
                            _numDecimals = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "SymbolMarker", true) == 0)
                        {
                            _symbolMarker = XmlConvert.ToInt16(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "BlinkLineColor", true) == 0)
                        {
                            _blinkLineColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "BlinkLineWeight", true) == 0)
                        {
                            // Assigned to the field directly, so the absolute value taken by the
                            // BlinkLineWeight setter is not applied to loaded values.
                            _blinkLineWeight = XmlConvert.ToSingle(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "BlinkFillColor", true) == 0)
                        {
                            _blinkFillColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "SelectionPenWidth", true) == 0)
                        {
                            _selectionPenWidth = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ShowGuides", true) == 0)
                        {
                            _ShowGuides = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "SnapToGuides", true) == 0)
                        {
                            _SnapToGuides = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "SnapToGuidesDist", true) == 0)
                        {
                            _SnapToGuidesDistance = XmlConvert.ToDouble(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ScalePen", true) == 0)
                        {
                            _ScalePen = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "GridInfo", true) == 0)
                        {
                            // An empty GridInfo element leaves the current grid settings
                            // untouched; only an element with content is handed to the grid's own
                            // loader.
                            if (!reader.IsEmptyElement)
                            {
                                _GridInfo.LoadFromXml(reader, "GridInfo");
                            }
                        }
                        else if (string.Compare(reader.LocalName, "MapGrid", true) == 0 && !reader.IsEmptyElement)
                        {
                            // As with GridInfo, an empty MapGrid element is skipped and the
                            // existing map grid is kept.
                            _MapGrid.LoadFromXml(reader, "MapGrid");
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Reading stops at an end tag named Preferences. WriteXml's root element
                        // is Layer, so for its files the loop ends when Read reaches the end of
                        // input.
                        if (string.Compare("Preferences", reader.LocalName, true) == 0)
                        {
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
            }
        }

        /// <summary>
        /// Writes every persisted field as its own element in a fixed order. ReadXml matches
        /// elements by name, so changing the order is harmless, but a renamed element must be
        /// renamed in both methods.
        /// </summary>
        public void WriteXml(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF8Encoding(false) writes UTF-8 without a byte order mark. CloseOutput makes Close
            // below also close the file.
            settings.Encoding = new System.Text.UTF8Encoding(false);
            settings.Indent = true;
            settings.IndentChars = new string(' ', 4);
            settings.CloseOutput = true;
            settings.ConformanceLevel = ConformanceLevel.Document;
            XmlWriter writer = XmlWriter.Create(fileName, settings);
            writer.WriteStartDocument();
            // The root element is named Layer, and the Identifier element is its first child.
            writer.WriteStartElement("Layer");
            // Exactly two attributes are written because ReadXml checks FileId and Version only
            // when the element has an attribute count of two.
            writer.WriteStartElement("Identifier");
            writer.WriteAttributeString("FileId", XmlConvert.ToString(8888));
            writer.WriteAttributeString("Version", XmlConvert.ToString(100));
            writer.WriteEndElement();
            _DefPenStyle.SaveToXml(writer, "DefPenStyle");
            _DefBrushStyle.SaveToXml(writer, "DefBrushStyle");
            _DefSymbolStyle.SaveToXml(writer, "DefSymbolStyle");
            _DefFontStyle.SaveToXml(writer, "DefFontStyle");
            // ToArgb packs alpha, red, green and blue into one signed integer, which ReadXml turns
            // back with FromArgb.
            writer.WriteElementString("SelectionPenColor", XmlConvert.ToString(_SelectionPenColor.ToArgb()));
            writer.WriteElementString("DefFontHeight", XmlConvert.ToString(_DefFontHeight));
            writer.WriteElementString("SelectionBrushColor", XmlConvert.ToString(_SelectionBrushColor.ToArgb()));
            writer.WriteElementString("DirectionArrowSize", XmlConvert.ToString(_DirectionArrowSize));
            writer.WriteElementString("MaxSavedViews", XmlConvert.ToString(_MaxSavedViews));
            writer.WriteElementString("RoundedBuffers", XmlConvert.ToString(_RoundedBuffers));
            writer.WriteElementString("PointWidth", XmlConvert.ToString(_PointWidth));
            writer.WriteElementString("PointSize", XmlConvert.ToString(_PointSize));
            writer.WriteElementString("ControlPointsWidth", XmlConvert.ToString(_controlPointsWidth));
            writer.WriteElementString("ApertureWidth", XmlConvert.ToString(_apertureWidth));
            writer.WriteElementString("TouchLimit", XmlConvert.ToString(_touchLimit));
            writer.WriteElementString("MinDrawLimit", XmlConvert.ToString(_MinDrawLimit));
            writer.WriteElementString("AerialMinDrawLimit", XmlConvert.ToString(_AerialMinDrawLimit));
            writer.WriteElementString("ShowText", XmlConvert.ToString(_ShowText));
            writer.WriteElementString("SelectPickingInside", XmlConvert.ToString(_SelectPickingInside));
            writer.WriteElementString("SplineSegs", XmlConvert.ToString(_splineSegs));
            writer.WriteElementString("ArcSegs", XmlConvert.ToString(_arcSegs));
            writer.WriteElementString("SegmentCurvePoints", XmlConvert.ToString(_segmentCurvePoints));
            writer.WriteElementString("EllipseSegs", XmlConvert.ToString(_ellipseSegs));
            // Written as the enum name, which ReadXml parses back with Enum.Parse.
            writer.WriteElementString("ArcStyle", _arcStyle.ToString());
            _polyClipTool.SaveToXml(writer, "PolyClipTool");
            writer.WriteElementString("RubberPenWeight",XmlConvert.ToString(_rubberPenWeight));
            writer.WriteElementString("RubberColor", XmlConvert.ToString(_rubberColor.ToArgb()));
            writer.WriteElementString("RubberFillColor", XmlConvert.ToString(_rubberFillColor.ToArgb()));
            writer.WriteElementString("RubberFillColorRotate", XmlConvert.ToString(_rubberFillColorRotate.ToArgb()));
            writer.WriteElementString("RubberCrossFrameColor", XmlConvert.ToString(_rubberCrossFrameColor.ToArgb()));
            writer.WriteElementString("RubberColorAuxLines", XmlConvert.ToString(_rubberColorAuxLines.ToArgb()));
            writer.WriteElementString("FullViewCursorColor", XmlConvert.ToString(_fullViewCursorColor.ToArgb()));
            writer.WriteElementString("ControlPointsColor", XmlConvert.ToString(_controlPointsPenColor.ToArgb()));
            writer.WriteElementString("ControlPointNodeStartFillColor", XmlConvert.ToString(_controlPointNodeStartFillColor.ToArgb()));
            writer.WriteElementString("ControlPointNodeEndFillColor", XmlConvert.ToString(_controlPointNodeEndFillColor.ToArgb()));
            writer.WriteElementString("ControlPointRotateStartFillColor", XmlConvert.ToString(_controlPointRotateStartFillColor.ToArgb()));
            writer.WriteElementString("ControlPointRotateEndFillColor", XmlConvert.ToString(_controlPointRotateEndFillColor.ToArgb()));
            writer.WriteElementString("ControlPointsDisabledColor", XmlConvert.ToString(_controlPointsDisabledColor.ToArgb()));
            writer.WriteElementString("ControlPointsDisabledFillColor", XmlConvert.ToString(_controlPointsDisabledFillColor.ToArgb()));
            writer.WriteElementString("ControlPointsWithNumber", XmlConvert.ToString(_controlPointsShowNumber));
            writer.WriteElementString("NumDecimals", XmlConvert.ToString(_numDecimals));
            writer.WriteElementString("SymbolMarker", XmlConvert.ToString(_symbolMarker));
            writer.WriteElementString("BlinkLineColor", XmlConvert.ToString(_blinkLineColor.ToArgb()));
            writer.WriteElementString("BlinkLineWeight", XmlConvert.ToString(_blinkLineWeight));
            writer.WriteElementString("BlinkFillColor", XmlConvert.ToString(_blinkFillColor.ToArgb()));
            writer.WriteElementString("SelectionPenWidth", XmlConvert.ToString(_selectionPenWidth));
            writer.WriteElementString("ShowGuides", XmlConvert.ToString(_ShowGuides));
            writer.WriteElementString("SnapToGuides", XmlConvert.ToString(_SnapToGuides));
            writer.WriteElementString("SnapToGuidesDist", XmlConvert.ToString(_SnapToGuidesDistance));
            writer.WriteElementString("ScalePen", XmlConvert.ToString(_ScalePen));
            _GridInfo.SaveToXml(writer, "GridInfo");
            _MapGrid.SaveToXml(writer, "MapGrid");
            // Closes the root element opened at the start. Flush and Close then push the buffered
            // text to the file.
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Reads fields strictly in the order SaveToStream writes them, with no names or lengths.
        /// Adding, removing or retyping a field in one method without the same change in the other
        /// shifts every later value. A stream that ends early throws from BinaryReader.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            int iFileMarker;
            iFileMarker = reader.ReadInt32();
            // Only the leading integer has been consumed at this point. On a mismatch the method
            // returns with every field unchanged; the version check below works the same way.
            if ((iFileMarker != 8888))
            {
                return;
            }
            int iVersion;
            iVersion = reader.ReadInt32();
            if ((iVersion != 100))
            {
                return;
            }
            _DefPenStyle.LoadFromStream(reader);
            _DefBrushStyle.LoadFromStream(reader);
            _DefSymbolStyle.LoadFromStream(reader);
            _DefFontStyle.LoadFromStream(reader);
            _DefFontHeight = reader.ReadDouble();
            _SelectionPenColor = Globals.ReadColor(reader);
            _SelectionBrushColor = Globals.ReadColor(reader);
            _DirectionArrowSize = reader.ReadDouble();
            _MaxSavedViews = reader.ReadInt32();
            _RoundedBuffers = reader.ReadBoolean();
            _PointWidth = reader.ReadInt32();
            _PointSize = reader.ReadInt32();
            _controlPointsWidth = reader.ReadInt32();
            _apertureWidth = reader.ReadInt32();
            _touchLimit = reader.ReadDouble();
            _MinDrawLimit = reader.ReadInt32();
            _AerialMinDrawLimit = reader.ReadInt32();
            _ShowText = reader.ReadBoolean();
            _SelectPickingInside = reader.ReadBoolean();
            _splineSegs = reader.ReadInt32();
            _arcSegs = reader.ReadInt32();
            _segmentCurvePoints = reader.ReadInt32();
            _ellipseSegs = reader.ReadInt32();
            // The arc style is one byte, cast straight to the enum without a range check.
            _arcStyle = (ArcStyle)reader.ReadByte();
            _polyClipTool.LoadFromStream(reader);
            _rubberPenWeight = reader.ReadSingle();
            _rubberColor = Globals.ReadColor(reader);
            _rubberFillColor = Globals.ReadColor(reader);
            _rubberFillColorRotate = Globals.ReadColor(reader);
            _rubberCrossFrameColor = Globals.ReadColor(reader);
            _rubberColorAuxLines = Globals.ReadColor(reader);
            _fullViewCursorColor =Globals.ReadColor(reader);
            _controlPointsPenColor = Globals.ReadColor(reader);
            _controlPointNodeStartFillColor = Globals.ReadColor(reader);
            _controlPointNodeEndFillColor = Globals.ReadColor(reader);
            _controlPointRotateStartFillColor = Globals.ReadColor(reader);
            _controlPointRotateEndFillColor = Globals.ReadColor(reader);
            _controlPointsDisabledColor = Globals.ReadColor(reader);
            _controlPointsDisabledFillColor = Globals.ReadColor(reader);
            _controlPointsShowNumber = reader.ReadBoolean();
            _numDecimals = reader.ReadInt32();
            _symbolMarker = reader.ReadInt16();
            // Discards the zero integer that SaveToStream writes after the symbol marker, so the
            // blink colour bytes that follow stay aligned.
            reader.ReadInt32();
            // The blink colours are read as four single bytes in A, R, G, B order rather than
            // through Globals.ReadColor, matching the four separate writes in SaveToStream.
            byte alpha = reader.ReadByte();
            byte red = reader.ReadByte();
            byte green = reader.ReadByte();
            byte blue = reader.ReadByte();
            _blinkLineColor = Color.FromArgb(alpha, red, green, blue);
            _blinkLineWeight = reader.ReadSingle();
            alpha = reader.ReadByte();
            red = reader.ReadByte();
            green = reader.ReadByte();
            blue = reader.ReadByte();
            _blinkFillColor = Color.FromArgb(alpha, red, green, blue);
            // A single byte, so the width read back is always between 0 and 255.
            _selectionPenWidth = reader.ReadByte();
            if ((_selectionPenWidth < 0))
            {
                _selectionPenWidth = -1;
            }
            // Any nonzero byte counts as true, so a stored 2 also turns guides on. SnapToGuides is
            // read the same way.
            _ShowGuides = reader.ReadByte() != 0;
            _SnapToGuides = reader.ReadByte() != 0;
            _SnapToGuidesDistance = reader.ReadDouble();
            _GridInfo.LoadFromStream(reader);
            _MapGrid.LoadFromStream(reader);
            // ScalePen is the last value in the stream and is read after both grid objects, in the
            // same position SaveToStream writes it.
            _ScalePen = reader.ReadByte() != 0;
        }

        /// <summary>
        /// Mirrors LoadFromStream field for field. Booleans written with Write(bool) take one byte,
        /// the symbol marker two bytes, and the integer and float counts four bytes each.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            int iFileMarker = 8888;
            writer.Write(iFileMarker);
            int iVersion = 100;
            writer.Write(iVersion);
            _DefPenStyle.SaveToStream(writer);
            _DefBrushStyle.SaveToStream(writer);
            _DefSymbolStyle.SaveToStream(writer);
            _DefFontStyle.SaveToStream(writer);
            writer.Write(_DefFontHeight);
            Globals.WriteColor(_SelectionPenColor, writer);
            Globals.WriteColor(_SelectionBrushColor, writer);
            writer.Write(_DirectionArrowSize);
            writer.Write(_MaxSavedViews);
            writer.Write(_RoundedBuffers);
            writer.Write(_PointWidth);
            writer.Write(_PointSize);
            writer.Write(_controlPointsWidth);
            writer.Write(_apertureWidth);
            writer.Write(_touchLimit);
            writer.Write(_MinDrawLimit);
            writer.Write(_AerialMinDrawLimit);
            writer.Write(_ShowText);
            writer.Write(_SelectPickingInside);
            writer.Write(_splineSegs);
            writer.Write(_arcSegs);
            writer.Write(_segmentCurvePoints);
            writer.Write(_ellipseSegs);
            // The enum value is cast to a byte, so only values from 0 to 255 are stored as given.
            byte b = (byte)_arcStyle;
            writer.Write(b);
            _polyClipTool.SaveToStream(writer);
            writer.Write(_rubberPenWeight);
            Globals.WriteColor(_rubberColor, writer);
            Globals.WriteColor(_rubberFillColor, writer);
            Globals.WriteColor(_rubberFillColorRotate, writer);
            Globals.WriteColor(_rubberCrossFrameColor, writer);
            Globals.WriteColor(_rubberColorAuxLines, writer);
            Globals.WriteColor(_fullViewCursorColor, writer);
            Globals.WriteColor(_controlPointsPenColor, writer);
            Globals.WriteColor(_controlPointNodeStartFillColor, writer);
            Globals.WriteColor(_controlPointNodeEndFillColor, writer);
            Globals.WriteColor(_controlPointRotateStartFillColor, writer);
            Globals.WriteColor(_controlPointRotateEndFillColor, writer);
            Globals.WriteColor(_controlPointsDisabledColor, writer);
            Globals.WriteColor(_controlPointsDisabledFillColor, writer);
            writer.Write(_controlPointsShowNumber);
            writer.Write(_numDecimals);
            writer.Write(_symbolMarker);
            // Zero is written here to fill the integer slot that LoadFromStream reads and
            // discards. It must stay in place to keep the later fields aligned.
            int padding = 0;
            writer.Write(padding);
            writer.Write(_blinkLineColor.A);
            writer.Write(_blinkLineColor.R);
            writer.Write(_blinkLineColor.G);
            writer.Write(_blinkLineColor.B);
            writer.Write(_blinkLineWeight);
            writer.Write(_blinkFillColor.A);
            writer.Write(_blinkFillColor.R);
            writer.Write(_blinkFillColor.G);
            writer.Write(_blinkFillColor.B);
            // The cast keeps only the low eight bits, so a width of 300 is stored as 44 and 2 is
            // stored as 2.
            b = (byte)_selectionPenWidth;
            writer.Write(b);
            byte show = _ShowGuides ? (byte)1 : (byte)0;
            writer.Write(show);
            byte snap = _SnapToGuides ? (byte)1 : (byte)0;
            writer.Write(snap);
            writer.Write(_SnapToGuidesDistance);
            _GridInfo.SaveToStream(writer);
            _MapGrid.SaveToStream(writer);
            b = (byte)(_ScalePen ? 1 : 0);
            writer.Write(b);
        }

        /// <summary>
        /// FileMode.Create replaces an existing file with this content. The finally block closes
        /// the file even when writing fails midway.
        /// </summary>
        public void SaveToFile(string FileName)
        {
            FileStream stream = new FileStream(FileName,FileMode.Create, FileAccess.ReadWrite);
            BinaryWriter writer = new BinaryWriter(stream);
            try
            {
                SaveToStream(writer);
            }
            finally
            {
                stream.Close();
                writer.Close();
            }
        }

        /// <summary>
        /// Resets only the values listed here. Colours, grids, PointWidth, the guide settings and
        /// the remaining fields keep their current values, so calling this on a used instance is a
        /// partial reset.
        /// </summary>
        public void SetDefaults()
        {
            DefPenStyle.Style = LineStyle.Solid;
            DefPenStyle.Color = Color.Black;
            DefPenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            DefSymbolStyle.Index = 0;
            DefSymbolStyle.Height = 0;
            DefFontStyle.Name = "Arial";
            // The default font height is negative (-9.0). Loaders accept any stored value in its
            // place.
            DefFontHeight = -9.0F;
            DefFontStyle.BrushStyle.Style = FillStyle.Solid;
            DefFontStyle.BrushStyle.Color = Color.Black;
            ShowText = true;
            ControlPointsWidth = 12;
            ApertureWidth = 12;
            MinDrawLimit = 5;
            AerialMinDrawLimit = 5;
            SplineSegs = 100;
            EllipseSegs = 50;
            ArcSegs = 20;
            SegmentCurvePoints = 50;
            MaxSavedViews = 10;
            SelectPickingInside = true;
        }

        /// <summary>
        /// When nothing is subscribed, OnGeneralError rethrows instead of reporting.
        /// </summary>
        public event GeneralErrorEventHandler GeneralError;

        /// <summary>
        /// With a subscriber, the exception and the fatal flag are handed over and nothing is
        /// thrown. Without one, throw ex rethrows the exception, which resets its stack trace to
        /// this method.
        /// </summary>
        public void OnGeneralError(Exception ex, bool fatal)
        {
            if ((this.GeneralError != null))
            {
                GeneralErrorEventArgs args;
                args = new GeneralErrorEventArgs(ex, fatal);
                this.GeneralError(this, args);
            }
            else
            {
                throw ex;
            }
        }

        /// <summary>
        /// Wraps the message in a plain Exception, so with no subscriber the caller receives that
        /// new exception.
        /// </summary>
        public void OnGeneralError(string errorMessage, bool fatal)
        {
            Exception ex;
            ex = new Exception(errorMessage);
            OnGeneralError(ex, fatal);
        }

        /// <summary>
        /// Disposes only the dictionary currently held in Images; block symbols and style objects
        /// are left as they are.
        /// </summary>
        public void Dispose()
        {
            _Images.Dispose();
        }
    }
}
