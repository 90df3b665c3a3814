/*
 * Holds the state of one parsed expression and resolves the identifiers met while parsing it.
 * ParseExpression and CheckExpression point the static Parser.Solver field at this instance before
 * parsing, then clear Expression and OrderByList when they fail or, for a check, in every case.
 * IdFunction maps a name, with an optional layer prefix and parameters, to an Expression node.
 * Unqualified names are tried as built-in functions, then color names, then user-defined functions
 * raised through the DataSource, and last as the Shape and Oid keywords or a column of the default
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Lorbefen.MediaGis.Core.Expressions
{
  public class ExpressionSolver : IExpressionSolver
  {
    private Object _Tag;
    private Layer _DefauLayer;
    private IShapeEnumerator _Enumerator;
    private Expression _Expression;
    private List<Expression> _OrderByList = new List<Expression>();
    private string _SelectTable;
    private int _TopN;
    private bool _SelectAll;
    private List<Expression> _SelectColumns = new List<Expression>();

    /// <summary>
    /// The layer may be null; then DataSource is null, and IdFunction can resolve only built-in
    /// functions and color names.
    /// </summary>
    public ExpressionSolver(Layer defaultLayer, IShapeEnumerator enumerator)
    {
      _DefauLayer = defaultLayer;
      _Enumerator = enumerator;
    }

    public ExpressionSolver(Layer defaultLayer)
      : this(defaultLayer, null)
    {
    }

    public Object Tag
    {
      get { return _Tag; }
      set { _Tag = value; }
    }

    /// <summary>
    /// Reached through the default layer's Layers collection; null when there is no default layer.
    /// </summary>
    public DataSource DataSource
    {
      get 
      {
        if (_DefauLayer == null) return null;
        return _DefauLayer.Layers.DataSource; 
      }
    }

    public Layer DefaultLayer
    {
      get { return _DefauLayer; }
    }

    public IShapeEnumerator Enumerator
    {
      get { return _Enumerator; }
      set { _Enumerator = value; }
    }

    public Expression Expression
    {
      get { return _Expression; }
      set { _Expression = value; }
    }

    public List<Expression> OrderByList
    {
      get { return _OrderByList; }
    }

    public string SelectTable
    {
      get { return _SelectTable; }
      set { _SelectTable = value; }
    }

    public int TopN
    {
      get { return _TopN; }
      set { _TopN = value; }
    }

    public bool SelectAll
    {
      get { return _SelectAll; }
      set { _SelectAll = value; }
    }

    public List<Expression> SelectColumns
    {
      get { return _SelectColumns; }
    }

    /// <summary>
    /// Does nothing when a result already exists. Shape and Oid match case-insensitively and accept
    /// no parameters; any other identifier is looked up as a column of the layer. A dotted name
    /// splits at its first dot: Address.City looks up column Address and passes City on to
    /// NativeExpr. A name with no dot passes an empty remainder. If no column matches, result stays
    /// null.
    /// </summary>
    private void LookupInLayerInfo(string identifier, ParameterCollection parameters, Layer layer, ref Expression result, ref int numError)
    {
      if (result == null)
      {
        if (String.Compare(identifier, "Shape", true) == 0)
        {
          if (parameters == null)
            result = new ShapeExpr(parameters, layer, _Enumerator);
          else
            numError = 1;
        }
        else if (String.Compare(identifier, "Oid", true) == 0)
        {
          if (parameters == null)
            result = new CurrentRowOidExpr(parameters, layer, _Enumerator);
          else
            numError = 1;
        }

        if (result == null && layer != null)
        {
          DBColumn column = null;
          int p = identifier.IndexOf('.');
          if (p < 0)
          {
            column = layer.Columns[identifier];
            identifier = String.Empty;
          }
          else
          {
            column = layer.Columns[identifier.Substring(0, p)];
            if (column != null)
              identifier = identifier.Substring(p + 1);
          }
          if (column != null)
          {
            // A column reference takes no parameters; if it has any, GisError is reported with the
            // remainder text.
            if (parameters == null)
              result = new NativeExpr(parameters, layer, column, identifier, _Enumerator);
            else
              Globals.GisError(String.Format(StringManager.Strings.Expression_FieldWrongParams, identifier));
          }
        }
      }
    }

    /// <summary>
    /// Returns the node for identifier, or null when nothing matches; problems are reported through
    /// GisError rather than through the return value. A non-empty layerName with a data source
    /// first checks that layer's Shape, Oid and columns and skips the built-in function names. It
    /// then falls through to color names and user-defined functions on that layer.
    /// </summary>
    public Expression IdFunction(string layerName, string identifier, ParameterCollection parameters)
    {
      Expression result = null;
      int numError = 0;
      ExpressionType paramType;
      // Starts as the default layer and is replaced by the named layer in the qualified branches;
      // that choice decides where the UDF check and the column lookup happen.
      Layer layer = _DefauLayer;

      if (this.DataSource != null && !String.IsNullOrEmpty(layerName))
      {
        layer = this.DataSource.Layers.LayerByName(layerName);
        if (layer == null) Globals.GisError(String.Format(StringManager.Strings.Expression_WrongLayer, layerName));

        LookupInLayerInfo(identifier, parameters, layer, ref result, ref numError);
      }
      else if (String.Compare(identifier, "DISTANCE", true) == 0)
      {
        // DISTANCE needs exactly four arguments, each Float or Integer, and the loop stops at the
        // first argument of another type; for example a string as the third argument fails the
        // check there.
        if (parameters != null && parameters.Count == 4)
        {
          for (int i = 0; i <= 3; i++)
          {
            paramType = parameters.ExpressionType(i);
            if (paramType != ExpressionType.Float && paramType != ExpressionType.Integer)
            {
              numError = 1;
              break;
            }
          }
          if (numError == 0)
            result = new DistanceExpr(parameters);
        }
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "NEWLINE", true) == 0)
      {
        // The literal is built with quotes because StringLiteral strips the first and last
        // characters, leaving just Environment.NewLine.
        if (parameters == null)
          result = new StringLiteral("\"" + Environment.NewLine + "\"");
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "AREA", true) == 0)
      {
        // Each shape operator below takes exactly one argument, and that argument must itself be a
        // ShapeExpr node, such as the Shape keyword produces, not an arbitrary expression.
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.Area, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "PERIMETER", true) == 0 || String.Compare(identifier, "LENGTH", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.Perimeter, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "MAXEXTENTX", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.MaxExtentX, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "MAXEXTENTY", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.MaxExtentY, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "MINEXTENTX", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.MinExtentX, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "MINEXTENTY", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.MinExtentY, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "CENTROIDX", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.CentroidX, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "CENTROIDY", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.CentroidY, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "LAYERNAME", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.LayerName, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "COLOR", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.Color, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "FILLCOLOR", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.FillColor, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "TYPE", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.Type, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "POINTS", true) == 0)
      {
        if (parameters != null && parameters.Count == 1 && parameters[0] is ShapeExpr)
          result = new ShapeOpExpr(parameters, ShapeOperator.PointsList, _Enumerator);
        else
          numError = 1;
      }
      else if (String.Compare(identifier, "ARGB", true) == 0)
      {
        // ARGB checks only that there are four arguments, not their types.
        if (parameters != null && parameters.Count == 4)
          result = new ArgbExpr(parameters);
        else
          numError = 1;

      }

      // Color.FromName gives an all-zero color for unknown names, so only a known name such as Red
      // becomes an integer literal of its ARGB value. Transparent also passes, because its RGB
      // parts are not zero.
      if (numError == 0 && result == null)
      {
        System.Drawing.Color c = System.Drawing.Color.FromName(identifier);
        if (c.A != 0 || c.R != 0 || c.G != 0 || c.B != 0)
          result = new IntegerLiteral(c.ToArgb());
      }

      // Runs only when the data source has a UDF check subscriber. The type defaults to String;
      // the subscriber decides validity and may change the type, and a valid answer yields a
      // UdfExpr bound to the resolved layer.
      if (this.DataSource != null && numError == 0 && result == null && this.DataSource.OnIsUdfCheck())
      {
        if (!String.IsNullOrEmpty(layerName))
        {
          layer = this.DataSource.Layers.LayerByName(layerName);
          if (layer == null) Globals.GisError(String.Format(StringManager.Strings.Expression_WrongLayer, layerName));
        }
        if (layer != null)
        {
          paramType = ExpressionType.String;
          bool valid = false;
          this.DataSource.OnUdfCheck(layer.Name, identifier, parameters, ref paramType, ref valid, _Enumerator);
          if (valid)
            result = new UdfExpr(parameters, this.DataSource, layer, identifier, paramType, _Enumerator);
        }
      }

      // Unqualified names reach the default layer's Shape, Oid and columns last, so a built-in,
      // color or UDF of the same name wins over a column; a column named Red resolves to the
      // color.
      if (result == null && layer != null && String.IsNullOrEmpty(layerName))
        LookupInLayerInfo(identifier, parameters, layer, ref result, ref numError);

      // numError is set only by the argument count and type checks, so an unknown name returns
      // null without this message.
      if (numError == 1)
        Globals.GisError(String.Format(StringManager.Strings.Expression_InvalidParams, layerName));

      return result;
    }

    #region Semantic actions
    private void SemSynError(string msg)
    {
      Globals.GisError(msg);
    }
    #endregion

    /// <summary>
    /// Resets Expression and OrderByList before parsing, so a null or empty string leaves both
    /// cleared. Parser errors go to an in-memory writer; when any occur, the text is read back,
    /// reported with GisError, and both results are cleared again. Any exception is caught, both
    /// are cleared, and it goes to Preferences.OnGeneralError instead of propagating.
    /// </summary>
    public void ParseExpression(string s)
    {
      if (this.Expression != null) this.Expression = null;
      OrderByList.Clear();
      if (String.IsNullOrEmpty(s)) return;
      try
      {
        // Create scanner
        MemoryStream inpStream = new MemoryStream(Encoding.UTF8.GetBytes(s));

        Lorbefen.MediaGis.Core.ExpressionParser.Scanner scanner = new Lorbefen.MediaGis.Core.ExpressionParser.Scanner(inpStream);
        MemoryStream interiorStream = new MemoryStream();
        StreamWriter errors = new StreamWriter(interiorStream);

        // Create parser, parse
        Lorbefen.MediaGis.Core.ExpressionParser.Parser parser = new Lorbefen.MediaGis.Core.ExpressionParser.Parser(scanner);
        parser.errors.errorStream = errors;
        // Parser.Solver is a static field, so it points at whichever solver assigned it last.
        Lorbefen.MediaGis.Core.ExpressionParser.Parser.Solver = this;
        parser.Parse();

        if (parser.errors.count > 0)
        {
          // Flushing first makes all buffered error text reach the memory stream before it is
          // decoded.
          errors.Flush();
          string errorText = Encoding.ASCII.GetString(interiorStream.ToArray());
          Globals.GisError(errorText);
          this.Expression = null; OrderByList.Clear();
        }
      }
      catch (Exception error)
      {
        this.Expression = null; OrderByList.Clear();
        Globals.Preferences.OnGeneralError(error, true);
      }
    }

    /// <summary>
    /// Returns whether s parses without errors, and false for null or empty input. In every case
    /// the finally block clears Expression and OrderByList and deletes the temporary file, so a
    /// check leaves no parsed result and ParseExpression is needed to keep one. Parser exceptions
    /// are not caught here and propagate after this cleanup.
    /// </summary>
    public bool CheckExpression(string s)
    {
      if (String.IsNullOrEmpty(s)) return false;
      bool isValid = false;
      string str = s;
      // Clear previous expression
      if (this.Expression != null) this.Expression = null;

      // Write expression to a temp file
      string tempName = System.IO.Path.GetTempFileName();
      Stream tempFile = new FileStream(tempName, FileMode.Open, FileAccess.ReadWrite);
      StreamWriter sw = new StreamWriter(tempFile);
      sw.WriteLine(str);
      sw.Close();
      tempFile.Close();

      // Then parse it
      try
      {
        // Create scanner
        MemoryStream inpStream = new MemoryStream(Encoding.UTF8.GetBytes(s));

        Lorbefen.MediaGis.Core.ExpressionParser.Scanner scanner = new Lorbefen.MediaGis.Core.ExpressionParser.Scanner(inpStream);

        // Create parser, parse
        Lorbefen.MediaGis.Core.ExpressionParser.Parser parser = new Lorbefen.MediaGis.Core.ExpressionParser.Parser(scanner);
        Lorbefen.MediaGis.Core.ExpressionParser.Parser.Solver = this;
        parser.Parse();

        isValid = (parser.errors.count == 0);

      }
      finally
      {
        this.Expression = null; OrderByList.Clear();
        System.IO.File.Delete(tempName);
      }

      return isValid;
    }

    /// <summary>
    /// Returns null rather than throwing for an index out of range: with two entries, indexes 0 and
    /// 1 return items, while 2 or -1 return null.
    /// </summary>
    public Expression GetOrderByExpression(int index)
    {
      if (index >= 0 && index <= _OrderByList.Count - 1)
        return _OrderByList[index];
      else
        return null;
    }
  }
}
