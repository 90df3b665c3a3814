using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MediaDraw.TextDesigner
{
	/// <summary>
	/// Draws up to two outlines round the glyphs: the outer one (colour 2) reaches thickness1 +
	/// thickness2 beyond them, the inner one (colour 1) thickness1; then fills the glyphs unless
	/// only the outline is wanted. Thicknesses of 0 give plain filled text.
	/// </summary>
	public class TextOutlineStrategy : TextPathStrategy
	{
		protected Color m_clrOutline1;
		protected Color m_clrOutline2;
		protected int	m_nThickness1;
		protected int	m_nThickness2;
		protected bool	m_bFillText = true;
		protected bool	m_bRoundedEdge = true;

		public void Init(Color clrText, Color clrOutline1, Color clrOutline2, int nThickness1, int nThickness2)
		{
			InitText(clrText);
			InitOutline(clrOutline1, clrOutline2, nThickness1, nThickness2);
		}

		public void Init(Brush brushText, Color clrOutline1, Color clrOutline2, int nThickness1, int nThickness2)
		{
			InitText(brushText);
			InitOutline(clrOutline1, clrOutline2, nThickness1, nThickness2);
		}

		/// <summary>
		/// Outline only: the glyphs stay empty; bRoundedEdge picks round or mitred corners.
		/// </summary>
		public void InitOnlyOutline(Color clrOutline, int nThickness, bool bRoundedEdge)
		{
			InitOutline(clrOutline, clrOutline, nThickness, 0);
			m_bFillText = false;
			m_bRoundedEdge = bRoundedEdge;
		}

		void InitOutline(Color clrOutline1, Color clrOutline2, int nThickness1, int nThickness2)
		{
			m_clrOutline1 = clrOutline1;
			m_clrOutline2 = clrOutline2;
			m_nThickness1 = nThickness1;
			m_nThickness2 = nThickness2;
			m_bFillText = true;
		}

		protected override int OutlineWidth
		{
			get { return m_nThickness1 + m_nThickness2; }
		}

		public override ITextStrategy Clone()
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			s.m_clrText = m_clrText;
			s.m_brushText = m_brushText;
			s.m_bClrText = m_bClrText;
			s.InitOutline(m_clrOutline1, m_clrOutline2, m_nThickness1, m_nThickness2);
			s.m_bFillText = m_bFillText;
			s.m_bRoundedEdge = m_bRoundedEdge;
			return s;
		}

		public override bool DrawPath(Graphics graphics, GraphicsPath path, bool bFill)
		{
			// A centred stroke of width 2t reaches t beyond the glyph edge.
			if (m_nThickness2 > 0)
				StrokePath(graphics, path, m_clrOutline2, 2 * (m_nThickness1 + m_nThickness2));
			if (m_nThickness1 > 0)
				StrokePath(graphics, path, m_clrOutline1, 2 * m_nThickness1);
			if (bFill && m_bFillText)
				FillText(graphics, path);
			return true;
		}

		void StrokePath(Graphics graphics, GraphicsPath path, Color clr, int width)
		{
			using (Pen pen = new Pen(clr, width))
			{
				pen.LineJoin = m_bRoundedEdge ? LineJoin.Round : LineJoin.Miter;
				graphics.DrawPath(pen, path);
			}
		}
	}
}
