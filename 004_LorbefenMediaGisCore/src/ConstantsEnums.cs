using System;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Stored as one byte and written by name in the preferences.
    /// </summary>
    public enum ArcStyle
    {
        Opened,
        Chord,
        Pie
    }
    public enum BarAppearance
    {
        Block,
        Blockalternate
    }
    /// <summary>
    /// Tangent keeps both handles of a Bezier node on one line; Broken lets them move apart.
    /// </summary>
    public enum BezierTangentType
    {
        Tangent=0,
        Broken=1,
        TANGENT=Tangent,
        BROKEN=Broken
    }
    public enum CompareOperator
    {
        BT,
        EQ,
        GT,
        GE,
        LT,
        LE,
        Between=BT,
        Equal=EQ,
        Greater=GT,
        GreaterEqual=GE,
        Less=LT,
        LessEqual=LE
    }
    /// <summary>
    /// Flags, so ControlPointsToShow can combine several kinds; the names after SymbolHotSpot
    /// are other spellings of the same kinds.
    /// </summary>
    [Flags]
    public enum ControlPointType
    {
        None=0,
        Node=1,
        Move=2,
        Rotate=4,
        Bezier=8,
        Custom=16,
        SymbolCenter=32,
        SymbolHotSpot=64,
        Scale=128,
        Line=256,
        Hidden=None,
        Unknown=None,
        Vertex=Node,
        CP_VERTICE=Node,
        PartNode=Node,
        deCurveVertex=Node,
        Handle=Node,
        Square=Node,
        Route=Node,
        Shape=Node,
        Center=Move,
        RotCenter=Move,
        Moveable=Move,
        CP_ROTATION=Rotate,
        Tangent=Bezier,
        CP_SCALING=Scale,
        Resize=Scale,
        Downright=Scale,
        CP_SEGMENT_SELECTED=Line,
        Side=Line,
        MiddleArcControlPoint=Custom,
        CustomControl=Custom,
        CUSTOM=Custom,
        UserDefined=Custom,
        Special=Custom,
        ExtraPoint=Custom,
        Cross=Custom
    }
    /// <summary>
    /// Stored as one byte in the Cad tables.
    /// </summary>
    public enum CoordSystem
    {
        Cartesian=0,
        Projection=1,
        LatLon=2,
        Planar=Cartesian,
        Euclidean=Cartesian,
        Graph=Cartesian,
        CoordSystemMetric=Cartesian,
        Projected=Projection
    }
    /// <summary>
    /// The values index Globals.ProjectionUnits, so they run from 0 with no gaps and no
    /// repeated values.
    /// </summary>
    public enum CoordUnits
    {
        m,
        km,
        dm,
        cm,
        mm,
        kmi,
        inch,
        ft,
        yd,
        mi,
        fath,
        ch,
        link,
        us_in,
        us_ft,
        us_yd,
        us_ch,
        us_mi,
        ind_yd,
        ind_ft,
        ind_ch,
        degrees
    }
    /// <summary>
    /// Stored as one byte in BrushStyle; only Solid, QuickGradient and Gradient produce a brush.
    /// Editors list the names and cast the list index back, so the values run 0..n without
    /// repeats.
    /// </summary>
    public enum FillStyle
    {
        None=0,
        Solid=1,
        QuickGradient=2,
        Gradient=3,
        NoFill=4,
        NonTransparent=5
    }
    public enum GradientStyle
    {
        Linear=0,
        Radial=1
    }
    /// <summary>
    /// Window selects shapes inside the frame; Crossing also selects shapes that touch it.
    /// </summary>
    public enum GroupMode
    {
        Window=0,
        Crossing=1,
        ModeSurface=Window,
        ContainedShape=Window,
        Contains=Window,
        ModeBorder=Crossing,
        Point=Crossing,
        DownToTop=Crossing
    }
    /// <summary>
    /// What the command-line parser recognised: one point or number, a list of points, or a
    /// string. The names after StringValue are other spellings of the same kinds.
    /// </summary>
    public enum InputType
    {
        PointValue=0,
        PointList=1,
        StringValue=2,
        Number=PointValue,
        Long=PointValue,
        Real=PointValue,
        Coordinate=PointValue,
        Coords=PointValue,
        Point2D=PointValue,
        Diff=PointValue,
        Direction=StringValue,
        Point=PointList,
        TypedPoints=PointList,
        Values=PointList,
        TwoPoints=PointList,
        AngleTwoPoints=PointList,
        Shape=PointList,
        AlphaNumeric=StringValue
    }
    public enum LineStyle
    {
        None,
        Solid,
        UseDashStyle,
    }
    /// <summary>
    /// Flags, so the cursor, its frame and the full-view cursor can be combined; the values must
    /// stay distinct powers of two.
    /// </summary>
    [Flags]
    public enum MouseDrawElements
    {
        Cursor=1,
        CursorFrame=2,
        FullViewCursor=4,
        Highlighter=8,
        Both=Cursor|CursorFrame,
        All=Cursor|CursorFrame|FullViewCursor|Highlighter,
        // other spellings used by the actions
        Highlight=Highlighter,
        Circled=Highlighter,
        Cross=Cursor,
        CrossHair=Cursor,
        Crosshair=Cursor,
        CrossSelfA=Cursor,
        EnableCross=Cursor,
        Mouse=Cursor,
        MouseMove=Cursor,
        MouseDown=Cursor,
        MouseDownRubber=Cursor,
        MouseUpRubber=Cursor,
        Control=Cursor,
        UseFocusedControl=Cursor,
        AccuDraw=Cursor,
        Tips=Cursor,
        Selected=Cursor,
        Selection=Cursor,
        Pan=Cursor,
        Zoom=Cursor,
        Refresh=Cursor,
        Paint=Cursor,
        OnPaint=Cursor,
        ElementsOnMap=Cursor,
        RubberBand=CursorFrame,
        RubberList=CursorFrame,
        RubberListScreen=CursorFrame,
        Shapes=CursorFrame,
        Shape1=CursorFrame,
        Shape2=CursorFrame,
        PolygonCursor=CursorFrame,
        ReferenceLine=CursorFrame,
        OrtoIndicator=CursorFrame,
        FullCrosshair=FullViewCursor
    }
    /// <summary>
    /// The numeric values are fixed explicitly, so code that stores or casts them keeps working if
    /// members are reordered.
    /// </summary>
    public enum MyLineCap
    {
        Butt=0,
        Round=1,
        Square=2
    }
    public enum OsnapSetting
    {
        EndPoint,
        MidPoint,
        Center,
        Intersect,
        Perpend,
        Tangent,
        Nearest,
        Origin,
        Parallel,
        KeyPoint,
        Bisector,
        Point,
        Quadrant,
        StationingPoint,
        Endpoint=EndPoint,
        Midpoint=MidPoint,
        Intersection=Intersect,
        Perpendicular=Perpend,
        ClosestPoint=Nearest,
        Node=KeyPoint,
        Insert=Origin
    }

    /// <summary>
    /// Bits of a clipping outcode; a point inside every bound has code 0, and a segment can be
    /// dropped whole when the codes of its two ends share a set bit.
    /// </summary>
    [Flags]
    public enum OutCode : byte
    {
        left = 1,
        bottom = 2,
        right = 4,
        top = 8,
        infront = 16,
        behind = 32
    }

    public enum PolygonClipOperation
    {
        Difference=0,
        Intersection,
        Xor,
        Union,
        Split,
        Out=Difference,
        In=Intersection,
        Symdif=Xor,
        TwoWayClipping=Split
    }
    public enum PreviewPresentation
    {
        Quality,
        Draft
    }
    public enum PrintMode
    {
        All,
        Selection,
        ExcludeSelection,
        Default=All,
        Normal=All,
        Screen=All,
        WYSIWYG=All,
        MODE_PRINT_WINDOW=All
    }
    public enum ProgressStage
    {
        Starting,
        Updating,
        Message,
        Ending
    }
    public enum QuickGradientLinearDirection
    {
        Vertical=0,
        Horizontal=1,
        BackwardDiagonal=2,
        ForwardDiagonal=3
    }
    public enum QuickGradientRadialPosition
    {
        Center=0,
        FirstQuadrant=1,
        SecondQuadrant=2,
        ThirdQuadrant=3,
        FourthQuadrant=4
    }

    /// <summary>
    /// enumeration that stores [Render To Buffer] and [Render to Screen] flags
    /// </summary>
    public enum RenderMode
    {
        RenderToBuffer,
        RenderToScreen
    }

    public enum ResizePosition
    {
        None,
        UpperLeft,
        UpperRight,
        LowerLeft,
        LowerRight,
        Float,
        Body=Float
    }
    public enum ScaleAxis
    {
        Both,
        X,
        Y
    }
    public enum ScaleUnits
    {
        Inches=0,
        Mms=1,
        Cms=2,
        Meters=3,
        Feet=4
    }
    public enum SearchType
    {
        Overlaps,
        All,
        Contains,
        Overlap=Overlaps
    }
    public enum ShadowStyle
    {
        LowerRight,
        UpperRight,
        LowerLeft,
        UpperLeft
    }

    public enum ShapeDrawMode
    {
        Normal=0,
        Selection=1,
        RubberPen=2,
        None=Normal,
        Selected=Selection,
        // other spellings used by the shapes and track items
        Default=Normal,
        DEFAULT=Normal,
        eNormal=Normal,
        DrawNormal=Normal,
        Solid=Normal,
        Display=Normal,
        Print=Normal,
        Canvas=Normal,
        Draw=Normal,
        Final=Normal,
        FinalDraw=Normal,
        Full=Normal,
        High=Normal,
        Highest=Normal,
        RealShape=Normal,
        RealShapeWithLabels=Normal,
        ShapeOnly=Normal,
        Transparent=Normal,
        Cover=Selection,
        Edit=RubberPen,
        RubberDraw=RubberPen,
        Transformation=RubberPen
    }

    public enum SpatialRelation
    {
        FullyContains=0,
        Contains=1,
        FullyContained=2,
        Contained=3,
        Intersects=4,
        ContainsCentroid=5,
        Outside=6,
        FullyOutside=7,
        Covers=Contains
    }
    public enum TextPosition
    {
        Center=0,
        CenterUp=1,
        CenterDown=2,
        CenterLeft=3,
        CenterRight=4,
        UpperLeft=5,
        UpperRight=6,
        LowerLeft=7,
        LowerRight=8,
        Smart=9,
        SmartTop=10,
        SmartCenter=11,
        SmartBottom=12
    }

    /// <summary>
    /// Plain value type: assigning it copies all four fields, so changing a copy never changes the
    /// original.
    /// </summary>
    public struct TransformParams
    {
        public RectReal VisualWindow;
        public PointReal MidPoint;
        public double XScale;
        public double YScale;
    }

    /// <summary>
    /// None is 1 rather than 0, so a test like (t &amp; TransformType.None) != 0 is needed to spot
    /// it, and combining None with other bits keeps it set.
    /// </summary>
    [Flags]
    public enum TransformType : byte
    {
        None=1,
        Translate=2,
        Rotate=4,
        Scale=8,
        Mirror=16,
        Offset=32,
        BufferOffset=64,
        Move=Translate,
        Translating=Translate,
        TT_ROTATION=Rotate,
        Rotating=Rotate,
        TT_SCALING=Scale,
        Scaling=Scale
    }
    public enum UnitType
    {
        World,
        Pixel,
        Points
    }
    /// <summary>
    /// Each value is its own bit, so one relation result can carry several facts about how two
    /// lines lie, such as ParToRight together with AtParStart.
    /// </summary>
    [Flags]
    public enum LineRelations
    {
        nothing=0,
        DivToRight=0x1,
        DivToLeft=0x2,         
        AtDivStart=0x4,        
        AtDivEnd=0x8,          
        OffDivStart=0x10,      
        OffDivEnd=0x20,        
        ParToRight=0x40,       
        ParToLeft=0x80,        
        AtParStart=0x100,       
        AtParEnd=0x200,         
        OffParStart=0x400,
        OffParEnd=0x800,
        Parallel=0x1000,
        BetweenDiv=0x2000,
        BetweenPar=0x4000
    }
    /// <summary>
    /// Vertex classes used by the polygon clipping code; only some members carry a note on their
    /// meaning.
    /// </summary>
    enum VertexType
    {
        NUL, //empty
        EMX, //external minimum + external maximum x
        ELI, //external + locally increasing
        TED, //tagent down
        ERI, //external + locally decreasing
        RED, //tagent up
	    IMM, //internal = internal minimum or internal maximum 
	    IMN,
	    EMN,
	    EMM, //external = external minimum or external maximum
	    LED,
	    ILI,
	    BED,
	    IRI,
	    IMX,
	    FUL
    }
}
