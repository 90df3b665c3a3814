using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Mouse event signature whose argument also carries the map coordinate of the pointer.
    /// </summary>
    public delegate void MouseEventHandler2D(object sender, MouseEventArgs2D e);
    public delegate void OwnerDrawLayerPaintEventHandler(object sender, OwnerDrawLayerPaintEventArgs e);
    public delegate void PaintLayersEventHandler(object sender, PaintLayersEventArgs e);
    public delegate void PrintProgressEventHandler(object sender, PrintProgressEventArgs e);
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
    public delegate void PropertyValueEventHandler(object sender, PropertyValueEventArgs e);
    /// <summary>
    /// handler for events on ShapeType
    /// </summary>
    public delegate void ShapeAcceptEventHandler(object sender, ShapeAcceptEventArgs e);
    /// <summary>
    /// handler for events on ShapeType
    /// </summary>
    public delegate void ShapeChangingEventHandler(object sender, ShapeChangingEventArgs e);
    /// <summary>
    /// handler for events on ShapeType
    /// </summary>
    public delegate void ShapeClickEventHandler(object sender, ShapeClickEventArgs e);
    /// <summary>
    /// handler for events on ShapeType
    /// </summary>
    public delegate void ShapeEventHandler(object sender, ShapeEventArgs e);
    /// <summary>
    /// handler for events on ShapeType
    /// </summary>
    public delegate void ShapeSelectEventHandler(object sender, ShapeSelectEventArgs e);
    public delegate void ShowHintEventHandler(object sender, ShowHintEventArgs e);
    /// <summary>
    /// Parameterless notification; listeners get no sender or details and must read the new state
    /// themselves.
    /// </summary>
    public delegate void SymbolsChange();
    /// <summary>
    /// handler for events on TimerLayerType
    /// </summary>
    public delegate void TimerEventHandler(object sender, TimerEventArgs e);
    public delegate void UdfCheckEventHandler(object sender, UdfCheckEventArgs e);
    public delegate void UdfSolveEventHandler(object sender, UdfSolveEventArgs e);
    /// <summary>
    /// Parameterless notification with no sender or old and new values.
    /// </summary>
    public delegate void ValueChanged();
    /// <summary>
    /// handler for events on ScrollView
    /// </summary>
    public delegate void ZoomChangeEventHandler(object sender, ZoomChangeEventArgs e);
}
