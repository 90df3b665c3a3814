/*
 * Lets the user pick a color by clicking or dragging in a palette image, a hue-saturation strip or
 * a luminance strip, or by typing RGB values (0 to 255), HSL values (0 to 100), a hex string or a
 * ColorEdit choice. The preview box shows the result together with the alpha spin value.
 * EnterControl must run before any of this: it stores the starting color, creates the two strip
 * bitmaps and seeds spectro with that color's HSL. Each input path sets selectedColor, passes it
 * to spectro, lets spectro.UpdateAllColors rewrite every editor, and then repaints the preview and
 * the selection markers. The update flag is raised around each programmatic write so the editors'
 * change handlers return early instead of re-entering.
 */
namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;


    public partial class UserControl_ColorMixer : XtraUserControl
    {
        /// <summary>
        /// Shared converter between the selected color and the editors; each handler hands it the
        /// same seven editors, so its state must follow selectedColor.
        /// </summary>
        private SpectroScopeEditors spectro = new SpectroScopeEditors();
        /// <summary>
        /// Color passed to EnterControl; the Previous color button restores it.
        /// </summary>
        private Color colorUnchanged = Color.Empty;
        /// <summary>
        /// Holds one of the two palette resource keys; ChangePaletteTo and On_NextBtn_Clicked
        /// compare it case-insensitively.
        /// </summary>
        private string palettesForShow = Animator.Properties.Resources.paletteH;
        private Color selectedColor = Color.Black;
		
        /// <summary>
        /// Raised while code writes into the editors, so their EditValueChanged handlers return at
        /// once and do not reapply the color in a loop.
        /// </summary>
        private bool update = false;
		
		/// <summary>
		/// Last click positions in each picture; FillColorPicture reads only the hue-saturation and
		/// luminance pairs.
		/// </summary>
		private int xColor;
		private int yColor;
		private int xHS;		
		private int yHS;		
		private int xLum;	
		private int yLum;
		
		/// <summary>
		/// Set on mouse down and cleared on mouse up, so MouseMove changes the color only while a
		/// button is held over that picture.
		/// </summary>
		private bool hsDown = false;
		private bool lumDown = false;
		private bool colorDown = false;
	
		/// <summary>
		/// Marker rectangles drawn by the Paint handlers; they change only when a Choose method or
		/// FillColorPicture rebuilds them and the picture is invalidated.
		/// </summary>
		private Rectangle hsChoice = new Rectangle();
		private Rectangle lumChoice = new Rectangle();
		private Rectangle colorChoice = new Rectangle();


        public UserControl_ColorMixer() 
		{
			InitializeComponent();
		}

        /// <summary>
        /// The selected color with the chosen alpha
        /// </summary>
        public Color SelectedColor
        {
            get
            {
                // The alpha comes from the spin editor alone, so any alpha stored in selectedColor
                // is ignored; spin 128 with selectedColor (255,0,0) gives (128,255,0,0).
                int alpha = (int)this.spinEditAlfa.Value;

                return Color.FromArgb(alpha, selectedColor.R, selectedColor.G, selectedColor.B);
            }
        }

        /// <summary>
        /// Enter the color control
        /// </summary>
        /// <param name="oldColor">Initial selectable color</param>
        public void EnterControl(Color oldColor)
        {
			// selectedColor is assigned before the alpha spin value, so any repaint that the alpha
			// change triggers already shows the new color.
			this.colorUnchanged = oldColor;
			
			selectedColor = oldColor;
			
			this.spinEditAlfa.Value = oldColor.A;

            ChangePaletteTo();
			
			// Draw select bitmaps
            pictureEditHueSat.Image = new Bitmap(pictureEditHueSat.ClientSize.Width, pictureEditHueSat.ClientSize.Height, PixelFormat.Format24bppRgb);
            // Both strips are 24 bpp bitmaps sized to the client area, so GetPixelColor reads them
            // at 3 bytes per pixel, and they must exist before UpdatePalettes draws into them.
            pictureEditLum.Image = new Bitmap(pictureEditLum.ClientSize.Width, pictureEditLum.ClientSize.Height, PixelFormat.Format24bppRgb);
			// Starts the palette marker at the top-left corner because no palette point has been
			// clicked yet.
			colorChoice = new Rectangle(0, 0, 6, 6); 
			SetRGBColorsText();
			
			// SetRGBColorsText has already given spectro the color, so UpdateAllColors can now
			// write it into the editors with their handlers muted.
			update = true;
			spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
			update = false;
			
			// Seeds spectro's H, S and L from the starting color before the strips are drawn from
			// them.
			double h, s, l;
            spectro.RGBToHSL(selectedColor, out h, out s, out l);
            spectro.H = h;
            spectro.S = s;
            spectro.L = l;
			
            spectro.UpdatePalettes((Bitmap)pictureEditHueSat.Image, (Bitmap)pictureEditLum.Image);
			
			SetShowingColor();
			
			FillColorPicture();
			
			// The control fills its parent only once it has been entered.
			this.Dock = DockStyle.Fill;
		}
		
		

        /// <summary>
        /// Set the Final Color picture
        /// </summary>
		private void SetShowingColor()
        {
            int alpha = (int)this.spinEditAlfa.Value;
			
            // Used by every input path and by the alpha handler, so the preview reflects both the
            // latest color and the current alpha.
            this.pictureBoxFinalColor.BackColor = Color.FromArgb(alpha, selectedColor.R, selectedColor.G, selectedColor.B); 
		    
        }
		


        /// <summary>
        /// Show the image of the selected palette
        /// </summary>
        private void ChangePaletteTo()
        {
            Image colorMapPaletteImage = null;
			
            // Any other key leaves the image null and clears the palette picture.
            if (string.Compare(palettesForShow, Animator.Properties.Resources.paletteH, true) == 0)
            {
                colorMapPaletteImage = global::Licensing.ImageResources.colorpal1;
            }
            else if (string.Compare(palettesForShow, Animator.Properties.Resources.paletteR, true) == 0)
            {
                colorMapPaletteImage = global::Licensing.ImageResources.colorpal2;
            }

            this.pictureEditColors.Image = colorMapPaletteImage;
        }
		
        /// <summary>
        /// Initialize the ValRGB string
        /// </summary>
		private void SetRGBColorsText()
		{
			// The channels are passed in B, G, R order as two uppercase hex digits each; for
			// R=255, G=128, B=0 the string is "0080FF".
			spectro.SetRGBfromBGR(string.Format("{0:X2}", this.selectedColor.B) +
			                               string.Format("{0:X2}", this.selectedColor.G) +
			                               string.Format("{0:X2}", this.selectedColor.R));
		}
		
        /// <summary>
        /// Convert Temperature Nano Color
        /// </summary>
        /// <param name="temp">Temperature</param>
        /// <returns>Returns the converted Temperature</returns>
        private Color TemperatureToNanoColor(double temp)
        {
            temp = temp * 600;

            double r;
            double g;
            double b;

            if(temp >=0 && temp <=99) // temperature 0 - 99
	        {
	        r = 1.0;
	        g = (temp - 502) / 100.0;
	        b = 0;
	        }
	        else if(temp >= 100 && temp <= 199) // temperature 100 - 199
	        {
	        r = -(temp - 401) / 100.0;
	        g = 1.0;
	        b = 0;
	        }
	        else if (temp >=200 && temp <=299) // temperature 200 - 299
	        {
	        r = 0.0;
	        g = 1.0;
	        b = (temp - 301) / 101.0;
	        } 
	        else if(temp >=300 && temp<=399) // temperature 300- 399
	        {
	        r = 0.0;
            g = -(temp - 199) / 100.0;
                b = 1.0;
            }
	        else if (temp >=400 && temp <=499) // temperature 400 - 499
	        {
	        r = (temp + 2) / 100.0;
	        g = 0;
	        b = 1.0;
	        }     
	        else if (temp >=500 && temp <=600) // temperature 500 - 600
	        {
	        r = 1.0;
	        g = 0.0;
	        b = -(temp - 700) / 100.0;
	        }
	        else
	        {
            r = g = b = 0;
	        }
	        
	              return Color.FromArgb(
                    (byte)Math.Round(r * 255),
                    (byte)Math.Round(g * 255),
                    (byte)Math.Round(b * 255));
        }
		
        /// <summary>
        /// Fill Colors Picture
        /// </summary>
        private void FillColorPicture()
        {
			// A hue-saturation point counts as chosen only when both coordinates are non-zero, so
			// a click on row or column 0 puts the marker back at the top; the luminance marker
			// follows the same rule.
			if (this.xHS != 0 && this.yHS != 0)
				hsChoice = new Rectangle(0, this.yHS - 3, this.pictureEditHueSat.Width, 6);
			else
				hsChoice = new Rectangle(0, 0, this.pictureEditHueSat.Width, 6);
			
			
			if (this.xLum !=0 && this.yLum !=0)
				lumChoice = new Rectangle(0, this.yLum - 3, this.pictureEditLum.Width, 6);
			else 
				lumChoice = new Rectangle(0, 0, this.pictureEditLum.Width, 6);
			
			
			
			// Only the two strips are repainted here; the palette marker is repainted by
			// ChooseColor.
			this.pictureEditHueSat.Invalidate();
			this.pictureEditLum.Invalidate();
			
        }
		

		
		
        /// <summary>
        /// Draw the selection mark in the picture
        /// </summary>
		private void On_pbColorsChoosen_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            using (Pen p = new Pen(SystemColors.ActiveBorder))
            {
                // colorChoice is the 6 by 6 square centered on the last palette click; the strip
                // markers are full-width bands 6 pixels high.
                e.Graphics.DrawRectangle(p, colorChoice);
            }
		}

		private void On_pbHueSatChoosen_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Pen p = new Pen(SystemColors.ActiveBorder);
			
			try 
			{
				e.Graphics.DrawRectangle(p, hsChoice);
			} 
			finally 
			{
				if (p != null)
					p.Dispose();
			}
		}

		private void On_pbLumChoosen_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            using (Pen p = new Pen(SystemColors.ActiveBorder))
            {
                e.Graphics.DrawRectangle(p, lumChoice);
            }
		}
		
        /// <summary>
        /// Found color in bitmap by x,y coordinate
        /// </summary>
        /// <param name="bmp">Image bitmap</param>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
        /// <returns>The pixel color, black when it can't be read</returns>
		private unsafe Color GetPixelColor(Bitmap bmp, int x, int y)
		{
			Color c = Color.Black;
			
			if (bmp == null)
				return(c);

			// Coordinates outside the bitmap return black without locking it, which also covers
			// drags past the edge and a click on a null image.
			if (x < 0 || y < 0 || x >= bmp.Width || y >= bmp.Height)
				return(c);
			
			// The bitmap is locked in its own pixel format, so the stride and channel count below
			// match the bytes read.
			BitmapData bitmapData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
            // Formats other than 24 bpp RGB and 32 bpp RGB or ARGB fall back to 3 bytes per pixel.
            int channels = 3;

            if (bmp.PixelFormat == PixelFormat.Format24bppRgb)
            {
                channels = 3;
            }
            else if (bmp.PixelFormat == PixelFormat.Format32bppRgb || bmp.PixelFormat == PixelFormat.Format32bppArgb)
            {
                channels = 4;
            }

            try
            {
                byte* ptr = (byte*)bitmapData.Scan0;

                // Take the byte* p
                byte* p2 = ptr + (y * bitmapData.Stride);
                // The bytes of a pixel lie in B, G, R order; with 3 channels, x=10 reads the bytes
                // at offsets 30, 31 and 32 of the row.
                byte b = *(p2 + x * channels);
                byte g = *(p2 + x * channels + 1);
                byte r = *(p2 + x * channels + 2);

                // The result is always opaque; the alpha is applied separately from the alpha spin
                // editor.
                c = Color.FromArgb(r, g, b);
            }
            catch
            {
                c = Color.Black;
            }

            // Runs after the try block whether or not the read failed, so the bitmap is always
            // unlocked.
            bmp.UnlockBits(bitmapData);

		    return c;
		}
		
        /// <summary>
        /// Select the color from the palette picture
        /// </summary>
        /// <param name="x">x-coordinate</param>
        /// <param name="y">y-coordinate</param>
		private void ChooseColor(int x, int y)
		{
			xColor = x;
			yColor = y;
			// The marker is centered on the click: a click at (50,40) gives the square from
			// (47,37) to (53,43).
			colorChoice = new Rectangle(xColor-3, yColor-3, 6, 6);
			selectedColor = GetPixelColor((Bitmap)pictureEditColors.Image, x, y);
			
			
			SetRGBColorsText();
			
			update = true;
			spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
            // Only a palette pick redraws the two strips from spectro's new color; picks inside
            // the strips leave them unchanged so they can be sampled again.
            spectro.UpdatePalettes((Bitmap)pictureEditHueSat.Image, (Bitmap)pictureEditLum.Image);
			update = false;
			
			SetShowingColor();

			pictureEditColors.Invalidate();
			
			// Rebuilds the strip markers from the stored strip positions, not from the new color.
			FillColorPicture();
		}

        private void On_pbColors_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			colorDown = true;
			ChooseColor(e.X, e.Y);
		}

        private void On_pbColors_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			if( !colorDown )
				return;
			
			// Bounds come from the image here, while the strip handlers use the control size;
			// GetPixelColor checks the bitmap bounds in both cases.
			if( (e.X < 0) || (e.Y < 0) || (e.X >= pictureEditColors.Image.Width) || (e.Y  >= pictureEditColors.Image.Height))
				return;
			
			ChooseColor(e.X, e.Y);
		}
		
        private void On_pbColors_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			colorDown = false;
		}
		
		
		
		/// <summary>
		/// Select the color from the Hue - Saturation picture
		/// </summary>
		/// <param name="x">x-coordinate</param>
		/// <param name="y">y-coordinate</param>
		private void ChooseHueSat(int x, int y)
		{
			xHS = x;
			yHS = y;
			
			// Only the row matters for the marker, which spans the whole strip width.
			hsChoice = new Rectangle(0, yHS - 3, this.pictureEditHueSat.Width, 6);
			selectedColor = GetPixelColor((Bitmap)pictureEditHueSat.Image, x, y);

			SetRGBColorsText();
			
			update = true;
			spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
			update = false;
			
			SetShowingColor();
			
			// The palette marker stays where it is, because this pick comes from the strip.
			pictureEditHueSat.Invalidate();
		}
		
        private void On_pbHueSat_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			hsDown = true;
			ChooseHueSat(e.X, e.Y);
		}

        private void On_pbHueSat_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			if( !hsDown )
				return;
			
			if( (e.X < 0) || (e.Y < 0) || (e.X >= pictureEditHueSat.Width) || (e.Y  >= pictureEditHueSat.Height))
				return;
			
			ChooseHueSat(e.X, e.Y);
		}
		
        private void On_pbHueSat_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			hsDown = false;
		}
		
		
		
		private void ChooseLum(int x, int y)
		{
			xLum = x;
			yLum = y;
			
			lumChoice = new Rectangle(0, yLum - 3, this.pictureEditLum.Width, 6);
			selectedColor = GetPixelColor((Bitmap)pictureEditLum.Image, x, y);

			SetRGBColorsText();
			
			update = true;
			spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
			update = false;
			
			SetShowingColor();
			
			pictureEditLum.Invalidate();
		}

        private void On_pbLum_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			lumDown = true;
			ChooseLum(e.X, e.Y);
		}

        private void On_pbLum_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			if( !lumDown )
				return;
			
			if( (e.X < 0) || (e.Y < 0) || (e.X >= pictureEditLum.Width) || (e.Y  >= pictureEditLum.Height))
				return;
			
			ChooseLum(e.X, e.Y);
		}
		
        private void On_pbLum_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			lumDown = false;
		}

        private void On_EditValueG_Changed(object sender, System.EventArgs e) 
		{
			
			// Also returns while spectro itself is writing spinEditG, spinEditB and spinEditR.
			if(update == true)
			    return;
			
			int value;
			
			if(sender == spinEditG)
				value = (int)spinEditG.Value;
			else if(sender == spinEditB)
				value = (int)spinEditB.Value;
			else if(sender == spinEditR)
				value = (int)spinEditR.Value;
			else
				return;
			
			// The designer limits these spins to 0 to 255; when the value is in range, all three
			// spins are read together, whichever one changed.
			if( value >= 0 && value <= 255 ) 
			{
			    update = true;
                spectro.SetRGBfromDecEdits(this.spinEditG, this.spinEditB, this.spinEditR);
                spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
				update = false;
				
                // spectro now holds the color built from the editors, so it is copied back rather
                // than rebuilt here.
                selectedColor = spectro.TheColor;
				
				SetShowingColor();
				
				// Strip markers keep their old positions; the strip images are not redrawn from
				// the typed color.
				FillColorPicture();
			}

		}
        private void OnHSLED_ValueChanged(object sender, System.EventArgs e) 
		{
			if(update == true)
			    return;
			
			int value;
			
			if(sender == this.spinEditRed)
				value = (int)this.spinEditRed.Value;
			else if(sender == this.spinEditGreen)
				value = (int)this.spinEditGreen.Value;
			else if(sender == this.spinEditBlue)
				value = (int)this.spinEditBlue.Value;
			else
				return;
			
			// The three HSL spins are limited to 0 to 100 in the designer; all three are read
			// together through SetRGBfromHSLEdits.
			if( value >= 0 && value <= 100 ) 
			{
			    update = true;
                spectro.SetRGBfromHSLEdits(this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
                spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
				update = false;
				
                selectedColor = spectro.TheColor;
				
				SetShowingColor();
				
				FillColorPicture();
			}
		}
		
        private void On_EDITHexcolor_EditValueChanged(object sender, System.EventArgs e) 
		{
			// Blank input is ignored, so clearing the box leaves the current color as it is.
			if( update == true || this.textEditHex.Text.Trim().Length == 0 )
				return;
			
			// Prefix the value with a # when it is missing
			if(this.textEditHex.Text[0] != '#') 
			{
				update = true;
				this.textEditHex.Text = "#"+this.textEditHex.Text;
				update = false;
			}
			
			update = true;
			// Each rewrite of the text fires this handler again, and the raised flag makes that
			// call return; "ff8000" becomes "#FF8000".
			this.textEditHex.Text = this.textEditHex.Text.ToUpper();
			update = false;
			
            // Only text that spectro accepts as hex changes the color; partial input stays in the
            // box until it is valid.
            if (spectro.IsHex(this.textEditHex.Text))
			{
				update = true;
				spectro.SetRGBfromHexEdit(this.textEditHex);
                spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
				update = false;
				
                selectedColor = spectro.TheColor;
				
				SetShowingColor();
				
				FillColorPicture();
			}
		}
		
        private void On_SelectBlackBtn_Clicked(object sender, System.EventArgs e)
		{
			
			// The Black, White and Previous color buttons follow the same steps as a palette pick
			// but leave the strip images unchanged.
			selectedColor = Color.Black;
			
			SetRGBColorsText();
			
			update = true;
			spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
			update = false;

			SetShowingColor();
			
			FillColorPicture();

			
		}
		
        private void On_SelectWhiteBtn_Clicked(object sender, System.EventArgs e)
		{
	
			selectedColor = Color.White;
			
			SetRGBColorsText();
			
			update = true;
			spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
			update = false;
			
			SetShowingColor();
			
			FillColorPicture();
		}
		
        private void On_NextBtn_Clicked(object sender, System.EventArgs e)
		{
            // Any value other than paletteH switches to paletteH, so the button alternates between
            // the two palettes; the selected color and its marker are kept.
            palettesForShow = string.Compare(palettesForShow, Animator.Properties.Resources.paletteH, true) == 0 ? Animator.Properties.Resources.paletteR : Animator.Properties.Resources.paletteH;

            ChangePaletteTo();

		}

        private void On_AlfaSpinEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // Not guarded by update, so an alpha change always repaints the preview.
            SetShowingColor();
        }

        private void OnComboValueChanged(object sender, System.EventArgs e)
        {

        }

        private void OnComboValueChanged2(object sender, System.EventArgs e)
        {

        }

		private void On_LastColorBtn_Clicked(object sender, System.EventArgs e)
		{
			// Restores the color given to EnterControl but not its alpha; the alpha spin keeps its
			// current value.
			selectedColor = colorUnchanged;
			
			SetRGBColorsText();
			
			update = true;
			spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
			update = false;
			
			SetShowingColor();
			
			FillColorPicture();
		}


        private void colorPickEditColor_EditValueChanged(object sender, System.EventArgs e)
        {
            // Not guarded by update, because none of the other paths writes this editor.
            selectedColor = this.colorPickEditColor.Color;
            SetRGBColorsText();
            update = true;
            spectro.UpdateAllColors(this.textEditHex, this.spinEditG, this.spinEditB, this.spinEditR, this.spinEditRed, this.spinEditGreen, this.spinEditBlue);
            update = false;
            SetShowingColor();
            FillColorPicture();
        }

    }	
}
