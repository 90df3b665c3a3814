using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MediaDraw.TextDesigner
{
	/// <summary>
	/// One way of painting text as a path (outline, glow, gradient outline...). OutlineText holds
	/// one and hands every draw and measure on to it.
	/// </summary>
	public interface ITextStrategy : IDisposable
	{
		ITextStrategy Clone();

		bool DrawPath(Graphics graphics, GraphicsPath path, bool bFill);

		bool DrawString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat);

		bool DrawString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Rectangle rtDraw, StringFormat strFormat);

		bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Point ptDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight);

		bool MeasureString(Graphics graphics, FontFamily fontFamily, FontStyle fontStyle, int fontSize, string strText, Rectangle rtDraw, StringFormat strFormat, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight);
	}
}
