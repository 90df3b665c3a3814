/*
 * Text or any GraphicsPath is painted in two passes: an optional shadow first, then the current
 * ITextStrategy on top, so the text always covers its own shadow. The Text* methods only choose
 * and configure a strategy. The shadow methods only store the shadow kind, colour, thickness and
 * offset, which DrawShadow reads at draw time. The shadow shows only when it is both enabled and
 * of a kind other than None. MeasureString asks the strategy for the text's extent and then widens
 * it by the shadow's reach.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MediaDraw.TextDesigner
{
	/// <summary>
	/// Draws text or any path with an effect (outline, double outline, glow, gradient outline,
	/// outline only or plain) and an optional shadow (plain, diffused or extruded) behind it.
	/// The Text* methods pick the effect; the shadow methods pick the shadow, shown when
	/// EnableShadow(true) was called.
	/// </summary>
	public class OutlineText : IDisposable
	{
		/// <summary>
		/// The shadow kinds; None draws no shadow even when shadows are enabled.
		/// </summary>
		protected enum ShadowEffect
		{
			None,
			Shadow,
			DiffusedShadow,
			Extrude
		}

		/// <summary>
		/// Null until a Text* method runs. While null, DrawPath paints only the shadow, and
		/// MeasureString first installs plain black text.
		/// </summary>
		protected ITextStrategy m_strategy;
		/// <summary>
		/// False by default, so a shadow stored by Shadow, DiffusedShadow or Extrude stays hidden
		/// until EnableShadow(true). EnableShadow(false) and SetNullShadow each hide it on their
		/// own.
		/// </summary>
		protected bool	m_bEnableShadow;
		protected ShadowEffect m_shadowEffect = ShadowEffect.None;
		protected Color m_clrShadow;
		protected int	m_nShadowThickness;
		/// <summary>
		/// Besides moving the shadow, this sets the number of Extrude steps, and its absolute X and
		/// Y are added to measured sizes.
		/// </summary>
		protected Point m_ptShadowOffset;

		public OutlineText()
		{
		}

		/// <summary>
		/// The previous strategy is dropped, not disposed: the brushes it holds are the caller's.
		/// </summary>
		void SetStrategy(ITextStrategy strategy)
		{
			m_strategy = strategy;
		}

		#region Text effects

		public void TextGlow(Color clrText, Color clrOutline, int nThickness)
		{
			// Each Text* method builds a fresh strategy that replaces the current one, so only the
			// last effect chosen applies. A single glow passes clrOutline twice with thickness2 0,
			// so only the inner glow is drawn.
			TextGlowStrategy s = new TextGlowStrategy();
			s.Init(clrText, clrOutline, clrOutline, nThickness, 0);
			SetStrategy(s);
		}

		public void TextGlow(Brush brushText, Color clrOutline, int nThickness)
		{
			TextGlowStrategy s = new TextGlowStrategy();
			s.Init(brushText, clrOutline, clrOutline, nThickness, 0);
			SetStrategy(s);
		}

		public void TextDblGlow(Color clrText, Color clrOutline1, Color clrOutline2, int nThickness1, int nThickness2)
		{
			TextGlowStrategy s = new TextGlowStrategy();
			s.Init(clrText, clrOutline1, clrOutline2, nThickness1, nThickness2);
			SetStrategy(s);
		}

		public void TextDblGlow(Brush brushText, Color clrOutline1, Color clrOutline2, int nThickness1, int nThickness2)
		{
			TextGlowStrategy s = new TextGlowStrategy();
			s.Init(brushText, clrOutline1, clrOutline2, nThickness1, nThickness2);
			SetStrategy(s);
		}

		public void TextOutline(Color clrText, Color clrOutline, int nThickness)
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			s.Init(clrText, clrOutline, clrOutline, nThickness, 0);
			SetStrategy(s);
		}

		public void TextOutline(Brush brushText, Color clrOutline, int nThickness)
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			s.Init(brushText, clrOutline, clrOutline, nThickness, 0);
			SetStrategy(s);
		}

		public void TextDblOutline(Color clrText, Color clrOutline1, Color clrOutline2, int nThickness1, int nThickness2)
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			s.Init(clrText, clrOutline1, clrOutline2, nThickness1, nThickness2);
			SetStrategy(s);
		}

		public void TextDblOutline(Brush brushText, Color clrOutline1, Color clrOutline2, int nThickness1, int nThickness2)
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			s.Init(brushText, clrOutline1, clrOutline2, nThickness1, nThickness2);
			SetStrategy(s);
		}

		public void TextGradOutline(Color clrText, Color clrOutline1, Color clrOutline2, int nThickness)
		{
			TextGradOutlineStrategy s = new TextGradOutlineStrategy();
			s.Init(clrText, clrOutline1, clrOutline2, nThickness);
			SetStrategy(s);
		}

		public void TextGradOutline(Brush brushText, Color clrOutline1, Color clrOutline2, int nThickness)
		{
			TextGradOutlineStrategy s = new TextGradOutlineStrategy();
			s.Init(brushText, clrOutline1, clrOutline2, nThickness);
			SetStrategy(s);
		}

		public void TextNoOutline(Color clrText)
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			// With both thicknesses 0 the outline strategy skips both strokes and only fills, so
			// the outline colours are never used.
			s.Init(clrText, clrText, clrText, 0, 0);
			SetStrategy(s);
		}

		public void TextNoOutline(Brush brushText)
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			s.Init(brushText, Color.Empty, Color.Empty, 0, 0);
			SetStrategy(s);
		}

		public void TextOnlyOutline(Color clrOutline, int nThickness, bool bRoundedEdge)
		{
			TextOutlineStrategy s = new TextOutlineStrategy();
			s.InitOnlyOutline(clrOutline, nThickness, bRoundedEdge);
			SetStrategy(s);
		}

		#endregion

		#region Shadow

		public void EnableShadow(bool bEnable)
		{
			m_bEnableShadow = bEnable;
		}

		public void SetNullShadow()
		{
			m_shadowEffect = ShadowEffect.None;
		}

		/// <summary>
		/// A copy of the text in clrShadow, widened by nThickness, moved by ptOffset.
		/// </summary>
		public void Shadow(Color clrShadow, int nThickness, Point ptOffset)
		{
			SetShadow(ShadowEffect.Shadow, clrShadow, nThickness, ptOffset);
		}

		/// <summary>
		/// As Shadow, but its edge fades out over nThickness pixels.
		/// </summary>
		public void DiffusedShadow(Color clrShadow, int nThickness, Point ptOffset)
		{
			SetShadow(ShadowEffect.DiffusedShadow, clrShadow, nThickness, ptOffset);
		}

		/// <summary>
		/// Copies of the text stacked from the text's place to ptOffset, one per pixel, so the
		/// text looks like a solid block.
		/// </summary>
		public void Extrude(Color clrShadow, int nThickness, Point ptOffset)
		{
			SetShadow(ShadowEffect.Extrude, clrShadow, nThickness, ptOffset);
		}

		void SetShadow(ShadowEffect effect, Color clrShadow, int nThickness, Point ptOffset)
		{
			m_shadowEffect = effect;
			m_clrShadow = clrShadow;
			m_nShadowThickness = nThickness;
			m_ptShadowOffset = ptOffset;
		}

		/// <summary>
		/// Runs before the strategy paints, so the text lands on top. Every variant draws
		/// translated copies of the path through DrawShadowCopy.
		/// </summary>
		void DrawShadow(Graphics graphics, GraphicsPath path)
		{
			if (!m_bEnableShadow || m_shadowEffect == ShadowEffect.None)
				return;
			if (m_shadowEffect == ShadowEffect.Extrude)
			{
				// The number of steps is the larger absolute offset component, giving one copy per
				// pixel along the longer axis. For an offset of (3,-6) there are 6 copies, at
				// (3,-6), (2.5,-5) and so on down to (0.5,-1). The farthest is drawn first so
				// nearer copies cover it. An offset of (0,0) gives 0 steps and draws nothing.
				int steps = Math.Max(Math.Abs(m_ptShadowOffset.X), Math.Abs(m_ptShadowOffset.Y));
				for (int i = steps; i >= 1; i--)
					DrawShadowCopy(graphics, path, (float)m_ptShadowOffset.X * i / steps, (float)m_ptShadowOffset.Y * i / steps, m_clrShadow, m_nShadowThickness);
			}
			else if (m_shadowEffect == ShadowEffect.DiffusedShadow)
			{
				// The colour's alpha is split over thickness+1 copies, each stroked with a
				// shrinking pen, so the overlap is densest near the glyph. With A=255 and
				// thickness 4, alpha is 51 and pen widths go 8, 6, 4, 2, then 0, a fill only.
				// Integer division can reach 0, and Math.Max keeps at least 1.
				int alpha = m_clrShadow.A / (m_nShadowThickness + 1);
				for (int i = m_nShadowThickness; i >= 0; i--)
					DrawShadowCopy(graphics, path, m_ptShadowOffset.X, m_ptShadowOffset.Y, Color.FromArgb(Math.Max(alpha, 1), m_clrShadow), i);
			}
			else
				DrawShadowCopy(graphics, path, m_ptShadowOffset.X, m_ptShadowOffset.Y, m_clrShadow, m_nShadowThickness);
		}

		static void DrawShadowCopy(Graphics graphics, GraphicsPath path, float dx, float dy, Color clr, int nThickness)
		{
			// The copy is moved, not the caller's path, so the strategy later paints the
			// untranslated glyphs.
			using (GraphicsPath copy = (GraphicsPath)path.Clone())
			using (Matrix m = new Matrix())
			using (SolidBrush brush = new SolidBrush(clr))
			{
				m.Translate(dx, dy);
				copy.Transform(m);
				graphics.FillPath(brush, copy);
				if (nThickness > 0)
				{
					// A centred stroke of width 2t reaches t beyond the glyph edge, and round
					// joins keep the widened shadow free of spikes.
					using (Pen pen = new Pen(clr, 2 * nThickness))
					{
						pen.LineJoin = LineJoin.Round;
						graphics.DrawPath(pen, copy);
					}
				}
			}
		}

		#endregion

		public bool DrawPath(Graphics graphics, GraphicsPath path, bool bFill)
		{
			// With no effect set only the shadow is drawn.
			DrawShadow(graphics, path);
			// With no strategy set this returns true after drawing only the shadow.
			return m_strategy == null || m_strategy.DrawPath(graphics, path, bFill);
		}

		public bool DrawString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				// The int font size is used as the em size of the path. The path lives only for
				// this call.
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

		/// <summary>
		/// The size the effect covers in pixels, the shadow offset included when it is shown.
		/// </summary>
		public bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)
		{
			// Installing black text here is a lasting change: later DrawPath calls will fill with
			// black instead of drawing only the shadow.
			if (m_strategy == null)
				TextNoOutline(Color.Black);
			bool bRet = m_strategy.MeasureString(graphics, fontFamily, fontStyle, fontSize, strText, ptDraw, strFormat, ref fStartX, ref fStartY, ref fDestWidth, ref fDestHeight);
			// Only the width and height grow. The start point from the strategy stays as it is,
			// even when the shadow lies up or to the left.
			AddShadowSize(ref fDestWidth, ref fDestHeight);
			return bRet;
		}

		public bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Rectangle rtDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)
		{
			if (m_strategy == null)
				TextNoOutline(Color.Black);
			bool bRet = m_strategy.MeasureString(graphics, fontFamily, fontStyle, fontSize, strText, rtDraw, strFormat, ref fStartX, ref fStartY, ref fDestWidth, ref fDestHeight);
			AddShadowSize(ref fDestWidth, ref fDestHeight);
			return bRet;
		}

		void AddShadowSize(ref float fDestWidth, ref float fDestHeight)
		{
			if (!m_bEnableShadow || m_shadowEffect == ShadowEffect.None)
				return;
			// For an offset of (4,-3) and thickness 2, the width grows by 6 and the height by 5.
			fDestWidth += Math.Abs(m_ptShadowOffset.X) + m_nShadowThickness;
			fDestHeight += Math.Abs(m_ptShadowOffset.Y) + m_nShadowThickness;
		}

		public void Dispose()
		{
			// Only the reference is dropped; the strategy itself is not disposed.
			m_strategy = null;
		}
	}
}
