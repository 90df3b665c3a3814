// Stands in for AForge.IntRange (AForge.NET core), the integer range AForge.Imaging filters take.
namespace AForge
{
    public struct IntRange
    {
        public IntRange(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public int Min { get; set; }

        public int Max { get; set; }
    }
}
