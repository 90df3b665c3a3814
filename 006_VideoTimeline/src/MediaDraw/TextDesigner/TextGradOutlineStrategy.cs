/*
 * Draws text or any GDI+ path with a multi-pass outline whose colour blends from one colour at the
 * outer edge to another next to the glyph, then optionally fills the glyph. DrawString builds a
 * GraphicsPath from the text and hands it to DrawPath. MeasureString builds the same path,
 * measures it with GDIPath and widens the result by the outline thickness. Init chooses between a
 * solid text colour and a caller-supplied Brush. In brush mode the strategy disposes that brush in
 * Dispose or in its finalizer, and Clone copies it so that each instance owns its own brush.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MediaDraw.TextDesigner
{
	public class TextGradOutlineStrategy : ITextStrategy, IDisposable
	{
		protected Color  m_clrText;
		protected Color  m_clrOutline1;
        protected Color m_clrOutline2;
        /// <summary>
        /// Outline width in pen units, which is also the number of outline passes; it defaults to
        /// 2.
        /// </summary>
        protected int	 m_nThickness;
		protected Brush  m_brushText;
		/// <summary>
		/// True when the fill uses m_clrText, false when it uses m_brushText.
		/// </summary>
		protected bool	 m_bClrText;

		public TextGradOutlineStrategy()
		{
			m_nThickness	= 2;
			m_brushText		= null;
            m_bClrText      = true;
		}

		/// <summary>
		/// Runs Dispose, so a brush handed to Init is disposed even without an explicit Dispose
		/// call.
		/// </summary>
		~TextGradOutlineStrategy()                         
		{
			Dispose();                                             
		}

        public ITextStrategy Clone()
        {
            // In brush mode the clone holds its own copy of the Brush object.
            TextGradOutlineStrategy s = new TextGradOutlineStrategy();
            if (m_bClrText)
            {
                s.Init(m_clrText, m_clrOutline1, m_clrOutline2, m_nThickness);
            }
            else
            {
                s.Init(m_brushText == null ? null : (Brush)m_brushText.Clone(), m_clrOutline1, m_clrOutline2, m_nThickness);
            }


            return s;
        }

		public void Init(Color clrText, Color clrOutline1, Color clrOutline2, int nThickness)
		{
			m_clrText		= clrText;
			m_bClrText		= true;
			m_clrOutline1	= clrOutline1;
            m_clrOutline2   = clrOutline2;
			m_nThickness	= nThickness;
		}

		/// <summary>
		/// The strategy takes over brushText: Dispose disposes it, so the caller should not dispose
		/// it as well.
		/// </summary>
		public void Init(Brush brushText, Color clrOutline1, Color clrOutline2, int nThickness)
		{
			m_brushText		= brushText;
			m_bClrText		= false;
			m_clrOutline1	= clrOutline1;
            m_clrOutline2   = clrOutline2;
   			m_nThickness	= nThickness;
		}

		public bool DrawPath(Graphics graphics, GraphicsPath path, bool bFill)                    
		{
            // Passes run from the widest pen down to width 1, so each narrower stroke lands over
            // the centre of the wider one. With a thickness of 3, the widths are 3, 2 and 1, drawn
            // in clr2, a blend at position 2, and clr1.
            for (int i = m_nThickness; i >= 1; i--)
            {
                Color clr = CalculateGradient(m_clrOutline1, m_clrOutline2, m_nThickness, i);
                using (Pen outlinePen = new Pen(clr, i))
				{
					outlinePen.LineJoin = LineJoin.Round;
					graphics.DrawPath(outlinePen, path);
				}
			}

			// The fill is drawn after the outlines and covers the inner half of each stroke, so
			// only the outer half of each stroke shows around the glyph.
			if(bFill)
			{
				if(m_bClrText)
				{
					using(SolidBrush brushText = new SolidBrush(m_clrText))
					{
						graphics.FillPath(brushText, path);
					}
				}
				else
				{
					graphics.FillPath(m_brushText, path);
				}
			}

			return true;
		}
		
		public bool DrawString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat)                    
		{                                                                         
			// Disposed by hand after drawing; an exception in DrawPath would skip that call.
			GraphicsPath path = new GraphicsPath();

			path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, ptDraw, strFormat);       

			DrawPath(graphics, path, true);                                            

			path.Dispose();

			return true;
		}

		public bool DrawString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Rectangle rtDraw, StringFormat strFormat)                    
		{                                                                         
			GraphicsPath path = new GraphicsPath();

			path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, rtDraw, strFormat);       

			DrawPath(graphics, path, true);                                            

			path.Dispose();

			return true;
		}

		public bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)                    
		{                                                                         
			GraphicsPath path = new GraphicsPath();

			path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, ptDraw, strFormat);

			// The point's coordinates seed the width and height passed to MeasureGraphicsPath.
			fDestWidth = ptDraw.X;
			fDestHeight = ptDraw.Y;

			bool bRet = GDIPath.MeasureGraphicsPath(graphics, path, ref fStartX, ref fStartY, ref fDestWidth, ref fDestHeight);
			if(!bRet)
			{
				path.Dispose();
				return false;
			}

			float fTWidth   = 0.0f;
			float fTHeight  = 0.0f;

			float fTStartX = 0.0f;
			float fTStartY = 0.0f;

			// Converts the outline thickness to pixels for this Graphics; only the converted width
			// is used below.
			bRet = GDIPath.ConvertToPixels(graphics, m_nThickness, 0.0f, ref fTStartX, ref fTStartY, ref fTWidth, ref fTHeight);
			if(!bRet)
			{
				path.Dispose();
				return false;
			}

			// Both dimensions grow by the converted thickness width.
			fDestWidth = fDestWidth + fTWidth;
			fDestHeight = fDestHeight + fTWidth;

			path.Dispose();

			return true;
		}

		public bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Rectangle rtDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)                    
		{                                                                         
			GraphicsPath path = new GraphicsPath();

			path.AddString(strText, fontFamily, (int)fontStyle, (float)fontSize, rtDraw, strFormat);

			// The rectangle's size seeds the measurement here, unlike the point overload.
			fDestWidth = rtDraw.Width;
			fDestHeight = rtDraw.Height;

			bool bRet = GDIPath.MeasureGraphicsPath(graphics, path, ref fStartX, ref fStartY, ref fDestWidth, ref fDestHeight);
			if(!bRet)
			{
				path.Dispose();
				return false;
			}

			float fTWidth   = 0.0f;
			float fTHeight  = 0.0f;

			float fTStartX = 0.0f;
			float fTStartY = 0.0f;

			bRet = GDIPath.ConvertToPixels(graphics, m_nThickness, 0.0f, ref fTStartX, ref fTStartY, ref fTWidth, ref fTHeight);
			if(!bRet)
			{
				path.Dispose();
				return false;
			}

			fDestWidth = fDestWidth + fTWidth;
			fDestHeight = fDestHeight + fTWidth;

			path.Dispose();

			return true;
		}

        /// <summary>
        /// Blends each channel linearly from clr1 at pos 1 toward clr2 at pos nThickness, using
        /// integer arithmetic. For example, with clr1.R = 0, clr2.R = 200, nThickness 4 and pos 2,
        /// the step is 200*2/4 = 100, which added to 0 gives R = 100. A falling channel subtracts
        /// instead, so 200 down to 0 gives 100 at the same position. Equal channels keep clr1's
        /// value.
        /// </summary>
        private Color CalculateGradient(Color clr1, Color clr2, int nThickness, int pos)
        {
            int R = clr1.R;
            int G = clr1.G;
            int B = clr1.B;

            // This check comes first, so with a thickness of 1 the single pass uses clr2.
            if (pos == nThickness) return clr2;
            if (pos == 0 || pos == 1) return clr1;
            
            if (clr1.R > clr2.R)
            {
                R = clr1.R - clr2.R;
                R = R * pos / nThickness;
                R = clr1.R - R;
            }
            else if (clr1.R < clr2.R)
            {
                R = clr2.R - clr1.R;
                R = R * pos / nThickness;
                R = R + clr1.R;
            }

            if (clr1.G > clr2.G)
            {
                G = clr1.G - clr2.G;
                G = G * pos / nThickness;
                G = clr1.G - G;
            }
            else if (clr1.G < clr2.G)
            {
                G = clr2.G - clr1.G;
                G = G * pos / nThickness;
                G = G + clr1.G;
            }

            if (clr1.B > clr2.B)
            {
                B = clr1.B - clr2.B;
                B = B * pos / nThickness;
                B = clr1.B - B;
            }
            else if (clr1.B < clr2.B)
            {
                B = clr2.B - clr1.B;
                B = B * pos / nThickness;
                B = B + clr1.B;
            }

            // Intermediate colours are built from RGB only and come out fully opaque; the two end
            // cases return the input colours unchanged.
            return Color.FromArgb(R, G, B);
        }

		public void Dispose()
		{
			// Setting the field to null makes repeat calls, such as the finalizer after an
			// explicit Dispose, do nothing.
			if(m_brushText != null)
			{
				m_brushText.Dispose();
				m_brushText = null;
			}
		}

	}
}
