namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Kind of an image filter. Shapes store it as one byte ahead of the filter's own data, so the
    /// order of the values is part of the file format: new values go at the end.
    /// </summary>
    public enum ImageFilterType
    {
        None,
        NoFilter,
        Grayscale,
        Sepia,
        Invert,
        RotateChannels,
        ColourFiltering,
        HueModifiers,
        SaturationCorrection,
        BrightnessCorrection,
        ContrastCorrection,
        HSLFiltering,
        YCbCrLinear,
        YCbCrFiltering,
        Threshold,
        FloydSteinbergDithering,
        OrderedDithering,
        Convolution,
        Sharpen,
        DifferenceEdgeDetector,
        HomogenityEdgeDetector,
        SobelEdgeDetector,
        LevelsLinear,
        Jitter,
        OilPainting,
        GaussianBlur,
        MotionBlur,
        Texturer,
        Pixelate,
        WetFloor,
        ZoomBlur,
        Highlight,
        ChromaKey,
        FragmentBlur
    }
}
