/*
 * Hosts a WinForms page-layout surface. Map views and drawing shapes live in a Cad data source,
 * laid over a paper rectangle, a drop shadow, four printer-margin lines and a dashed grid that are
 * kept outside that data source. CalcPaperMeasures takes the paper size and margins from a linked
 * PrintDocument or a named custom paper. ConfigurePaperShapes then places the page shapes with the
 * top-left corner at the origin and y growing negative downward. UpdateViewport draws these page
 * elements before the GraphicMaster paints the stored shapes, and printing maps the margin-bounded
 * paper onto the printer page.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms {
   /// <summary>
   /// A printer layout designer. It can be used to create page designs, consisting of
   /// multiple map views and decorative shapes like lines, arcs points, text, etc. to
   /// generate printer layouts.
   /// </summary>
   [ToolboxBitmap(typeof(ResFinder), "Bitmaps256.MapPageDesigner.bmp")]
   [ToolboxItem(true)]
   public class MapPageDesigner : BaseMapControl {
      /// <summary>
      /// Container created in InitializeComponent and disposed together with the control in
      /// Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      #region fields
      /// <summary>
      /// Data sources that AddMap selects by index; each new MapShape is bound to the entry at that
      /// index.
      /// </summary>
      DataSourceList _DataSourceList = new DataSourceList();
      /// <summary>
      /// Paper selector: "Printer" (compared case-insensitively) uses the printer's paper, "Custom"
      /// keeps CustomPaperWidth/Height as set, and any other name is looked up in _CustomPaperList
      /// by CalcPaperMeasures, which resets it to "Printer" when the name is not found.
      /// </summary>
      string _PaperSize = "Printer";
      private PrintDocument _PrintDoc = null;
      CustomPaperList _CustomPaperList = new CustomPaperList();
      /// <summary>
      /// The printer size and margin fields are filled by CalcPaperMeasures; PaperWidth and
      /// PaperHeight choose between the printer and custom values according to _PaperSize.
      /// </summary>
      private double _PrinterPaperWidth = 0;//Inches
      private double _PrinterPaperHeight = 0;//Inches
      private double _CustomPaperWidth = 0;//Inches
      private double _CustomPaperHeight = 0;//Inches
      private double _PrinterMarginLeft = 0;//Inches
      private double _PrinterMarginRight = 0;//Inches
      private double _PrinterMarginTop = 0;//Inches
      private double _PrinterMarginBottom = 0;//Inches
      private Color _PaperOutlineColor = Color.Black;
      private Color _PaperFillColor = Color.White;
      /// <summary>
      /// Both shadow colors are Silver with alpha 180, so the shadow is partly transparent over the
      /// background.
      /// </summary>
      private Color _ShadowOutlineColor = Color.FromArgb(180, Color.Silver);
      private Color _ShadowFillColor = Color.FromArgb(180, Color.Silver);
      private bool _ShowShadow = true;
      private bool _ShowPrinterMargins = true;
      /// <summary>
      /// Units in which the Cad coordinates, paper sizes and margins are read; Units2Inches and
      /// Inches2Units convert between these units and inches.
      /// </summary>
      private ScaleUnits _PaperUnits = ScaleUnits.Inches;
      /// <summary>
      /// The paper, shadow and margin shapes are never added to the data source; DrawPageElements
      /// draws them directly on every viewport update, and ConfigurePaperShapes rewrites their
      /// points.
      /// </summary>
      private RectangleShape _PaperShape = null;
      private RectangleShape _ShadowShape = null;
      private PolylineShape _MarginLeftShape = null;
      private PolylineShape _MarginRightShape = null;
      private PolylineShape _MarginTopShape = null;
      private PolylineShape _MarginBottomShape = null;
      /// <summary>
      /// When true, CalcPaperMeasures replaces all four margins with the largest of them.
      /// </summary>
      private bool _ProportionalMargins = true;
      PrintMode _PrintMode = PrintMode.Default;
      /// <summary>
      /// Three dash patterns that DoDrawGrid cycles through line by line, so the first grid line
      /// drawn uses {3,2}, the second {2,2}, the third {1,1}, and the fourth starts the cycle
      /// again.
      /// </summary>
      private float[][] _DashPatterns = new float[3][];
      /// <summary>
      /// Optional ruler controls linked to the page. They are refreshed on paint, repainted by
      /// Repaint and fed mouse moves, and each field is cleared when its ruler is disposed.
      /// </summary>
      private DesignRuler _HRuler = null;
      private DesignRuler _VRuler = null;
      #endregion
      #region constructor
      public MapPageDesigner() {
         InitializeComponent();
         // Init runs after InitializeComponent and builds the paper shapes, grid settings and the
         // empty Cad document.
         Init();
      }
      #endregion

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
      }
      /// <summary>
      /// Refreshes the linked rulers before painting the control.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnPaint(PaintEventArgs e) {
         // Rulers are not refreshed in design mode. Outside it, they are refreshed before the base
         // paint so they update together with the page.
         if (!DesignMode) {
            if (_HRuler != null && _HRuler.Visible) {
               _HRuler.Refresh();
            }
            if (_VRuler != null && _VRuler.Visible) {
               _VRuler.Refresh();
            }
         }
         base.OnPaint(e);
      }


      #region methods
      /// <summary>
      /// The order matters. CreatePaperShapes must run before CreateNewEditor, because
      /// CreateNewEditor calls ConfigurePaperShapes, which writes into those shapes' points.
      /// DataSource must be a Cad before CreateNewEditor, which casts it to Cad.
      /// </summary>
      private void Init() {
         GraphicMaster.BackColor = Color.FromArgb(152, 153, 173);
         this.BackColor = GraphicMaster.BackColor;

         CreatePaperShapes();

         // These settings are written to the shared Globals.Preferences, so other code reading the
         // same preferences sees them too; DoDrawGrid checks ShowGrid before drawing.
         Globals.Preferences.GridInfo.DrawAsCross = false;
         Globals.Preferences.GridInfo.ShowGrid = true;
         Globals.Preferences.GridInfo.SnapToGrid = true;

         #region initialize dash patterns
         // Dash values are multiples of the pen width in GDI+; with the 1-pixel grid pen, {3,2}
         // means 3 pixels drawn and 2 skipped.
         _DashPatterns[0] = new float[] { 3, 2 };
         _DashPatterns[1] = new float[] { 2, 2 };
         _DashPatterns[2] = new float[] { 1, 1 };
         #endregion
         // A new Cad source is assigned here; CreateNewEditor then clears it and creates the
         // default layer.
         DataSource = new Lorbefen.MediaGis.Core.Cad();
         CreateNewEditor();
         // The master's own grid drawing is switched off because this control draws its grid in
         // DoDrawGrid, called from DrawPageElements.
         GraphicMaster.DrawGrid = null;
         // The scale bar is hidden on the designer surface; scale bars belong to the individual
         // MapShape views.
         GraphicMaster.ScaleBar.Visible = false;
      }

      [Browsable(false)]
      public DataSourceList DataSourceList {
         get { return _DataSourceList; }
      }

      public string PaperSize {
         get { return _PaperSize; }
         // CalcPaperMeasures may replace an unknown name with "Printer" before the shapes are
         // repositioned. Without a PrintDoc it returns at once, so the sizes keep their previous
         // values and only the shapes are re-laid.
         set {
            _PaperSize = value;
            CalcPaperMeasures();
            ConfigurePaperShapes();
         }
      }

      /// <summary>
      /// Dropping the reference when the document is disposed makes Print and CalcPaperMeasures
      /// take their early return instead of reading a disposed object.
      /// </summary>
      private void PrintDocDisposed(object sender, EventArgs e) {
         _PrintDoc = null;
      }


      /// <summary>
      /// Needed to access PrintDocument.DefaultPageSettings.PrinterResolution in order to correctly measure the paper.
      /// </summary>
      [Description("Link a PrintDocument to this in order to be able to print the designed page.")]
      public PrintDocument PrintDoc {
         get { return _PrintDoc; }
         // The handler is removed from the previous document before it is attached to the new one,
         // so only the disposal of the current document clears the field. Assigning null skips the
         // paper recalculation and keeps the last measured sizes.
         set {
            if (_PrintDoc != null)
               _PrintDoc.Disposed -= new EventHandler(PrintDocDisposed);
            if (value != null)
               value.Disposed += new EventHandler(PrintDocDisposed);
            _PrintDoc = value;
            if (value != null) CalcPaperMeasures();
         }
      }


      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CustomPaperList CustomPaperList {
         get { return _CustomPaperList; }
      }

      [Description("The color used to paint the ouline pen of the paper on the designer.")]
      public Color PaperOutlineColor {
         get { return _PaperOutlineColor; }
         set {
            _PaperOutlineColor = value;
            SetPaperShapeAttributes();
         }
      }

      /// <summary>
      /// The ResetXxx and ShouldSerializeXxx pairs follow the WinForms designer naming convention:
      /// Reset backs the property grid's reset command, and ShouldSerialize decides whether the
      /// designer writes the value to code.
      /// </summary>
      private void ResetPaperOutlineColor() {
         _PaperOutlineColor = Color.Black;
      }

      private bool ShouldSerializePaperOutlineColor() {
         return _PaperOutlineColor != Color.Black;
      }

      [Description("The fill color for the paper on the designer.")]
      public Color PaperFillColor {
         get { return _PaperFillColor; }
         set {
            _PaperFillColor = value;
            SetPaperShapeAttributes();
         }
      }

      private void ResetPaperFillColor() {
         _PaperFillColor = Color.White;
      }

      private bool ShouldSerializePaperFillColor() {
         return _PaperFillColor != Color.White;
      }

      [Description("The pen color for the outline of the paper shadow.")]
      public Color ShadowOutlineColor {
         get { return _ShadowOutlineColor; }
         set {
            _ShadowOutlineColor = value;
            SetPaperShapeAttributes();
         }
      }

      private void ResetShadowOutlineColor() {
         _ShadowOutlineColor = Color.FromArgb(180, Color.Silver);
      }

      private bool ShouldSerializeShadowOutlineColor() {
         return _ShadowOutlineColor != Color.FromArgb(180, Color.Silver);
      }

      [Description("The fill color for the interior of the paper shadow.")]
      public Color ShadowFillColor {
         get { return _ShadowFillColor; }
         set {
            _ShadowFillColor = value;
            SetPaperShapeAttributes();
         }
      }

      private void ResetShadowFillColor() {
         _ShadowFillColor = Color.Black;
      }

      private bool ShouldSerializeShadowFillColor() {
         return _ShadowFillColor != Color.Black;
      }
      /// <summary>
      /// If is to draw paper shadow.
      /// </summary>
      [DefaultValue(true)]
      [Description("Get or set if the paper will be painted with a shadow.")]
      public bool ShowShadow {
         get { return _ShowShadow; }
         set {
            // The change is repainted at once, while ShowPrinterMargins takes effect only on the
            // next repaint.
            _ShowShadow = value;
            Repaint();
         }
      }
      /// <summary>
      /// The total paper width
      /// </summary>
      public double PrinterPaperWidth {
         // Setting the printer size or margins directly does not move the paper or margin shapes;
         // ConfigurePaperShapes must be called afterwards to show the new values.
         get { return _PrinterPaperWidth; }
         set { _PrinterPaperWidth = value; }
      }
      /// <summary>
      /// The total paper height
      /// </summary>
      public double PrinterPaperHeight {
         get { return _PrinterPaperHeight; }
         set { _PrinterPaperHeight = value; }
      }
      /// <summary>
      /// The selected paper width.
      /// </summary>
      public double CustomPaperWidth {
         // Used for the paper when PaperSize is not "Printer"; CalcPaperMeasures overwrites it for
         // "Printer" and for named papers, and leaves it for "Custom".
         get { return _CustomPaperWidth; }
         set { _CustomPaperWidth = value; }
      }
      /// <summary>
      /// The selected paper height.
      /// </summary>
      public double CustomPaperHeight {
         get { return _CustomPaperHeight; }
         set { _CustomPaperHeight = value; }
      }
      /// <summary>
      /// If is to draw the printer margins
      /// </summary>
      [DefaultValue(true)]
      public bool ShowPrinterMargins {
         // Read by DrawPageElements on each viewport update; setting it does not trigger a
         // repaint.
         get { return _ShowPrinterMargins; }
         set { _ShowPrinterMargins = value; }
      }
      /// <summary>
      /// The printer left margin
      /// </summary>
      public double PrinterMarginLeft {
         get { return _PrinterMarginLeft; }
         set { _PrinterMarginLeft = value; }
      }
      /// <summary>
      /// The printer right margin
      /// </summary>
      public double PrinterMarginRight {
         get { return _PrinterMarginRight; }
         set { _PrinterMarginRight = value; }
      }
      /// <summary>
      /// The printer top margin
      /// </summary>
      public double PrinterMarginTop {
         get { return _PrinterMarginTop; }
         set { _PrinterMarginTop = value; }
      }
      /// <summary>
      /// The printer bottom margin
      /// </summary>
      public double PrinterMarginBottom {
         get { return _PrinterMarginBottom; }
         set { _PrinterMarginBottom = value; }
      }
      /// <summary>
      /// The default Scale units to format distances
      /// </summary>
      [Browsable(false)]
      public override ScaleUnits DefaultScaleUnits {
         // Hidden from the property grid; it only forwards to the base implementation.
         get { return base.DefaultScaleUnits; }
         set { base.DefaultScaleUnits = value; }
      }


      /// <summary>
      /// Gets or sets a to display paper units. 
      /// A 'Cad' data source defines its coordinates in 'PaperUnits'
      /// </summary>
      [DefaultValue(ScaleUnits.Inches)]
      [Description("The paper units defined with which this control is displaying the paper.")]
      public ScaleUnits PaperUnits {
         get { return _PaperUnits; }
         set {
            // Returning on an unchanged value keeps SetSameUnits from running with no unit change
            // to apply.
            if (_PaperUnits == value) return;
            _PaperUnits = value;
            if (DataSource != null) {
               // The grid spacing and snap are reset per unit: inches get lines every 0.25 with a
               // 1/16 snap, millimetres every 5 with a 1 snap, and centimetres 0.2 for both. Any
               // other unit leaves the grid as it was.
               switch (value) {
                  case ScaleUnits.Inches:
                     DataSource.GridSeparation = new PointReal(0.25, 0.25);
                     DataSource.GridSnap = new PointReal(0.0625, 0.0625);
                     break;
                  case ScaleUnits.Mms:
                     DataSource.GridSeparation = new PointReal(5, 5);
                     DataSource.GridSnap = new PointReal(1, 1);
                     break;
                  case ScaleUnits.Cms:
                     DataSource.GridSeparation = new PointReal(0.2, 0.2);
                     DataSource.GridSnap = new PointReal(0.2, 0.2);
                     break;
               }
            }
            // Only MapShape views in the current layer are rescaled here; the paper sizes, margins
            // and non-map shapes keep their numbers.
            SetSameUnits();//this keep unchanged the pageScale
         }
      }

      /// <summary>
      /// The object paper
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public RectangleShape PaperShape {
         get { return _PaperShape; }
         set { _PaperShape = value; }
      }
      /// <summary>
      /// The object shadow
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public RectangleShape ShadowShape {
         get { return _ShadowShape; }
         set { _ShadowShape = value; }
      }
      /// <summary>
      /// The object vertical left printer margin
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public PolylineShape MarginLeftShape {
         get { return _MarginLeftShape; }
         set { _MarginLeftShape = value; }
      }
      /// <summary>
      /// The object vertical right printer margin
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public PolylineShape MarginRightShape {
         get { return _MarginRightShape; }
         set { _MarginRightShape = value; }
      }
      /// <summary>
      /// The object horizontal top printer margin
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public PolylineShape MarginTopShape {
         get { return _MarginTopShape; }
         set { _MarginTopShape = value; }
      }
      /// <summary>
      /// The object horizontal bottom printer margin
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public PolylineShape MarginBottomShape {
         get { return _MarginBottomShape; }
         set { _MarginBottomShape = value; }
      }
      /// <summary>
      /// Define options to selected shapes to be printed
      /// </summary>
      [Browsable(false)]
      [DefaultValue(PrintMode.Default)]
      [Description("Define selections options for printing.")]
      public PrintMode PrintMode {
         // Passed to GraphicMaster.PaintShapes when a page is printed.
         get { return _PrintMode; }
         set { _PrintMode = value; }
      }
      /// <summary>
      /// Defines to displays a page view margins defined to be equal 
      /// </summary>
      [DefaultValue(true)]
      [Description("All margins defined to be the same size, that is the maximum size of all margins.")]
      public bool ProportionalMargins {
         // Read by CalcPaperMeasures, so a change applies at the next paper measurement.
         get { return _ProportionalMargins; }
         set { _ProportionalMargins = value; }
      }


      private void CreatePaperShapes() {
         // Each margin polyline starts with two empty points as placeholders; ConfigurePaperShapes
         // later overwrites both ends.
         PointReal EmptyPoint = PointReal.Empty;

         PaperShape = new RectangleShape();
         ShadowShape = new RectangleShape();
         MarginLeftShape = new PolylineShape(new PointReal[] { EmptyPoint, EmptyPoint });
         MarginRightShape = new PolylineShape(new PointReal[] { EmptyPoint, EmptyPoint });
         MarginTopShape = new PolylineShape(new PointReal[] { EmptyPoint, EmptyPoint });
         MarginBottomShape = new PolylineShape(new PointReal[] { EmptyPoint, EmptyPoint });
         // Styling is applied right away so the shapes are usable before any paper size is known.
         SetPaperShapeAttributes();
      }
      /// <summary>
      /// The printeable paper width = PaperWidth - (MarginLeft + MarginRight)
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public double PrintablePageWidth {
         // Example: 8.5 paper with 0.25 left and right margins gives 8.5 - 0.25 - 0.25 = 8.0
         // printable units.
         get { return PrinterPaperWidth - PrinterMarginLeft - PrinterMarginRight; }
      }
      /// <summary>
      /// The printeable paper height = PaperHeight - (MarginTop + MarginBottom)
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public double PrintablePageHeight {
         // Example: 11 paper with 0.5 top and bottom margins gives 10 printable units.
         get { return PrinterPaperHeight - PrinterMarginTop - PrinterMarginBottom; }
      }
      /// <summary>
      /// The printer 'PrinterMarginLeft'
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public double MarginLeft {
         // The MarginXxx properties are read-only aliases of the printer margins, used when laying
         // out margin lines and the print window.
         get { return PrinterMarginLeft; }
      }
      /// <summary>
      /// The printer 'PrinterMarginTop'
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public double MarginTop {
         get { return PrinterMarginTop; }
      }
      /// <summary>
      /// The printer 'PrinterMarginBottom'
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public double MarginBottom {
         get { return PrinterMarginBottom; }
      }
      /// <summary>
      /// The printer 'PrinterMarginRight'
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public double MarginRight {
         get { return PrinterMarginRight; }
      }
      /// <summary>
      /// The total paper width
      /// </summary>
      [Description("The total paper width.")]
      public double PaperWidth {
         // The setter always writes the custom width as an absolute value, so it changes the
         // getter's result only when PaperSize is not "Printer", and it does not move the paper
         // shapes.
         get { return (string.Compare(_PaperSize, "Printer", true) == 0) ? PrinterPaperWidth : CustomPaperWidth; }
         set { CustomPaperWidth = Math.Abs(value); }
      }
      /// <summary>
      /// The total paper height
      /// </summary>
      [Description("The total paper height.")]
      public double PaperHeight {
         // Same rule as PaperWidth: "Printer" reads the printer height, any other name the custom
         // height, and the setter stores the absolute value.
         get { return (string.Compare(PaperSize, "Printer", true) == 0) ? PrinterPaperHeight : CustomPaperHeight; }
         set { CustomPaperHeight = Math.Abs(value); }
      }



      /// <summary>
      /// Gives a shape a solid pen and a solid fill in the given colors; a null pen or brush style
      /// is skipped instead of being created.
      /// </summary>
      private void ConfigureElement(BaseShape shape, Color penColor, Color brushColor) {
         if (shape.PenStyle != null) {
            shape.PenStyle.Style = LineStyle.Solid;
            shape.PenStyle.Color = penColor;
            shape.PenStyle.Thickness = 0.0f;
         }
         if (shape.BrushStyle != null) {
            shape.BrushStyle.Style = FillStyle.Solid;
            shape.BrushStyle.Color = brushColor;
         }
      }

      /// <summary>
      /// The paper and shadow take the colors from the fields. The left margin line gets a solid
      /// GrayText pen, and the other three copy that pen so all margins always look alike.
      /// </summary>
      private void SetPaperShapeAttributes() {
         ConfigureElement(PaperShape, _PaperOutlineColor, _PaperFillColor);
         ConfigureElement(ShadowShape, _ShadowOutlineColor, _ShadowFillColor);

         MarginLeftShape.PenStyle.Style = LineStyle.Solid;
         MarginLeftShape.PenStyle.Color = SystemColors.GrayText;
         MarginLeftShape.PenStyle.Thickness = 0;
         MarginRightShape.PenStyle.CopyFrom(MarginLeftShape.PenStyle);
         MarginTopShape.PenStyle.CopyFrom(MarginLeftShape.PenStyle);
         MarginBottomShape.PenStyle.CopyFrom(MarginLeftShape.PenStyle);
      }

      /// <summary>
      /// Draws dashed silver grid lines clipped to the paper, with x running from 0 to PaperWidth
      /// and y from -PaperHeight to 0. It returns early when the grid is off or a spacing is not
      /// positive. When no Graphics is passed it creates one from the control and disposes it on
      /// every exit path.
      /// </summary>
      private void DoDrawGrid(Grapher grapher, Graphics graphics, RectReal pageArea) {
         if (!(Globals.Preferences.GridInfo.ShowGrid) || DataSource.GridSeparation.X <= 0 || DataSource.GridSeparation.Y <= 0) return;
         double pageX, pageY;
         bool myGraphicsCreated = false;
         if (graphics == null) {
            graphics = this.CreateGraphics();
            myGraphicsCreated = true;
         }
         double gridSepX = DataSource.GridSeparation.X;
         double gridSepY = DataSource.GridSeparation.Y;
         double gridOffsetX = DataSource.GridOffset.X;
         double gridOffsetY = DataSource.GridOffset.Y;
         // The spacing converted to device pixels decides whether the grid is readable; the
         // absolute value covers the y axis mapping with a negative factor.
         int gridSepPixelsX = (int)Math.Abs(grapher.RealToDistX(gridSepX)); //the grid resize need a valid value
         int gridSepPixelsY = (int)Math.Abs(grapher.RealToDistY(gridSepY)); //the grid resize need a valid value
         // Lines closer than 8 pixels are not drawn and the master reports a grid error instead.
         // Example: a 0.25 spacing at a zoom of 20 pixels per unit is 5 pixels, so nothing is
         // drawn.
         if (gridSepPixelsX < 8 || gridSepPixelsY < 8) {
            GraphicMaster.OnGridError();
            if (myGraphicsCreated) graphics.Dispose();
            return;
         }

         //sanity check on grid displacement
         if (gridOffsetX > gridSepX) gridOffsetX = 0;
         // An offset larger than one spacing is dropped to 0, so the first line never starts more
         // than one spacing away from the rounded position.
         if (gridOffsetY > gridSepY) gridOffsetY = 0;

         // compute beginning x to line
         pageX = Math.Round(pageArea.Emin.X / gridSepX) * gridSepX + gridOffsetX;
         if (pageX < 0) pageX = 0;
         // y goes top down
         pageY = pageArea.Emin.Y;
         // The vertical lines span only the visible part of the paper: the top is clamped to
         // -PaperHeight, the right end to PaperWidth, and the bottom to 0, the paper's top edge.
         if (pageY < -PaperHeight) pageY = -PaperHeight;
         double maxX = pageArea.Emax.X;
         if (maxX > PaperWidth) maxX = PaperWidth;
         double maxY = pageArea.Emax.Y;
         if (maxY > 0) maxY = 0;
         double fx = pageX;
         int patternIdx = 0;
         Point[] P = new Point[2];
         using (Pen pen = new Pen(Color.Silver, 1)) {
            // The strict comparison stops before maxX, so no line is drawn exactly on the clamped
            // right edge. The dash index restarts at 0 from the first visible line, so which
            // pattern a given grid position gets depends on where the view starts.
            while (fx < maxX) {
               P[0] = grapher.RealToPoint(new PointReal(fx, pageY));
               P[1] = grapher.RealToPoint(new PointReal(fx, maxY));
               pen.DashPattern = _DashPatterns[patternIdx];
               graphics.DrawLine(pen, P[0], P[1]);
               fx = fx + gridSepX;
               patternIdx++;
               if (patternIdx > 2) patternIdx = 0;
            }

            // Draw the horizontal lines
            pageX = pageArea.Emin.X;
            if (pageX < 0) pageX = 0;

            // Horizontal lines use the same rounding on y; the start is clamped to -PaperHeight
            // and the end to 0, so lines only cross the paper.
            pageY = Math.Round(pageArea.Emin.Y / gridSepY) * gridSepY + gridOffsetY;
            if (pageY < -PaperHeight) pageY = -PaperHeight;
            maxX = pageArea.Emax.X;
            if (maxX > PaperWidth) maxX = PaperWidth;
            maxY = pageArea.Emax.Y;
            if (maxY > 0) maxY = 0;
            double fy = pageY;
            patternIdx = 0;
            while (fy < maxY) {
               P[0] = grapher.RealToPoint(new PointReal(pageX, fy));
               P[1] = grapher.RealToPoint(new PointReal(maxX, fy));
               pen.DashPattern = _DashPatterns[patternIdx];
               graphics.DrawLine(pen, P[0], P[1]);
               fy = fy + gridSepY;
               patternIdx++;
               if (patternIdx > 2) patternIdx = 0;
            }
         }

         // Only a Graphics created here is disposed; a caller's Graphics is left open.
         if (myGraphicsCreated)
            graphics.Dispose();
      }

      /// <summary>
      /// Draws the page decorations in layers. The shadow goes first, so the opaque paper covers it
      /// except for the offset strip. The grid comes next, then the paper outline again, and the
      /// margin lines last. Each shape is drawn only when its bounds touch the visible area.
      /// </summary>
      public void DrawPageElements(Grapher grapher, Graphics graphics, RectReal mapArea) {
         Bitmap TempBmp = null;
         if (_ShowShadow && (Globals.IsRectVisible(ShadowShape.Bounds, mapArea))) {
            ShadowShape.Draw(grapher, ref TempBmp, graphics, mapArea, null, ShapeDrawMode.Solid);
         }
         if (Globals.IsRectVisible(PaperShape.Bounds, mapArea)) {
            PaperShape.Draw(grapher, ref TempBmp, graphics, mapArea, null, ShapeDrawMode.Solid);
         }
         DoDrawGrid(grapher, graphics, mapArea);
         // Repaint the paper page w/o the grid showing on it
         if (Globals.IsRectVisible(PaperShape.Bounds, mapArea)) {
            // The fill is switched off so only the paper outline is redrawn over the grid ends,
            // then restored so the next call fills the paper normally.
            FillStyle tempStyle = PaperShape.BrushStyle.Style;
            PaperShape.BrushStyle.Style = FillStyle.None;

            PaperShape.Draw(grapher, ref TempBmp, graphics, mapArea, null, ShapeDrawMode.Solid);
            PaperShape.BrushStyle.Style = tempStyle;
         }
         // Paint the margins
         if (ShowPrinterMargins) {
            PaintMargins(grapher, graphics, mapArea);
         }
      }

      /// <summary>
      /// Draws the four margin lines, each only when its bounds intersect the visible window; they
      /// outline the printable rectangle set up by ConfigurePaperShapes.
      /// </summary>
      public void PaintMargins(Grapher grapher, Graphics graphics, RectReal visualWindow) {

         Bitmap TempBmp = null;
         if (Globals.IsRectVisible(MarginLeftShape.Bounds, visualWindow)) {
            MarginLeftShape.Draw(grapher, ref TempBmp, graphics, visualWindow, null, ShapeDrawMode.Solid);
         }
         if (Globals.IsRectVisible(MarginRightShape.Bounds, visualWindow)) {
            MarginRightShape.Draw(grapher, ref TempBmp, graphics, visualWindow, null, ShapeDrawMode.Solid);
         }
         if (Globals.IsRectVisible(MarginTopShape.Bounds, visualWindow)) {
            MarginTopShape.Draw(grapher, ref TempBmp, graphics, visualWindow, null, ShapeDrawMode.Solid);
         }
         if (Globals.IsRectVisible(MarginBottomShape.Bounds, visualWindow)) {
            MarginBottomShape.Draw(grapher, ref TempBmp, graphics, visualWindow, null, ShapeDrawMode.Solid);
         }
      }

      /// <summary>
      /// The base update runs first. An empty or inverted area ends a threaded repaint and stops.
      /// Otherwise the page elements are drawn before GraphicMaster.UpdateView paints the stored
      /// shapes, so map views and drawings appear above the paper and grid.
      /// </summary>
      public override void UpdateViewport(Grapher grapher, Graphics graphics, RectReal mapArea, bool useThread) {
         base.UpdateViewport(grapher, graphics, mapArea, useThread);
         if (mapArea.Width <= 0 || mapArea.Height <= 0) {
            if (useThread) EndRepaint();
            return;
         }
         DrawPageElements(grapher, graphics, mapArea);
         OnRepaintBackground();
         GraphicMaster.UpdateView(grapher, graphics, mapArea, useThread);
      }




      /// <summary>
      /// resets its paper to zoomToArea the paper area
      /// </summary>
      public void ZoomToPaper() {
         // Refresh the designer in accord with new page size
         Resync();
         // Configure the visual Window
         RectReal aParam = Globals.Rect2D(0, -PaperHeight, PaperWidth, 0);
         // The target window is the paper, from (0, -PaperHeight) to (PaperWidth, 0), padded by
         // 1/40 of its size on each side. Example: 8.5 wide gives 0.2125 of padding left and
         // right. The window is only reset when it differs from the grapher's original window, and
         // Zoom(1) then applies it.
         if (!Globals.EqualRect2D(aParam, Grapher.OriginalParams.VisualWindow)) {
            double MinXOffset = (aParam.Emax.X - aParam.Emin.X) / 40.0;
            double MinYOffset = (aParam.Emax.Y - aParam.Emin.Y) / 40.0;

            // Just set the window limits for the subsequent zoom command.
            Grapher.SetWindow(aParam.Emin.X - MinXOffset, aParam.Emax.X + MinXOffset,
                              aParam.Emin.Y - MinYOffset, aParam.Emax.Y + MinYOffset);
         }
         // Zoom to those limits
         Grapher.Zoom(1);
         // Repaint the whole control
         Repaint();
      }

      /// <summary>
      /// Print the used custom paper
      /// </summary>
      public void Print() {
         // Without a linked document nothing is printed. Removing the handler before adding it
         // keeps exactly one subscription however often Print is called, since removing a handler
         // that is not attached does nothing. Printing starts only when the printer settings are
         // valid.
         if (PrintDoc == null) return;
         PrintDoc.PrintPage -= new PrintPageEventHandler(printDoc_PrintPage);
         PrintDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
         if (PrintDoc.PrinterSettings.IsValid) {
            PrintDoc.Print();
         }
      }

      /// <summary>
      /// Prints the whole design as a single page. A separate grapher maps screen DPI to printer
      /// DPI, with a viewport inset by the margins in hundredths of an inch (the unit of
      /// PageSettings.Bounds). Example: a 10 mm margin in millimetre units becomes 10 / 25.4 * 100
      /// ≈ 39.37.
      /// </summary>
      private void printDoc_PrintPage(object sender, PrintPageEventArgs e) {
         Grapher locGrapher = new Grapher(true, Grapher.ScreenDpiX, Grapher.ScreenDpiY, e.Graphics.DpiX, e.Graphics.DpiY);

         double marginLeft = Units2Inches(PrinterMarginLeft) * 100;
         double marginTop = Units2Inches(PrinterMarginTop) * 100;
         double marginRight = Units2Inches(PrinterMarginRight) * 100;
         double marginBottom = Units2Inches(PrinterMarginBottom) * 100;
         locGrapher.SetViewPort(marginLeft, marginTop,
                                PrintDoc.DefaultPageSettings.Bounds.Width - marginRight,
                                PrintDoc.DefaultPageSettings.Bounds.Height - marginBottom);

         // The window is the printable area in paper units, from MarginLeft to PaperWidth -
         // MarginRight across and from -MarginTop down to -(PaperHeight - MarginBottom), matching
         // the margin lines drawn on screen.
         locGrapher.SetWindow(MarginLeft, PaperWidth - MarginRight,
                              -MarginTop, -(PaperHeight - MarginBottom));

         e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
         // Print using the current GraphicMaster
         GraphicMaster.PaintShapes(Globals.Rect2D(0, -PaperHeight, PaperWidth, 0), DataSource, e.Graphics, locGrapher, Selection, _PrintMode, null);
         e.HasMorePages = false;
      }

      public void ConfigurePaperShapes() {
         // Lays the page out with its top-left corner at (0, 0) and y negative downward, so a
         // paper W by H spans from (0, 0) to (W, -H). It returns quietly when the paper shape has
         // not been created yet.
         if (PaperShape == null) return;
         PaperShape.Points[0] = PointReal.Empty;
         PaperShape.Points[1] = new PointReal(PaperWidth, -PaperHeight);
         ShadowShape.Points.CopyFrom(PaperShape.Points);
         // The shadow is the paper moved right and down by 1.5% of the paper width. Example: 8.5
         // wide gives 0.1275 in both directions.
         double incr = PaperWidth * 0.015;
         PointReal P = ShadowShape.Points[0];
         ShadowShape.Points[0] = new PointReal(P.X + incr, P.Y - incr);
         P = ShadowShape.Points[1];
         ShadowShape.Points[1] = new PointReal(P.X + incr, P.Y - incr);

         // Each margin line runs between the two perpendicular margins, so the four lines meet at
         // the corners of the printable rectangle and do not reach the paper edges.
         MarginLeftShape.Points[0] = new PointReal(MarginLeft, -MarginTop);
         MarginLeftShape.Points[1] = new PointReal(MarginLeft, -(PaperHeight - MarginBottom));

         MarginRightShape.Points[0] = new PointReal(PaperWidth - MarginRight, -MarginTop);
         MarginRightShape.Points[1] = new PointReal(PaperWidth - MarginRight, -(PaperHeight - MarginBottom));

         MarginTopShape.Points[0] = new PointReal(MarginLeft, -MarginTop);
         MarginTopShape.Points[1] = new PointReal(PaperWidth - MarginRight, -MarginTop);

         MarginBottomShape.Points[0] = new PointReal(MarginLeft, -(PaperHeight - MarginBottom));
         MarginBottomShape.Points[1] = new PointReal(PaperWidth - MarginRight, -(PaperHeight - MarginBottom));


         SetPaperShapeAttributes();
      }

      /// <summary>
      /// Create a new print layout based in 'CustomPaper', Also this function clears shapes and views in the current page
      /// that is then lost.
      /// </summary>
      public void CreateNewEditor() {
         // Clears the document and starts a fresh one with a single current layer named "A0". The
         // shapes are re-laid before the Cad is touched. The cast throws InvalidCastException when
         // DataSource is not a Cad. All graphic masters' view histories and the selection are
         // cleared, so existing shapes and views are lost.
         ConfigurePaperShapes();

         DataSource.GridOffset = new PointReal(0, 0);
         Cad MyCad = (Cad)(DataSource);
         ((Lorbefen.MediaGis.Core.DataSource)MyCad).Close();
         MyCad.New();
         MyCad.AddLayer("A0");
         DataSource.CurrentLayerName = "A0";
         for (int I = 0; I < DataSource.GraphicMasters.Count; I++) {
            DataSource.GraphicMasters[I].Grapher.ViewsHistory.Clear();
         }
         Selection.Clear();
         Grapher.ViewsHistory.Clear();
      }

      /// <summary>
      /// Add each shape of a symbol to the current DataSource of this page designer 'MapPageDesigner'.
      /// </summary>
      /// <param name="symbol">The origen symbol.</param>
      public void PopulateFrom(Symbol symbol) {
         // Works on the first layer, not necessarily the current layer, and empties it with Zap
         // before copying in every shape of the symbol in order.
         Layer l = DataSource.Layers[0];
         l.Zap();
         for (int I = 0; I < symbol.Count; I++) {
            l.AddShape(symbol[I]);
         }
      }

      /// <summary>
      /// Add each shape of the current DataSource to the designated symbol.
      /// </summary>
      /// <param name="symbol">The destination symbol.</param>
      public void PopulateTo(Symbol symbol) {
         // The symbol is cleared first and then filled in layer order from the first layer's rows;
         // rows marked deleted are skipped.
         symbol.Clear();
         Layer l = DataSource.Layers[0];
         l.First();
         while (!l.Eof()) {
            if (!l.CurrentRow.IsDeleted) {
               BaseShape shape = l.CurrentRow.LoadShape();
               symbol.Add(shape);
            }
            l.Next();
         }
      }

      /// <summary>
      /// Add a map view, all dimensions expressed in 'PaperUnits'
      /// </summary>
      /// <param name="index">The source index of the DataSourceList</param>
      /// <param name="outX">The output left coordinate</param>
      /// <param name="outY">The output upper coordinate</param>
      /// <param name="widthOut">The output width</param>
      /// <param name="heightOut">The output heigth</param>
      /// <param name="coordX">The model coordinate defining where is the print area</param>
      /// <param name="coordY">The model coordinate defining where is the print area</param>
      /// <param name="isAtCenter">If (coordX, coordY) defines the center; otherwise it defines the upper-left corner</param>
      /// <param name="scalebarUnits">The map units to assigned to the scale bar</param>
      public int AddMap(int index, double outX, double outY, double widthOut, double heightOut, double plottedUnits, double drawingUnits, double coordX, double coordY, bool isAtCenter, CoordUnits scalebarUnits) {
         // Places a map view and returns the GraphicMaster.AddShape result, or -1 after reporting
         // an error when index is not a valid DataSourceList position.
         if (index < 0 || index >= DataSourceList.Count) {
            Globals.GisError(Strings.DesignPage_OutOfRange);
            return -1;
         }
         // The ratio of drawing to plotted units turns the frame size on paper into model extents.
         // Example: plotted 1, drawing 1000 and widthOut 4 give a model width of 4000. A
         // plottedUnits of zero makes the ratio infinite, or NaN when drawingUnits is also zero.
         double realToDrawing = (double)drawingUnits / plottedUnits;
         double width = widthOut * realToDrawing;
         double height = heightOut * realToDrawing;
         RectReal R = new RectReal();
         // Example: with isAtCenter, a 4000 by 3000 area around (500, 200) spans x from -1500 to
         // 2500 and y from -1300 to 1700. Otherwise (coordX, coordY) is the upper-left corner and
         // the area extends right and down.
         if (isAtCenter) {
            R.Emin.X = coordX - width / 2.0;
            R.Emin.Y = coordY - height / 2.0;
            R.Emax.X = coordX + width / 2.0;
            R.Emax.Y = coordY + height / 2.0;
         } else {
            R.Emin.X = coordX;
            R.Emin.Y = coordY - height;
            R.Emax.X = coordX + width;
            R.Emax.Y = coordY;
         }
         // The frame runs from (outX, outY) to (outX + widthOut, outY - heightOut), because paper
         // y decreases downward.
         MapShape S = new MapShape(new PointReal(outX, outY), new PointReal(outX + widthOut, outY - heightOut), PrintMode.Default, index);
         S.DataSource = DataSourceList[index];
         S.PaperUnits = _PaperUnits;
         S.PlottedUnits = plottedUnits;
         S.DrawingUnits = drawingUnits;
         S.ProposedPrintArea = R;
         S.ScaleBar.Units = scalebarUnits;
         // The scale bar is repositioned after its units are set, so it is placed for the frame
         // that was just configured.
         S.ScaleBar.Reposition();
         return GraphicMaster.AddShape(DataSource.CurrentLayerName, S);
      }

      /// <summary>
      /// Change shapes to keep in the same units as the current paper.
      /// </summary>
      public void SetSameUnits() {  //this keep unchanged the pageScale
         // Converts every non-deleted MapShape in the current layer to the current PaperUnits. Its
         // points, scale-bar points and PlottedUnits are all scaled by the same factor, so the
         // plotted-to-drawing ratio keeps the same map scale. Example: plotted 1 inch per 1000
         // drawing units becomes 25.4 mm per 1000. A missing current layer makes it return at
         // once.
         Layer l = DataSource.CurrentLayer();
         if (l == null) return;
         l.First();
         while (!l.Eof()) {
            if (!l.CurrentRow.IsDeleted) {
               BaseShape s = l.CurrentRow.LoadShape();
               if (s is MapShape) {
                  ScaleUnits prevUnits = ((MapShape)s).PaperUnits;
                  ((MapShape)s).PaperUnits = _PaperUnits;
                  if (prevUnits != _PaperUnits) {
                     switch (prevUnits) {
                        case ScaleUnits.Inches: {
                              switch (PaperUnits) {
                                 case ScaleUnits.Mms: {
                                       // Each conversion is bracketed by BeginUpdate and
                                       // EndUpdate. Example from inches to millimetres: a corner
                                       // at (2, -3) becomes (50.8, -76.2).
                                       s.BeginUpdate();
                                       ((MapShape)s).PlottedUnits = ((MapShape)s).PlottedUnits * 25.4;
                                       for (int i = 0; i < ((MapShape)s).ScaleBar.Points.Count; i++) {
                                          ((MapShape)s).ScaleBar.Points[i] = new PointReal(((MapShape)s).ScaleBar.Points[i].X * 25.4, ((MapShape)s).ScaleBar.Points[i].Y * 25.4);
                                       }
                                       for (int i = 0; i < s.Points.Count; i++) {
                                          s.Points[i] = new PointReal(s.Points[i].X * 25.4, s.Points[i].Y * 25.4);
                                       }
                                       s.EndUpdate();
                                       break;
                                    }
                                 case ScaleUnits.Cms: {
                                       s.BeginUpdate();
                                       ((MapShape)s).PlottedUnits = ((MapShape)s).PlottedUnits * 2.54;
                                       for (int i = 0; i < ((MapShape)s).ScaleBar.Points.Count; i++) {
                                          ((MapShape)s).ScaleBar.Points[i] = new PointReal(((MapShape)s).ScaleBar.Points[i].X * 2.54, ((MapShape)s).ScaleBar.Points[i].Y * 2.54);
                                       }
                                       for (int i = 0; i < s.Points.Count; i++) {
                                          s.Points[i] = new PointReal(s.Points[i].X * 2.54, s.Points[i].Y * 2.54);
                                       }
                                       s.EndUpdate();
                                       break;
                                    }
                              }
                              break;
                           }
                        case ScaleUnits.Mms: {
                              switch (PaperUnits) {
                                 case ScaleUnits.Inches: {
                                       // Millimetres to inches divides by 25.4, and millimetres to
                                       // centimetres divides by 10. Example: a corner at (50, -20)
                                       // mm becomes (5, -2) cm.
                                       s.BeginUpdate();
                                       ((MapShape)s).PlottedUnits = ((MapShape)s).PlottedUnits / 25.4;
                                       for (int i = 0; i < ((MapShape)s).ScaleBar.Points.Count; i++) {
                                          ((MapShape)s).ScaleBar.Points[i] = new PointReal(((MapShape)s).ScaleBar.Points[i].X / 25.4, ((MapShape)s).ScaleBar.Points[i].Y / 25.4);
                                       }
                                       for (int i = 0; i < s.Points.Count; i++) {
                                          s.Points[i] = new PointReal(s.Points[i].X / 25.4, s.Points[i].Y / 25.4);
                                       }
                                       s.EndUpdate();
                                       break;
                                    }
                                 case ScaleUnits.Cms: {
                                       s.BeginUpdate();
                                       ((MapShape)s).PlottedUnits = ((MapShape)s).PlottedUnits / 10;
                                       for (int i = 0; i < ((MapShape)s).ScaleBar.Points.Count; i++) {
                                          ((MapShape)s).ScaleBar.Points[i] = new PointReal(((MapShape)s).ScaleBar.Points[i].X / 10, ((MapShape)s).ScaleBar.Points[i].Y / 10);
                                       }
                                       for (int i = 0; i < s.Points.Count; i++) {
                                          s.Points[i] = new PointReal(s.Points[i].X / 10, s.Points[i].Y / 10);
                                       }
                                       s.EndUpdate();
                                       break;
                                    }
                              }
                              break;
                           }
                        case ScaleUnits.Cms: {
                              switch (PaperUnits) {
                                 case ScaleUnits.Inches: {
                                       // Centimetres to inches divides by 2.54, and centimetres to
                                       // millimetres multiplies by 10, the inverses of the inch
                                       // and millimetre cases above.
                                       s.BeginUpdate();
                                       ((MapShape)s).PlottedUnits = ((MapShape)s).PlottedUnits / 2.54;
                                       for (int i = 0; i < ((MapShape)s).ScaleBar.Points.Count; i++) {
                                          ((MapShape)s).ScaleBar.Points[i] = new PointReal(((MapShape)s).ScaleBar.Points[i].X / 2.54, ((MapShape)s).ScaleBar.Points[i].Y / 2.54);
                                       }
                                       for (int i = 0; i < s.Points.Count; i++) {
                                          s.Points[i] = new PointReal(s.Points[i].X / 2.54, s.Points[i].Y / 2.54);
                                       }
                                       s.EndUpdate();
                                       break;
                                    }
                                 case ScaleUnits.Mms: {
                                       s.BeginUpdate();
                                       ((MapShape)s).PlottedUnits = ((MapShape)s).PlottedUnits * 10;
                                       for (int i = 0; i < ((MapShape)s).ScaleBar.Points.Count; i++) {
                                          ((MapShape)s).ScaleBar.Points[i] = new PointReal(((MapShape)s).ScaleBar.Points[i].X * 10, ((MapShape)s).ScaleBar.Points[i].Y * 10);
                                       }
                                       for (int i = 0; i < s.Points.Count; i++) {
                                          s.Points[i] = new PointReal(s.Points[i].X * 10, s.Points[i].Y * 10);
                                       }
                                       s.EndUpdate();
                                       break;
                                    }
                              }
                              break;
                           }
                     }
                  }
               }
            }
            l.Next();
         }
      }

      /// <summary>
      /// The grid is painted in the function 'DoDrawGrid', we not need it here.
      /// </summary>
      public override void DrawGrid(Graphics graphics, RectReal mapArea) {
      }

      /// <summary>
      /// Divides millimetres by 25.4 and centimetres by 2.54, and returns inches and any other unit
      /// unchanged. Example: 50.8 mm gives 2.
      /// </summary>
      public double Units2Inches(double Value) {
         double result = Value;
         if (_PaperUnits == ScaleUnits.Mms) {
            result = result / 25.4;
         } else if (_PaperUnits == ScaleUnits.Cms) {
            result = result / 2.54;
         }
         return result;
      }

      /// <summary>
      /// The inverse of Units2Inches. Example: 2 inches gives 50.8 in millimetres or 5.08 in
      /// centimetres, and other units return the value unchanged.
      /// </summary>
      public double Inches2Units(double Value) {
         double result = Value;
         if (_PaperUnits == ScaleUnits.Mms) {
            result = result * 25.4;
         } else if (_PaperUnits == ScaleUnits.Cms) {
            result = result * 2.54;
         }
         return result;
      }

      /// <summary>
      /// Fill 'PrinterPaperWidth' and 'PrinterPaperHeight' with the correspondent 'PaperWidth' and 'PaperHeight' of
      /// the PrintDoc.DefaultPageSettings.PaperSize property.
      /// </summary>
      internal void CalcPaperMeasures() {
         // Reads the printer paper and margins from the linked document's DefaultPageSettings and
         // does nothing without one. The margins are divided by the printer resolution per axis;
         // when both resolution values stay zero, the float division yields infinity or NaN rather
         // than an exception.
         if (PrintDoc == null) return;
         float pageXRes = PrintDoc.DefaultPageSettings.PrinterResolution.X;
         float pageYRes = PrintDoc.DefaultPageSettings.PrinterResolution.Y;
         // When Y is reported as zero but X is positive, Y takes X's value so the vertical margins
         // are divided by a usable resolution.
         if (pageXRes > 0 && pageYRes == 0) pageYRes = pageXRes;
         if (pageYRes > 9 && pageXRes == 0) pageXRes = pageYRes;

         float printerMarginLeft = PrintDoc.DefaultPageSettings.Margins.Left;
         float printerMarginTop = PrintDoc.DefaultPageSettings.Margins.Top;
         float printerMarginRight = PrintDoc.DefaultPageSettings.Margins.Right;
         float printerMarginBottom = PrintDoc.DefaultPageSettings.Margins.Bottom;

         PrinterMarginLeft = printerMarginLeft / pageXRes;
         PrinterMarginTop = printerMarginTop / pageYRes;
         PrinterMarginRight = printerMarginRight / pageXRes;
         PrinterMarginBottom = printerMarginBottom / pageYRes;

         // PaperSize dimensions are in hundredths of an inch, so dividing by 100 gives inches.
         // Example: 850 by 1100 becomes 8.5 by 11.
         PrinterPaperWidth = (double)PrintDoc.DefaultPageSettings.PaperSize.Width / 100.0;
         PrinterPaperHeight = (double)PrintDoc.DefaultPageSettings.PaperSize.Height / 100.0;

         // Example: margins of 0.25, 0.3, 0.25 and 0.5 all become 0.5, giving an equal frame on
         // every side.
         if (ProportionalMargins) {
            double maxMargin = PrinterMarginLeft;
            if (PrinterMarginTop > maxMargin) maxMargin = PrinterMarginTop;
            if (PrinterMarginRight > maxMargin) maxMargin = PrinterMarginRight;
            if (PrinterMarginBottom > maxMargin) maxMargin = PrinterMarginBottom;
            PrinterMarginLeft = maxMargin;
            PrinterMarginTop = maxMargin;
            PrinterMarginRight = maxMargin;
            PrinterMarginBottom = maxMargin;
         }
         // For "Printer" the custom size copies the printer size, and "Custom" keeps the user's
         // size. Any other name is looked up in the custom list; an unknown name falls back to
         // "Printer" by setting the field directly, so the PaperSize setter does not run again.
         if (string.Compare(_PaperSize, "Printer", true) == 0) {
            CustomPaperWidth = PrinterPaperWidth;
            CustomPaperHeight = PrinterPaperHeight;
         } else if (string.Compare(_PaperSize, "Custom", true) != 0) {
            int index = _CustomPaperList.IndexOf(PaperSize);
            if (index >= 0) {
               CustomPaperWidth = CustomPaperList[index].WidthInches;
               CustomPaperHeight = CustomPaperList[index].HeightInches;
            } else {
               _PaperSize = "Printer";
               CustomPaperWidth = PrinterPaperWidth;
               CustomPaperHeight = PrinterPaperHeight;
            }
         }
      }
      /// <summary>
      /// The total rows
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public int NumRows {
         get {
            // Counts how many printable-height strips cover the custom paper's inner height and
            // rounds up. Example: custom height 22, printer height 11 and margins of 0.5 give (22
            // - 1) / (11 - 1) = 2.1, so 3 rows. Equal custom and printer sizes give 1.
            double f = (CustomPaperHeight - PrinterMarginTop - PrinterMarginBottom) / PrintablePageHeight;
            int rows = (int)f; if (f != (int)f) rows++;
            return rows;
         }
      }
      /// <summary>
      /// The total columns
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public int NumCols {
         get {
            // Same rounding-up as NumRows across the width. Example: (17 - 1) / (8.5 - 1) ≈ 2.13
            // gives 3 columns.
            double f = (CustomPaperWidth - PrinterMarginLeft - PrinterMarginRight) / PrintablePageWidth;
            int cols = (int)f; if (f != (int)f) cols++;
            return cols;
         }
      }
      /// <summary>
      /// The total pages = NumRows * NumCols
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public int NumPages {
         // Example: 3 rows and 2 columns give 6 pages, numbered 0 to 5 by GetRectFromPage.
         get { return NumRows * NumCols; }
      }

      public RectReal GetRectFromPage(int pageNo) {
         // An out-of-range page number returns a zero-size rectangle at the origin instead of
         // throwing.
         if (pageNo < 0 || pageNo > (NumPages - 1)) {
            return Globals.Rect2D(0, 0, 0, 0);
         }
         double x2 = 0; double y1 = 0;
         // Pages are counted row by row from the top-left. When idx passes pageNo, the loops stop
         // with x and y at the page's top-left and x2 and y1 at its bottom-right. Example: with 2
         // columns, page 3 is row 1, column 1, spanning x from left + w to left + 2w and y from
         // -top - h to -top - 2h.
         double x = PrinterMarginLeft;
         double y = -PrinterMarginTop;
         int idx = 0;
         for (int i = 0; i < NumRows; i++) {
            x = PrinterMarginLeft; // Initial
            for (int j = 0; j < NumCols; j++) {
               x2 = x + PrintablePageWidth;
               idx++;
               if (idx > pageNo) break;
               x += PrintablePageWidth;
            }
            y1 = y - PrintablePageHeight;
            if (idx > pageNo) break;
            y -= PrintablePageHeight;
         }
         return Globals.Rect2D(x, y1, x2, y);
      }

      /// <summary>
      /// Make this current paper to occupy the whole design space.
      /// </summary>
      public void ZoomToFit() {
         // The default divisor of 40 pads each side by 1/40 of the paper width, the same padding
         // ZoomToPaper uses.
         ZoomToFit(40);
      }
      /// <summary>
      /// Make this current paper to occupy the whole design space and set the origin to left, top corner.
      /// </summary>
      public void ZoomToFit(double marginDivisor) {
         // Here the local PaperWidth is measured from the paper shape's points and hides the
         // property. The first SetViewTo fits the padded width. The resulting window height is
         // then used in a second SetViewTo that keeps the paper's top-left corner anchored, so
         // extra vertical space falls below the page. A divisor of zero or less pads by the full
         // width.
         double locMinX = PaperShape.Points[0].X;
         double locMaxX = PaperShape.Points[1].X;
         double locMinY = PaperShape.Points[0].Y;
         double PaperWidth = Math.Abs(locMaxX - locMinX);
         double XMargin = (marginDivisor > 0) ? (PaperWidth) / marginDivisor : PaperWidth;
         GraphicMaster.SetViewTo(locMinX - XMargin, locMinY + XMargin, locMinX + PaperWidth + XMargin, locMinY - XMargin);
         double windowHeight = Grapher.CurrentParams.VisualWindow.Height;
         GraphicMaster.SetViewTo(locMinX - XMargin, locMinY + XMargin, locMinX + PaperWidth + XMargin, locMinY + XMargin - windowHeight);
         Repaint();
      }

      /// <summary>
      /// The rule control on top of design page.
      /// </summary>
      [Description("The horizontal ruler control linked to the design page.")]
      public DesignRuler HRuler {
         get { return _HRuler; }
         set {
            // Re-assigning the same ruler does nothing. Otherwise the handler is moved from the
            // old ruler to the new one, so only the linked ruler's disposal clears the field.
            if (value == _HRuler) return;
            if (_HRuler != null) {
               _HRuler.Disposed -= new EventHandler(HRulerDisposed);
            }
            if (value != null) {
               value.Disposed += new EventHandler(HRulerDisposed);
            }
            _HRuler = value;
         }
      }

      private void HRulerDisposed(object sender, EventArgs e) {
         this._HRuler = null;
      }

      /// <summary>
      /// The rule control on the left of design page.
      /// </summary>
      [Description("The vertical ruler control linked to the design page.")]
      public DesignRuler VRuler {
         get { return _VRuler; }
         set {
            // Same handler bookkeeping as HRuler, so a disposed vertical ruler is dropped from the
            // paint and mouse paths.
            if (value == _VRuler) return;
            if (_VRuler != null) {
               _VRuler.Disposed -= new EventHandler(VRulerDisposed);
            }
            if (value != null) {
               value.Disposed += new EventHandler(VRulerDisposed);
            }
            _VRuler = value;
         }
      }

      private void VRulerDisposed(object sender, EventArgs e) {
         this._VRuler = null;
      }

      public override void Repaint(bool useThread) {
         // Nothing is repainted in design mode. The rulers are repainted after the base repaint,
         // even when hidden, and are skipped while an update is in progress.
         if (DesignMode)
            return;
         base.Repaint(useThread);
         if (InUpdate) return;
         if (_HRuler != null) {
            _HRuler.DoRepaint(this);
         }
         if (_VRuler != null) {
            _VRuler.DoRepaint(this);
         }
      }

      public override void Repaint() {
         // The parameterless overload always repaints without a worker thread.
         this.Repaint(false);
      }

      protected override void OnMouseMove(MouseEventArgs e) {
         // Only visible rulers receive the move, and they get it before the base handling so their
         // pointer markers track the cursor on the page.
         if (_HRuler != null && _HRuler.Visible) {
            _HRuler.DoMouseMove(this, e);
         }
         if (_VRuler != null && _VRuler.Visible) {
            _VRuler.DoMouseMove(this, e);
         }
         base.OnMouseMove(e);
      }


      #endregion
   }

}
