using System;

using System.Windows.Forms;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{

	/// <summary>
	/// Draws every shape that passes the filter expression with this renderer's pen and fill
	/// instead of the shape's own ones.
	/// </summary>
	public class AreaRenderer : BaseRenderer
	{
		#region private class data

		private PenStyle _PenStyle = new PenStyle();
		private BrushStyle _BrushStyle = new BrushStyle();
		private Pen _Pen;
		private Brush _Brush;

		#endregion

		#region public properties

		public PenStyle PenStyle
		{
			get { return _PenStyle;}
		}

		public BrushStyle BrushStyle
		{
			get { return _BrushStyle;}
		}
		#endregion

		#region public members
		public override void LoadFromStream(System.IO.BinaryReader reader)
		{
			base.LoadFromStream(reader);
			_PenStyle.LoadFromStream(reader);
			_BrushStyle.LoadFromStream(reader);
		}

		public override void SaveToStream(System.IO.BinaryWriter writer)
		{
			base.SaveToStream (writer);
			_PenStyle.SaveToStream(writer);
			_BrushStyle.SaveToStream(writer);
		}
		#endregion

		#region public functions

		public override void DrawSample(System.Drawing.Graphics graphics, System.Drawing.Rectangle drawArea, Color backColor)
		{
			if (OnIsCustomDrawSample())
			{
				OnCustomDrawSample(graphics, drawArea, backColor);
				return;
			}
			using (Brush backgroundBrush = new SolidBrush(backColor))
			{
				graphics.FillRectangle(backgroundBrush, drawArea);
			}
			// The sample is a box inset by two pixels, filled and outlined with the styles.
			Rectangle box = Rectangle.Inflate(drawArea, -2, -2);
			if (box.Width <= 0 || box.Height <= 0)
				return;
			Brush brush = (_BrushStyle.Style == FillStyle.Solid) ? _BrushStyle.CreateBrush() : _BrushStyle.CreateGradientBrush(box);
			if (brush != null)
			{
				graphics.FillRectangle(brush, box);
				brush.Dispose();
			}
			if (_PenStyle.Style != LineStyle.None)
			{
				using (Pen pen = _PenStyle.CreatePen(Math.Max(1f, _PenStyle.Thickness)))
				{
					graphics.DrawRectangle(pen, box);
				}
			}
		}

		public override bool Prepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
		{
			if (!base.Prepare(layer, grapher, graphics, clipArea, enumerator)) return false;
			// One pen and one solid brush serve every shape of this pass; UnPrepare frees them.
			// Gradient fills depend on each shape's bounds, so they are left to the shape.
			_Pen = _PenStyle.CreatePen(grapher != null ? grapher.GetPixelsForPen(_PenStyle.Thickness) : _PenStyle.Thickness);
			_Brush = _BrushStyle.CreateBrush();
			return true;
		}

		public override void UnPrepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea)
		{
			if (_Pen != null)
			{
				_Pen.Dispose();
				_Pen = null;
			}
			if (_Brush != null)
			{
				_Brush.Dispose();
				_Brush = null;
			}
			base.UnPrepare(layer, grapher, graphics, clipArea);
		}

		public override bool Draw
			(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, 
			Region region, ShapeDrawMode mode)
		{
			Bitmap bmp = null;
			if (Solver != null && Solver.Expression != null && !Solver.Expression.AsBoolean)
			{
				shape.Draw(grapher, ref bmp, graphics, clipArea, region, mode);
				return false;
			}
			if (OnIsCustomDraw())
			{
				OnCustomDraw(layer, oid, shape, grapher, graphics, clipArea, region, mode);
				return true;
			}
			// The shape's own pen and fill are overridden only for this draw and then restored.
			Pen savePen = null;
			Brush saveBrush = null;
			if (shape.PenStyle != null)
			{
				savePen = shape.PenStyle.CustomPen;
				shape.PenStyle.CustomPen = _Pen;
			}
			if (shape.BrushStyle != null)
			{
				saveBrush = shape.BrushStyle.CustomBrush;
				shape.BrushStyle.CustomBrush = _Brush;
			}
			shape.Draw(grapher, ref bmp, graphics, clipArea, region, mode);
			if (shape.PenStyle != null)
				shape.PenStyle.CustomPen = savePen;
			if (shape.BrushStyle != null)
				shape.BrushStyle.CustomBrush = saveBrush;
			return true;
		}

		#endregion


	}

}
