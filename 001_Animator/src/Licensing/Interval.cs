/*
 * Holds an immutable pair of bounds, checking at construction that the start is a lower bound and
 * the end is an upper bound.
 */
using System;
using System.Text;
namespace Licensing
{
    class Interval
    {
        private readonly Bound start;
        private readonly Bound end;
        internal Interval(Bound start, Bound end)
        {
            // Rejects a start whose IsUpper is set, so Start is always a lower bound.
            if ((start.IsUpper))
            {
                throw new ArgumentException(StringResources.GetString(197164), StringResources.GetString(197207));
            }
            if (!(end.IsUpper))
            {
                throw new ArgumentException(StringResources.GetString(197238), StringResources.GetString(197283));
            }
            // Fields are set only after both checks pass.
            this.start = start;
            this.end = end;
        }
        internal Bound Start
        {
            get
            {
                return start;
            }
        }
        internal Bound End
        {
            get
            {
                return end;
            }
        }
    }
}
