/*
 * Event argument classes that carry data between map controls, the command machinery and actions.
 * Values are fixed by the constructors and exposed through getters. The few setters (Handled,
 * ErrorMessage, Accept, ShortCutEventArgs.Command, Text and ShapeList) let handlers pass a result
 * back to the code that raised the event.
 */
using System;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
	public class ExecCommandEventArgs : EventArgs 
	{
		// Fields
		string _Command;
		string _ActionID;
		/// <summary>
		/// Handled starts false; a handler sets it to report that it took the command.
		/// </summary>
		bool _Handled;

		// Properties
		public string Command
		{
			get { return _Command; }
		}

		public string ActionID
		{
			get { return _ActionID; }
		}

		public bool Handled
		{
			get {return _Handled;}
			set {_Handled = value;}
		}

		public ExecCommandEventArgs(string command, string actionid)
		{
			_Command = command;
			_ActionID = actionid;
		}
	}

	public class StatusMessageEventArgs : EventArgs 
	{
		// Fields
		string _message;

		// Properties
		public string Message
		{
			get { return _message; }
		}

		public StatusMessageEventArgs(string message)
		{
			_message = message;
		}
	}

	public class MeasureInfoEventArgs : EventArgs 
	{
		// Fields
		double _area, _perimeter, _angle, _numPoints;

		// Properties
		public double Area
		{
			get {return _area;}
		}
		public double Perimeter
		{
			get {return _perimeter;}
		}
		public double Angle
		{
			get {return _angle;}
		}
		/// <summary>
		/// NumPoints is stored and returned as a double, like the other measures.
		/// </summary>
		public double NumPoints
		{
			get {return _numPoints;}
		}

		public MeasureInfoEventArgs(double area, double perimeter, double angle, double numpoints)
		{
			_area = area;
			_perimeter = perimeter;
			_angle = angle;
			_numPoints = numpoints;
		}
	}

	public class BeforeCommandEventArgs : EventArgs 
	{
		// Fields
		string _command, _actionID, _errorMessage;

		// Properties
		public string Command
		{
			get { return _command; }
		}

		public string ActionID
		{
			get { return _actionID; }
		}

		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}

		/// <summary>
		/// Accept defaults to true, so a command goes ahead unless a handler sets it to false.
		/// ErrorMessage starts as the value given to the constructor.
		/// </summary>
		bool _accept = true;
		public bool Accept
		{
			get {return _accept;}
			set {_accept = value;}
		}

		public BeforeCommandEventArgs(string command, string ActionID, string errormsg)
		{
			_command = command;
			_actionID = ActionID;
			_errorMessage = errormsg;
		}
	}

	public class AfterCommandEventArgs : EventArgs
	{
		// Fields
		Action _action;
		string _actionID;

		// Properties
		public Action Action
		{
			get { return _action; }
		}

		public string ActionID
		{
			get { return _actionID; }
		}

		public AfterCommandEventArgs(Action action, string actionID)
		{
			_action = action;
			_actionID = actionID;
		}
	}

	public class ShortCutEventArgs : EventArgs
	{
		// Fields
		string _command;

		// Properties
		public string Command
		{
			// The setter lets a handler replace the command text before the raiser reads it back.
			get { return _command; }
			set { _command = value; }
		}

		public ShortCutEventArgs(string command)
		{
			_command = command;
		}
	}

	public class TextEventArgs : EventArgs
	{
		// Fields
		string _text;

		// Properties
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public TextEventArgs(string text)
		{
			_text = text;
		}
	}

	public class DrawingShapeEventArgs : EventArgs
	{
		// Fields
		Action _source;
		MouseEventArgs2D _mouseEventArgs;
		BaseShape _shape;
		int _index;
		/// <summary>
		/// Starts as an empty list rather than null, so handlers can add shapes without creating a
		/// list; the setter lets them replace it.
		/// </summary>
		ShapeList _shapeList = new ShapeList();

		// Properties
		public Action Source
		{
			get { return _source; }
		}
		public MouseEventArgs2D MouseEventArgs
		{
			get { return _mouseEventArgs; }
		}
		public BaseShape Shape
		{
			get { return _shape; }
		}
		public int Index
		{
			get { return _index; }
		}
		public ShapeList ShapeList
		{
			get { return _shapeList; }
			set { _shapeList = value; }
		}

		// Construction
		public DrawingShapeEventArgs(Action source, 
			MouseEventArgs2D mouseEventArgs,
			BaseShape shape,
			int index)
		{
			_source = source;
			_mouseEventArgs = mouseEventArgs;
			_shape = shape;
			_index = index;
		}
	}
}
