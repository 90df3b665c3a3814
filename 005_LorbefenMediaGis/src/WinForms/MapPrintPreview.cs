using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// A control to preview and output of the MapPageDesigner Control.
	/// </summary>
	[
	ToolboxItem(true),
	ToolboxBitmap(typeof(ResFinder), "Bitmaps256.MapPrintPreviewer.bmp")
	]
	public class MapPrintPreview : BaseMapControl
	{
		private System.ComponentModel.IContainer components;
		private System.Drawing.Printing.PrintDocument printDoc;
		private Lorbefen.MediaGis.WinForms.MapPageDesigner _MapControl;
		private int _CurrentPage = 0;
		private Lorbefen.MediaGis.Core.Grapher _PrintGrapher;
		private int _PrintingPage; 

 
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

		/// <summary>
		/// MapPrintPreview constructor.
		/// </summary>
		public MapPrintPreview()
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

		private void Init()
		{
			// A neutral grey backdrop so the paper and its shadow stand out.
			BackColor = Color.FromArgb(152, 153, 173);
			DataSource = new Lorbefen.MediaGis.Core.Cad();
			GraphicMaster.ScaleBar.Visible = false;

		}

		/// <summary>
		/// Drops the reference when the document is disposed elsewhere, so later calls see null and
		/// return early.
		/// </summary>
		private void PrintDocDisposed(object sender, System.EventArgs e)
		{
			printDoc = null;
		}

		/// <summary>
		/// Gets and sets the PrintDocument object this control will be linked to.
		/// </summary>
        [Description("The PrintDocument to which this control is linked to.")]
        public PrintDocument PrintDoc
		{
			get { return printDoc; }
			set 
			{ 
				// The handler is moved from the old document to the new one, so a replaced
				// document cannot clear the field.
				if (printDoc != null) printDoc.Disposed -= new System.EventHandler(PrintDocDisposed);
				if (value != null) value.Disposed += new System.EventHandler(PrintDocDisposed);
				printDoc = value;
			}
		}

		/// <summary>
		/// Gets and sets the MapControl that this control will show and allow to make preview and
		/// output print.
		/// </summary>
		public MapPageDesigner MapControl
		{
			get { return _MapControl; }
			set 
			{ 
				// Same unhook and rehook pattern as PrintDoc, for the designer control.
				if (_MapControl != null) _MapControl.Disposed -= new System.EventHandler(MapControlDisposed);
				if (value != null) value.Disposed += new System.EventHandler(MapControlDisposed);
				_MapControl = value; 
			}
		}

		private void MapControlDisposed(object sender, System.EventArgs e)
		{
			_MapControl = null;
		}

		/// <summary>
		/// Gets or sets the number of the currently displaying print page.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CurrentPage
		{
			get { return _CurrentPage; }
			set
			{
				if (_MapControl == null || printDoc == null) return;
				// Out-of-range values are ignored silently rather than clamped. With 3 pages, only
				// 0 to 2 are accepted.
				if (value < 0 || value > _MapControl.NumPages - 1) return;
				_CurrentPage = value;
				ZoomToPaper();
			}
		}

		/// <summary>
		/// Updates the shapes on the control taking in consideration the <paramref name="mapArea"/>.
		/// </summary>
		/// <param name="graphics">The Graphics object of the picture where the shapes will be painted.</param>
		/// <param name="grapher">The Grapher the control will use for painting.</param>
		/// <param name="mapArea">The MapRectangle to paint.</param>
		/// <param name="useThread">If true a thread will be used to call BgUpdatePicture.</param>
		public override void UpdateViewport(Lorbefen.MediaGis.Core.Grapher grapher, System.Drawing.Graphics graphics, Lorbefen.MediaGis.Core.RectReal mapArea, bool useThread)
		{
			base.UpdateViewport(grapher, graphics, mapArea, useThread);
			// The base viewport is painted first. The paper is only drawn when both linked objects
			// exist and no update is running.
			if (mapArea.Width <= 0 || mapArea.Height <= 0 || GraphicMaster.InUpdate || _MapControl == null || printDoc == null)
			{
				if (useThread) EndRepaint();
				return;
			}

			if (SmoothingMode != System.Drawing.Drawing2D.SmoothingMode.None) graphics.SmoothingMode = SmoothingMode;
			Lorbefen.MediaGis.Core.RectReal paperRect = GetPaperRectFromCurrentPage();
			if (paperRect.Width <= 0 || paperRect.Height == 0) return;
			
			Lorbefen.MediaGis.Core.RectReal DataArea = paperRect;
			Rectangle DataAreaInPixels = grapher.RealToRect(DataArea);
			// The shadow is drawn 4 pixels down and right, then the paper is drawn over it at the
			// original position.
			DataAreaInPixels.Offset(4, 4);
			using(Brush ShadowBrush = new SolidBrush(_MapControl.ShadowFillColor))
			{
				graphics.FillRectangle(ShadowBrush, DataAreaInPixels.Left, DataAreaInPixels.Top, DataAreaInPixels.Width, DataAreaInPixels.Height);
			}
			using(Pen ShadowPen = new Pen(_MapControl.ShadowOutlineColor, 2.0F))
			{
				graphics.DrawRectangle(ShadowPen, DataAreaInPixels.Left, DataAreaInPixels.Top, DataAreaInPixels.Width, DataAreaInPixels.Height);
			}
			using(Brush MapBrush = new SolidBrush(_MapControl.PaperFillColor))
			{
				DataAreaInPixels.Offset(-4, -4);
				graphics.FillRectangle(MapBrush, DataAreaInPixels.Left, DataAreaInPixels.Top, DataAreaInPixels.Width, DataAreaInPixels.Height);
			}
			using(Pen MapPen = new Pen(_MapControl.PaperOutlineColor, 2.0F))
			{
				graphics.DrawRectangle(MapPen, DataAreaInPixels.Left, DataAreaInPixels.Top, DataAreaInPixels.Width, DataAreaInPixels.Height);
			}
            // The dotted inner frame marks the map margins inside the paper. It is inflated by 1
            // pixel so it does not overlap the clipped shape area.
            DataArea = paperRect;
			DataArea.Emin.X += _MapControl.MarginLeft;
			DataArea.Emin.Y += _MapControl.MarginTop;
			DataArea.Emax.X -= _MapControl.MarginRight;
			DataArea.Emax.Y -= _MapControl.MarginBottom;
			DataAreaInPixels = grapher.RealToRect(DataArea);
			DataAreaInPixels.Inflate(1, 1);
			using(Pen DataAreaPen = new Pen(Color.Silver))
			{
				graphics.DrawRectangle(DataAreaPen, DataAreaInPixels.Left, DataAreaInPixels.Top, DataAreaInPixels.Width, DataAreaInPixels.Height);
			}
			OnRepaintBackground();

			// Repaint all the shapes within the specified map rectangle 
			using(Region clipReg = new Region(DataAreaInPixels))
			{
				graphics.SetClip(clipReg, System.Drawing.Drawing2D.CombineMode.Replace);
				GraphicMaster.PaintShapes(paperRect, _MapControl.DataSource, graphics, grapher, _MapControl.Selection, Lorbefen.MediaGis.Core.PrintMode.WYSIWYG, null); 
				graphics.ResetClip();
			}
			if (useThread) EndRepaint();
		}

		/// <summary>
		/// Move the view to the prior page if any.
		/// </summary>
		public void PriorPage()
		{
			// Goes through the CurrentPage setter so the range checks and the zoom are applied.
			if (_CurrentPage > 0) CurrentPage--;
		}

		/// <summary>
		/// Move the view to the next page if any.
		/// </summary>
		public void NextPage()
		{
			if (_MapControl != null && _CurrentPage < _MapControl.NumPages - 1) CurrentPage++;
		}

		/// <summary>
		/// Move the view to the first page.
		/// </summary>
		public void FirstPage()
		{
			CurrentPage = 0;
		}

		/// <summary>
		/// Move the view to the last page.
		/// </summary>
		public void LastPage()
		{
			if (_MapControl == null) return;
			CurrentPage = _MapControl.NumPages - 1;
		}


		/// <summary>
		/// Retrieves the Grapher that this control uses for printing.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Lorbefen.MediaGis.Core.Grapher PrintGrapher
		{
			get 
			{
				// Created lazily and then cached. Later changes to the printer resolution are not
				// picked up. The property stays null while no document is set.
				if (_PrintGrapher == null)
				{	
					if (printDoc != null)
					{
						_PrintGrapher = new Lorbefen.MediaGis.Core.Grapher(true, Grapher.ScreenDpiX, Grapher.ScreenDpiY, PrintDoc.DefaultPageSettings.PrinterResolution.X, PrintDoc.DefaultPageSettings.PrinterResolution.Y);
					}
				}
				return  _PrintGrapher;
			}
		}

		//************************ PRINTING	SECTION ********************************************
		private void printDoc_PrintAllPages(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// _PrintingPage starts at -1, so the first PrintPage call prints page 0.
			_PrintingPage++;
			if(_PrintingPage >= _MapControl.NumPages)
			{
				e.Cancel = true;
				return;
			}
			Lorbefen.MediaGis.Core.RectReal paperRect = _MapControl.GetRectFromPage(_PrintingPage);
			if(paperRect.Width == 0 || paperRect.Height == 0) return;
			PrintGrapher.SetWindow(paperRect.Emin.X, paperRect.Emax.X, paperRect.Emin.Y, paperRect.Emax.Y);
			//	Now paint shapes.
			GraphicMaster.PaintShapes(paperRect, _MapControl.DataSource, e.Graphics, PrintGrapher, _MapControl.Selection, Lorbefen.MediaGis.Core.PrintMode.WYSIWYG, null);
            // Stops after the last page. The Cancel branch above only runs if another call follows
            // anyway.
            e.HasMorePages = _PrintingPage < (_MapControl.NumPages - 1);
		}

		/// <summary>
		///	Prints all pages by looping through the stack of print settings
		/// </summary>
		public void PrintAllPages()
		{
			if (PrintDoc == null || _MapControl == null) return;
			// Only one page handler may stay attached. Otherwise both would run for the same
			// PrintPage event.
			PrintDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintCurrentPage);
			PrintDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintAllPages);
			PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintAllPages);
			// Margins are converted to hundredths of an inch, the unit of PageSettings.Bounds. For
			// example, 0.5 inch gives 50.
			double marginLeft = _MapControl.Units2Inches(_MapControl.PrinterMarginLeft) * 100;
			double marginTop = _MapControl.Units2Inches(_MapControl.PrinterMarginTop) * 100;
			double marginRight = _MapControl.Units2Inches(_MapControl.PrinterMarginRight) * 100;
			double marginBottom = _MapControl.Units2Inches(_MapControl.PrinterMarginBottom) * 100;
            PrintGrapher.SetViewPort(marginLeft, marginTop, PrintDoc.DefaultPageSettings.Bounds.Width - marginRight, PrintDoc.DefaultPageSettings.Bounds.Height - marginBottom);
            // Must be reset before each Print, because the handler pre-increments it.
            _PrintingPage = -1;
			if(PrintDoc.PrinterSettings.IsValid) PrintDoc.Print();
		}

		private void printDoc_PrintCurrentPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Lorbefen.MediaGis.Core.RectReal paperRect = _MapControl.GetRectFromPage(_CurrentPage);
			if(paperRect.Width == 0 || paperRect.Height == 0) return;
			PrintGrapher.SetWindow(paperRect);
			GraphicMaster.PaintShapes(paperRect, _MapControl.DataSource, e.Graphics, PrintGrapher,  _MapControl.Selection, Lorbefen.MediaGis.Core.PrintMode.WYSIWYG, null);
			e.HasMorePages = false;
		}

		/// <summary>
		/// Prints the page currently displaying in the preview.
		/// </summary>
		public void PrintCurrentPage()
		{
			if (PrintDoc == null || _MapControl == null) return;
			PrintDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintAllPages);
			PrintDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintCurrentPage);
			PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintCurrentPage);
			double marginLeft = _MapControl.Units2Inches(_MapControl.PrinterMarginLeft) * 100;
			double marginTop = _MapControl.Units2Inches(_MapControl.PrinterMarginTop) * 100;
			double marginRight = _MapControl.Units2Inches(_MapControl.PrinterMarginRight) * 100;
			double marginBottom = _MapControl.Units2Inches(_MapControl.PrinterMarginBottom) * 100;
			PrintGrapher.SetViewPort(marginLeft, marginTop, PrintDoc.DefaultPageSettings.Bounds.Width - marginRight, PrintDoc.DefaultPageSettings.Bounds.Height - marginBottom);
			// An invalid printer skips Print silently, although the handlers are already swapped.
			if(PrintDoc.PrinterSettings.IsValid) PrintDoc.Print();
		}


		//******************** ZOOMING ***********************************
		/// <summary>
		/// Sets the View to the extent of the current page paper of the MapControl.
		/// </summary>
		public void ZoomToPaper()
		{
			if (PrintDoc == null || _MapControl == null) return;
			Resync();
			Lorbefen.MediaGis.Core.RectReal paperRect = GetPaperRectFromCurrentPage();
			if (!Lorbefen.MediaGis.Core.Globals.EqualRect2D(paperRect, Grapher.OriginalParams.VisualWindow))
			{
				// A 1/40 border on each side, so a 400-unit wide page gets 10 units of grey around
				// it.
				double width = (paperRect.Xmax - paperRect.Xmin) / 40; 
				double height = (paperRect.Ymax - paperRect.Ymin) / 40; 

				Grapher.SetWindow(paperRect.Xmin - width, paperRect.Xmax + width, paperRect.Ymin - height, paperRect.Ymax + height);
			}
			Grapher.Zoom(1);
			Repaint();
		}

		/// <summary>
		/// Fits the pape rect of the current page at the MapControl to fit exactly this control extents.
		/// </summary>
		public void ZoomFitToPage(double marginDivisor)
		{
			if (PrintDoc == null || _MapControl == null) return;
			GraphicMaster.Resync();
			Lorbefen.MediaGis.Core.RectReal paperRect = GetPaperRectFromCurrentPage();
			double Wx1 = paperRect.Xmin;
			double Wx2 = paperRect.Xmax;
			double Wy1 = paperRect.Ymax;
			double paperWidth = System.Math.Abs(Wx2 - Wx1);
            // The margins scale with the paper size rather than the page rect. A divisor of 40
            // gives a 2.5% margin per side.
            double xMargin = (_MapControl.PrinterPaperWidth) / marginDivisor; //Desviacion en X
			double yMargin = (_MapControl.PrinterPaperHeight)/ marginDivisor; //Desviacion en Y

			GraphicMaster.SetViewTo(Wx1 - xMargin, Wy1 + yMargin, Wx1 + paperWidth + xMargin, Wy1 - yMargin);

			// The first SetViewTo fixes the width, and the control's aspect ratio sets the height.
			// The second keeps that height but pins the view to the page top.
			double windowHeight = Grapher.CurrentParams.VisualWindow.Height;
			GraphicMaster.SetViewTo(Wx1 - xMargin, Wy1 + yMargin, Wx1 + paperWidth + xMargin, Wy1 + yMargin - windowHeight);
			Repaint();
		}

		/// <summary>
		/// Fits the pape rect of the current page at the MapControl to fit exactly this control extents.
		/// </summary>
		public void ZoomFitToPage()
		{
			ZoomFitToPage(40);
		}

		/// <summary>
		/// Gets the printable rectangle of the CurrentPage.
		/// </summary>
		/// <returns></returns>
		public Lorbefen.MediaGis.Core.RectReal GetPaperRectFromCurrentPage()
		{
			if (PrintDoc == null || _MapControl == null) return Lorbefen.MediaGis.Core.RectReal.Empty; 
			Lorbefen.MediaGis.Core.RectReal paperRect = _MapControl.GetRectFromPage(_CurrentPage);
			// Grows the page rect outward by the printer margins, so the preview shows the whole
			// sheet. Printing uses GetRectFromPage directly without these margins.
			paperRect.Emin.X -= _MapControl.PrinterMarginLeft;
			paperRect.Emin.Y -= _MapControl.PrinterMarginTop;
			paperRect.Emax.X += _MapControl.PrinterMarginRight;
			paperRect.Emax.Y += _MapControl.PrinterMarginBottom;
			return paperRect;
		}
	}
}
