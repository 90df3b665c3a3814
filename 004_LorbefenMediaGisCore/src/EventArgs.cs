/*
 * Defines the event data classes that the core raises for layer painting, shape and control-point
 * edits, user-defined field checking and solving, progress, hints, printing, errors, timers and
 * coordinate conversion. Every class only copies its constructor arguments into private fields and
 * exposes them through properties. The read-only properties describe what is happening. The
 * settable ones (Accept, DataType, Value, Hint, ShowHint, Cancel, CanContinue, Point, Measure)
 * start from the value the raiser passed in, and a handler can overwrite them, so the same
 * instance carries the handler's answer back. No constructor checks its arguments, so null layers,
 * shapes, strings or enumerators are stored as given.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.Core.Expressions;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Event data for painting the layers.
	/// </summary>
	public class PaintLayersEventArgs : System.EventArgs
	{
		/// <summary>
		/// World-coordinate rectangle being painted, as passed by the raiser.
		/// </summary>
		private RectReal _worldRect;
		/// <summary>
		/// GDI+ surface the handler draws on; the args only hold the reference and never dispose
		/// it.
		/// </summary>
		private Graphics _graphics;
		private Grapher _grapher;


		public RectReal WorldRect
		{
			get { return _worldRect; }
		}

		public Graphics Graphics
		{
			get { return _graphics; }
		}

		public Grapher Grapher
		{
			get { return _grapher; }
		}


		/// <summary>
		/// Stores the three values as given; none is checked for null.
		/// </summary>
		public PaintLayersEventArgs(RectReal worldRect, Graphics graphics, Grapher grapher)
		{
			_worldRect = worldRect;
			_graphics = graphics;
			_grapher = grapher;
		}
	}

	/// <summary>
	/// Identifies one shape by its layer and its oid.
	/// </summary>
	public class ShapeEventArgs : System.EventArgs
	{
		private Layer _layer;
		private int _oid;

		public Layer Layer
		{
			get { return _layer; }
		}

		public int Oid
		{
			get { return _oid; }
		}
		public ShapeEventArgs(Layer layer, int oid)
		{
			_layer = layer;
			_oid = oid;
		}
	}

	/// <summary>
	/// Like ShapeEventArgs, but also carries the shape object involved in the change.
	/// </summary>
	public class ShapeChangingEventArgs : System.EventArgs
	{
		private Layer _layer;
		private int _oid;
		private BaseShape _shape;

		public Layer Layer
		{
			get { return _layer; }
		}

		public int Oid
		{
			get { return _oid; }
		}

		public BaseShape Shape
		{
			get { return _shape; }
		}
		public ShapeChangingEventArgs(Layer layer, int oid, BaseShape shape)
		{
			_layer = layer;
			_oid = oid;
			_shape = shape;
		}
	}

	/// <summary>
	/// Lets a handler veto an operation on one shape by clearing Accept.
	/// </summary>
	public class ShapeAcceptEventArgs : System.EventArgs
	{
		private Layer _Layer;
		private int _Oid;
		private bool _Accept;

		public Layer Layer
		{
			get
			{
				return _Layer;
			}
		}

		public int Oid
		{
			get
			{
				return _Oid;
			}
		}

		/// <summary>
		/// Starts from the raiser's value; a handler sets it to false to refuse.
		/// </summary>
		public System.Boolean Accept
		{
			get
			{
				return _Accept;
			}
			set
			{
				_Accept = value;
			}
		}

		/// <summary>
		/// The recordNo argument is stored and exposed as Oid.
		/// </summary>
		public ShapeAcceptEventArgs(Layer layer, int recordNo, bool accept)
		{
			_Layer = layer;
			_Oid = recordNo;
			_Accept = accept;
		}
	}

	/// <summary>
	/// Raised before a shape is transformed; carries the shape, the kind of transform and a
	/// writable Accept flag.
	/// </summary>
	public class BeforeTransformEventArgs : System.EventArgs
	{
		private Layer _layer;
		private int _recordNo;
		private BaseShape _shape;
		private TransformType _transformType;
		private bool _accept;

		public Layer Layer
		{
			get	{ return _layer; }
		}

		public int RecordNo
		{
			get { return _recordNo; }
		}

		public BaseShape Shape
		{
			get	{ return _shape; }
		}

		public TransformType TransformType
		{
			get { return _transformType; }
		}

		/// <summary>
		/// Initial value comes from the constructor; a handler may change it to allow or block the
		/// transform.
		/// </summary>
		public bool Accept
		{
			get	{ return _accept; }
set { _accept = value; }
		}

		public BeforeTransformEventArgs(Layer layer, int recordNo, BaseShape shape, TransformType transformType, bool accept)
		{
			_layer = layer;
			_recordNo = recordNo;
			_shape = shape;
			_transformType = transformType;
			_accept = accept;
		}
	}

	/// <summary>
	/// Raised before a shape is inserted into a layer; Accept decides whether the insert goes
	/// ahead.
	/// </summary>
	public class BeforeInsertEventArgs : System.EventArgs
	{
		private Layer _layer;
		private BaseShape _shape;
		private bool _accept;

		public Layer Layer
		{
			get { return _layer; }
		}

		public BaseShape Shape
		{
			get { return _shape; }
		}

		public bool Accept
		{
			get { return _accept; }
set { _accept = value; }
		}

		public BeforeInsertEventArgs(Layer layer, BaseShape shape, bool accept)
		{
			_layer = layer;
			_shape = shape;
			_accept = accept;
		}
	}

	/// <summary>
	/// Carries a user-defined field definition to a handler, which checks it and answers through
	/// DataType and Accept.
	/// </summary>
	public class UdfCheckEventArgs : System.EventArgs
	{
		private IShapeEnumerator _Enumerator;
		private string _LayerName;
		private string _Identifier;
		private ParameterCollection _Parameters;
		/// <summary>
		/// In-out value: holds the target column type on input and is overwritten by the handler
		/// with the type the field yields.
		/// </summary>
		private ExpressionType _DataType;
		/// <summary>
		/// In-out flag: true on input when the field looks correct; a handler clears it to report
		/// an error.
		/// </summary>
		private bool _Accept;

		/// <summary>
		/// Gets Iterator to a working set of the UDFs layer.
		/// </summary>
		public IShapeEnumerator Enumerator
		{
			get
			{
				return _Enumerator;
			}
		}

		/// <summary>
		/// Gets Name of the layer that owns this UDF.
		/// </summary>
		public string LayerName
		{
			get
			{
				return _LayerName;
			}
		}

		/// <summary>
		/// Gets User-defined field identifier.
		/// </summary>
		public System.String Identifier
		{
			get
			{
				return _Identifier;
			}
		}

		/// <summary>
		/// Gets UDF expression parameters.
		/// </summary>
		public ParameterCollection Parameters
		{
			get
			{
				return _Parameters;
			}
		}

		/// <summary>
		/// Gets or sets -on input specifies the data type of the target
		/// data store column. -set this to the UDF data type expected.
		/// </summary>
		public ExpressionType DataType
		{
			get
			{
				return _DataType;
			}
			set
			{
				_DataType = value;
			}
		}

		/// <summary>
		/// Gets or sets -on input is true if the UDF is correct. -set to false if there is an error.
		/// </summary>
		public System.Boolean Accept
		{
			get
			{
				return _Accept;
			}
			set
			{
				_Accept = value;
			}
		}

		/// <summary>
		/// Full form, used when an enumerator over the layer's working set is available.
		/// </summary>
		public UdfCheckEventArgs(string layerName, string identifier, ParameterCollection parameters, ExpressionType dataType, bool accept, IShapeEnumerator enumerator)
		{
			_LayerName = layerName;
			_Identifier = identifier;
			_Parameters = parameters;
			_DataType = dataType;
			_Accept = accept;
			_Enumerator = enumerator;
		}

		/// <summary>
		/// Chains to the full constructor with a null enumerator, so Enumerator is null for args
		/// built this way.
		/// </summary>
		public UdfCheckEventArgs(string layerName, string identifier, ParameterCollection parameters, ExpressionType dataType, bool accept)
			: this(layerName, identifier, parameters, dataType, accept, null) { }

	}

	/// <summary>
	/// Carries a user-defined field, its parameters and the current record to a handler, which
	/// returns the computed text through Value.
	/// </summary>
	public class UdfSolveEventArgs : System.EventArgs
	{
		private IShapeEnumerator _enumerator;
		private string _identifier;
		private ParameterCollection _parameters;
		private Layer _layer;
		private int _recordNo;
		/// <summary>
		/// In-out text: starts as the last value passed by the raiser and is replaced by the
		/// handler's result.
		/// </summary>
		private string _value;

		/// <summary>
		/// Gets Iterator to a working set of the UDFs layer.
		/// </summary>
		public IShapeEnumerator Enumerator
		{
			get
			{
				return _enumerator;
			}
		}

		/// <summary>
		/// Gets User-defined field identifier.
		/// </summary>
		public System.String Identifier
		{
			get
			{
				return _identifier;
			}
		}

		/// <summary>
		/// Gets UDF expression parameters.
		/// </summary>
		public ParameterCollection Parameters
		{
			get
			{
				return _parameters;
			}
		}

		/// <summary>
		/// Gets the layer that owns the UDF.
		/// </summary>
		public Layer Layer
		{
			get
			{
				return _layer;
			}
		}

		/// <summary>
		/// Gets Current data record number.
		/// </summary>
		public System.Int32 RecordNo
		{
			get
			{
				return _recordNo;
			}
		}

		/// <summary>
		/// Gets or sets  -on input specifies the last revised value if any. -set to change the computed field value.
		/// </summary>
		public System.String Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}


		/// <summary>
		/// Chains to the full constructor with a null enumerator; the oid argument becomes
		/// RecordNo.
		/// </summary>
		public UdfSolveEventArgs(string identifier, ParameterCollection parameters, Layer layer, int oid, string ident)
			: this(identifier, parameters, layer, oid, ident, null) { }

		public UdfSolveEventArgs(string identifier, ParameterCollection parameters, Layer layer, int recordNo, string ident, IShapeEnumerator enumerator)
		{
			_identifier = identifier;
			_parameters = parameters;
			_layer = layer;
			_recordNo = recordNo;
			// The ident argument is the initial Value, not an identifier; Identifier comes from
			// the first argument.
			_value = ident;
			_enumerator = enumerator;
		}

	}

	/// <summary>
	/// Asks a handler whether one control point of a shape may be selected; Accept holds the
	/// answer.
	/// </summary>
	public class IsControlPointSelectableEventArgs : System.EventArgs
	{
		private BaseShape _shape;
		private Layer _layer;
		private int _recordNo;
		/// <summary>
		/// Position of the control point within the shape, qualified by ControlPointType.
		/// </summary>
		private int _index;
		private ControlPointType _controlPointType;

		private bool _accept;

		public BaseShape Shape
		{
			get { return _shape; }
		}

		public Layer Layer
		{
			get { return _layer; }
		}

		public int RecordNo
		{
			get { return _recordNo; }
		}

		public int Index
		{
			get { return _index; }
		}

		public ControlPointType ControlPointType
		{
			get { return _controlPointType; }
		}

		public bool Accept
		{
			get { return _accept; }
			set { _accept = value; }
		}

		/// <summary>
		/// All values are stored as given; only Accept may change afterwards.
		/// </summary>
		public IsControlPointSelectableEventArgs(BaseShape shape, Layer layer, int recordNo, int index, ControlPointType controlPointType, bool accept)
		{
			_shape = shape;
			_layer = layer;
			_recordNo = recordNo;
			_index = index;
			_controlPointType = controlPointType;
			_accept = accept;
		}
	}

	/// <summary>
	/// Reports that a control point was moved; all properties are read-only.
	/// </summary>
	public class ControlPointChangedEventArgs : System.EventArgs
	{
		private BaseShape _shape;
		private Layer _layer;
		private int _recordNo;
		private int _index;
		private ControlPointType _controlPointType;
		/// <summary>
		/// Position the control point was moved to.
		/// </summary>
		private PointReal _newPosition;

		public BaseShape Shape
		{
			get { return _shape; }
		}

		public Layer Layer
		{
			get { return _layer; }
		}

		public int RecordNo
		{
			get { return _recordNo; }
		}

		public int Index
		{
			get { return _index; }
		}

		public ControlPointType ControlPointType
		{
			get { return _controlPointType; }
		}

		public PointReal NewPosition
		{
			get { return _newPosition; }
		}

		public ControlPointChangedEventArgs(BaseShape shape, Layer layer, int recordNo, int index, ControlPointType controlPointType, PointReal newPosition)
		{
			_shape = shape;
			_layer = layer;
			_recordNo = recordNo;
			_index = index;
			_controlPointType = controlPointType;
			_newPosition = newPosition;
		}
	}

	/// <summary>
	/// Progress report with a stage, caption and a Min..Max range holding Position.
	/// </summary>
	public class ProgressEventArgs : System.EventArgs
	{
		private ProgressStage _stage;
		private string _caption;
		/// <summary>
		/// The zero initialisers are always replaced, since the only constructor assigns all three
		/// range values; Position is not checked against the range.
		/// </summary>
		private int _min = 0;
		private int _max = 0;
		private int _position = 0;

		public int Min
		{
			get { return _min; }
		}

		public int Max
		{
			get { return _max; }
		}

		public int Position
		{
			get { return _position; }
		}
		public string Caption
		{
			get { return _caption; }
		}
		public ProgressStage Stage
		{
			get { return _stage; }
		}
		public ProgressEventArgs(ProgressStage stage, string caption, int min, int max, int position)
		{
			_stage = stage;
			_caption = caption;
			_min = min;
			_max = max;
			_position = position;
		}
	}

	/// <summary>
	/// Lets a handler replace the hint text for a record and decide whether it is shown.
	/// </summary>
	public class ShowHintEventArgs : System.EventArgs
	{
		private Layer _layer;
		private int _recordNo;
		private string _hint;
		private bool _showHint;

		public Layer Layer
		{
			get { return _layer; }
		}

		public int RecordNo
		{
			get { return _recordNo; }
		}

		/// <summary>
		/// Starts with the raiser's text; a handler may replace it.
		/// </summary>
		public string Hint
		{
			get { return _hint; }
			set { _hint = value; }
		}

		public bool ShowHint
		{
			get { return _showHint; }
			set { _showHint = value; }
		}

		public ShowHintEventArgs(Layer layer, int recordNo, string hint, bool showhint)
		{
			_layer = layer;
			_recordNo = recordNo;
			_hint = hint;
			_showHint = showhint;
		}
	}

	/// <summary>
	/// Carries only a layer name, for events where the layer object itself is not passed.
	/// </summary>
	public class LayerNameEventArgs : System.EventArgs
	{
		private string _layerName;

		public string LayerName
		{ get{ return _layerName; } }

        public LayerNameEventArgs(string layerName)
		{
			_layerName = layerName;
		}
	}

	/// <summary>
	/// Carries only a layer reference.
	/// </summary>
	public class LayerEventArgs : System.EventArgs
	{
		private Layer _layer;

        public Layer Layer
        { get { return _layer; } }

        public LayerEventArgs(Layer layer)
        {
            _layer = layer;
        }
	}

	/// <summary>
	/// Reports print progress and lets a handler request cancellation.
	/// </summary>
	public class PrintProgressEventArgs : System.EventArgs
	{
		private int _percent;
		/// <summary>
		/// Starts false; only a handler's setter can make it true, since the constructor takes no
		/// cancel value.
		/// </summary>
		private bool _cancel = false;

		public int Percent
		{
			get { return _percent; }
		}

		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}

		/// <summary>
		/// The percentage is stored as given, with no range check.
		/// </summary>
		public PrintProgressEventArgs(int percent)
		{
			_percent = percent;
		}
	}

	/// <summary>
	/// Carries an error message plus whether processing may continue, which a handler can change.
	/// </summary>
	public class ErrorEventArgs : System.EventArgs
	{
		private string _message;
		private bool _canContinue;

		public string Message
		{
			get { return _message; }
		}

		/// <summary>
		/// Starts with the raiser's value; a handler may change it.
		/// </summary>
		public bool CanContinue
		{
			get { return _canContinue; }
			set { _canContinue = value; }
		}

		public ErrorEventArgs(string message, bool canContinue)
		{
			_message = message;
			_canContinue = canContinue;
		}
	}

    /// <summary>
    /// Timer tick data whose only content is a Cancel flag a handler can set.
    /// </summary>
    public class TimerEventArgs : System.EventArgs
    {
        private bool _cancel = false;

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        /// <summary>
        /// Unlike PrintProgressEventArgs, the initial Cancel value is supplied by the raiser.
        /// </summary>
        public TimerEventArgs(bool cancel)
        {
            _cancel = cancel;
        }
    }

    /// <summary>
    /// Carries a point to a handler, which replaces it with the converted point.
    /// </summary>
    public class ConvertPointEventArgs : System.EventArgs
    {
        private PointReal _point;

        /// <summary>
        /// In-out value: the input point on entry, the converted point after the handler runs.
        /// </summary>
        public PointReal Point
        {
            get { return _point; }
            set { _point = value; }
        }

        public ConvertPointEventArgs(PointReal pt)
        {
            _point = pt;
        }
    }

    /// <summary>
    /// Same pattern as ConvertPointEventArgs, but for a single measure value.
    /// </summary>
    public class ConvertMeasureEventArgs : System.EventArgs
    {
        private double _measure;

        /// <summary>
        /// In-out value: the input measure, replaced by the converted measure.
        /// </summary>
        public double Measure
        {
            get { return _measure; }
            set { _measure = value; }
        }

        public ConvertMeasureEventArgs(double measure)
        {
            _measure = measure;
        }
    }
}
