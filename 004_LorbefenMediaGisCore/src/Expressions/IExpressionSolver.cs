/*
 * Contract a query solver exposes to expressions: the default layer and shape enumerator, the data
 * source, and the parts of a select query, namely expression, columns, ordering, table, top count
 * and select-all flag.
 */
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core.Expressions
{
    public interface IExpressionSolver
    {
        Layer DefaultLayer
        {
            get;
        }
        /// <summary>
        /// Return enumerador para o mapa corrente
        /// </summary>
        IShapeEnumerator Enumerator { get; }
        Expression Expression { get; set; }
        DataSource DataSource { get; }
        List<Expression> SelectColumns { get; }
        List<Expression> OrderByList { get; }
        string SelectTable { get; set; }
        int TopN { get; set; }
        bool SelectAll { get; set; }
        Expression IdFunction(string layerName, string identifier, ParameterCollection parameters);
    }
}
