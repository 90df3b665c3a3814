using System;

using System.Windows.Forms;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{

	/// <summary>
	/// Draws every shape that passes the filter expression with this renderer's pen instead of
	/// the shape's own one.
	/// </summary>
	public class LineRenderer : BaseRenderer
	{
		#region private class data

		private PenStyle _PenStyle = new PenStyle();
		private Pen _Pen;

		#endregion

		#region public properties

		public PenStyle PenStyle
		{
			get { return _PenStyle;}
		}
		#endregion

		#region public members
		public override void LoadFromStream(System.IO.BinaryReader reader)
		{
			base.LoadFromStream(reader);
			_PenStyle.LoadFromStream(reader);
		}

		public override void SaveToStream(System.IO.BinaryWriter writer)
		{
			base.SaveToStream (writer);
			_PenStyle.SaveToStream(writer);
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
			if (_PenStyle.Style == LineStyle.None)
				return;
			// The sample line runs across the middle of the area, one pixel wide at least.
			using (Pen pen = _PenStyle.CreatePen(Math.Max(1f, _PenStyle.Thickness)))
			{
				int y = drawArea.Top + drawArea.Height / 2;
				graphics.DrawLine(pen, drawArea.Left + 2, y, drawArea.Right - 2, y);
			}
		}

		public override bool Prepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
		{
			if (!base.Prepare(layer, grapher, graphics, clipArea, enumerator)) return false;
			// One pen serves every shape of this pass; UnPrepare frees it.
			_Pen = _PenStyle.CreatePen(grapher != null ? grapher.GetPixelsForPen(_PenStyle.Thickness) : _PenStyle.Thickness);
			return true;
		}

		public override void UnPrepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea)
		{
			if (_Pen != null)
			{
				_Pen.Dispose();
				_Pen = null;
			}
			base.UnPrepare(layer, grapher, graphics, clipArea);
		}

		public override bool Draw
			(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, 
			Region region, ShapeDrawMode mode)
		{
			Bitmap bmp = null;
			if (shape.PenStyle == null || (Solver != null && Solver.Expression != null && !Solver.Expression.AsBoolean))
			{
				shape.Draw(grapher, ref bmp, graphics, clipArea, region, mode);
				return false;
			}
			if (OnIsCustomDraw())
			{
				OnCustomDraw(layer, oid, shape, grapher, graphics, clipArea, region, mode);
				return true;
			}
			// The shape's own pen is overridden only for this draw and then restored.
			Pen savePen = shape.PenStyle.CustomPen;
			shape.PenStyle.CustomPen = _Pen;
			shape.Draw(grapher, ref bmp, graphics, clipArea, region, mode);
			shape.PenStyle.CustomPen = savePen;
			return true;
		}

		#endregion


	}

}
