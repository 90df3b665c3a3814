/*
 * Exposes five numbered quota tiers, each with a limit kept in its own LimitValue field and a
 * matching flag in StateFlags. Primary, Tertiary, Quaternary and Quinary also have a usage counter
 * read from Bucket, and an Available figure equal to the limit minus that usage, floored at zero.
 * Every getter calls UpdateState before touching state, either directly or through the limit and
 * reserve getters it combines. Limit setters require Initialized and then keep the tier's flag in
 * step with the value: 32767 clears the flag and anything else sets it. The Exceeded getters only
 * report that flag, and the Reserve accessors touch Bucket only while UsageTracked is set.
 */
using System;

namespace Licensing
{
    internal partial class QuotaTracker
    {
        /// <summary>
        /// Limit for the primary tier; writing it also decides whether PrimaryLimited is set in
        /// StateFlags.
        /// </summary>
        public Int16 PrimaryLimit
        {
            get
            {
                // The bool returned by UpdateState is stored but never read; only the call itself
                // matters here.
                bool current = UpdateState();
                return PrimaryLimitValue;
            }
            set
            {
                // Writing a limit before the tracker is initialized throws
                // InvalidOperationException with a message looked up from StringResources, and
                // neither the field nor StateFlags changes.
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringResources.GetString(194473));
                }
                PrimaryLimitValue = value;
                // An Int16 cannot exceed 0x7fff (32767), so this >= test matches only that one
                // value and acts like the == used by the other tiers; 32767 is the value that
                // stands for no limit.
                if (PrimaryLimitValue >= 0x7fff)
                {
                    // The mask names the flags to keep and leaves out PrimaryLimited, so the AND
                    // clears it along with any flag not in the list. Returning here skips setting
                    // the flag below.
                    StateFlags &= RenderFlags.Reserved01 | RenderFlags.AllowBurst | RenderFlags.AllowRefill | RenderFlags.Reserved02 | RenderFlags.Reserved03 | RenderFlags.Reserved04 | RenderFlags.Reserved05 | RenderFlags.Reserved06 | RenderFlags.SecondaryLimited | RenderFlags.TertiaryLimited | RenderFlags.QuaternaryLimited | RenderFlags.QuinaryLimited | RenderFlags.Activated | RenderFlags.Reserved07 | RenderFlags.Reserved08 | RenderFlags.Reserved09 | RenderFlags.AllowOverdraft | RenderFlags.AllowSharing | RenderFlags.Reserved10 | RenderFlags.Reserved11 | RenderFlags.AllowPreemption | RenderFlags.Reserved12 | RenderFlags.Reserved13 | RenderFlags.AllowRollover | RenderFlags.CheckTimestamp | RenderFlags.Reserved14 | RenderFlags.Reserved15 | RenderFlags.Reserved16 | RenderFlags.Reserved17 | RenderFlags.Reserved18 | RenderFlags.Reserved19;
                    return;
                }
                // Any other value, including 0 and negatives, marks the primary tier as limited.
                StateFlags |= RenderFlags.PrimaryLimited;
            }
        }
       




        /// <summary>
        /// Usage counted against the primary tier, kept in Bucket.SessionCount.
        /// </summary>
        public Int16 PrimaryReserve
        {
            get
            {
                UpdateState();
                // With UsageTracked clear, the getter reports 0 usage and the setter drops the
                // write, so Bucket is only read or written while tracking is on.
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    return (Int16)Bucket.SessionCount;
                }
                return 0;
            }
            set
            {
                UpdateState();
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    // Any Int16, including a negative one, is stored as given; no range check
                    // happens here, and a dropped write raises no error.
                    Bucket.SessionCount = value;
                }
            }
        }


        /// <summary>
        /// Remaining primary quota. For example, limit 10 and reserve 3 give 7, while limit 10 and
        /// reserve 13 give -3, which is floored to 0.
        /// </summary>
        public Int16 PrimaryAvailable { 
            get { 
                // The subtraction runs in int and is then cast back, so a negative reserve can
                // overflow it: 32767 minus -1 is 32768, which wraps to -32768 and is floored to 0
                // below. With tracking off the reserve reads 0 and the result equals the limit.
                Int16 available = (Int16)(PrimaryLimit - PrimaryReserve);
                if (available < 0) { available = 0; }
                return available;
            } 
        }

        /// <summary>
        /// True while PrimaryLimited is set after UpdateState runs; it does not compare usage
        /// against the limit itself.
        /// </summary>
        public bool PrimaryExceeded { 
            get { 
                bool current = UpdateState();
                return !((StateFlags & RenderFlags.PrimaryLimited) == 0); 
            } 
        }


        /// <summary>
        /// Secondary limit, with the same Initialized check and 32767 rule as the primary limit,
        /// but governing SecondaryLimited.
        /// </summary>
        public Int16 SecondaryLimit
        {
            get
            {
                UpdateState();
                return SecondaryLimitValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringResources.GetString(194473));
                }
                SecondaryLimitValue = value;
                // Equality is enough here, since 32767 is the largest Int16.
                if (SecondaryLimitValue == 0x7fff)
                {
                    // This mask keeps PrimaryLimited and leaves out SecondaryLimited, so among the
                    // tier flags only the secondary one is cleared.
                    StateFlags &= RenderFlags.Reserved01 | RenderFlags.AllowBurst | RenderFlags.AllowRefill | RenderFlags.Reserved02 | RenderFlags.Reserved03 | RenderFlags.Reserved04 | RenderFlags.Reserved05 | RenderFlags.Reserved06 | RenderFlags.TertiaryLimited | RenderFlags.QuaternaryLimited | RenderFlags.QuinaryLimited | RenderFlags.Activated | RenderFlags.Reserved07 | RenderFlags.Reserved08 | RenderFlags.PrimaryLimited | RenderFlags.Reserved09 | RenderFlags.AllowOverdraft | RenderFlags.AllowSharing | RenderFlags.Reserved10 | RenderFlags.Reserved11 | RenderFlags.AllowPreemption | RenderFlags.Reserved12 | RenderFlags.Reserved13 | RenderFlags.AllowRollover | RenderFlags.CheckTimestamp | RenderFlags.Reserved14 | RenderFlags.Reserved15 | RenderFlags.Reserved16 | RenderFlags.Reserved17 | RenderFlags.Reserved18 | RenderFlags.Reserved19;
                    return;
                }
                StateFlags |= RenderFlags.SecondaryLimited;
            }
        }

        /// <summary>
        /// Reports SecondaryLimited, which the setter above sets for every value other than 32767.
        /// </summary>
        public bool SecondaryExceeded { 
            get { 
                bool current = UpdateState();
                return !((StateFlags & RenderFlags.SecondaryLimited) == 0); 
            } 
        }

        /// <summary>
        /// Tertiary limit; its flag is TertiaryLimited, handled the same way as the other tiers.
        /// </summary>
        public Int16 TertiaryLimit
        {
            get
            {
                bool current = UpdateState();
                return TertiaryLimitValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringResources.GetString(194473));
                }
                TertiaryLimitValue = value;
                if (TertiaryLimitValue == 0x7fff)
                {
                    // TertiaryLimited is the tier flag left out of this mask, so it is the one
                    // cleared.
                    StateFlags &= RenderFlags.Reserved01 | RenderFlags.AllowBurst | RenderFlags.AllowRefill | RenderFlags.Reserved02 | RenderFlags.Reserved03 | RenderFlags.Reserved04 | RenderFlags.Reserved05 | RenderFlags.Reserved06 | RenderFlags.SecondaryLimited | RenderFlags.QuaternaryLimited | RenderFlags.QuinaryLimited | RenderFlags.Activated | RenderFlags.Reserved07 | RenderFlags.Reserved08 | RenderFlags.PrimaryLimited | RenderFlags.Reserved09 | RenderFlags.AllowOverdraft | RenderFlags.AllowSharing | RenderFlags.Reserved10 | RenderFlags.Reserved11 | RenderFlags.AllowPreemption | RenderFlags.Reserved12 | RenderFlags.Reserved13 | RenderFlags.AllowRollover | RenderFlags.CheckTimestamp | RenderFlags.Reserved14 | RenderFlags.Reserved15 | RenderFlags.Reserved16 | RenderFlags.Reserved17 | RenderFlags.Reserved18 | RenderFlags.Reserved19;
                    return;
                }
                StateFlags |= RenderFlags.TertiaryLimited;
            }
        }
      

        /// <summary>
        /// Tertiary usage, stored in Bucket.DaysSinceFirstUse and gated by UsageTracked like the
        /// primary reserve.
        /// </summary>
        public Int16 TertiaryReserve
        {
            get
            {
                UpdateState();
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    return (Int16)Bucket.DaysSinceFirstUse;
                }
                return 0;
            }
            set
            {
                UpdateState();
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    Bucket.DaysSinceFirstUse = value;
                }
            }
        }


        /// <summary>
        /// Uses the same clamp as PrimaryAvailable: limit 30 with reserve 12 gives 18, and reserve
        /// 45 gives 0. Both getters call UpdateState, so it runs twice per read.
        /// </summary>
        public Int16 TertiaryAvailable { 
            get { 
                Int16 available = (Int16)(TertiaryLimit - TertiaryReserve);
                if (available < 0) { available = 0; }
                return available;
            } 
        }

        /// <summary>
        /// Reads TertiaryLimited only; the stored limit and reserve are not consulted.
        /// </summary>
        public bool TertiaryExceeded { 
            get { 
                bool current = UpdateState();
                return !((StateFlags & RenderFlags.TertiaryLimited) == 0); 
            } 
        }


        /// <summary>
        /// Quaternary limit, guarded and flagged like the other tiers through QuaternaryLimited.
        /// </summary>
        public Int16 QuaternaryLimit
        {
            get
            {
                UpdateState();
                return QuaternaryLimitValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringResources.GetString(194473));
                }
                QuaternaryLimitValue = value;
                if (QuaternaryLimitValue == 0x7fff)
                {
                    // The mask omits QuaternaryLimited and keeps the other tier flags, so only
                    // this tier becomes unlimited.
                    StateFlags &= RenderFlags.Reserved01 | RenderFlags.AllowBurst | RenderFlags.AllowRefill | RenderFlags.Reserved02 | RenderFlags.Reserved03 | RenderFlags.Reserved04 | RenderFlags.Reserved05 | RenderFlags.Reserved06 | RenderFlags.SecondaryLimited | RenderFlags.TertiaryLimited | RenderFlags.QuinaryLimited | RenderFlags.Activated | RenderFlags.Reserved07 | RenderFlags.Reserved08 | RenderFlags.PrimaryLimited | RenderFlags.Reserved09 | RenderFlags.AllowOverdraft | RenderFlags.AllowSharing | RenderFlags.Reserved10 | RenderFlags.Reserved11 | RenderFlags.AllowPreemption | RenderFlags.Reserved12 | RenderFlags.Reserved13 | RenderFlags.AllowRollover | RenderFlags.CheckTimestamp | RenderFlags.Reserved14 | RenderFlags.Reserved15 | RenderFlags.Reserved16 | RenderFlags.Reserved17 | RenderFlags.Reserved18 | RenderFlags.Reserved19;
                    return;
                }
                StateFlags |= RenderFlags.QuaternaryLimited;
            }
        }
      

        /// <summary>
        /// Quaternary usage, stored in Bucket.UniqueDays.
        /// </summary>
        public Int16 QuaternaryReserve
        {
            get
            {
                UpdateState();
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    return (Int16)Bucket.UniqueDays;
                }
                return 0;
            }
            set
            {
                UpdateState();
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    Bucket.UniqueDays = value;
                }
            }
        }


        /// <summary>
        /// The limit minus UniqueDays, floored at 0; with tracking off it returns the full limit,
        /// so a limit of 7 stays 7.
        /// </summary>
        public Int16 QuaternaryAvailable { 
            get { 
                Int16 available = (Int16)(QuaternaryLimit - QuaternaryReserve);
                if (available < 0) { available = 0; }
                return available;
            } 
        }

        /// <summary>
        /// Reads QuaternaryLimited only.
        /// </summary>
        public bool QuaternaryExceeded { 
            get { 
                bool current = UpdateState();
                return !((StateFlags & RenderFlags.QuaternaryLimited) == 0); 
            } 
        }

        /// <summary>
        /// Quinary limit; its flag is QuinaryLimited.
        /// </summary>
        public Int16 QuinaryLimit
        {
            get
            {
                bool current = UpdateState();
                return QuinaryLimitValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringResources.GetString(194473));
                }
                QuinaryLimitValue = value;
                if (QuinaryLimitValue == 0x7fff)
                {
                    // QuinaryLimited is missing from this mask, so storing 32767 clears just that
                    // tier flag.
                    StateFlags &= RenderFlags.Reserved01 | RenderFlags.AllowBurst | RenderFlags.AllowRefill | RenderFlags.Reserved02 | RenderFlags.Reserved03 | RenderFlags.Reserved04 | RenderFlags.Reserved05 | RenderFlags.Reserved06 | RenderFlags.SecondaryLimited | RenderFlags.TertiaryLimited | RenderFlags.QuaternaryLimited | RenderFlags.Activated | RenderFlags.Reserved07 | RenderFlags.Reserved08 | RenderFlags.PrimaryLimited | RenderFlags.Reserved09 | RenderFlags.AllowOverdraft | RenderFlags.AllowSharing | RenderFlags.Reserved10 | RenderFlags.Reserved11 | RenderFlags.AllowPreemption | RenderFlags.Reserved12 | RenderFlags.Reserved13 | RenderFlags.AllowRollover | RenderFlags.CheckTimestamp | RenderFlags.Reserved14 | RenderFlags.Reserved15 | RenderFlags.Reserved16 | RenderFlags.Reserved17 | RenderFlags.Reserved18 | RenderFlags.Reserved19;
                    return;
                }
                StateFlags |= RenderFlags.QuinaryLimited;
            }
        }


        /// <summary>
        /// Quinary usage, stored in Bucket.LaunchCount.
        /// </summary>
        public Int16 QuinaryReserve
        {
            get
            {
                UpdateState();
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    return (Int16)Bucket.LaunchCount;
                }
                return 0;
            }
            set
            {
                UpdateState();
                if ((StateFlags & RenderFlags.UsageTracked) != 0)
                {
                    Bucket.LaunchCount = value;
                }
            }
        }


        /// <summary>
        /// For example, limit 100 with reserve 100 gives 0, and reserve 101 gives -1, which is
        /// floored to 0.
        /// </summary>
        public Int16 QuinaryAvailable { 
            get { 
                Int16 available = (Int16)(QuinaryLimit - QuinaryReserve);
                if (available < 0) { available = 0; }
                return available;
            } 
        }

        /// <summary>
        /// Reads QuinaryLimited, which the setter clears when storing 32767 and sets when storing
        /// any other value.
        /// </summary>
        public bool QuinaryExceeded { 
            get { 
                bool current = UpdateState();
                return !((StateFlags & RenderFlags.QuinaryLimited) == 0); 
            } 
        }

    }
}
