/*
 * Turns the token stream of a Scanner into Expression trees and writes the outcome into the
 * per-thread Solver: SelectColumns, TopN, SelectAll, SelectTable, the filter Expression and
 * OrderByList. The parser keeps one token of lookahead in la and the last consumed token in t, and
 * every grammar method chooses its branch from la.kind before moving on with Get or Expect. Each
 * precedence level calls the next tighter one and folds repeated operators to the left. Names,
 * shapes and queries are built through Solver.IdFunction, Solver.DataSource and Solver.Enumerator,
 * so Solver must be set before Parse runs. Errors go into errors, and a FatalError then unwinds
 * the descent back to Parse.
 */
using System;
using System.Globalization;
using Lorbefen.MediaGis.Core.Expressions;
using Lorbefen.MediaGis.Core.ScriptParser;

namespace Lorbefen.MediaGis.Core.ExpressionParser
{
    /// <summary>
    /// Recursive-descent parser of the query language. It reads either a plain expression or
    ///   select [top n] (* | expr {, expr}) from table [where expr]
    /// followed in both cases by an optional order by expr [desc|asc] {, ...}, and hands the
    /// results to the static Solver. Precedence, lowest first: or/xor, and, not, comparisons
    /// (= &lt;&gt; &lt; &gt; &lt;= &gt;=, [not] between/in/like, spatial relations), + -,
    /// * / div mod exp &lt;&lt; &gt;&gt;, unary + -. Names are resolved by Solver.IdFunction, so
    /// "layer.field" and "layer.shape" reach other layers. A spatial query reads
    ///   shape-ref relation ( (polyline|polygon|buffer|vector) (x,y; x,y; ...) [width w] [filter (expr)]
    ///                      | shape-ref [records all | records (oid, ...)]
    ///                      | scope(shape-ref, expr) | (spatial query) )
    /// where shape-ref is "shape" or "layer.shape" and relation one of contains, intersects, ...
    /// Parsing stops at the first error; errors.count tells whether it failed.
    /// </summary>
    public class Parser {
        /// <summary>
        /// Token kinds come from the scanner; keywords and symbols take kinds 4 to 103 in the order
        /// of Scanner.literals, which is why the methods below test bare numbers such as 35 for '('
        /// and 42 for ','.
        /// </summary>
        public const int _EOF = 0;
        public const int _ident = 1;
        public const int _number = 2;
        public const int _string = 3;

        // Set just before Parse on the same thread; one per thread, so a repaint thread parsing
        // labels does not take over the solver of another parse.
        [ThreadStatic]
        public static IExpressionSolver Solver;

        public Scanner scanner;
        public Errors errors;

        public Token t;    // last recognized token
        public Token la;   // lookahead token

        public Parser(Scanner scanner) {
            this.scanner = scanner;
            errors = new Errors();
        }

        /// <summary>
        /// Records the error at the lookahead, the token that did not fit, then throws so the whole
        /// descent unwinds to Parse; n is the expected kind when called from Expect, otherwise a
        /// rule code from 105 up.
        /// </summary>
        void SynErr (int n) {
            errors.SynErr(la.line, la.col, n);
            throw new FatalError("syntax error " + n);
        }

        /// <summary>
        /// Semantic errors point at t, the token just consumed, such as the unknown name in
        /// Identify; throwing keeps later rules from working with a null node.
        /// </summary>
        void SemErr (string msg) {
            errors.SemErr(t.line, t.col, msg);
            throw new FatalError(msg);
        }

        /// <summary>
        /// Shifts the window one token: the old lookahead becomes t and the scanner supplies the
        /// next one.
        /// </summary>
        void Get () {
            t = la;
            la = scanner.Scan();
        }

        void Expect (int n) {
            if (la.kind == n) Get(); else SynErr(n);
        }

        // Names, numbers, strings, signs, "(" and every keyword word (functions, not, ...).
        bool StartsExpression() {
            switch (la.kind) {
                case _ident: case _number: case _string: case 25: case 26: case 35:
                    return true;
            }
            // The kind test comes before la.val[0] because the end token has an empty value;
            // symbol tokens such as ')' or '.shape' start with a non-letter, so only keyword words
            // pass here.
            return la.kind > _string && Char.IsLetter(la.val[0]);
        }

        void GNExpr() {
            // Solver is reused from one parse to the next, so these two lists are emptied here;
            // TopN, SelectAll, SelectTable and Expression are only written when their clause is
            // met.
            Solver.SelectColumns.Clear();
            Solver.OrderByList.Clear();
            // Example: select top 10 a, b from roads where a > 1 sets TopN to 10, adds two
            // SelectColumns, sets SelectTable to roads and sets Expression; without select, the
            // whole text is the expression.
            if (la.kind == 4) {
                Get();
                if (la.kind == 5) {
                    Get();
                    Expect(_number);
                    Solver.TopN = Convert.ToInt32(t.val);
                }
                // Kind 6 is '*', which elsewhere means multiplication; directly after select or
                // top n it stands for all columns.
                if (la.kind == 6) {
                    Get();
                    Solver.SelectAll = true;
                } else if (StartsExpression()) {
                    Solver.SelectColumns.Add(Expr());
                    while (la.kind == 42) {
                        Get();
                        Solver.SelectColumns.Add(Expr());
                    }
                } else SynErr(105);
                Expect(7);
                // The table must be a plain ident, so a table whose name is a keyword is refused
                // here, even though Factor accepts such names.
                Expect(_ident);
                Solver.SelectTable = t.val;
                if (la.kind == 8) {
                    Get();
                    Solver.Expression = Expr();
                }
            } else if (StartsExpression()) {
                Solver.Expression = Expr();
            } else SynErr(106);
            // order by follows both the select form and the plain expression form.
            if (la.kind == 9) {
                Get();
                Expect(10);
                OrderItem();
                while (la.kind == 42) {
                    Get();
                    OrderItem();
                }
            }
        }

        /// <summary>
        /// desc marks the key's own node as Descending; asc is read but changes nothing, so
        /// ascending is the default.
        /// </summary>
        void OrderItem() {
            Expression e = Expr();
            if (la.kind == 102) {
                Get();
                e.Descending = true;
            } else if (la.kind == 103) Get();
            Solver.OrderByList.Add(e);
        }

        /// <summary>
        /// or and xor share the lowest level and fold left, so a or b xor c becomes (a or b) xor c.
        /// </summary>
        Expression Expr() {
            Expression e = AndExpr();
            while (la.kind == 12 || la.kind == 13) {
                Operator op = la.kind == 12 ? Operator.Or : Operator.Xor;
                Get();
                e = new BinaryOp(op, e, AndExpr());
            }
            return e;
        }

        Expression AndExpr() {
            Expression e = NotExpr();
            while (la.kind == 11) {
                Get();
                e = new BinaryOp(Operator.And, e, NotExpr());
            }
            return e;
        }

        /// <summary>
        /// A prefix not binds looser than comparisons: not a = b is not (a = b), and not not a
        /// nests twice.
        /// </summary>
        Expression NotExpr() {
            if (la.kind == 20) {
                Get();
                return new UnaryOp(Operator.Not, NotExpr());
            }
            return Relation();
        }

        Expression Relation() {
            // Only one comparison is taken at this level, so a = b = c parses a = b and leaves '=
            // c', which then fails the end check in Parse.
            Expression e = SimpleExpr();
            if (la.kind >= 14 && la.kind <= 19) {
                Operator op = RelationalOp();
                e = new Expressions.RelationalOp(op, e, SimpleExpr());
            } else if (la.kind >= 20 && la.kind <= 23) {
                // Kind 20 here is the infix not of x not between/in/like; after it, only those
                // three keywords may follow.
                bool negate = false;
                if (la.kind == 20) {
                    Get();
                    negate = true;
                }
                if (la.kind == 21) {
                    Get();
                    Expression low = SimpleExpr();
                    Expect(11);
                    Expression high = SimpleExpr();
                    // x between 1 and 5 becomes (x >= 1) and (x <= 5), with the same node e in
                    // both comparisons; Expect(11) takes the 'and', so AndExpr never sees it.
                    e = new BinaryOp(Operator.And, new Expressions.RelationalOp(Operator.GTE, e, low),
                        new Expressions.RelationalOp(Operator.LTE, e, high));
                } else if (la.kind == 22) {
                    Get();
                    Expect(35);
                    ParameterCollection list = ArgList();
                    Expect(36);
                    Expression test = null;
                    // x in (1, 2, 3) becomes ((x = 1 or x = 2) or x = 3); ArgList needs at least
                    // one item, so test is never left null.
                    foreach (Expression item in list) {
                        Expression eq = new Expressions.RelationalOp(Operator.EQ, e, item);
                        test = test == null ? eq : new BinaryOp(Operator.Or, test, eq);
                    }
                    e = test;
                } else if (la.kind == 23) {
                    Get();
                    ParameterCollection p = new ParameterCollection(e, SimpleExpr());
                    if (la.kind == 24) {
                        Get();
                        p.Add(SimpleExpr());
                    }
                    // The like node carries the negation itself, so negate is cleared to avoid a
                    // second Not wrapper; an escape expression becomes a third parameter.
                    e = new SQLLikeExpr(p, negate);
                    negate = false;
                } else SynErr(107);
                if (negate) e = new UnaryOp(Operator.Not, e);
            } else if (la.kind >= 94 && la.kind <= 101 && e is ShapeExpr) {
                e = SpatialQuery(e);
            }
            return e;
        }

        Operator RelationalOp() {
            Operator op = Operator.EQ;
            switch (la.kind) {
                case 14: op = Operator.GTE; break;
                case 15: op = Operator.LTE; break;
                case 16: op = Operator.GT; break;
                case 17: op = Operator.LT; break;
                case 18: op = Operator.EQ; break;
                case 19: op = Operator.NEQ; break;
                default: SynErr(107); break;
            }
            Get();
            return op;
        }

        Expression SimpleExpr() {
            Expression e = Term();
            // + and - fold left, so 10 - 3 - 2 is (10 - 3) - 2 = 5.
            while (la.kind == 25 || la.kind == 26) {
                Operator op = la.kind == 25 ? Operator.Plus : Operator.Minus;
                Get();
                e = new BinaryOp(op, e, Term());
            }
            return e;
        }

        Expression Term() {
            Expression e = Unary();
            // All seven operators share one level and fold left, so 8 / 2 * 2 is (8 / 2) * 2. Kind
            // 30, exp, is an operator here but a function in Factor; which one applies depends on
            // whether an operand has already been read.
            while (true) {
                Operator op;
                switch (la.kind) {
                    case 6: op = Operator.Mult; break;
                    case 27: op = Operator.Divide; break;
                    case 28: op = Operator.Div; break;
                    case 29: op = Operator.Mod; break;
                    case 30: op = Operator.Exp; break;
                    case 31: op = Operator.Shl; break;
                    case 32: op = Operator.Shr; break;
                    default: return e;
                }
                Get();
                e = new BinaryOp(op, e, Unary());
            }
        }

        Expression Unary() {
            // Signs bind tighter than every binary operator and may repeat: - -1 becomes
            // Minus(Minus(1)).
            if (la.kind == 25 || la.kind == 26) {
                Operator op = la.kind == 25 ? Operator.Plus : Operator.Minus;
                Get();
                return new UnaryOp(op, Unary());
            }
            return Factor();
        }

        Expression ExpressionConstant() {
            switch (la.kind) {
                case _number:
                    Get();
                    int i;
                    // NumberStyles.None accepts digits only, so 1.5, 2e3 or 3000000000 fail the
                    // integer parse and become FloatLiteral; a sign never reaches this point
                    // because Unary takes it.
                    if (Int32.TryParse(t.val, NumberStyles.None, CultureInfo.InvariantCulture, out i))
                        return new IntegerLiteral(i);
                    return new FloatLiteral(Double.Parse(t.val, CultureInfo.InvariantCulture));
                case _string:
                    Get();
                    return new StringLiteral(t.val);
                case 69:
                    Get();
                    return new BooleanLiteral(true);
                case 70:
                    Get();
                    return new BooleanLiteral(false);
            }
            SynErr(108);
            return null;
        }

        /// <summary>
        /// One expression is required, and every ',' demands another, so a trailing comma is an
        /// error.
        /// </summary>
        ParameterCollection ArgList() {
            ParameterCollection p = new ParameterCollection(Expr());
            while (la.kind == 42) {
                Get();
                p.Add(Expr());
            }
            return p;
        }

        // "(" args ")" after a function keyword; count is checked by the node built from it.
        ParameterCollection Arguments() {
            Expect(35);
            ParameterCollection p = ArgList();
            Expect(36);
            return p;
        }

        Expression Factor() {
            int kind = la.kind;
            ParameterCollection p;
            switch (kind) {
                case _number: case _string: case 69: case 70:
                    return ExpressionConstant();
                case 35: {
                    Get();
                    Expression e = Expr();
                    Expect(36);
                    return e;
                }
                case _ident:
                    return Identifier();
                case 33:
                    return ShapeRef();
                case 34: case 37: case 38: case 39: case 40: {
                    Get();
                    StringFunction f = kind == 34 ? StringFunction.LTrim : kind == 37 ? StringFunction.RTrim :
                        kind == 38 ? StringFunction.Trim : kind == 39 ? StringFunction.Upper : StringFunction.Lower;
                    return new StringExpression(Arguments(), f);
                }
                case 45:
                    // length(shape) is the length of the shape's outline, otherwise of the text.
                    Get();
                    p = Arguments();
                    if (p.Count == 1 && p[0] is ShapeExpr)
                        return Identify(null, "LENGTH", p);
                    return new StringExpression(p, StringFunction.Length);
                case 41:
                    Get();
                    return new StringExpression(Arguments(), StringFunction.Substring);
                case 43:
                    Get();
                    return new StringExpression(Arguments(), StringFunction.IndexOf);
                case 44:
                    // charindex(what, text) is indexof(text, what).
                    Get();
                    p = Arguments();
                    // Only a two-argument call is swapped; any other count passes unchanged to the
                    // node, which checks it.
                    if (p.Count == 2) p.Reverse();
                    return new StringExpression(p, StringFunction.IndexOf);
                case 46: case 47:
                    Get();
                    p = Arguments();
                    if (p.Count != 2) SemErr(String.Format(StringManager.Strings.Expression_InvalidParams, t.val));
                    // left(s, n) becomes substring(s, 0, n) and right(s, n) becomes substring(s,
                    // length(s) - n, n); for example, right('abcde', 2) starts at 5 - 2 = 3, and
                    // the node p[0] is used twice.
                    Expression start = kind == 46 ? (Expression)new IntegerLiteral(0) :
                        new BinaryOp(Operator.Minus, new StringExpression(new ParameterCollection(p[0]), StringFunction.Length), p[1]);
                    return new StringExpression(new ParameterCollection(p[0], start, p[1]), StringFunction.Substring);
                case 30: case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56:
                case 58: case 59: case 60: {
                    Get();
                    MathFunction f;
                    switch (kind) {
                        case 30: f = MathFunction.Exp; break;
                        case 48: f = MathFunction.Trunc; break;
                        case 49: f = MathFunction.Round; break;
                        case 50: f = MathFunction.Abs; break;
                        case 51: f = MathFunction.ArcTan; break;
                        case 52: f = MathFunction.Cos; break;
                        case 53: f = MathFunction.Sin; break;
                        case 54: f = MathFunction.Frac; break;
                        case 55: f = MathFunction.Int; break;
                        case 56: f = MathFunction.Ln; break;
                        case 58: f = MathFunction.Sqr; break;
                        case 59: f = MathFunction.Sqrt; break;
                        // Kind 60, power, is the only kind that reaches default.
                        default: f = MathFunction.Power; break;
                    }
                    return new MathExpression(Arguments(), f);
                }
                case 57:
                    Get();
                    // pi may be written with or without empty parentheses.
                    if (la.kind == 35) {
                        Get();
                        Expect(36);
                    }
                    return new FloatLiteral(Math.PI);
                case 61:
                    Get();
                    return new FormatExpr(Arguments());
                case 62:
                    Get();
                    return new DecodeExpr(Arguments());
                case 63: case 64: {
                    // minof/maxof keep the smaller/larger argument, one comparison per argument;
                    // the result has the common type of the arguments.
                    Get();
                    p = Arguments();
                    // Example minof(3, 1, 2): e starts as 3, then becomes case when 1 < 3 then 1
                    // else 3, then case when 2 < that then 2 else that; with one argument, p[0]
                    // comes back unchanged.
                    Expression e = p[0];
                    for (int i = 1; i < p.Count; i++) {
                        ExpressionType common = Expression.CommonType(p[i].ExpressionType, e.ExpressionType);
                        Expression value = p[i].ExpressionType == common ? p[i] : new TypeCast(new ParameterCollection(p[i]), common);
                        e = new CaseWhenElseExpr(new ParameterCollection(new Expressions.RelationalOp(kind == 63 ? Operator.LT : Operator.GT, p[i], e)),
                            new ParameterCollection(value), e);
                    }
                    return e;
                }
                case 65: {
                    // The form is cast(expr as type), and the type must be one of the four type
                    // keywords that GetExpressionType reads.
                    Get();
                    Expect(35);
                    Expression e = Expr();
                    Expect(66);
                    ExpressionType type = GetExpressionType();
                    Expect(36);
                    return new TypeCast(new ParameterCollection(e), type);
                }
                case 67:
                    Get();
                    return new Conditional(Arguments());
                case 76:
                    return CaseExpr();
                case 91:
                    return ScopeQuery();
                case 93:
                    Get();
                    return Identify(null, "DISTANCE", Arguments());
            }
            // Any other keyword word stands for a name, so a column may be called e.g. Width.
            if (kind > _string && Char.IsLetter(la.val[0]))
                return Identifier();
            SynErr(109);
            return null;
        }

        Expression CaseExpr() {
            ParameterCollection whens = new ParameterCollection();
            ParameterCollection thens = new ParameterCollection();
            Expression elseExpr = null;
            Expect(76);
            // At least one when ... then pair is required; the else part is optional and stays
            // null when absent.
            do {
                Expect(79);
                whens.Add(Expr());
                Expect(80);
                thens.Add(Expr());
            } while (la.kind == 79);
            if (la.kind == 77) {
                Get();
                elseExpr = Expr();
            }
            Expect(78);
            return new CaseWhenElseExpr(whens, thens, elseExpr);
        }

        // name {"." name} ["(" [args] ")"] or name ".shape". When the part before the first
        // dot names a layer, the rest is looked up in that layer.
        Expression Identifier() {
            Get();
            string name = t.val;
            // A '.shape' token straight after the name means that layer's shape; the scanner only
            // makes that token when shape is not the start of a longer name.
            if (la.kind == 68) {
                Get();
                return Identify(name, "Shape", null);
            }
            while (la.kind == 75) {
                Get();
                // After a dot a keyword is a name too (a member such as Length).
                if (la.kind != _ident && (la.kind <= _string || !Char.IsLetter(la.val[0]))) SynErr(110);
                Get();
                name += "." + t.val;
            }
            // Empty parentheses give an empty list and no parentheses give null, so IdFunction can
            // tell f() from a plain name f.
            ParameterCollection p = null;
            if (la.kind == 35) {
                Get();
                p = la.kind == 36 ? new ParameterCollection() : ArgList();
                Expect(36);
            }
            string layerName = null;
            int dot = name.IndexOf('.');
            // Only the first dot can split off a layer, and only when a data source is set and the
            // layer exists: roads.width with a layer roads gives ('roads', 'width'), otherwise
            // (null, 'roads.width'); a.b.c with a layer a gives the name 'b.c'.
            if (dot > 0 && Solver.DataSource != null && Solver.DataSource.Layers.LayerByName(name.Substring(0, dot)) != null) {
                layerName = name.Substring(0, dot);
                name = name.Substring(dot + 1);
            }
            return Identify(layerName, name, p);
        }

        Expression Identify(string layerName, string name, ParameterCollection p) {
            // A null from IdFunction is treated as an unknown name and stops the parse.
            Expression e = Solver.IdFunction(layerName, name, p);
            if (e == null) SemErr("unknown identifier " + name);
            return e;
        }

        ExpressionType GetExpressionType() {
            ExpressionType type = ExpressionType.String;
            switch (la.kind) {
                case 71: type = ExpressionType.String; break;
                case 72: type = ExpressionType.Float; break;
                case 73: type = ExpressionType.Integer; break;
                case 74: type = ExpressionType.Boolean; break;
                default: SynErr(112); break;
            }
            Get();
            return type;
        }

        /// <summary>
        /// Coordinates and widths accept only a number literal with at most one sign, not an
        /// expression; -2.5 is read as 2.5 and then negated.
        /// </summary>
        double SignedNumber() {
            bool minus = false;
            if (la.kind == 25 || la.kind == 26) {
                minus = la.kind == 26;
                Get();
            }
            Expect(_number);
            double v = Double.Parse(t.val, CultureInfo.InvariantCulture);
            return minus ? -v : v;
        }

        // polyline | polygon | buffer | vector "(" x "," y {";" x "," y} ")" ["width" w]
        Expression DefineVector() {
            // The vector keyword gives VectorType.Undefined, while polyline, polygon and buffer
            // give their own types.
            VectorType type = VectorType.Undefined;
            switch (la.kind) {
                case 81: type = VectorType.Undefined; break;
                case 82: type = VectorType.Polyline; break;
                case 83: type = VectorType.Polygon; break;
                case 84: type = VectorType.Buffer; break;
                default: SynErr(111); break;
            }
            Get();
            Expect(35);
            Vector v = new Vector(4);
            // The first pair reads no separator; each later round starts by consuming the ';' that
            // kept the loop going, so polyline(0,0; 10,5) yields two points.
            do {
                if (v.Count > 0) Get();
                double x = SignedNumber();
                Expect(42);
                v.Add(x, SignedNumber());
            } while (la.kind == 85);
            Expect(36);
            // width is optional and is 0 when absent.
            double width = 0;
            if (la.kind == 86) {
                Get();
                width = SignedNumber();
            }
            return new VectorExpr(null, v, type, width);
        }

        SpatialRelation GetSpatialRelation() {
            if (la.kind < 94 || la.kind > 101) SynErr(117);
            Get();
            // The cast depends on SpatialRelation following the keyword order from fullycontains
            // (0) to fullyoutside (7).
            return (SpatialRelation)(t.kind - 94);
        }

        // "shape" for the default layer or ident ".shape" for a named one.
        Expression ShapeRef() {
            // Kind 33 is the bare shape keyword; otherwise an ident must be followed by the
            // '.shape' token.
            if (la.kind == 33) {
                Get();
                return Identify(null, "Shape", null);
            }
            if (la.kind != _ident) SynErr(115);
            Get();
            string layerName = t.val;
            Expect(68);
            return Identify(layerName, "Shape", null);
        }

        Expression ScopeQuery() {
            Expect(91);
            Expect(35);
            ParameterCollection p = new ParameterCollection(ShapeRef());
            Expect(42);
            p.Add(Expr());
            Expect(36);
            // The query node takes Solver.Enumerator as it stands at parse time.
            return new QueryScopeExpr(p, Solver.Enumerator);
        }

        Expression SpatialQuery(Expression primary) {
            // The first two parameters are always the left shape and the relation; the right-hand
            // side decides which query node is built.
            ParameterCollection p = new ParameterCollection(primary, new SpatialRelationExpr(GetSpatialRelation()));
            if (la.kind >= 81 && la.kind <= 84) {
                p.Add(DefineVector());
                Expression filter = null;
                // filter reads a single Factor, so a condition needs parentheses: filter (a > 1)
                // works, while filter a > 1 takes only a and leaves '> 1' to fail the end check.
                if (la.kind == 88) {
                    Get();
                    filter = Factor();
                }
                return new QueryVectorExpr(p, filter, Solver.Enumerator);
            }
            if (la.kind == 33 || la.kind == _ident) {
                p.Add(ShapeRef());
                // records all adds no parameter, giving the same list as no records clause;
                // records (1, 2) adds each literal after the shape reference.
                if (la.kind == 89) {
                    Get();
                    if (la.kind == 90) Get();
                    else if (la.kind == 35) {
                        Get();
                        p.Add(ExpressionConstant());
                        while (la.kind == 42) {
                            Get();
                            p.Add(ExpressionConstant());
                        }
                        Expect(36);
                    } else SynErr(114);
                }
            } else if (la.kind == 91) {
                p.Add(ScopeQuery());
            } else if (la.kind == 35) {
                Get();
                Expression q = Expr();
                // A parenthesized right-hand side must itself be a layer, vector or scope query;
                // any other expression stops with error 116.
                if (!(q is QueryLayerExpr) && !(q is QueryVectorExpr) && !(q is QueryScopeExpr)) SynErr(116);
                Expect(36);
                p.Add(q);
            } else SynErr(113);
            return new QueryLayerExpr(p, Solver.Enumerator);
        }

        public void Parse() {
            // A dummy lookahead with an empty value primes the window, so the first Get moves the
            // real first token into la.
            la = new Token();
            la.val = String.Empty;
            try {
                Get();
                GNExpr();
                // Requiring the end token makes trailing text an error, such as the b in 'a b'.
                Expect(_EOF);
            } catch (FatalError) {
                // Already reported through errors; errors.count tells the caller.
            }
        }
    } // end Parser
}
