using System;
using System.Drawing;

namespace VideoTimeline.MediaDraw
{
    /// <summary>
    /// The SpectroScope for the outline.
    /// </summary>
    public class SpectroScope
    {
        #region Fields.

        /// <summary>
        /// The _r String variable.
        /// </summary>
        private string _r;

        /// <summary>
        /// The _g String variable.
        /// </summary>
        private string _g;

        /// <summary>
        /// The _b String variable.
        /// </summary>
        private string _b;

        /// <summary>
        /// The _h double variable.
        /// </summary>
        private double _h;

        /// <summary>
        /// The _s double variable.
        /// </summary>
        private double _s;

        /// <summary>
        /// The _l double variable.
        /// </summary>
        private double _l;

        /// <summary>
        /// The _the color.
        /// </summary>
        private System.Drawing.Color _theColor;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the R.
        /// </summary>
        /// <value>The R.</value>
        public string R
        {
            get { return _r; }
            set { _r = value; }
        }

        /// <summary>
        /// Gets or sets the G.
        /// </summary>
        /// <value>The G.</value>
        public string G
        {
            get { return _g; }
            set { _g = value; }
        }

        /// <summary>
        /// Gets or sets the B.
        /// </summary>
        /// <value>The B.</value>
        public string B
        {
            get { return _b; }
            set { _b = value; }
        }

        /// <summary>
        /// Gets or sets the H.
        /// </summary>
        /// <value>The H.</value>
        public double H
        {
            get { return _h; }
            set { _h = value; }
        }

        /// <summary>
        /// Gets or sets the S.
        /// </summary>
        /// <value>The S.</value>
        public double S
        {
            get { return _s; }
            set { _s = value; }
        }

        /// <summary>
        /// Gets or sets the L.
        /// </summary>
        /// <value>The L.</value>
        public double L
        {
            get { return _l; }
            set { _l = value; }
        }

        /// <summary>
        /// Gets or sets the the color.
        /// </summary>
        /// <value>The the color.</value>
        public System.Drawing.Color TheColor
        {
            get { return _theColor; }
            set { _theColor = value; }
        }

        #endregion

        #region Methods.

        /// <summary>
        /// Determines whether is hex the specified s.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <returns>
        /// 	<c>true</c> if the specified s is hex; otherwise, <c>false</c>.
        /// </returns>
        public bool IsHex(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }
            // '#' counts as a hex digit anywhere in the string, and the string may be at most 7
            // characters long, for example "#FF00AA".
            string hex = "0123456789ABCDEFabcdef#";
            if (s.Length > 7)
            {
                return false;
            }
            for (int i = 0; i < s.Length; i++)
            {
                if (hex.IndexOf(s[i]) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Determines whether is dec the specified s.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <returns><c>true</c> if the specified s contains only decimal digits; otherwise, <c>false</c>.</returns>
        public bool IsDec(string s)
        {
            // An empty string returns true; a null string throws.
            string dec = "0123456789";
            for (int i = 0; i < s.Length; i++)
            {
                if (dec.IndexOf(s[i]) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Pows the specified n.
        /// </summary>
        /// <param name="n">The number.</param>
        /// <param name="e">The position.</param>
        /// <returns>The integer.</returns>
        public int pow(int n, int e)
        {
            if (e == 0)
            {
                return 1;
            }
            int total = 1;
            // Repeated multiplication in int: values wrap around without any error, for example
            // 16^8 overflows.
            for (int i = 1; i <= e; i++)
            {
                total *= n;
            }
            return total;
        }

        /// <summary>
        /// Gets the hex char value.
        /// </summary>
        /// <param name="hexChar">The hex char.</param>
        /// <returns>The value of the hex char.</returns>
        public byte GetHexCharValue(char hexChar)
        {
            switch (hexChar)
            {
                case '0':
                    return 0;
                case '1':
                    return 1;
                case '2':
                    return 2;
                case '3':
                    return 3;
                case '4':
                    return 4;
                case '5':
                    return 5;
                case '6':
                    return 6;
                case '7':
                    return 7;
                case '8':
                    return 8;
                case '9':
                    return 9;
                case 'A':
                    return 10;
                case 'B':
                    return 11;
                case 'C':
                    return 12;
                case 'D':
                    return 13;
                case 'E':
                    return 14;
                case 'F':
                    return 15;
                default:
                    if (hexChar >= 'a' && hexChar <= 'f')
                    {
                        return (byte)(hexChar - 'a' + 10);
                    }
                    // '#' and any other character are all worth 0, so '#' adds nothing wherever
                    // it appears.
                    return 0;
            }
        }

        /// <summary>
        /// Converts the HEX string into the integer.
        /// </summary>
        /// <param name="number">The strnign to convert.</param>
        /// <returns>An integer value.</returns>
        public int HexToInt(string number)
        {
            int pos = 0;
            int result = 0;

            if (number == null || number.Trim().Length == 0)
            {
                return result;
            }

            for (int i = number.Length - 1; i >= 0; i--)
            {
                // Digits are weighted from the right; for example "1A" = 10*1 + 1*16 = 26.
                result += GetHexCharValue(number[i]) * pow(16, pos++);
            }
            return result;
        }

        /// <summary>
        /// Huts to colour value.
        /// </summary>
        /// <param name="hue">The hue.</param>
        /// <param name="m1">The m1.</param>
        /// <param name="m2">The m2.</param>
        /// <returns>The byte value.</returns>
        private byte HueToColourValue(double hue, double m1, double m2)
        {
            // Ensure hue is within bounds 0 <= H < 1.
            if (hue < 0)
            {
                // Only one wrap is applied, which is enough for the inputs from HSLToRGB, h±1/3
                // with h in [0,1].
                hue += 1;
            }
            else if (hue > 1)
            {
                hue -= 1;
            }

            double result;

            // The hue circle is split into four segments: a rise on [0,1/6), full m2 up to 1/2, a
            // fall up to 2/3, and m1 for the rest.
            if (6 * hue < 1)
            {
                result = m1 + (m2 - m1) * hue * 6;
            }
            else if (2 * hue < 1)
            {
                result = m2;
            }
            else if (3 * hue < 2)
            {
                result = m1 + (m2 - m1) * ((double)2 / 3 - hue) * 6;
            }
            else
            {
                result = m1;
            }
            return (byte)Math.Round(255 * result);
        }

        /// <summary>
        /// Converts the HSL code to RGB.
        /// </summary>
        /// <param name="h">The h.</param>
        /// <param name="s">The s.</param>
        /// <param name="l">The l.</param>
        /// <returns>The resulting color.</returns>
        public Color HSLToRGB(double h, double s, double l)
        {
            double m1, m2;
            byte r, g, b;

            // With zero saturation the colour is a grey: l = 0.5 gives 128 for R, G and B.
            if (s == 0)
            {
                r = (byte)Math.Round(255 * l);
                g = r;
                b = r;
            }
            else
            {
                // m2 is the upper channel bound and m1 = 2l−m2 the lower one; for example l = 0.5
                // and s = 1 give m2 = 1 and m1 = 0.
                m2 = (l <= 0.5) ? l * (s + 1) : l + s - l * s;
                m1 = 2 * l - m2;
                r = HueToColourValue(h + (double)1 / 3, m1, m2);
                g = HueToColourValue(h, m1, m2);
                b = HueToColourValue(h - (double)1 / 3, m1, m2);
            }
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Converts the HSL code to RGB.
        /// </summary>
        /// <param name="h">The h.</param>
        /// <param name="s">The s.</param>
        /// <param name="l">The l.</param>
        /// <returns>The resulting color.</returns>
        public Color HSLRangeToRGB(int h, int s, int l)
        {
            // Hue is scaled by 239 while saturation and lightness are scaled by 240, so h = 239
            // maps to 1.0; RGBToHSLRange uses the same scaling in reverse.
            return HSLToRGB((double)h / (_HSLRange - 1), (double)s / _HSLRange, (double)l / _HSLRange);
        }

        /// <summary>
        /// Converts the RGB to HSL.
        /// </summary>
        /// <param name="rgb">The RGB code.</param>
        /// <param name="h">The H code.</param>
        /// <param name="s">The S code.</param>
        /// <param name="l">The L code.</param>
        public void RGBToHSL(Color rgb, out double h, out double s, out double l)
        {
            double r = (double)rgb.R / 255;
            double g = (double)rgb.G / 255;
            double b = (double)rgb.B / 255;
            double v;
            double m;
            double vm;

            v = Math.Max(r, Math.Max(g, b));
            m = Math.Min(r, Math.Min(g, b));
            l = (v + m) / 2;
            // For greys, hue and saturation are both set to 0.
            if (v == m)
            {
                h = 0;
                s = 0;
            }
            else
            {
                vm = v - m;
                if (l < 0.5)
                {
                    // Saturation uses one of two formulas depending on whether lightness is below
                    // 0.5; for example pure red (1,0,0) has l = 0.5 and takes the second branch,
                    // giving s = 1.
                    s = vm / (v + m);
                }
                else
                {
                    s = vm / (2 - v - m);
                }
                if (r == v)
                {
                    h = (g - b) / vm;
                }
                else if (g == v)
                {
                    h = 2 + (b - r) / vm;
                }
                else
                {
                    h = 4 + (r - g) / vm;
                }
                // Hue is computed in sixths and wrapped into [0,1); for example magenta (1,0,1)
                // gives -1/6, which becomes 5/6.
                h = h / 6;
                if (h < 0)
                {
                    h = h + 1;
                }
            }
        }

        /// <summary>
        /// Converts the RGB to HSL.
        /// </summary>
        /// <param name="rgb">The RGB code.</param>
        /// <param name="h">The H code.</param>
        /// <param name="s">The S code.</param>
        /// <param name="l">The L code.</param>
        public void RGBToHSLRange(Color rgb, ref int h, ref int s, ref int l)
        {
            double D_H, D_S, D_L;
            RGBToHSL(rgb, out D_H, out D_S, out D_L);
            // For example, red with h = 0, s = 1, l = 0.5 becomes (0, 240, 120).
            h = (int)Math.Round(D_H * (_HSLRange - 1));
            s = (int)Math.Round(D_S * _HSLRange);
            l = (int)Math.Round(D_L * _HSLRange);
        }

        /// <summary>
        /// Sets the RG bfrom BGR.
        /// </summary>
        /// <param name="bgr">An BGR code.</param>
        public void SetRGBfromBGR(string bgr)
        {
            // The input must hold at least 6 characters, ordered as BGR pairs; for example
            // "0000FF" sets R to "FF", and any text after the first 6 characters is ignored.
            _b = bgr.Substring(0, 2);
            _g = bgr.Substring(2, 2);
            _r = bgr.Substring(4, 2);
        }

        #endregion

        /// <summary>
        /// The HSL range.
        /// </summary>
        private int _HSLRange = 240;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpectroScope"/> class.
        /// </summary>
        public SpectroScope()
        {
            _r = "00";
            _g = "00";
            _b = "00";
        }
    }
}
