/*
 * Evaluates an if-style function of three parameters: each typed accessor re-checks the
 * parameters, evaluates the first as a condition, and forwards the call to the second parameter
 * when it is true or to the third when it is false.
 */
using System;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core.Expressions
{
	public class Conditional : Function
	{
		
		public Conditional(ParameterCollection aParameters) : base(aParameters)
		{
		}
		#region Internals

		private void CheckParameters()
		{
			if ((ParameterCount != 3) || (Param(0).ExpressionType != ExpressionType.Boolean))
				Globals.GisError(Strings.Expression_IfInvalid);
		}

		/// <summary>
		/// Runs on every access, so ExpressionType and the values can differ between calls if the
		/// condition's value changes.
		/// </summary>
		private Expression Rex()
		{
			CheckParameters();
			if (Param(0).AsBoolean)
				return Param(1);
			else
				return Param(2);
		}

		#endregion
		#region Overrides

		public override string AsString
		{
			get { return Rex().AsString; }
		}
		
		public override double AsFloat
		{
			get { return Rex().AsFloat; }
		}
		
		public override int AsInteger
		{
			get { return Rex().AsInteger; }
		}
		
		public override bool AsBoolean
		{
			get { return Rex().AsBoolean; }
		}
		
		public override ExpressionType ExpressionType
		{
			get { return Rex().ExpressionType; }
		}
		
		#endregion
	}
}
