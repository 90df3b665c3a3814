/*
 * Tests the expression solver against a layer of four towns that CreateTownsLayer builds fresh for
 * each test. A where clause filters records through GetRecordsForQuery, and a parsed select with
 * an order by drives Globals.SortOrderList. CheckExpression and ParseExpression must tell valid
 * text from invalid text, and like must honour an escape character.
 */
using System;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.Core.Expressions;
using Xunit;

namespace Animator.Tests
{
    public class CoreExpressionTests
    {
        /// <summary>
        /// Paired by index with the pops array in CreateTownsLayer.
        /// </summary>
        private static readonly string[] Names = { "Berlin", "Bonn", "Hamburg", "Bremen" };

        // A Cad layer "Towns" with a Name and a Pop column and one point per town.
        private static Layer CreateTownsLayer()
        {
            Cad cad = new Cad();
            DBColumnCollection columns = new DBColumnCollection();
            columns.Add("Name", typeof(string), 20);
            columns.Add("Pop", typeof(int), 0);
            cad.AddLayer("Towns", columns);
            Layer layer = cad.Layers["Towns"];
            int[] pops = { 3600, 330, 1800, 560 };
            for (int i = 0; i < Names.Length; i++)
            {
                // Values are set on the shared column collection before each AddShape, which
                // stores them with that town's point.
                columns["Name"].Value = Names[i];
                columns["Pop"].Value = pops[i];
                layer.AddShape(new PointShape(new PointReal(i * 10, i * 10)), columns);
            }
            return layer;
        }

        [Fact]
        public void WhereClauseSelectsAndOrdersRecords()
        {
            Layer layer = CreateTownsLayer();
            // Of the towns starting with B, Bonn (330) falls below 500, so Berlin (3600) and
            // Bremen (560) are left; Hamburg fails the like.
            List<int> oids = layer.GetRecordsForQuery("Name like 'B%' and Pop between 500 and 5000");

            ExpressionSolver solver = new ExpressionSolver(layer);
            solver.ParseExpression("select * from Towns order by Pop");
            // SortOrderList reorders oids in place by the solver's order by Pop, ascending, so
            // Bremen (560) comes before Berlin (3600).
            Globals.SortOrderList(layer, solver, oids);

            List<string> found = new List<string>();
            foreach (int oid in oids)
            {
                layer.Go(oid);
                found.Add((string)layer.Columns["Name"].Value);
            }
            Assert.Equal(new[] { "Bremen", "Berlin" }, found.ToArray());
            Assert.True(solver.SelectAll);
            Assert.Equal("Towns", solver.SelectTable);
        }

        [Fact]
        public void SyntaxErrorIsReported()
        {
            ExpressionSolver solver = new ExpressionSolver(CreateTownsLayer());
            Assert.True(solver.CheckExpression("upper(Name) + ' ' + Pop"));
            Assert.False(solver.CheckExpression("Pop > "));
            // A complete comparison followed by a stray column name throws. The message must
            // contain "col", and the solver's Expression must be null afterwards.
            Exception error = Assert.ThrowsAny<Exception>(() => solver.ParseExpression("Pop > 100 Name"));
            Assert.Contains("col", error.Message);
            Assert.Null(solver.Expression);
        }

        [Fact]
        public void LikeEscapedUnderscoreIsLiteral()
        {
            ExpressionSolver solver = new ExpressionSolver(CreateTownsLayer());
            // With '!' as the escape, '!_' matches a literal underscore instead of any one
            // character, so 'a_b' matches.
            solver.ParseExpression("'a_b' like 'a!_b' escape '!'");
            Assert.True(solver.Expression.AsBoolean);
        }
    }
}
