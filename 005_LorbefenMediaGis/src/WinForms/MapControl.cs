/*
 * Draws map content onto a Graphics for a requested map area. UpdateViewport rejects empty areas
 * and tiny client sizes, then trims the area to the grapher's visual window. It then hands off to
 * the base class and repaints the background. If a data source is set, it draws the optional grid
 * and then the shapes, either asynchronously through GraphicMaster or inline. Dispose releases the
 * designer container created in InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.WinForms
{
	[ToolboxBitmapAttribute(typeof (ResFinder), "Bitmaps256.MapControl.bmp")]
	[ToolboxItemAttribute(true)]
	public class MapControl : Lorbefen.MediaGis.WinForms.BaseMapControl
	{
		private System.ComponentModel.Container components = null;
		public MapControl()
		{
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}

		public override void UpdateViewport(Lorbefen.MediaGis.Core.Grapher grapher, Graphics graphics, 
		                                    Lorbefen.MediaGis.Core.RectReal mapArea, bool useThread)
		{			
			// A zero or negative map extent, or a client area under 4 pixels on either side, draws
			// nothing. In threaded mode EndRepaint is still called before returning.
			if (mapArea.Width <= 0 || mapArea.Height <= 0 ||
			    ClientSize.Width < 4 || ClientSize.Height < 4)
			{				
				if(useThread) EndRepaint();
				return;
			}				
			
			Lorbefen.MediaGis.Core.RectReal visibleMapArea = grapher.CurrentParams.VisualWindow;
			if(mapArea.Emin.X < visibleMapArea.Emin.X || mapArea.Emin.Y < visibleMapArea.Emin.Y ||
				mapArea.Emax.X > visibleMapArea.Emax.X || mapArea.Emax.Y > visibleMapArea.Emax.Y)
			{
				// Only the part that falls inside the visual window is drawn. If the two areas
				// don't overlap, the method ends the pending repaint and returns.
				mapArea = mapArea.IntersectRect(visibleMapArea);
				if(mapArea.IsEmpty())
				{
					if(useThread) EndRepaint();
					return;
				}
			}
			base.UpdateViewport (grapher, graphics, mapArea, useThread);

			OnRepaintBackground();

			// With no data source only the background is repainted.
			if(DataSource == null)
				return;

			visibleMapArea = grapher.CurrentParams.VisualWindow;

			// The control's smoothing mode is applied only when it is not None, so None leaves the
			// Graphics setting as it was.
			if (SmoothingMode != SmoothingMode.None)
				graphics.SmoothingMode = this.SmoothingMode;

			Region clipRegion = null;

			#region Grid

			if (Lorbefen.MediaGis.Core.Globals.Preferences.MapGrid.Show)
			{
				GraphicMaster.PaintFullMapGrid(graphics, grapher.CurrentParams.VisualWindow);

			}
			#endregion

			// Any running asynchronous repaint is cancelled before either drawing path starts.
			RepaintAsyncCancel();
			
			if (useThread)
			{
				GraphicMaster.RepaintAsync(grapher, mapArea, graphics, clipRegion);				
			}
			else
			{
				GraphicMaster.PaintShapes(mapArea, DataSource, graphics, grapher, Selection, 0, null);				
			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container is created in InitializeComponent, so it is disposed only on the
				// managed path.
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
