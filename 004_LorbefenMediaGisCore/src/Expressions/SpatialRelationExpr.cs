namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// The relation keyword of a spatial query (contains, intersects, ...), passed to the query
	/// functions as a parameter; its integer value is the SpatialRelation.
	/// </summary>
	public class SpatialRelationExpr : Expression
	{
		private SpatialRelation _Relation;

		public override int AsInteger
		{
			get { return (int)_Relation; }
		}

		public override ExpressionType ExpressionType
		{
			get { return ExpressionType.Integer; }
		}

		public SpatialRelationExpr(SpatialRelation aRelation)
		{
			_Relation = aRelation;
		}
	}
}
