namespace Licensing
{
    /// <summary>
    /// One end of an Interval; IsUpper tells an upper end from a lower one.
    /// </summary>
    internal class Bound
    {
        private readonly bool isUpper;

        internal Bound(bool isUpper)
        {
            this.isUpper = isUpper;
        }

        internal bool IsUpper
        {
            get { return isUpper; }
        }
    }
}
