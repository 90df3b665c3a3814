using System;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms.Actions;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// The built-in command table behind Commander.DoCommand: maps a command name to the action
	/// that runs it and pushes that action onto the commander.
	/// </summary>
	public static class CommandExecutorDef
	{
		/// <summary>
		/// Command names are matched exactly and case-sensitively. An action is only created when
		/// its command runs, because some actions hook global events in their constructors.
		/// </summary>
		private static readonly Dictionary<string, Func<Action>> _Actions = new Dictionary<string, Func<Action>>
		{
			{ "SELECT", () => new SelectAction() },
			{ "POLYGONSELECT", () => new PolygonSelectAction() },
			{ "CIRCLESELECT", () => new CircleSelectAction() },
			{ "BUFFERSELECT", () => new BufferSelectAction() },
			{ "SHAPECLICK", () => new ShapeClickAction() },
			{ "POLYLINE", () => new AddPolyShapeAction { ShapeIndex = typeof(PolylineShape) } },
			{ "POLYGON", () => new AddPolyShapeAction { ShapeIndex = typeof(PolygonShape) } },
			{ "ARC", () => new DrawArcAction() },
			{ "REGULARPOLYGON", () => new DrawPolygonAction() },
			{ "MARKER", () => new AddMarkerAction() },
			{ "TEXT", () => new AddInplaceTextAction() },
			{ "TEXTFRAME", () => new AddInPlaceTextExAction() },
			{ "RESHAPE", () => new ReshapeShapeAction() },
			{ "DRAGDROP", () => new DragDropAction() },
			{ "INSERTVERTEX", () => new InsertVertexAction() },
			{ "DELETEVERTEX", () => new DeleteVertexAction() },
			{ "FILLET", () => new FilletAction() },
			{ "TRIM", () => new TrimAction() },
			{ "CLIPPOLYGON", () => new ClipPolyAction() },
			{ "BUFFERPOLYGON", () => new PolygonFromBufferAction() },
			{ "BREAK", () => new BreakAction() },
			{ "DROPSELECTION", () => new DropSelectionAction() },
			{ "ZOOMWINDOW", () => new ZoomWindowAction() },
			{ "REALTIMEZOOM", () => new RealtimeZoomAction() },
			{ "SCROLL", () => new HandScrollAction() },
			{ "PANNING", () => new PanningAction() },
			{ "MEASURES", () => new MeasuresAction() },
			{ "GUIDELINE", () => new GuidelineAction() },
			{ "MOVEGUIDELINE", () => new MoveGuidelineAction() },
			{ "GRIDORIGIN", () => new ChangeGridOriginAction() },
			{ "MOVESCALEBAR", () => new MoveScaleBarAction() },
			{ "PLACESCALEBAR", () => new PlaceDesignerScaleBarAction() }
		};

		public static bool QueryCanExecute(string command)
		{
			return command != null && _Actions.ContainsKey(command);
		}

		/// <summary>
		/// True only when an action was created and pushed; nothing runs without a focused map.
		/// </summary>
		public static bool Execute(Commander commander, string command, string actionID)
		{
			Func<Action> create;
			if (commander == null || commander.FocusedMapControl == null ||
				command == null || !_Actions.TryGetValue(command, out create))
				return false;
			commander.Push(create(), true, command, actionID);
			return true;
		}
	}
}
