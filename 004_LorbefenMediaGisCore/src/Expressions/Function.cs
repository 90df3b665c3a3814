namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// An expression computed from a list of argument expressions, read by index in the order they
	/// were given. A function called with no argument list has no parameters.
	/// </summary>
	public abstract class Function : Expression
	{
		private ParameterCollection _Parameters;

		public ParameterCollection Parameters
		{
			get { return _Parameters; }
		}

		public int ParameterCount
		{
			get { return _Parameters == null ? 0 : _Parameters.Count; }
		}

		public Expression Param(int index)
		{
			return _Parameters[index];
		}

		public Function(ParameterCollection aParameters)
		{
			_Parameters = aParameters;
		}
	}
}
