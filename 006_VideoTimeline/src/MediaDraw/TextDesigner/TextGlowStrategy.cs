using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MediaDraw.TextDesigner
{
	/// <summary>
	/// A soft halo round the glyphs: strokes from thickness down to 1 pixel, each faint, so the
	/// colour builds up towards the glyph edge. A second glow (colour 2, thickness 2) can lie
	/// outside the first. The glyphs are filled last.
	/// </summary>
	public class TextGlowStrategy : TextPathStrategy
	{
		protected Color m_clrGlow1;
		protected Color m_clrGlow2;
		protected int	m_nThickness1;
		protected int	m_nThickness2;

		public void Init(Color clrText, Color clrGlow1, Color clrGlow2, int nThickness1, int nThickness2)
		{
			InitText(clrText);
			InitGlow(clrGlow1, clrGlow2, nThickness1, nThickness2);
		}

		public void Init(Brush brushText, Color clrGlow1, Color clrGlow2, int nThickness1, int nThickness2)
		{
			InitText(brushText);
			InitGlow(clrGlow1, clrGlow2, nThickness1, nThickness2);
		}

		void InitGlow(Color clrGlow1, Color clrGlow2, int nThickness1, int nThickness2)
		{
			m_clrGlow1 = clrGlow1;
			m_clrGlow2 = clrGlow2;
			m_nThickness1 = nThickness1;
			m_nThickness2 = nThickness2;
		}

		protected override int OutlineWidth
		{
			get { return m_nThickness1 + m_nThickness2; }
		}

		public override ITextStrategy Clone()
		{
			TextGlowStrategy s = new TextGlowStrategy();
			s.m_clrText = m_clrText;
			s.m_brushText = m_brushText;
			s.m_bClrText = m_bClrText;
			s.InitGlow(m_clrGlow1, m_clrGlow2, m_nThickness1, m_nThickness2);
			return s;
		}

		public override bool DrawPath(Graphics graphics, GraphicsPath path, bool bFill)
		{
			if (m_nThickness2 > 0)
				Glow(graphics, path, m_clrGlow2, m_nThickness1, m_nThickness1 + m_nThickness2);
			if (m_nThickness1 > 0)
				Glow(graphics, path, m_clrGlow1, 0, m_nThickness1);
			if (bFill)
				FillText(graphics, path);
			return true;
		}

		/// <summary>
		/// Strokes widths 2*to down to 2*(from+1), each with alpha 24 (scaled by the colour's own
		/// alpha); round joins keep the halo smooth.
		/// </summary>
		void Glow(Graphics graphics, GraphicsPath path, Color clr, int from, int to)
		{
			int alpha = 24 * clr.A / 255;
			for (int i = to; i > from; i--)
			{
				using (Pen pen = new Pen(Color.FromArgb(alpha, clr), 2 * i))
				{
					pen.LineJoin = LineJoin.Round;
					graphics.DrawPath(pen, path);
				}
			}
		}
	}
}
