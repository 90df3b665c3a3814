/*
 * Zooms the focused map by a vertical drag. A left press saves the view parameters and suspends
 * the control's updates, each move renders a zoomed preview into an off-screen copy of the
 * control's double buffer and draws it on screen, and the left release applies the same zoom to
 * the control. The ratio is 1 minus the vertical drag divided by the control height, always
 * applied to the parameters saved at the press, so previews never compound. _Buffer is shared by
 * the preview, paint and release steps; Finalized disposes it and restores the hourglass setting
 * that Initialize switched off.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;


namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>
	/// Summary description for RealtimeZoomAction.
	/// </summary>
	[ToolboxItem(false)]
	public class RealtimeZoomAction : Action
	{
		// Private fields
		System.Drawing.Point _StartPoint;
		/// <summary>
		/// View parameters captured at mouse down; every preview and the final zoom start from
		/// them.
		/// </summary>
		TransformParams _SaveParams;
		/// <summary>
		/// True between a left press and its release; it gates previews, repaints and the update
		/// resume in Finalized.
		/// </summary>
		bool _RealTimeZooming;
		bool _SaveShowHourglass;
		/// <summary>
		/// Data source whose ShowHourglass was switched off in Initialize and is restored in
		/// Finalized.
		/// </summary>
		DataSource _CursorGis;
		BaseMapControl _WorkMapControl;
		/// <summary>
		/// Off-screen image, kept at the size of the control's DoubleBuffer, that holds the latest
		/// preview.
		/// </summary>
		System.Drawing.Image _Buffer;
		bool _Painting;
		private System.ComponentModel.IContainer components;

		public RealtimeZoomAction()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Init();
		}
		
		public RealtimeZoomAction (System.ComponentModel.IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);

			// Required by the Windows.Forms Designer
			InitializeComponent();

			Init();
		}


		void Init()
		{
			this.MouseDown+=new MouseEventHandler2D(RealtimeZoomAction_MouseDown);
			this.MouseUp+=new MouseEventHandler2D(RealtimeZoomAction_MouseUp);
			this.MouseMove+=new MouseEventHandler2D(RealtimeZoomAction_MouseMove);
			this.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(RealtimeZoomAction_KeyPress);
			this.Initialize +=new EventHandler(RealtimeZoomAction_Initialize);
			this.Finalized +=new EventHandler(RealtimeZoomAction_Finalized);
			this.Paint +=new System.Windows.Forms.PaintEventHandler(RealtimeZoomAction_Paint);
			this.Cursor = GlobalResources.crRealTimeZoom;
		}

		private void RealtimeZoomAction_Finalized(object sender, EventArgs e)
		{
			if (_Buffer != null)
			{
				_Buffer.Dispose();
				_Buffer = null;
			}
			// Ending the action mid-drag (Escape or Return) resumes the updates suspended at mouse
			// down.
			if (_RealTimeZooming)
				_WorkMapControl.CancelUpdate();
			if (this.Commander.FocusedMapControl != null)
				_CursorGis.ShowHourglass = _SaveShowHourglass;
		}

		private void RealtimeZoomAction_Initialize(object sender, EventArgs e)
		{
			// The setting must be read before ShowHourglass is switched off, or the saved value
			// would be false.
			_SaveShowHourglass = this.Commander.FocusedMapControl.DataSource.ShowHourglass;
			_CursorGis = this.Commander.FocusedMapControl.DataSource;
			_CursorGis.ShowHourglass = false;
			// Before the first press _WorkMapControl is null, so this only resizes a buffer kept
			// from an earlier drag.
			AdjustBuffer();
			this.Caption = Strings.RealtimeAction_PickButton;
		}

		private void RealtimeZoomAction_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return) || 
				e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
			{
				Finished = true;
				e.Handled = true;
			}
		}

		private void RealtimeZoomAction_MouseDown(object sender, MouseEventArgs2D e)
		{
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0)
				return;
			_StartPoint = new System.Drawing.Point(e.X,e.Y);
			_WorkMapControl = this.Commander.FocusedMapControl;
			_SaveParams = _WorkMapControl.Grapher.CurrentParams;

			// Suspend updates
			_WorkMapControl.BeginUpdate();
			_RealTimeZooming = true;
		}

		private void RealtimeZoomAction_MouseMove(object sender, MouseEventArgs2D e)
		{
			BaseMapControl fmap = this.Commander.FocusedMapControl;
			if (fmap == null)
				return;
			if (_RealTimeZooming)
				UpdateZoomView(new Point(e.X, e.Y));
		}

		void RealtimeZoomAction_MouseUp(object sender,MouseEventArgs2D e)
		{
			// Only the left release that ends a drag under way applies the zoom.
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0 || !_RealTimeZooming)
				return;
			_RealTimeZooming = false;
			if (_WorkMapControl == null)
				return;
			int dy = _StartPoint.Y - e.Y;
			// A release outside the control's height leaves the view unchanged and only resumes
			// the updates suspended at mouse down.
			if (e.Y < 0 || e.Y > _WorkMapControl.Height)
			{
				_WorkMapControl.CancelUpdate();
				return;
			}

			// With height 400, dragging up 100 pixels gives dy 100 and ratio 0.75, dragging down
			// 100 gives 1.25, and dragging up the full height gives 0, which is skipped.
			double ratio = 1.0 - ((double)dy / _WorkMapControl.Size.Height);
			if( ratio==0.0 )
				return;
			// Restoring the saved parameters first makes the zoom relative to the view at the
			// press, matching the last preview.
			_WorkMapControl.Grapher.CurrentParams = _SaveParams;
			_WorkMapControl.Grapher.Zoom(ratio);

			// Clear Area
			if (_Buffer != null)
			{
				// Copying the last preview into the control's double buffer keeps that frame on
				// screen until the resumed updates repaint.
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(_WorkMapControl.DoubleBuffer);
				try
				{
					g.DrawImageUnscaled(_Buffer, 0, 0);
				}
				finally
				{
					if (g != null)
						g.Dispose();
				}
			}
			_WorkMapControl.CancelUpdate();
			_WorkMapControl.Invalidate();
		}

		/// <summary>
		/// Uses the same bounds and ratio rules as the release, but draws with a separate Grapher
		/// copied from the control so the control's own view stays unchanged during the drag.
		/// </summary>
		private void UpdateZoomView(System.Drawing.Point newPoint)
		{
			BaseMapControl fmap = this.Commander.FocusedMapControl;
			if (fmap == null)
				return;
			int dy = _StartPoint.Y - newPoint.Y;
			if (newPoint.Y < 0 || newPoint.Y > _WorkMapControl.Height)
				return;

			double ratio = 1.0 - ((double)dy / _WorkMapControl.Size.Height);
			if( ratio==0.0 )
				return;
		
			// Recreates _Buffer if the control was resized since the last frame.
			AdjustBuffer();
			System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(_Buffer);
			try
			{
				Grapher g = new Grapher(gr.DpiX, gr.DpiY);
				g.CopyFrom(_WorkMapControl.Grapher);
				g.CurrentParams = _SaveParams;
				g.Zoom(ratio);

				// Clear Area
				Misc.ClearCanvas(gr, _WorkMapControl.ClientRectangle, _WorkMapControl.GraphicMaster);

				// Paint    (Problem : ignores RestrictLayers)
				fmap.GraphicMaster.PaintShapes(
					g.CurrentParams.VisualWindow, 
					_WorkMapControl.DataSource,
					gr, 
					g,
					_WorkMapControl.Selection, 
					PrintMode.Screen, 
					null);		// with no fences
				// The preview is drawn straight to the control's screen surface because the
				// control's own updates are suspended.
				System.Drawing.Graphics gres = _WorkMapControl.CreateGraphics();
				try
				{
					gres.DrawImageUnscaled(_Buffer, 0, 0);
				}
				finally
				{
					if (gres != null)
						gres.Dispose();
				}
			}
			finally
			{
				if (gr != null)
					gr.Dispose();
			}

		}

		/// <summary>
		/// Runs only while _Painting is set: it cancels any asynchronous repaint of the focused
		/// map, draws _Buffer on the control and then clears the flag.
		/// </summary>
		void UpdateMapControl()
		{
			if(!_Painting)
				return;
			BaseMapControl fmap = this.Commander.FocusedMapControl;
			if (fmap == null)
				return;
		
			fmap.GraphicMaster.RepaintAsyncCancel();
			using(Graphics g = _WorkMapControl.CreateGraphics())
			{
				g.DrawImageUnscaled(_Buffer, 0, 0);
			}
			_Painting = false;
		}

		void RealtimeZoomAction_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(_RealTimeZooming)
			{
				// Problem : must store real coordinates (_StartPoint) 
				BaseMapControl fmap = this.Commander.FocusedMapControl;
				if (fmap == null)
					return;
				// Because _StartPoint is kept in pixels, the current map point is turned back into
				// pixels so a repaint redraws the preview for the cursor position.
				UpdateZoomView( fmap.Grapher.RealToPoint(this.Commander.CurrentPoint));
			}
		}

		/// <summary>
		/// Clones DoubleBuffer when there is no buffer yet, and replaces the buffer only when its
		/// width or height differs, disposing the old image.
		/// </summary>
		void AdjustBuffer()
		{
			if (_WorkMapControl == null)
				return;
			if (_Buffer == null)
				_Buffer = (System.Drawing.Image) _WorkMapControl.DoubleBuffer.Clone();
			else if (_Buffer.Width != _WorkMapControl.DoubleBuffer.Width || _Buffer.Height != _WorkMapControl.DoubleBuffer.Height)
			{
				_Buffer.Dispose();
				_Buffer = (System.Drawing.Image) _WorkMapControl.DoubleBuffer.Clone();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
