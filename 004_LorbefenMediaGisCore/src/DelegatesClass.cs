/*
 * Declares the callback types the core raises for painting, drawing, editing, conversion,
 * progress, errors and user-defined functions. Nearly all follow the sender-plus-arguments event
 * shape, each paired with its own arguments class; DrawGrid, SymbolsChange and ValueChanged break
 * that shape. Declaring them here lets any class in the namespace expose a matching event without
 * repeating signatures.
 */
using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Being delegates, a null field of any of these types means no subscribers, and invoking such
    /// a field directly throws NullReferenceException.
    /// </summary>
    public delegate void AfterPaintLayerEventHandler(object sender, AfterPaintLayerEventArgs e);
    public delegate void AfterPaintShapeEventHandler(object sender, AfterPaintShapeEventArgs e);
    public delegate void BeforeCustomRendererEventHandler(object sender, BeforeCustomRendererEventArgs e);
    public delegate void BeforeInsertEventHandler(object sender, BeforeInsertEventArgs e);
    public delegate void BeforePaintLayerEventHandler(object sender, BeforePaintLayerEventArgs e);
    public delegate void BeforePaintShapeEventHandler(object sender, BeforePaintShapeEventArgs e);
    public delegate void BeforeTransformEventHandler(object sender, BeforeTransformEventArgs e);
    public delegate void ControlPointChangedEventHandler(object sender, ControlPointChangedEventArgs e);
    public delegate void ConvertMeasureEventHandler(object sender, ConvertMeasureEventArgs e);
    public delegate void ConvertPointEventHandler(object sender, ConvertPointEventArgs e);
    public delegate void CreateRubberPenEventHandler(object sender, CreateRubberPenEventArgs e);
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
    public delegate void CustomDrawSampleEventHandler(object sender, CustomDrawSampleEventArgs e);
    /// <summary>
    /// Paints the grid over the given map area; GraphicMaster holds one and calls it from
    /// OnDrawGrid.
    /// </summary>
    public delegate void DrawGrid(System.Drawing.Graphics graphics, RectReal mapArea);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void GeneralErrorEventHandler(object sender, GeneralErrorEventArgs e);
    public delegate void GetCustomImageEventHandler(object sender, GetCustomImageEventArgs e);
    public delegate void IsControlPointSelectableEventHandler(object sender, IsControlPointSelectableEventArgs e);
    public delegate void LayerNameEventHandler(object sender, LayerNameEventArgs e);
    /// <summary>
    /// Receives MouseEventArgs2D, which is the Windows Forms MouseEventArgs plus a PointReal field
    /// holding the converted pixel location, so handlers get both positions in one object; its
    /// parameterless constructor gives button None and zero coordinates.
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
    public delegate void ShapeEventHandler(object sender, ShapeEventArgs e);
    public delegate void ShowHintEventHandler(object sender, ShowHintEventArgs e);
    /// <summary>
    /// Takes no arguments, so a subscriber learns only that symbols changed and must read the
    /// current symbols itself; one delegate instance can chain several such listeners.
    /// </summary>
    public delegate void SymbolsChange();
    /// <summary>
    /// handler for events on TimerLayerType
    /// </summary>
    public delegate void TimerEventHandler(object sender, TimerEventArgs e);
    public delegate void UdfCheckEventHandler(object sender, UdfCheckEventArgs e);
    public delegate void UdfSolveEventHandler(object sender, UdfSolveEventArgs e);
    /// <summary>
    /// Like SymbolsChange, carries no sender or value, so one handler attached to several sources
    /// cannot tell which one fired.
    /// </summary>
    public delegate void ValueChanged();
}
