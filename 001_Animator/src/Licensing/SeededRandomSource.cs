/*
 * Extends RandomSource with a DataSegment and a count fixed at construction; the RNG and size go
 * to the base constructor, and the two extra values are only exposed through read-only properties.
 */
namespace Licensing
{
    internal class SeededRandomSource : RandomSource
    {
        private readonly DataSegment segment;
        private readonly int count;

        internal SeededRandomSource(DataSegment segment,
                                    System.Security.Cryptography.RNGCryptoServiceProvider
                                        rng,
                                    int size, int count)
            : base(rng, size)
        {
            this.segment = segment;
            this.count = count;
        }

        internal DataSegment Segment
        {
            get { return segment; }
        }

        internal int Count
        {
            get { return count; }
        }
    }
}
