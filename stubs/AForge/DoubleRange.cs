// Stands in for AForge.DoubleRange (AForge.NET core), the floating-point range AForge.Imaging filters take.
namespace AForge
{
    public struct DoubleRange
    {
        public DoubleRange(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public double Min { get; set; }

        public double Max { get; set; }
    }
}
