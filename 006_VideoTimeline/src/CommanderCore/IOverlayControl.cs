using System.Windows.Forms;

namespace VideoTimeline.CommanderCore
{
    /// <summary>
    /// A control drawn over the track control that sees its paint and mouse events first; a true
    /// result from a mouse method consumes the event.
    /// </summary>
    public interface IOverlayControl
    {
        void Paint(PaintEventArgs e);
        void AfterPaint(PaintEventArgs e);
        bool MouseDown(MouseEventArgs e);
        bool MouseMove(MouseEventArgs e);
        bool MouseUp(MouseEventArgs e);
    }
}
