using System.ComponentModel;
using System.Drawing;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Permite al usuario disear y editar smbolos o representaciones grficas.
	/// </summary>
	[
	ToolboxBitmap(typeof(ResFinder), "Bitmaps256.SymbolsEditor.bmp"),
	ToolboxItem(true)
	]
	public class SymbolsEditor : Lorbefen.MediaGis.WinForms.MapControl
	{	
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region UI
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion //UI

		private bool _showExtension = true;
		private Lorbefen.MediaGis.Core.PointReal _insertionPoint = Lorbefen.MediaGis.Core.PointReal.Invalid;
		private Color	_boundsColor = Color.Teal;
		private Color	_insertionPointColor = SystemColors.HotTrack;
		/// <summary>
		/// SymbolsEditor constructor.
		/// </summary>
		public SymbolsEditor()
		{
			InitializeComponent();
			Init();
		}

		#region Painting

		/// <summary>
		/// Fires a OnPaint event.
		/// </summary>
		/// <param name="pe">A System.Windows.Forms.PaintEventArgs that contains the event data.</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		#endregion

		#region Properties


		#endregion
				
		private void Init()
		{	
			// A Cad source is created here and CreateNewEditor then resets it. CreateNewEditor
			// relies on DataSource being a Cad.
			ScaleBar.Visible = false;
			DataSource = new Lorbefen.MediaGis.Core.Cad();
			ShowExtension = true;

			CreateNewEditor();
		}

		/// <summary>
		/// Defines if the extension of the currently displaying symbol is shown.
		/// </summary>
        [DefaultValue(true)]
        [Description("Defines if the extension of the currently displaying symbol is shown.")]
        public bool ShowExtension
		{
			get { return  _showExtension; }
			set { _showExtension = value; }
		}

		/// <summary>
		/// Gets or sets the insertion point o the symbol being edited.
		/// </summary>
		public Lorbefen.MediaGis.Core.PointReal InsertionPoint
		{
			get { return _insertionPoint; }
			set { _insertionPoint = value; }
		}

		/// <summary>
		/// Gets or sets the color to which the extension rectangle of the symbol is painted.
		/// </summary>
        [Description("The color to which the extension rectangle of the symbol is painted.")]
        public Color BoundsColor
		{
			get { return _boundsColor; }
			set { _boundsColor = value; }
		}

		/// <summary>
		/// Reset and ShouldSerialize pairs let the designer treat Teal as the default without a
		/// DefaultValue attribute.
		/// </summary>
		private void ResetBoundsColor()
		{
			_boundsColor = Color.Teal;
		}

		private bool ShouldSerializeBoundsColor()
		{
			return _boundsColor != Color.Teal;
		}

		/// <summary>
		/// Gets or sets the color to which the insertion point is painted.
		/// </summary>
        [Description("The color to which the insertion point is painted.")]
        public Color InsertionPointColor
		{
			get { return _insertionPointColor; }
			set { _insertionPointColor = value; }
		}

		/// <summary>
		/// HotTrack is a system colour, so the default follows the current Windows theme.
		/// </summary>
		private void ResetInsertionPointColor()
		{
			_insertionPointColor = SystemColors.HotTrack;		
		}

		private bool ShouldSerializeInsertionPointColor()
		{
			return _insertionPointColor != SystemColors.HotTrack;		
		}


		/// <summary>
		/// Creates a new Map, adding a layer named A0.
		/// </summary>
		public void CreateNewEditor()
		{
			((DataSource as Lorbefen.MediaGis.Core.Cad)).Close();
			(DataSource as Lorbefen.MediaGis.Core.Cad).New();
			(DataSource as Lorbefen.MediaGis.Core.Cad).AddLayer("A0");
			DataSource.CurrentLayerName = "A0";
			Grapher.ViewsHistory.Clear();
		}

		/// <summary>
		/// Loads the information of a Symbol to edit it.
		/// </summary>
		/// <param name="symbol">The Symbol whose information to load.</param>
		public void PopulateFrom(Lorbefen.MediaGis.Core.Symbol symbol)
		{
			// Symbol shapes always go to layer 0. Zap empties it before loading, so repeated calls
			// never accumulate shapes. This requires at least one layer, as created by
			// CreateNewEditor.
			Lorbefen.MediaGis.Core.Layer layer = DataSource.Layers[0];	//we use the first layer a symbol must have 1.
			layer.Zap();
			for (int i = 0; i < symbol.Count; i++) layer.AddShape(symbol[i]);
			
			InsertionPoint = symbol.InsertionPoint;
			// Bounds must be refreshed so the extension rectangle drawn in UpdateViewport matches
			// the loaded shapes.
			DataSource.UpdateBounds(Grapher);
		}

		/// <summary>
		/// Populates a Symbol from the data of the contained DataSource. Any conteits of the symbol
		/// gets lost.
		/// </summary>
		/// <param name="Symbol">The Symbol to populate.</param>
		public void PopulateTo(Lorbefen.MediaGis.Core.Symbol Symbol)
		{
			// Rows marked deleted are skipped, so shapes erased in the editor never reach the
			// symbol.
			Symbol.Clear();
			Lorbefen.MediaGis.Core.Layer layer = DataSource.Layers[0];	//we use the first layer a symbol must have 1.
			layer.First();
			while(!layer.Eof())
			{
				if (!layer.CurrentRow.IsDeleted)
				{
                    Lorbefen.MediaGis.Core.BaseShape shape = (layer.CurrentRow).LoadShape();
					Symbol.Add(shape);
				}
				layer.Next();
			}
		
			Symbol.InsertionPoint = InsertionPoint;
		}


		public override void UpdateViewport(Lorbefen.MediaGis.Core.Grapher grapher, System.Drawing.Graphics graphics, Lorbefen.MediaGis.Core.RectReal mapArea, bool useThread)
		{
			// A degenerate area skips painting but still ends a threaded repaint, so the repaint
			// cycle is not left open.
			if (mapArea.Width <= 0 || mapArea.Height <= 0)
			{
				if (useThread) EndRepaint();
				return;
			}
			base.UpdateViewport (grapher, graphics, mapArea, useThread);

			if (ShowExtension)
			{
				// With no shapes there are no bounds worth outlining, so the insertion marker is
				// skipped too.
				if (DataSource.Layers[0].GetRowCount() == 0) 
					return; 
				Lorbefen.MediaGis.Core.RectReal r = DataSource.Bounds;
				Lorbefen.MediaGis.Core.BaseShape shape= new Lorbefen.MediaGis.Core.RectangleShape(r.Emin, r.Emax);
				shape.PenStyle.Style = Lorbefen.MediaGis.Core.LineStyle.UseDashStyle;
				shape.PenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				shape.PenStyle.Color = _boundsColor;
				shape.BrushStyle.Style = Lorbefen.MediaGis.Core.FillStyle.None;
				Bitmap bmp = null;
				shape.Draw(grapher, ref bmp, graphics, grapher.CurrentParams.VisualWindow, null, Lorbefen.MediaGis.Core.ShapeDrawMode.DrawNormal);

				// Two device pixels converted to world units, so the marker keeps the same screen
				// size at any zoom.
				double dx = grapher.DistToRealX(2);
				double dy = grapher.DistToRealY(2);
				double cx, cy;
				// Without an insertion point the marker sits at the centre of the bounds. For
				// example, bounds (0,0) to (10,4) give (5,2).
				if (InsertionPoint.IsInvalid())
				{	
					cx = (r.Emin.X + r.Emax.X) / 2;
					cy = (r.Emin.Y + r.Emax.Y) / 2;
				}
				else
				{
					cx = InsertionPoint.X;
					cy = InsertionPoint.Y;
				}
                // The Y values are given top then bottom, following the Rect2D(x1, y1, x2, y2)
                // order used here.
                Lorbefen.MediaGis.Core.RectReal r2 = Lorbefen.MediaGis.Core.Globals.Rect2D(cx - dx, cy + dy, cx + dx, cy - dy);
				shape= new Lorbefen.MediaGis.Core.EllipseShape(r2.Emin, r2.Emax);
				shape.PenStyle.Style = Lorbefen.MediaGis.Core.LineStyle.Solid;
				shape.PenStyle.Color = _insertionPointColor;
				shape.BrushStyle.Style = Lorbefen.MediaGis.Core.FillStyle.None;
				shape.UpdateBounds(grapher);
				shape.Draw(grapher, ref bmp, graphics, grapher.CurrentParams.VisualWindow, null, Lorbefen.MediaGis.Core.ShapeDrawMode.DrawNormal);

				// The same ellipse is reused at three times the size, giving a second ring of 6
				// pixels around the first.
				r2 = Lorbefen.MediaGis.Core.Globals.Rect2D(cx - dx * 3, cy + dy * 3, cx + dx * 3, cy - dy * 3);
				shape.Points[0] = r2.Emin;
				shape.Points[1] = r2.Emax;
				shape.Draw(grapher, ref bmp, graphics, grapher.CurrentParams.VisualWindow, null, Lorbefen.MediaGis.Core.ShapeDrawMode.DrawNormal);
			}
		}
	}
}
