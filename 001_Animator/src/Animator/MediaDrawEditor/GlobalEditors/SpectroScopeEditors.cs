/*
 * Keeps a color in step across hex, decimal RGB and HSL editor controls and draws the gradient
 * strips used to pick it. Each SetRGBfrom... method writes two-digit hex strings into R, G and B;
 * UpdateAllColors then parses those strings back, fills every editor, and sets TheColor, H, S and
 * L. UpdatePalettes reads TheColor, so it gives current results only after UpdateAllColors has
 * run. GradFill3Colors renders into caller-owned bitmaps, while DrawSlide and GradFill2Colors
 * paint directly through a PaintEventArgs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoTimeline.MediaDraw;
using DevExpress.XtraEditors;

namespace Animator.MediaDrawEditor.GlobalEditors
{
   public class SpectroScopeEditors: SpectroScope
    {
       #region Funzioni interne
        #region SetRGBfrom...
        public SpectroScopeEditors():base() {}
        /// <summary>
        /// The (int) cast drops any fraction, and a value of 256 or more yields three digits, for
        /// example 300 gives "12C".
        /// </summary>
        public void SetRGBfromDecEdits(SpinEdit EdR, SpinEdit EdG, SpinEdit EdB)
        {
            // The "X2" format pads to two digits, so 7 becomes "07"; values are written as hex
            // text.
            R = String.Format("{0:X2}", (int)EdR.Value);
            G = String.Format("{0:X2}", (int)EdG.Value);
            B = String.Format("{0:X2}", (int)EdB.Value);
        }

       /// <summary>
       /// Each text is parsed with the current culture and divided by 100, so "50" becomes 0.5;
       /// text that is not a number makes Double.Parse throw FormatException before any value
       /// changes.
       /// </summary>
       public void SetRGBfromHSLEdits(TextEdit EdH, TextEdit EdS, TextEdit EdL)
        {
            Color color = HSLToRGB(
                Double.Parse(EdH.Text, System.Globalization.NumberStyles.Number) / 100, 
                Double.Parse(EdS.Text, System.Globalization.NumberStyles.Number) / 100, 
                Double.Parse(EdL.Text, System.Globalization.NumberStyles.Number) / 100);
            // The channels are joined blue first, so a color of red 255, green 128, blue 0 is
            // passed as "0080FF".
            SetRGBfromBGR(String.Format("{0:X2}", color.B) + String.Format("{0:X2}", color.G) + String.Format("{0:X2}", color.R));
        }

        /// <summary>
        /// Index 0 is skipped as the leading '#', so "#1A2B3C" gives "1A", "2B" and "3C", while a
        /// short "#1A2B" fills only the first two and leaves "00" for the third; the pairs are not
        /// checked as hex here, so bad text only fails later in UpdateAllColors.
        /// </summary>
        public void SetRGBfromHexEdit(TextEdit EdHex)
        {
            R = (EdHex.Text.Length <= 2) ? "00" : EdHex.Text.Substring(1, 2);
            G = (EdHex.Text.Length > 4) ? EdHex.Text.Substring(3, 2) : "00";
            B = (EdHex.Text.Length > 6) ? EdHex.Text.Substring(5, 2) : "00";
        }

        #endregion
        #region UpdateAllColors
        /// <summary>
        /// Works only from the hex strings, so it must follow one of the Set methods; a pair that
        /// is not valid hex makes int.Parse throw after EdHex has already been updated.
        /// </summary>
        public void UpdateAllColors(TextEdit EdHex, SpinEdit EdR, SpinEdit EdG, SpinEdit EdB, SpinEdit EdH, SpinEdit EdS, SpinEdit EdL)
        {
            EdHex.Text = "#" + R + G + B;
            int rVal = int.Parse(R, System.Globalization.NumberStyles.HexNumber);
            EdR.Text = rVal.ToString();
            int gVal = int.Parse(G, System.Globalization.NumberStyles.HexNumber);
            EdG.Text = gVal.ToString();
            int bVal = int.Parse(B, System.Globalization.NumberStyles.HexNumber);
            EdB.Text = bVal.ToString();
            TheColor = Color.FromArgb(rVal, gVal, bVal);
            double h, s, l;
            RGBToHSL(TheColor, out h, out s, out l);
            H = h;
            S = s;
            L = l;
            // The fractions are shown on a 0 to 100 scale, so 0.456 is rounded to 46, matching the
            // division by 100 in SetRGBfromHSLEdits.
            EdH.Text = ((int)Math.Round(h * 100)).ToString();
            EdS.Text = ((int)Math.Round(s * 100)).ToString();
            EdL.Text = ((int)Math.Round(l * 100)).ToString();
             
        }
        #endregion

        #region Update Palettes
        /// <summary>
        /// The saturation bitmap runs from the hue at full saturation, through TheColor, to
        /// saturation 0; the lightness bitmap runs from white through TheColor to black.
        /// </summary>
        public void UpdatePalettes(Bitmap satbmp, Bitmap lumbmp)
        {
            double h, s, l;
            RGBToHSL(TheColor, out h, out s, out l);
            H = h;
            S = s;
            L = l;
            GradFill3Colors(HSLToRGB(H, 1.0, L), TheColor, HSLToRGB(h, 0.0, l), satbmp);
            GradFill3Colors(Color.FromArgb(0xff, 0xff, 0xff), TheColor, Color.FromArgb(0, 0, 0), lumbmp);
        }

        /// <summary>
        /// Paints the whole clip rectangle white, then a bar of width x from the left edge, so x
        /// acts as the filled length of a slider.
        /// </summary>
        public void DrawSlide(int x, PaintEventArgs theBitmap)
        {
            Brush aBrush = new SolidBrush(Color.FromArgb(0xff, 0xff, 0xff));
            Rectangle ClipRect = theBitmap.ClipRectangle;
            theBitmap.Graphics.FillRectangle(aBrush, ClipRect);
            aBrush.Dispose();
            aBrush = new SolidBrush(Color.FromKnownColor(KnownColor.ActiveCaption));
            theBitmap.Graphics.FillRectangle(aBrush, 0, 0, x, ClipRect.Height);
            aBrush.Dispose();
        }
       

        /// <summary>
        /// The top half of the bitmap fades Clr1 into Clr2 and the bottom half fades Clr2 into
        /// Clr3, each in 256 horizontal bands.
        /// </summary>
        public void GradFill3Colors(Color Clr1, Color Clr2, Color Clr3, Bitmap theBitmap)
        {
            byte[] BGR1 = new byte[3];
            int[] BGRD = new int[3];
            BGR1[0] = Clr1.R;
            BGR1[1] = Clr1.G;
            BGR1[2] = Clr1.B;
            BGRD[0] = Clr2.R - BGR1[0];
            BGRD[1] = Clr2.G - BGR1[1];
            BGRD[2] = Clr2.B - BGR1[2];
            byte R, G, B;
            int Left, Top, Width, Height;
            Rectangle ClipRect = new Rectangle(0, 0, theBitmap.Width, theBitmap.Height);//0,0,W,H
            Graphics g = Graphics.FromImage(theBitmap);
            try
            {

                for (int i = 0; i <= 255; ++i)
                {
                    Left = 0;
                    // Band i covers rows i*h/256 up to (i+1)*h/256 with h the half height; for h =
                    // 50 many bands round to zero height and draw nothing, and for an odd total
                    // height the last row is left unpainted.
                    Top = i * (ClipRect.Height >> 1) / 256;
                    Width = ClipRect.Width;//-Left
                    Height = (i + 1) * (ClipRect.Height >> 1) / 256;//-Top
                    Rectangle aRect = new Rectangle(Left, Top, Width - Left, Height - Top);
                    // Integer division gives start + i*delta/255, so i = 255 reaches Clr2 exactly;
                    // from 255 with delta -255, i = 128 gives 127.
                    R = (byte)(BGR1[0] + i * BGRD[0] / 255);
                    G = (byte)(BGR1[1] + i * BGRD[1] / 255);
                    B = (byte)(BGR1[2] + i * BGRD[2] / 255);
                    using (System.Drawing.Brush aSolidBrush = new SolidBrush(Color.FromArgb(R, G, B)))
                    {
                        g.FillRectangle(aSolidBrush, aRect);
                    }
                }
                BGR1[0] = Clr2.R;
                BGR1[1] = Clr2.G;
                BGR1[2] = Clr2.B;
                BGRD[0] = Clr3.R - BGR1[0];
                BGRD[1] = Clr3.G - BGR1[1];
                BGRD[2] = Clr3.B - BGR1[2];
                for (int i = 0; i <= 255; ++i)
                {
                    Left = 0;
                    // Adding the half height moves these bands into the lower half.
                    Top = i * (ClipRect.Height >> 1) / 256 + (ClipRect.Height >> 1);
                    Width = ClipRect.Width;//-Left
                    Height = (i + 1) * (ClipRect.Height >> 1) / 256 + (ClipRect.Height >> 1);//-Top
                    Rectangle aRect = new Rectangle(Left, Top, Width - Left, Height - Top);
                    R = (byte)(BGR1[0] + i * BGRD[0] / 255);
                    G = (byte)(BGR1[1] + i * BGRD[1] / 255);
                    B = (byte)(BGR1[2] + i * BGRD[2] / 255);
                    using (System.Drawing.Brush aSolidBrush = new SolidBrush(Color.FromArgb(R, G, B)))
                    {
                        g.FillRectangle(aSolidBrush, aRect);
                    }
                }
            }
            finally { g.Dispose(); }
            return;
        }

        /// <summary>
        /// Draws up to 255 bands sized from the clip rectangle height, painted through the event's
        /// Graphics, with colors computed the same way as in GradFill3Colors.
        /// </summary>
        public void GradFill2Colors(Color Clr1, Color Clr2, PaintEventArgs theBitmap)
        {
            byte[] BGR1 = new byte[3];
            int[] BGRD = new int[3];
            BGR1[0] = Clr1.R;
            BGR1[1] = Clr1.G;
            BGR1[2] = Clr1.B;
            BGRD[0] = Clr2.R - BGR1[0];
            BGRD[1] = Clr2.G - BGR1[1];
            BGRD[2] = Clr2.B - BGR1[2];
            byte R, G, B;
            int Left, Top, Width, Height;
            Rectangle ClipRect = theBitmap.ClipRectangle;//0,0,W,H
            for (int i = 0; i < 255; ++i)
            {
                Left = 0;
                Top = i * ClipRect.Height / 256;
                Width = ClipRect.Width;
                Height = (i + 1) * ClipRect.Height / 256;
                Rectangle aRect = new Rectangle(Left, Top, Width - Left, Height - Top);
                R = (byte)(BGR1[0] + i * BGRD[0] / 255);
                G = (byte)(BGR1[1] + i * BGRD[1] / 255);
                B = (byte)(BGR1[2] + i * BGRD[2] / 255);
                using (System.Drawing.Brush aSolidBrush = new SolidBrush(Color.FromArgb(R, G, B)))
                {
                    theBitmap.Graphics.FillRectangle(aSolidBrush, aRect);
                }
            }
        }
       #endregion
        #endregion
    }
   
}
