namespace Lorbefen.MediaGis.Core.Expressions
{
    /// <summary>
    /// Kinds of layer a query can run against; ComplexExpression is the kind with no identifier.
    /// </summary>
    public enum queryLayerKind
    {
        FixedRecords,
        AllRecords,
        QueryVector,
        QueryScope,
        QueryLayer,
        /// <summary>
        /// layer for complex expression, without identifier
        /// </summary>
        ComplexExpression
    }
}
