using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core.Expressions
{
	// implemented almost like a variant array. Holds the arguments that might be passed inside a function call.

	public class ParameterCollection : List<Expression>
	{
		public string AsString(int n)
		{
			return this[n].AsString;
		}

		public double AsFloat(int n)
		{
			return this[n].AsFloat;
		}

		public int AsInteger(int n)
		{
			return this[n].AsInteger;
		}

		public bool AsBoolean(int n)
		{
			return this[n].AsBoolean;
		}

		public ExpressionType ExpressionType(int n)
		{
			return this[n].ExpressionType;
		}

		/// <summary>
		/// The index is passed straight to List, so an out-of-range argument throws.
		/// </summary>
		public new Expression this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		/// <summary>
		/// Arguments keep the order given, which is the order the function reads them by index.
		/// </summary>
		public ParameterCollection(params Expression[] list)
		{
			for (int i = 0; i < list.Length; i++)
				this.Add(list[i]);
		}
	}
}
