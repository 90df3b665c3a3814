/*
 * Holds one parsed input as plain settable values: a command kind, a string, a number, a point and
 * a vector, plus flags marking angle, polar and relative interpretation. Nothing here parses or
 * validates; each property just reads or writes its field.
 */
namespace Lorbefen.MediaGis.Core
{
	public class ParsedData
	{
		private InputType _command;
		private string _stringValue;
		private double _floatValue;
		private bool _isAngle;
		private bool _isAngle2;
		private bool _isPolar;
		private bool _isRelative;
		/// <summary>
		/// PointValue starts at (0, 0) and Vector at a new instance, so neither is null before
		/// assignment, while StringValue starts null.
		/// </summary>
		private PointReal _pointValue = new PointReal(0.0, 0.0);
		private Vector _vector = new Vector(5);

		public InputType Command
		{
			get
			{
				return this._command;
			}
			set
			{
				this._command = value;
			}
		}

		public string StringValue
		{
			get
			{
				return this._stringValue;
			}
			set
			{
				this._stringValue = value;
			}
		}

		public double FloatValue
		{
			get
			{
				return this._floatValue;
			}
			set
			{
				this._floatValue = value;
			}
		}

		public bool IsAngle
		{
			get
			{
				return this._isAngle;
			}
			set
			{
				this._isAngle = value;
			}
		}

		public bool IsAngle2
		{
			get
			{
				return this._isAngle2;
			}
			set
			{
				this._isAngle2 = value;
			}
		}

		public bool IsPolar
		{
			get
			{
				return this._isPolar;
			}
			set
			{
				this._isPolar = value;
			}
		}

		public bool IsRelative
		{
			get
			{
				return this._isRelative;
			}
			set
			{
				this._isRelative = value;
			}
		}

		public PointReal PointValue
		{
			get
			{
				return this._pointValue;
			}
			set
			{
				this._pointValue = value;
			}
		}

		public Vector Vector
		{
			get
			{
				return this._vector;
			}
			set
			{
				this._vector = value;
			}
		}
	}
}
