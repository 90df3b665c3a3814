/*
 * Serves as an expression function that reads a value from a database column and converts it to
 * the type the expression asks for. Without an enumerator it reads the column's current Value;
 * with one, it reads the value for the enumerator's current EnumData. When an identifier is set,
 * PropertyReflector extracts that named member from the value. Each As* accessor converts the
 * result with System.Convert, and a null value becomes an empty string, 0 or false. ExpressionType
 * is derived from the column type, or from the member type when an identifier is set.
 */
using System;
using System.Windows.Forms;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core.Expressions
{
		public class NativeExpr : Function
		{
				private IShapeEnumerator _Enumerator;
				private Layer _Layer;
				private DBColumn _Column;
				private string _Identifier;
				/// <summary>
				/// Resolves the identifier against both runtime values and declared types, so
				/// values and ExpressionType follow the same member.
				/// </summary>
				private readonly PropertyReflector _Reflector = new PropertyReflector();

				public NativeExpr(ParameterCollection parameters, Layer layer, DBColumn c, string identifier, IShapeEnumerator enumerator) : base(parameters)
				{
						_Layer = layer;
						_Column = c;
						_Identifier = identifier;
						_Enumerator = enumerator;
				}


				public override string AsString
				{
						get
						{
								// The source is chosen on every read, so with an enumerator the
								// result follows its current position.
								object v = _Enumerator == null ? _Column.Value : _Column.GetValue(_Enumerator.EnumData);
								if (v == null) return string.Empty;

								if (!string.IsNullOrEmpty(_Identifier))
										return Convert.ToString(_Reflector.GetValue(v, _Identifier));

								return Convert.ToString(v);
						}
				}

				public override double AsFloat
				{
						get
						{
								object v = _Enumerator == null ? _Column.Value : _Column.GetValue(_Enumerator.EnumData);
								if (v == null) return 0;

								if (!string.IsNullOrEmpty(_Identifier))
										return Convert.ToDouble(_Reflector.GetValue(v, _Identifier));

								return Convert.ToDouble(v);
						}
				}

				public override int AsInteger
				{
						get
						{
								// Convert.ToInt32 rounds fractional values to the nearest integer
								// rather than truncating them.
								object v = _Enumerator == null ? _Column.Value : _Column.GetValue(_Enumerator.EnumData);
								if (v == null) return 0;

								if (!string.IsNullOrEmpty(_Identifier))
										return Convert.ToInt32(_Reflector.GetValue(v, _Identifier));

								return Convert.ToInt32(v);
						}
				}

				public override bool AsBoolean
				{
						get
						{
								object v = _Enumerator == null ? _Column.Value : _Column.GetValue(_Enumerator.EnumData);
								if (v == null) return false;

								if (!string.IsNullOrEmpty(_Identifier))
										return Convert.ToBoolean(_Reflector.GetValue(v, _Identifier));

								return Convert.ToBoolean(v);
						}
				}

				public override ExpressionType ExpressionType
				{
						get
						{
								// Uses declared types rather than values, so the result is known
								// without reading a row.
								Type t;
								if (string.IsNullOrEmpty(_Identifier))
										t = _Column.DataType;
								else
										t = _Reflector.GetType(_Column.DataType, _Identifier);

								// A char is reported as String; any type not listed below, such as
								// DateTime, also falls back to String.
								if (t == typeof(string) || t == typeof(char))
										return ExpressionType.String;

								if (t == typeof(byte) || t == typeof(short) || t == typeof(int) || t == typeof(long))
										return ExpressionType.Integer;

								if (t == typeof(float) || t == typeof(double) || t == typeof(decimal))
										return ExpressionType.Float;

								if (t == typeof(bool))
										return ExpressionType.Boolean;

								return ExpressionType.String;
						}
				}
		}
}
