using System;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;

using Lorbefen.MediaGis.WinForms.Actions;


namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Occurs when an importing error occurs
	/// </summary>
	public delegate void ImportErrorEventHandler(object sender, ImportErrorEventArgs e);

	/// <summary>
	/// Occurs when a new layer is requested to be created.
	/// </summary>
	public delegate void CreateLayerEventHandler(object sender, CreateLayerEventArgs e);
	
	/// <summary>
	/// Occurs when a new shape is finished drawing.
	/// </summary>
	public delegate void DrawingShapeEventHandler(object sender, DrawingShapeEventArgs e);

	/// <summary>
	/// Handler signature for events that carry a TextEventArgs, with the sender as the raising
	/// object.
	/// </summary>
	public delegate void TextEventHandler(object sender, TextEventArgs e);

	/// <summary>
	/// Occurs when a tracked shape is dragged and dropped.
	/// </summary>
	public delegate void TrackShapeDragDropEventHandler(object sender, TrackShapeDragDropEventArgs e);

	/// <summary>
	/// Occurs when a tracked shape has a mouse click on it.
	/// </summary>
	public delegate void TrackedShapeClickEventHandler(object sender, TrackedShapeClickEventArgs e);

	/// <summary>
	/// Occurs when a tracked shape is modified to add display text property.
	/// </summary>
	public delegate void TrackedShapeEventHandler(object sender, TrackedShapeEventArgs e);

	/// <summary>
	/// Occurs when a command progresses on a file.
	/// </summary>
	public delegate void FileProgressEventHandler(object sender, FileProgressEventArgs e);

	/// <summary>
	/// Occurs when user execute shortcut command.
	/// </summary>
	public delegate void ShortCutEventHandler(object sender, ShortCutEventArgs e);

	/// <summary>
	/// Occurs when a command is executed.
	/// </summary>
	public delegate void ExecCommandEventHandler(object sender, ExecCommandEventArgs e);

	/// <summary>
	/// Occurs when the status message has changed.
	/// </summary>
	public delegate void StatusMessageEventHandler(object sender, StatusMessageEventArgs e);

	/// <summary>
	/// Occurs when a mouse event has happened and measure info has to update
	/// </summary>
	public delegate void MeasureInfoEventHandler(object sender, MeasureInfoEventArgs e);

	/// <summary>
	/// Occurs when a action command to execCommand mode been returns from Parent.
	/// </summary>
	public delegate void ActionDoCommandEventHandler(object sender, ActionDoCommandEventArgs e);
	/// <summary>
	/// Occurs when a action command to execCommand mode been returns from Parent.
	/// </summary>
	public delegate void BeforeCommandEventHandler(object sender, BeforeCommandEventArgs e);
	/// <summary>
	/// Occurs when a action command to execCommand mode been returns from Parent.
	/// </summary>
	public delegate void AfterCommandEventHandler(object sender, AfterCommandEventArgs e);

	/// <summary>
	/// Enum of selection mode.
	/// </summary>
	public enum SelectionMode
	{
		/// <summary>
		/// Set the selection mode to point picking.
		/// </summary>
		Picking,

		/// <summary>
		/// Set the selection mode to area picking.
		/// </summary>
		Window,

		/// <summary>
		/// Set the selection mode to reshaping.
		/// </summary>
		Reshaping,

		/// <summary>
		/// No selection operation is running.
		/// </summary>
		None,

		/// <summary>
		/// The mouse is free: nothing is being dragged.
		/// </summary>
		Free,

		/// <summary>
		/// A selection frame is being dragged.
		/// </summary>
		Framing,

		/// <summary>
		/// The shapes inside a dragged frame are selected.
		/// </summary>
		FrameSelection,

		/// <summary>
		/// The selected shapes are being moved with a rubber band.
		/// </summary>
		RubberBanding,

		/// <summary>
		/// The selection is shown as a rubber band.
		/// </summary>
		RubberSelection
	} // end enum SelectionMode

	/// <summary>
	/// Enum of undo action mode.
	/// </summary>
	public enum UndoAction
	{
		/// <summary>
		/// Set the undo action to undelete.
		/// </summary>
		Undelete,

		/// <summary>
		/// Set the undo action to delete.
		/// </summary>
		Delete,

		/// <summary>
		/// Set the undo action to remove rotation.
		/// </summary>
		Untransform,

		/// <summary>
		/// Set the undo action to undo a transformation.
		/// </summary>
		Transform,

		/// <summary>
		/// Set the undo action to undo a move.
		/// </summary>
		Move,

		/// <summary>
		/// Set the undo action to undo an insertion.
		/// </summary>
		Insert,

		/// <summary>
		/// Set the undo action to undo a new shape.
		/// </summary>
		New
	} // end enum UndoAction

	/// <summary>
	/// Enum of frame mode.
	/// </summary>
	public enum FrameStyle
	{
		/// <summary>
		/// The rubber band is rectangular.
		/// </summary>
		Rectangular,

		/// <summary>
		/// The rubber band is red and circular.
		/// </summary>
		Polar,

		/// <summary>
		/// The rubber band invert the screen colors.
		/// </summary>
		Absolute,

		/// <summary>
		/// No frame is shown.
		/// </summary>
		None,

		/// <summary>
		/// The frame is always hidden.
		/// </summary>
		AlwaysHide,

		/// <summary>
		/// Cartesian frame: the rectangular one.
		/// </summary>
		FrameCartesian = Rectangular,

		/// <summary>
		/// Cylindric frame: the polar one.
		/// </summary>
		FrameCylindric = Polar,

		/// <summary>
		/// Oblique frame: the absolute one.
		/// </summary>
		FrameOblique = Absolute
	}
} // end namespace


/// <summary>
/// This namespace holds all the public delegate and enum for the Lorbefen.MediaGis.WinForms namespace
/// </summary>
namespace Lorbefen.MediaGis.WinForms.Actions
{

	/// <summary>
	/// Occurs when an editing vertex event has occured.
	/// </summary>
	public delegate void EditVertexEventHandler(object sender, EditVertexEventArgs e);

	/// <summary>
	/// Occurs when selected shape are to be reshaped.
	/// </summary>
	public delegate void SelectWhenReshapingHandler(object sender, SelectWhenReshapingEventArgs e);

	/// <summary>
	/// Occurs when a action command to zoom has been returns from Parent
	/// </summary>
	public enum ZoomActionDo
	{
		/// <summary>
		/// Set to the ZoomIn mode.
		/// </summary>
		ZoomIn,

		/// <summary>
		/// Set to the ZoomOut mode.
		/// </summary>
		ZoomOut
	}

	/// <summary>
	/// Enum of poly current action.
	/// </summary>
	public enum PolyCurrentAction
	{
		/// <summary>
		/// Draw a straight line.
		/// </summary>
		Line,
		/// <summary>
		/// Draw an arc.
		/// </summary>
		Arc
	}

	/// <summary>
	/// Enum of poly arc action.
	/// </summary>
	public enum PolyArcAction
	{
		/// <summary>
		/// When drawing an arc, this is the end point.
		/// </summary>
		EndPoint,

		/// <summary>
		/// When drawing an arc, this is the second point passed through.
		/// </summary>
		Second,

		/// <summary>
		/// When drawing an arc, this is the center of the defining circle.
		/// </summary>
		Center,

		/// <summary>
		/// When drawing an arc, this is the direction sweep point.
		/// </summary>
		Direction
	}

	/// <summary>
	/// Enum of draw arc method.
	/// </summary>
	public enum DrawArcMethod
	{
		/// <summary>
		/// Draw an arc specify the center and let me specify the radius and sweep.
		/// </summary>
		CenterRadiusSweep,

		/// <summary>
		/// Draw an arc  specify the first point, end point, center, sweep direction to create the arc from.
		/// </summary>
		FirstEndCenterSweep,

		/// <summary>
		/// The same method as CenterRadiusSweep: the center first, then the first end (radius) and the sweep.
		/// </summary>
		CenterFirstEndSweep = CenterRadiusSweep
	}

	/// <summary>
	/// Enum of circle draw type.
	/// </summary>
	public enum CircleDrawType
	{
		/// <summary>
		/// The circle drawing is defined according to two points.
		/// </summary>
		Draw2Points,

		/// <summary>
		/// The circle drawing is defined according to three points.
		/// </summary>
		Draw3Points,

		/// <summary>
		/// The circle drawing is defined according to center and radius point.
		/// </summary>
		DrawCenterRadius
	}
} // end namespace
