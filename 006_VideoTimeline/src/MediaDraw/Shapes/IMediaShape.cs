/*
 * Declares what a drawable shape exposes: visibility, rotation, smoothing mode, cursor, fill and
 * stroke settings, and read-only text glow and drop shadow objects. Fill holds two colors and two
 * opacities, together with a fill style, gradient style, linear direction and radial origin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Pages;

namespace VideoTimeline.MediaDraw.Shapes {
    public interface IMediaShape {
        OutlineEffect OutlineEffect { get; set; }
        /// <summary>
        /// Opacity is set only through this method, since the interface declares no matching
        /// getter.
        /// </summary>
        void SetOpacity(float opacity);
        TextGlow Glow { get; }
        TextDropShadow DropShadow { get; }
        bool Visible { get; set; }
        double RotateAngle { get; set; }
        SmoothingMode SmoothingMode { get; set; }
        float FillOpacity { get; set; }
        float FillOpacity2 { get; set; }
        Color FillColor { get; set; }
        Color FillColor2 { get; set; }
        FillStyle FillStyle { get; set; }
        Color StrokeColor { get; set; }
        float StrokeThickness { get; set; }
        LineStyle StrokeStyle { get; set; }
        float StrokeOpacity { get; set; }
        GradientStyle FillGradientStyle { get; set; }
        QuickGradientLinearDirection FillLinearGradientDirection { get; set; }
        QuickGradientRadialPosition FillRadialGradientOrigin { get; set; }
        double RotatedWidth { get; }
        double RotatedHeight { get; }

        string Cursor { get; set; }

    }
}
