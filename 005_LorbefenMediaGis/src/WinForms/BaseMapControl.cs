using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Base of every map view. It owns a GraphicMaster attached to itself, keeps the off-screen
	/// picture of the map, repaints it through the virtual UpdateViewport, turns mouse input into
	/// map coordinates (the *2D events) and owns the undo and redo pools of its data source.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseMapControl : ThreadNotifierControl
	{
		#region Private fields

		GraphicMaster _GraphicMaster;
		UndoPool _Undo;
		RedoPool _Redo;
		DrawCursor _DrawCursor = new DrawCursor();
		ShapeList _UnScaledShapes = new ShapeList();
		bool _HideVertexNumber;
		bool _StackedSelect;
		bool _ZoomOnMouseWheel;
		bool _ForceFullRepaint;

		static readonly object MouseDown2DEventKey = new object();
		static readonly object MouseMove2DEventKey = new object();
		static readonly object MouseUp2DEventKey = new object();
		static readonly object ShapeDblClickEventKey = new object();
		static readonly object RepaintBackgroundEventKey = new object();

		#endregion

		#region Constructor

		public BaseMapControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable |
				ControlStyles.ResizeRedraw, true);
			_GraphicMaster = new GraphicMaster(96F, 96F, RectReal.Default, this);
			_Undo = new UndoPool(this);
			_Redo = new RedoPool(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_GraphicMaster.RepaintAsyncCancel();
				// The redo steps live in the undo file, so the redo pool goes first.
				_Redo.Dispose();
				_Undo.Dispose();
				_GraphicMaster.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GraphicMaster GraphicMaster
		{
			get { return _GraphicMaster; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Grapher Grapher
		{
			get { return _GraphicMaster.Grapher; }
		}

		/// <summary>
		/// A new data source empties the undo and redo pools, because their records point at the
		/// layers of the old one.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataSource DataSource
		{
			get { return _GraphicMaster.DataSource; }
			set
			{
				if (_GraphicMaster.DataSource == value)
					return;
				_GraphicMaster.DataSource = value;
				_Undo.Clear(true);
				_Redo.Clear(true);
				Repaint();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Selection Selection
		{
			get { return _GraphicMaster.Selection; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UndoPool Undo
		{
			get { return _Undo; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RedoPool Redo
		{
			get { return _Redo; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ScaleBar ScaleBar
		{
			get { return _GraphicMaster.ScaleBar; }
		}

		/// <summary>
		/// Where and how the current action wants the mouse cursor drawn (full-view crosshair).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DrawCursor DrawCursor
		{
			get { return _DrawCursor; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image DoubleBuffer
		{
			get { return _GraphicMaster.DoubleBuffer; }
		}

		public PixelFormat DoubleBufferPixelFormat
		{
			get { return _GraphicMaster.DoubleBufferPixelFormat; }
			set { _GraphicMaster.DoubleBufferPixelFormat = value; }
		}

		public SmoothingMode SmoothingMode
		{
			get { return _GraphicMaster.SmoothingMode; }
			set { _GraphicMaster.SmoothingMode = value; }
		}

		[DefaultValue(ScaleUnits.Inches)]
		public virtual ScaleUnits DefaultScaleUnits
		{
			get { return _GraphicMaster.DefaultScaleUnits; }
			set { _GraphicMaster.DefaultScaleUnits = value; }
		}

		/// <summary>
		/// Shapes kept in screen pixels (origin lower left), drawn over the map and not scaled by
		/// zooming. The index is the oid FindUnscaled returns.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ShapeList UnScaledShapes
		{
			get { return _UnScaledShapes; }
		}

		[DefaultValue(false)]
		public bool HideVertexNumber
		{
			get { return _HideVertexNumber; }
			set { _HideVertexNumber = value; }
		}

		/// <summary>
		/// True if a click on stacked shapes walks through them instead of taking the topmost one.
		/// </summary>
		[DefaultValue(false)]
		public bool StackedSelect
		{
			get { return _StackedSelect; }
			set { _StackedSelect = value; }
		}

		[DefaultValue(false)]
		public bool ZoomOnMouseWheel
		{
			get { return _ZoomOnMouseWheel; }
			set { _ZoomOnMouseWheel = value; }
		}

		/// <summary>
		/// True if every partial repaint redraws the whole visual window.
		/// </summary>
		[DefaultValue(false)]
		public bool ForceFullRepaint
		{
			get { return _ForceFullRepaint; }
			set { _ForceFullRepaint = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool InRepaint
		{
			get { return _GraphicMaster.InRepaint; }
			set { _GraphicMaster.InRepaint = value; }
		}

		/// <summary>
		/// While set, repaints are skipped; the flag is shared with the GraphicMaster.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool InUpdate
		{
			get { return _GraphicMaster.InUpdate; }
			set
			{
				_GraphicMaster.InUpdate = value;
				base.InUpdate = value;
			}
		}

		#endregion

		#region Events

		public event MouseEventHandler2D MouseDown2D
		{
			add { Events.AddHandler(MouseDown2DEventKey, value); }
			remove { Events.RemoveHandler(MouseDown2DEventKey, value); }
		}

		public event MouseEventHandler2D MouseMove2D
		{
			add { Events.AddHandler(MouseMove2DEventKey, value); }
			remove { Events.RemoveHandler(MouseMove2DEventKey, value); }
		}

		public event MouseEventHandler2D MouseUp2D
		{
			add { Events.AddHandler(MouseUp2DEventKey, value); }
			remove { Events.RemoveHandler(MouseUp2DEventKey, value); }
		}

		[Description("This event is fired when a shape is double clicked.")]
		public event ShapeSelectEventHandler ShapeDblClick
		{
			add { Events.AddHandler(ShapeDblClickEventKey, value); }
			remove { Events.RemoveHandler(ShapeDblClickEventKey, value); }
		}

		[Description("This event is fired when the background of the map has been painted, before the shapes.")]
		public event EventHandler RepaintBackground
		{
			add { Events.AddHandler(RepaintBackgroundEventKey, value); }
			remove { Events.RemoveHandler(RepaintBackgroundEventKey, value); }
		}

		[Description("This event is fired when the zoom level has changed.")]
		public event ZoomChangeEventHandler ZoomChange
		{
			add { _GraphicMaster.ZoomChange += value; }
			remove { _GraphicMaster.ZoomChange -= value; }
		}

		public void OnShapeDblClick(Layer layer, int oid)
		{
			ShapeSelectEventHandler handler = Events[ShapeDblClickEventKey] as ShapeSelectEventHandler;
			if (handler != null)
				handler(this, new ShapeSelectEventArgs(layer, oid));
		}

		public void OnRepaintBackground()
		{
			EventHandler handler = Events[RepaintBackgroundEventKey] as EventHandler;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		void OnMouse2D(object key, MouseEventArgs e)
		{
			MouseEventHandler2D handler = Events[key] as MouseEventHandler2D;
			if (handler == null)
				return;
			PointReal p = Grapher.PointToReal(e.Location);
			handler(this, new MouseEventArgs2D(e.Button, e.Clicks, e.Delta, e.X, e.Y, p.X, p.Y));
		}

		#endregion

		#region Mouse, keyboard, size and paint

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!Focused)
				Focus();
			base.OnMouseDown(e);
			OnMouse2D(MouseDown2DEventKey, e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			OnMouse2D(MouseMove2DEventKey, e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			OnMouse2D(MouseUp2DEventKey, e);
		}

		/// <summary>
		/// With ZoomOnMouseWheel, each wheel notch zooms by 15% about the point under the mouse.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!_ZoomOnMouseWheel || e.Delta == 0)
				return;
			PointReal p = Grapher.PointToReal(e.Location);
			if (e.Delta > 0)
				ZoomIn(85, p.X, p.Y, false);
			else
				ZoomOut(85, p.X, p.Y, false);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
				case Keys.Escape:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// The viewport follows the client area and keeps the visible map window; the picture is
		/// then rebuilt.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (ClientSize.Width < 2 || ClientSize.Height < 2)
				return;
			_GraphicMaster.AttachedControlSizeChanged();
			Repaint();
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// The whole client area is covered by the map picture in OnPaint.
		}

		/// <summary>
		/// Copies the map picture, then draws the unscaled shapes, the always-display list, the
		/// rubber list and the full-view cursor over it. The Paint event (the commander's snap
		/// marks and the current action) comes last.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			_GraphicMaster.Paint(e.Graphics);
			RectReal window = Grapher.CurrentParams.VisualWindow;
			Bitmap bitmap = null;
			if (_UnScaledShapes.Count > 0)
			{
				Grapher unscaled = GetUnScaledGrapher();
				RectReal all = unscaled.CurrentParams.VisualWindow;
				for (int i = 0; i < _UnScaledShapes.Count; i++)
					if (_UnScaledShapes[i] != null)
						_UnScaledShapes[i].Draw(unscaled, ref bitmap, e.Graphics, all, null, ShapeDrawMode.Normal);
			}
			ShapeList always = _GraphicMaster.ShapeAlwaysDisplayList;
			for (int i = 0; i < always.Count; i++)
				if (always[i].IsVisibleInRect(window))
					always[i].Draw(Grapher, ref bitmap, e.Graphics, window, null, ShapeDrawMode.Normal);
			_GraphicMaster.RubberList.Draw(_GraphicMaster, e.Graphics, window);
			DrawFullViewCursor(e.Graphics);
			base.OnPaint(e);
		}

		void DrawFullViewCursor(Graphics graphics)
		{
			if ((_DrawCursor.MouseDrawElements & MouseDrawElements.FullViewCursor) == 0 ||
				_DrawCursor.CursorPos.IsInvalid())
				return;
			Point p = Grapher.RealToPoint(_DrawCursor.CursorPos);
			using (Pen pen = new Pen(Globals.Preferences.RubberColor))
			{
				graphics.DrawLine(pen, 0, p.Y, ClientSize.Width, p.Y);
				graphics.DrawLine(pen, p.X, 0, p.X, ClientSize.Height);
			}
		}

		/// <summary>
		/// Maps client pixels one to one onto world units, with y growing upwards from the bottom
		/// edge.
		/// </summary>
		Grapher GetUnScaledGrapher()
		{
			Grapher grapher = new Grapher(Grapher.ScreenDpiX, Grapher.ScreenDpiY);
			grapher.SetViewPort(0, 0, ClientSize.Width, ClientSize.Height);
			grapher.SetWindow(0, ClientSize.Width, 0, ClientSize.Height);
			return grapher;
		}

		#endregion

		#region Repainting

		/// <summary>
		/// Paints mapArea of the map picture. The area is first cleared to the background; a
		/// subclass draws its own layers after calling the base.
		/// </summary>
		public virtual void UpdateViewport(Grapher grapher, Graphics graphics, RectReal mapArea, bool useThread)
		{
			if (_GraphicMaster.BackgroundFillStyle == FillStyle.Solid && mapArea == grapher.CurrentParams.VisualWindow)
				graphics.Clear(_GraphicMaster.BackColor);
			else
				Misc.ClearCanvas(graphics, grapher.RealToRect(mapArea), _GraphicMaster);
		}

		/// <summary>
		/// Default grid painting: the GraphicMaster grid handler.
		/// </summary>
		public virtual void DrawGrid(Graphics graphics, RectReal mapArea)
		{
			_GraphicMaster.OnDrawGrid(graphics, mapArea);
		}

		public virtual void Repaint()
		{
			Repaint(false);
		}

		public virtual void Repaint(bool useThread)
		{
			if (InUpdate)
				return;
			RepaintRect(Grapher.CurrentParams.VisualWindow, useThread);
		}

		public void RepaintRect(RectReal mapArea)
		{
			RepaintRect(mapArea, false);
		}

		/// <summary>
		/// Redraws mapArea of the map picture through UpdateViewport and invalidates the control.
		/// Nothing happens during an update, during a running repaint or for a degenerate area. A
		/// threaded repaint hands the Graphics to the GraphicMaster's painter, which ends the repaint
		/// and disposes it; when no painter was started it is ended here.
		/// </summary>
		public void RepaintRect(RectReal mapArea, bool useThread)
		{
			if (_ForceFullRepaint)
				mapArea = Grapher.CurrentParams.VisualWindow;
			if (InUpdate || _GraphicMaster.InRepaint || mapArea.IsInvalid() ||
				mapArea.Emin.X == mapArea.Emax.X || mapArea.Emin.Y == mapArea.Emax.Y ||
				ClientSize.Width < 2 || ClientSize.Height < 2)
				return;
			Image buffer = DoubleBuffer;
			if (buffer == null)
				return;
			_GraphicMaster.BeginRepaint();
			Graphics graphics = Graphics.FromImage(buffer);
			try
			{
				UpdateViewport(Grapher, graphics, mapArea, useThread);
			}
			finally
			{
				if (!useThread || !_GraphicMaster.IsThreadRunning)
				{
					if (_GraphicMaster.InRepaint)
						_GraphicMaster.EndRepaint();
					graphics.Dispose();
					Invalidate();
				}
			}
		}

		public void BeginRepaint()
		{
			_GraphicMaster.BeginRepaint();
		}

		public void EndRepaint()
		{
			_GraphicMaster.EndRepaint();
		}

		public void RepaintAsyncCancel()
		{
			_GraphicMaster.RepaintAsyncCancel();
		}

		/// <summary>
		/// Cancels any running repaint and repaints the whole map.
		/// </summary>
		public void RegenDrawing()
		{
			_GraphicMaster.RepaintAsyncCancel();
			_GraphicMaster.InRepaint = false;
			Repaint();
		}

		public void Resync()
		{
			_GraphicMaster.Resync();
		}

		public void BeginUpdate()
		{
			InUpdate = true;
		}

		public void EndUpdate()
		{
			InUpdate = false;
			Repaint();
		}

		public void CancelUpdate()
		{
			InUpdate = false;
		}

		public void ClearAlwaysList()
		{
			_GraphicMaster.ClearAlwaysList();
		}

		public void Add2RubberList(BaseShape shape)
		{
			_GraphicMaster.Add2RubberList(shape);
		}

		public void InvalidateIfRubberList()
		{
			if (_GraphicMaster.RubberList.Count > 0)
				Invalidate();
		}

		public void RefreshIfRubberList()
		{
			if (_GraphicMaster.RubberList.Count > 0)
				Refresh();
		}

		public void DrawShape(Graphics graphics, BaseShape shape, ShapeDrawMode drawMode)
		{
			_GraphicMaster.DrawShape(graphics, shape, drawMode);
		}

		#endregion

		#region Viewing

		/// <summary>
		/// Windows narrower than 1e-8 on either axis are ignored.
		/// </summary>
		public void ZoomWindow(RectReal newWindow, bool useThread)
		{
			_GraphicMaster.ForceEndUpdate();
			base.InUpdate = false;
			if (newWindow.IsInvalid() || Math.Abs(newWindow.Emax.X - newWindow.Emin.X) < 0.00000001 ||
				Math.Abs(newWindow.Emax.Y - newWindow.Emin.Y) < 0.00000001)
				return;
			Grapher.SetViewTo(newWindow);
			Repaint(useThread);
		}

		public void ZoomWindow(RectReal newWindow)
		{
			ZoomWindow(newWindow, false);
		}

		public void ZoomToExtension(bool useThread)
		{
			_GraphicMaster.ZoomToExtension();
			Repaint(useThread);
		}

		public void ZoomToExtension()
		{
			ZoomToExtension(false);
		}

		public void ZoomToSelection()
		{
			if (Selection.Count == 0)
				return;
			_GraphicMaster.ZoomToSelection();
			Repaint();
		}

		public void ZoomPrevious(bool useThread)
		{
			if (!Grapher.CanPop())
				return;
			Grapher.Pop();
			Repaint(useThread);
		}

		public void ZoomPrevious()
		{
			ZoomPrevious(false);
		}

		public void ZoomIn(byte percent, double x, double y, bool useThread)
		{
			_GraphicMaster.DoZoomIn(percent, x, y);
			Repaint(useThread);
		}

		public void ZoomIn(byte percent, bool useThread)
		{
			ZoomIn(percent, double.NaN, double.NaN, useThread);
		}

		public void ZoomIn()
		{
			ZoomIn(85, false);
		}

		public void ZoomOut(byte percent, double x, double y, bool useThread)
		{
			_GraphicMaster.DoZoomOut(percent, x, y);
			Repaint(useThread);
		}

		public void ZoomOut(byte percent, bool useThread)
		{
			ZoomOut(percent, double.NaN, double.NaN, useThread);
		}

		public void ZoomOut()
		{
			ZoomOut(85, false);
		}

		/// <summary>
		/// Moves the visual window by the given map distances.
		/// </summary>
		public void Panning(double deltaX, double deltaY, bool useThread)
		{
			_GraphicMaster.RepaintAsyncCancel();
			RectReal r = Grapher.CurrentParams.VisualWindow;
			Grapher.SetViewTo(new RectReal(r.Emin.X + deltaX, r.Emin.Y + deltaY, r.Emax.X + deltaX, r.Emax.Y + deltaY));
			Repaint(useThread);
		}

		public string CoordsToDisplayText(double x, double y)
		{
			return _GraphicMaster.CoordsToDisplayText(x, y);
		}

		#endregion

		#region Shapes and selection

		/// <summary>
		/// Adds the shape to the layer (the current layer for an empty name) as one undo step and
		/// returns its oid, or -1 if there is no such layer.
		/// </summary>
		public int AddShape(string layerName, BaseShape shape)
		{
			int oid = _GraphicMaster.AddShape(layerName, shape);
			if (oid < 0)
				return oid;
			Layer layer = string.IsNullOrEmpty(layerName) ? DataSource.CurrentLayer() : _GraphicMaster.GetLayerByName(layerName);
			_Undo.BeginUndo(UndoAction.Delete);
			_Undo.AddUndo(layer, oid, UndoAction.Delete);
			_Undo.EndUndo();
			return oid;
		}

		public bool FindShape(double x, double y, out Layer layer, out int oid, out int index)
		{
			return _GraphicMaster.FindShape(x, y, out layer, out oid, out index);
		}

		/// <summary>
		/// Finds the unscaled shape whose bounds, grown by aperture pixels, hold the pixel point
		/// (x, y from the bottom edge). The nearest bounds centre wins; dist is its distance in
		/// pixels.
		/// </summary>
		public bool FindUnscaled(double x, double y, int aperture, out int oid, out int dist)
		{
			oid = -1;
			dist = int.MaxValue;
			for (int i = 0; i < _UnScaledShapes.Count; i++)
			{
				if (_UnScaledShapes[i] == null)
					continue;
				RectReal b = _UnScaledShapes[i].Bounds;
				b.Inflate(aperture, aperture);
				if (!b.IsPointInside(new PointReal(x, y)))
					continue;
				int d = (int)Math.Round(Globals.Dist2D(new PointReal(x, y),
					new PointReal((b.Emin.X + b.Emax.X) / 2, (b.Emin.Y + b.Emax.Y) / 2)));
				if (d < dist)
				{
					dist = d;
					oid = i;
				}
			}
			return oid >= 0;
		}

		/// <summary>
		/// Deletes the selected shapes as one undo step.
		/// </summary>
		public void DeleteSelection()
		{
			if (Selection.Count == 0)
				return;
			_Undo.UndeleteFromSelection();
			_GraphicMaster.DeleteSelection();
			Repaint();
		}

		public void SelectAll()
		{
			_GraphicMaster.SelectAll();
			Repaint();
		}

		public void UnSelectAll()
		{
			if (Selection.Count == 0)
				return;
			Selection.Clear();
			Repaint();
		}

		public BaseShape GetCurrentOneSelectedShape(out string layerName, out int oid)
		{
			return _GraphicMaster.GetCurrentOneSelectedShape(out layerName, out oid);
		}

		public void SelectionToPolygon()
		{
			_GraphicMaster.SelectionToPolygon();
			Repaint();
		}

		public void SelectionToPolyline()
		{
			_GraphicMaster.SelectionToPolyline();
			Repaint();
		}

		public void BringShapeToFront(bool useThread)
		{
			_GraphicMaster.BringShapeToFront();
			Repaint(useThread);
		}

		public void SendShapeToBack(bool useThread)
		{
			_GraphicMaster.SendShapeToBack();
			Repaint(useThread);
		}

		public void MoveForward(bool useThread)
		{
			_GraphicMaster.MoveForward();
			Repaint(useThread);
		}

		public void SendBackwards(bool useThread)
		{
			_GraphicMaster.SendBackwards();
			Repaint(useThread);
		}

		#endregion
	}
}
