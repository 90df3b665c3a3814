/*
 * Declares internal enums and two delegates for the licensing-side editor code. Most enums are
 * plain states for operations, visibility, loading, playback, orientation and direction. The
 * others are bit sets, whose named combination members are precomputed OR-ed values of their
 * single bits.
 */
using System;

namespace Licensing
{
    /// <summary>
    /// Follows the usual (sender, args) event shape, with FailureEventArgs as the payload.
    /// </summary>
    internal delegate void ShapeEventHandler(object sender, FailureEventArgs e);

    internal delegate void TimerWaitCallback(IntPtr lpParameter, int TimerOrWaitFired);

    internal enum DrawOperation
    {
        None = 0,
        Create = 1,
        Edit = 2,
        Delete = 3,
    }

    /// <summary>
    /// None is the only member, so a default or uninitialised value of this type is always None.
    /// </summary>
    internal enum OperationResult
    {
        None = 0,
    }

    internal enum VisibilityMode
    {
        Hidden = 0,
        Visible = 1,
    }

    internal enum LoadState
    {
        Empty = 0,
        Loaded = 1,
        Failed = 2,
    }

    /// <summary>
    /// Each member from Locked (1) through Linked (2^24) takes its own bit, so members can be OR-ed
    /// together and tested with HasFlag.
    /// </summary>
    [Flags]
    internal enum ShapeFlags
    {
        None = 0,
        Locked = 1,
        Hidden = 2,
        Selected = 4,
        Filled = 8,
        Outlined = 16,
        Rotated = 32,
        Flipped = 64,
        Grouped = 128,
        Animated = 256,
        Looped = 512,
        Muted = 1024,
        Reversed = 2048,
        Hatched = 4096,
        Dashed = 8192,
        Dotted = 16384,
        Shadowed = 32768,
        Glowing = 65536,
        Bordered = 131072,
        Transparent = 262144,
        Clipped = 524288,
        Snapped = 1048576,
        Frozen = 2097152,
        Pinned = 4194304,
        Embedded = 8388608,
        Linked = 16777216,
        /// <summary>
        /// 33554429 is 2^25 - 1 minus 2. It sets every single bit from Locked to Linked except
        /// Hidden.
        /// </summary>
        AllFlags = 33554429,
        /// <summary>
        /// 26496 = 128 + 256 + 512 + 1024 + 8192 + 16384, which is Grouped | Animated | Looped |
        /// Muted | Dashed | Dotted.
        /// </summary>
        DefaultFlags = 26496,
    }

    internal enum ScaleMode
    {
        Auto = 0,
        Stretch = 1,
        Fit = 2,
    }

    /// <summary>
    /// The values are distinct powers of two, so they can be OR-ed. Without [Flags], ToString of a
    /// combination prints the number; for example, Left | Top prints "5".
    /// </summary>
    internal enum EdgeAlignment
    {
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
    }

    /// <summary>
    /// The uint base type lets the top member, 2147483648 (2^31), fit; an int enum could not hold
    /// it.
    /// </summary>
    [Flags]
    internal enum RenderFlags : uint
    {
        None = 0u,
        Flag1 = 1u,
        Flag2 = 2u,
        Flag4 = 4u,
        /// <summary>
        /// 6 = Flag2 | Flag4, the same bits as AllowBurst | AllowRefill.
        /// </summary>
        Combined6 = 6u,
        Flag8 = 8u,
        Flag16 = 16u,
        Flag32 = 32u,
        Flag64 = 64u,
        Flag128 = 128u,
        Flag256 = 256u,
        Flag512 = 512u,
        Flag1024 = 1024u,
        Flag2048 = 2048u,
        Flag4096 = 4096u,
        Flag8192 = 8192u,
        Flag16384 = 16384u,
        Flag32768 = 32768u,
        Flag65536 = 65536u,
        Flag131072 = 131072u,
        Flag262144 = 262144u,
        Flag524288 = 524288u,
        Flag1048576 = 1048576u,
        Flag2097152 = 2097152u,
        Flag4194304 = 4194304u,
        Flag8388608 = 8388608u,
        Flag16777216 = 16777216u,
        Flag33554432 = 33554432u,
        Flag67108864 = 67108864u,
        Flag134217728 = 134217728u,
        Flag268435456 = 268435456u,
        Flag536870912 = 536870912u,
        Flag1073741824 = 1073741824u,
        Flag2147483648 = 2147483648u,
        Combined36352 = 36352u,
        /// <summary>
        /// 302182720 = 64 + 256 + 4096 + 8192 + 16384 + 32768 + 131072 + 33554432 + 268435456. That
        /// includes PrimaryLimited, SecondaryLimited, Activated, AllowOverdraft and CheckTimestamp.
        /// </summary>
        Combined302182720 = 302182720u,
        /// <summary>
        /// 641728512 = 4194304 + 33554432 + 67108864 + 536870912, so CheckTimestamp is its only
        /// named bit outside the Reserved ones.
        /// </summary>
        Combined641728512 = 641728512u,
        /// <summary>
        /// 33685760 = 256 + 131072 + 33554432, which is SecondaryLimited | AllowOverdraft |
        /// CheckTimestamp.
        /// </summary>
        Combined33685760 = 33685760u,
        /// <summary>
        /// The QuotaTracker state bits, one per bit in the order the tracker's masks list them.
        /// UsageTracked is set whenever a limit with a usage counter is (it equals Combined36352);
        /// LicenseKey shares the bit of Reserved01.
        /// </summary>
        Reserved01 = Flag1,
        AllowBurst = Flag2,
        AllowRefill = Flag4,
        Reserved02 = Flag8,
        Reserved03 = Flag16,
        Reserved04 = Flag32,
        Reserved05 = Flag64,
        Reserved06 = Flag128,
        SecondaryLimited = Flag256,
        TertiaryLimited = Flag512,
        QuaternaryLimited = Flag1024,
        QuinaryLimited = Flag2048,
        Activated = Flag4096,
        Reserved07 = Flag8192,
        Reserved08 = Flag16384,
        PrimaryLimited = Flag32768,
        Reserved09 = Flag65536,
        AllowOverdraft = Flag131072,
        AllowSharing = Flag262144,
        Reserved10 = Flag524288,
        Reserved11 = Flag1048576,
        AllowPreemption = Flag2097152,
        Reserved12 = Flag4194304,
        Reserved13 = Flag8388608,
        AllowRollover = Flag16777216,
        CheckTimestamp = Flag33554432,
        Reserved14 = Flag67108864,
        Reserved15 = Flag134217728,
        Reserved16 = Flag268435456,
        Reserved17 = Flag536870912,
        Reserved18 = Flag1073741824,
        Reserved19 = Flag2147483648,
        UsageTracked = PrimaryLimited | TertiaryLimited | QuaternaryLimited | QuinaryLimited,
        LicenseKey = Reserved01,
    }

    /// <summary>
    /// Numbered clockwise from North, so adding 4 modulo 8 gives the opposite side; for example,
    /// East (2) maps to West (6).
    /// </summary>
    internal enum HandleSide
    {
        North = 0,
        NorthEast = 1,
        East = 2,
        SouthEast = 3,
        South = 4,
        SouthWest = 5,
        West = 6,
        NorthWest = 7,
    }

    [Flags]
    internal enum ToolFlags
    {
        None = 0,
        Pen = 1,
        Brush = 2,
        Text = 4,
        Image = 8,
        Line = 16,
        Fill = 32,
        Stroke = 64,
        /// <summary>
        /// 127 = 1 + 2 + 4 + 8 + 16 + 32 + 64, every tool bit from Pen to Stroke.
        /// </summary>
        All = 127,
    }

    internal enum PlaybackState
    {
        Stopped = 0,
        Playing = 1,
        Paused = 2,
    }

    internal enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    internal enum Direction
    {
        None = 0,
        Forward = 1,
        Backward = 2,
    }

    /// <summary>
    /// Each member is a single bit from 2^0 to 2^30, all within positive int range. Without
    /// [Flags], ToString of a combined value prints the number rather than member names.
    /// </summary>
    internal enum LayerFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Flag128 = 128,
        Flag256 = 256,
        Flag512 = 512,
        Flag1024 = 1024,
        Flag2048 = 2048,
        Flag4096 = 4096,
        Flag8192 = 8192,
        Flag16384 = 16384,
        Flag32768 = 32768,
        Flag65536 = 65536,
        Flag131072 = 131072,
        Flag262144 = 262144,
        Flag524288 = 524288,
        Flag1048576 = 1048576,
        Flag2097152 = 2097152,
        Flag4194304 = 4194304,
        Flag8388608 = 8388608,
        Flag16777216 = 16777216,
        Flag33554432 = 33554432,
        Flag67108864 = 67108864,
        Flag134217728 = 134217728,
        Flag268435456 = 268435456,
        Flag536870912 = 536870912,
        Flag1073741824 = 1073741824,
    }
}
