// Stands in for AForge.Imaging.UnsupportedImageFormatException: thrown when a filter is given a pixel format it does not process.
using System;

namespace AForge.Imaging
{
    public class UnsupportedImageFormatException : ArgumentException
    {
        public UnsupportedImageFormatException(string message) : base(message)
        {
        }
    }
}
