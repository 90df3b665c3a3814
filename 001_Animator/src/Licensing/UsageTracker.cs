/*
 * Counts program use and keeps it in the QuotaTracker's legacy state as a fixed 28-byte record:
 * first and last use dates, distinct days, launches and sessions. State loads lazily on first
 * access, and every setter and RecordLaunch saves right away. RecordLaunch sets flags so
 * RollBackCounts can undo that launch. A detected clock rollback pins all three counters at 32767.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Licensing
{
    internal class UsageTracker
    {
        /// <summary>
        /// File time zero marks a last-use date that has not been set.
        /// </summary>
        private static DateTime EmptyDate = DateTime.FromFileTime(0);
        internal QuotaTracker store;
        private DateTime firstUseDate = DateTime.Now;
        private DateTime lastUseDate = UsageTracker.EmptyDate;
        private int uniqueDays = 0;
        private int launchCount = 0;
        private int sessionCount = 0;
        private bool loaded = false;
        internal bool dayIncremented = false;
        internal bool launchIncremented = false;
        /// <summary>
        /// -1 means not yet checked, 1 means a rollback was detected, and 0 means none was.
        /// ClockRollbackDetected computes it once per instance.
        /// </summary>
        internal int cachedClockState = -1;

        public UsageTracker(QuotaTracker store)
        {
            this.store = store;
        }

        private void EnsureLoaded()
        {
            if (!loaded)
            {
                Load(); loaded = true;
            }
        }

        internal DateTime FirstUseDate
        {
            get
            {
                EnsureLoaded(); return firstUseDate;
            }
        }
        internal DateTime LastUseDate
        {
            get
            {
                EnsureLoaded(); return lastUseDate;
            }
        }
        internal int UniqueDays
        {
            get
            {
                EnsureLoaded(); return uniqueDays;
            }
            set
            {
                EnsureLoaded(); uniqueDays = value; bool b = Save();
            }
        }
        internal int LaunchCount
        {
            get
            {
                EnsureLoaded(); return launchCount;
            }
            set
            {
                EnsureLoaded(); launchCount = value; Save();
            }
        }
        internal int DaysSinceFirstUse
        {
            get
            {
                EnsureLoaded();
                // Counts calendar days inclusively. First use today gives 1, three days ago gives
                // 4, and a future first-use date gives 32767.
                TimeSpan s = DateTime.Now.Date - FirstUseDate.Date;
                int days = 0;
                if (s.Days < 0)
                {
                    days = 32767;
                }
                else
                {
                    days = s.Days + 1;
                }
                return days;
            }
            set
            {
                EnsureLoaded();
                // Setting 5 puts first use five days back, so the getter then reports 6.
                firstUseDate = DateTime.Now.AddDays(-value);
                Save();
            }
        }
        internal int SessionCount
        {
            get
            {
                EnsureLoaded(); return sessionCount;
            }
            set
            {
                EnsureLoaded(); sessionCount = value; Save();
            }
        }
        public void Reset()
        {
            firstUseDate = DateTime.Now;
            lastUseDate = UsageTracker.EmptyDate;
            uniqueDays = 0;
            launchCount = 0;
            sessionCount = 0;
            Save();
        }
        virtual internal bool Save()
        {
            byte[] data = ToBytes();
            if (data != null)
            {
                store.WriteStateBytesLegacy(data);
            }
            return false;
        }
        virtual internal void Load()
        {
            // Set first because ClockRollbackDetected below calls DetectClockRollback, which calls
            // EnsureLoaded. With the flag already true, that call does not load again.
            loaded = true;
            byte[] data = store.ReadStateBytesLegacy();
            if (data != null)
            {
                FromBytes(data);
            }
            else
            {
                // Nothing is stored yet, so the defaults (first use now, zero counts) are written
                // to create the record.
                bool saved = Save();
            }
            if (ClockRollbackDetected)
            {
                // Load itself does not save these pinned values; they are written on a later save.
                launchCount = 32767;
                uniqueDays = 32767;
                sessionCount = 32767;
                firstUseDate = UsageTracker.EmptyDate;
            }


        }

        internal void RollBackCounts()
        {
            if (dayIncremented)
            {
                dayIncremented = false;
                uniqueDays--;
                // Moving last use to the day before first use makes it differ from today whenever
                // first use is not in the future. The next RecordLaunch then counts the day again.
                lastUseDate = firstUseDate.AddDays(-1);
            }
            if (launchIncremented)
            {
                launchIncremented = false;
                launchCount--;
            }
            bool b = Save();
        }

        internal void RecordLaunch()
        {
            // The rollback check also loads stored state, since DetectClockRollback calls
            // EnsureLoaded. When a rollback is found, nothing is counted or saved.
            if (!ClockRollbackDetected)
            {
                DateTime s = DateTime.Now;

                if (launchCount < 32767)
                {
                    launchCount++;
                    launchIncremented = true;
                }
                // Only the calendar date matters. A second launch on the same day raises
                // launchCount but not uniqueDays.
                if (s.Date != lastUseDate.Date)
                {
                    if (uniqueDays < (int)32767)
                    {
                        dayIncremented = true;
                        uniqueDays++;
                    }
                    lastUseDate = s;
                }

                bool saved = Save();
            }
        }

        internal bool ClockRollbackDetected
        {
            get
            {
                if (cachedClockState == -1)
                {
                    cachedClockState = DetectClockRollback() ? 1 : 0;
                }
                return cachedClockState == 1;
            }
        }

        internal bool DetectClockRollback()
        {
            EnsureLoaded();
            // Without AllowSharing on the store, no rollback is ever reported.
            if (!store.AllowSharing)
            {
                return false;
            }

            DateTime s = DateTime.Now;
            // Any stored date later than now counts as a rollback. For example, a last use
            // recorded tomorrow counts once the clock is set back a day.
            if ((firstUseDate > s) || (lastUseDate > s))
            {
                return true;
            }
            return false;
        }
    
        private byte[] ToBytes()
        {
            // First-use and last-use file times go in as 8-byte longs, then uniqueDays,
            // launchCount and sessionCount as 4-byte ints: 8+8+4+4+4 = 28, in BitConverter's
            // machine byte order.
            byte[] bytes = new byte[28];
            int offset = 0;

            byte[] chunk = BitConverter.GetBytes(firstUseDate.ToFileTime());
            chunk.CopyTo(bytes, offset); offset += 8;
            chunk = BitConverter.GetBytes(lastUseDate.ToFileTime());
            chunk.CopyTo(bytes, offset); offset += 8;

            chunk = BitConverter.GetBytes(uniqueDays); chunk.CopyTo(bytes, offset); offset += 4;
            chunk = BitConverter.GetBytes(launchCount); chunk.CopyTo(bytes, offset); offset += 4;
            chunk = BitConverter.GetBytes(sessionCount); chunk.CopyTo(bytes, offset); offset += 4;
            
            return bytes;
        }
        private void FromBytes(byte[] bytes)
        {
            int offset = 0;

            long u = BitConverter.ToInt64(bytes, offset);
            firstUseDate = DateTime.FromFileTime(u); offset += 8;
            u = BitConverter.ToInt64(bytes, offset);
            lastUseDate = DateTime.FromFileTime(u); offset += 8;

            uniqueDays = BitConverter.ToInt32(bytes, offset); offset += 4;
            launchCount = BitConverter.ToInt32(bytes, offset); offset += 4;
            sessionCount = BitConverter.ToInt32(bytes, offset); offset += 4;
        }


    }

}
