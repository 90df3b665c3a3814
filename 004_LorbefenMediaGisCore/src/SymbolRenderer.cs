/*
 * Draws shapes with the renderer's own symbol index in place of each shape's index. That index is
 * stored as an Int16 after the base renderer data. Draw lends the index to the shape's SymbolStyle
 * for one draw and then restores it. Shapes without a symbol style, or whose solver expression is
 * false, are drawn as they are and the method returns false. DrawSample paints a preview between
 * Prepare and UnPrepare, using a grapher built from the Graphics DPI.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{

	public class SymbolRenderer : BaseRenderer
	{
        #region private class data

		private short _SymbolIndex;
			
		#endregion

		#region public properties

		public short SymbolIndex
		{
			get { return _SymbolIndex;}
			set { _SymbolIndex = value;}
		}
		#endregion

		#region public members
		public override void LoadFromStream(System.IO.BinaryReader reader)
		{
			base.LoadFromStream(reader);
			_SymbolIndex = reader.ReadInt16();
		}

		public override void SaveToStream(System.IO.BinaryWriter writer)
		{
			base.SaveToStream (writer);
			writer.Write(_SymbolIndex);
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
			// A grapher built from the device DPI is enough for Symbol.DrawSymbol, which needs no
			// layer or view.
			this.Prepare(null, null, graphics, RectReal.Empty);
			Grapher dummy = new Grapher(false, graphics.DpiX, graphics.DpiY, graphics.DpiX, graphics.DpiY);
			try
			{
				Brush backgroundBrush = new SolidBrush(backColor);
				try
				{
					graphics.FillRectangle(backgroundBrush, drawArea);
				}
				finally
				{
					backgroundBrush.Dispose();
				}
				Symbol.DrawSymbol(dummy, graphics, _SymbolIndex, drawArea, false, Color.FromKnownColor(KnownColor.Window), true, false, false, false, true);
			}
			finally
			{
				UnPrepare(null, null, graphics, RectReal.Empty);
				dummy = null;
			}
		}

		public override bool Draw
			(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, 
			Region region, ShapeDrawMode mode)
		{
            Bitmap bmp = null;
			if (shape.SymbolStyle == null)
			{
				shape.Draw(grapher, ref bmp, graphics, clipArea, region, mode);
				return false;
			}
			// If the solver expression evaluates to false, the shape keeps its own style, and
			// false tells the caller this renderer did not apply.
			if (Solver != null && Solver.Expression != null && !Solver.Expression.AsBoolean)
			{
				shape.Draw(grapher, ref bmp, graphics, clipArea, region,  mode);
				return false;
			}
			if (OnIsCustomDraw())
			{
				OnCustomDraw(layer, oid, shape, grapher, graphics, clipArea, region, mode);
				return true;
			}
			// The original index is put back after drawing, so the shape's stored style does not
			// change.
			short saveIndex = shape.SymbolStyle.Index;
			shape.SymbolStyle.Index = _SymbolIndex;
			shape.Draw(grapher, ref bmp, graphics, clipArea, region, mode);
			shape.SymbolStyle.Index = saveIndex;
			return true;
		}

		#endregion
		

	}

}
