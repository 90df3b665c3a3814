using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MediaDraw.TextDesigner
{
	/// <summary>
	/// Common part of the outline and glow strategies: the text is turned into a GraphicsPath and
	/// painted by DrawPath; the measured size grows by the outline width.
	/// </summary>
	public abstract class TextPathStrategy : ITextStrategy
	{
		protected Color  m_clrText;
		protected Brush  m_brushText;
		protected bool	 m_bClrText = true;

		public abstract ITextStrategy Clone();

		public abstract bool DrawPath(Graphics graphics, GraphicsPath path, bool bFill);

		/// <summary>
		/// Pixels the painting reaches beyond the glyphs.
		/// </summary>
		protected abstract int OutlineWidth { get; }

		protected void InitText(Color clrText)
		{
			m_clrText  = clrText;
			m_bClrText = true;
		}

		protected void InitText(Brush brushText)
		{
			m_brushText = brushText;
			m_bClrText  = false;
		}

		/// <summary>
		/// Fills the glyphs with the text colour or brush.
		/// </summary>
		protected void FillText(Graphics graphics, GraphicsPath path)
		{
			if (m_bClrText)
			{
				using (SolidBrush brushText = new SolidBrush(m_clrText))
				{
					graphics.FillPath(brushText, path);
				}
			}
			else if (m_brushText != null)
			{
				graphics.FillPath(m_brushText, path);
			}
		}

		public bool DrawString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, ptDraw, strFormat);
				return DrawPath(graphics, path, true);
			}
		}

		public bool DrawString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Rectangle rtDraw, StringFormat strFormat)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, rtDraw, strFormat);
				return DrawPath(graphics, path, true);
			}
		}

		public bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, ptDraw, strFormat);
				fDestWidth = ptDraw.X;
				fDestHeight = ptDraw.Y;
				return Measure(graphics, path, ref fStartX, ref fStartY, ref fDestWidth, ref fDestHeight);
			}
		}

		public bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Rectangle rtDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, rtDraw, strFormat);
				fDestWidth = rtDraw.Width;
				fDestHeight = rtDraw.Height;
				return Measure(graphics, path, ref fStartX, ref fStartY, ref fDestWidth, ref fDestHeight);
			}
		}

		/// <summary>
		/// The path extent in pixels (see GDIPath.MeasureGraphicsPath) plus the outline width.
		/// </summary>
		bool Measure(Graphics graphics, GraphicsPath path, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)
		{
			if (!GDIPath.MeasureGraphicsPath(graphics, path, ref fStartX, ref fStartY, ref fDestWidth, ref fDestHeight))
				return false;
			float fTWidth = 0.0f, fTHeight = 0.0f, fTStartX = 0.0f, fTStartY = 0.0f;
			if (!GDIPath.ConvertToPixels(graphics, OutlineWidth, 0.0f, ref fTStartX, ref fTStartY, ref fTWidth, ref fTHeight))
				return false;
			fDestWidth = fDestWidth + fTWidth;
			fDestHeight = fDestHeight + fTWidth;
			return true;
		}

		/// <summary>
		/// The text brush stays the caller's: it is only let go here, not disposed.
		/// </summary>
		public void Dispose()
		{
			m_brushText = null;
		}
	}
}
