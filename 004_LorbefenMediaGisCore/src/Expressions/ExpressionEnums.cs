/*
 * Enumerations the expressions code uses to tag value types, LIKE pattern kinds and positions, and
 * the math, string, shape and vector operations an expression may name.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
    public enum ExpressionType
    {
        String=0,
        Float=1,
        Integer=2,
        Boolean=3
    }
    public enum LikeCode
    {
        Single=0,
        Multiple=1,
        OnlyUnderscores=2,
        ContainsPersSym=3
    }
    public enum LikePos
    {
        None=0,
        Left=1,
        Middle=2,
        Right=3
    }
    public enum MathFunction
    {
        Trunc,
        Round,
        Abs,
        ArcTan,
        Cos,
        Exp,
        Frac,
        Int,
        Ln,
        Pi,
        Sin,
        Sqr,
        Sqrt,
        Power
    }
    /// <summary>
    /// Each operator has its own bit: Not is 1 and every later value doubles, up to GTE at 0x40000,
    /// so a set of operators fits in one int, e.g. Plus|Minus = 0x200|0x400 = 0x600, and membership
    /// is tested with a bitwise AND.
    /// </summary>
    [Flags]
    public enum Operator
    {
        Not=1,
        Exp=1*2,
        Mult=2*2,
        Divide=4*2,
        Div=8*2,
        Mod=0x10*2,
        And=0x20*2,
        Shl=0x40*2,
        Shr=0x80*2,
        Plus=0x100*2,
        Minus=0x200*2,
        Or=0x400*2,
        Xor=0x800*2,
        EQ=0x1000*2,
        NEQ=0x2000*2,
        LT=0x4000*2,
        GT=0x8000*2,
        LTE=0x10000*2,
        GTE=0x20000*2
    }
    public enum ShapeOperator
    {
        Area=0,
        Perimeter=1,
        MaxExtentX=2,
        MaxExtentY=3,
        MinExtentX=4,
        MinExtentY=5,
        CentroidX=6,
        CentroidY=7,
        Type=8,
        Color=9,
        FillColor=10,
        LayerName=11,
        PointsList=12
    }
    public enum StringFunction
    {
        Upper,
        Lower,
        Substring,
        IndexOf,
        Length,
        LTrim,
        RTrim,
        Trim
    }
    public enum VectorType
    {
        Undefined=0,
        Polyline=1,
        Polygon=2,
        Buffer=3
    }
}
