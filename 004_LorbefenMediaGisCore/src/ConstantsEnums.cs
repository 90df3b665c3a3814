using System;

namespace Lorbefen.MediaGis.Core
{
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
        FullViewCursor=4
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
        Bisector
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
        Split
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
        ExcludeSelection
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
        LowerRight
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
        Cms=2
    }
    public enum SearchType
    {
        Overlaps,
        All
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
        RubberPen=2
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
        FullyOutside=7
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
        BufferOffset=64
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
