/*
 * Draws the frames of a transition between two images into a caller-supplied target image using
 * GDI+. The constructor opens a Graphics on the target, paints image A onto it and, for the
 * effects that fill shapes, builds a texture brush from image B. Update turns elapsed time into an
 * eased frame number and percentage, then calls the one drawing routine that matches the effect.
 * Nothing clears the target between calls, and clips and transforms set on the shared Graphics
 * stay in place afterwards. Several routines also keep counters and angles in fields across calls,
 * so an instance serves a single run of one transition.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using Graphics = System.Drawing.Graphics;
using Rectangle = System.Drawing.Rectangle;

namespace VideoTimeline.Transitions
{
    /// <summary>
    /// Holds the images, the drawing surfaces and the per-effect progress state. Dispose releases
    /// the Graphics objects, brush and matrix it created, but never the three images, which stay
    /// owned by the caller.
    /// </summary>
    public class ImageTransitionEffects
    {

        /// <summary>
        /// Main surface on the target image, created once in InstanciateObjects; every routine
        /// draws through it.
        /// </summary>
        Graphics m_Graphics;
        TransEffects m_Effect;
        Color m_Color = Color.Transparent;
        /// <summary>
        /// Also the fallback that ValidateSpeed returns for a zero or negative speed, so 20 is the
        /// effective default.
        /// </summary>
        int m_Speed = 20;            //=1,2,3,4,5-10,25,50,75,100
        Image m_ImageA, m_ImageB, m_ImgDibujar;
        /// <summary>
        /// Tiles image B from the world origin, so filling any shape with it shows the matching
        /// part of B under the current transform. It stays null for the effects listed in
        /// InstanciateObjects.
        /// </summary>
        TextureBrush m_PatternBrush;
        /// <summary>
        /// Step count shared by the frame-looping effects (bars, circles, blinds, clock, roll,
        /// symmetric). It persists between Update calls, so each call continues from where the last
        /// one stopped.
        /// </summary>
        int Contador;
        float ImageWidth;
        float ImageHeight;
        private bool disposed = false;
        /// <summary>
        /// Running sweep or rotation angle in degrees; the pie-based effects add to it on every
        /// pass.
        /// </summary>
        float AnguloGiro;
        /// <summary>
        /// Scratch offsets reused by the sliding and rolling effects; each routine sets them before
        /// use.
        /// </summary>
        float xAumentaPos;
        float yAumentaPos;
        /// <summary>
        /// Scale factor or running position, depending on the effect that uses it.
        /// </summary>
        float Aumento;
        /// <summary>
        /// Grid used by Blinds, Checker and Spiral: three strips, three rows and three spiral
        /// turns.
        /// </summary>
        int nHDivs = 3, nVDivs = 3;
        MediaDraw.EventsDef.EasingFunction m_Easing = MediaDraw.EventsDef.EasingFunction.EaseInOutSine;
        int m_Interval;
        int m_CurrentFrame;
        int m_TotalFrames;
        float m_CurrentPercentage;
        TimeSpan m_TransitionDuration;

        // local copies so we don't have to pass these values around
        double m_Fps;

        // private variables for some objects
        private float m_FadeOpacity = 1.0f;

        /// <summary>
        /// Second Graphics on the same target for Barrido, so the odd stripes can carry a
        /// translation opposite to the one on m_Graphics.
        /// </summary>
        Graphics m_Barrido_Gr2;
        // Variables para círculos fuera
        private RectangleF m_Circulos_Dentro_RecAnterior;
        /// <summary>
        /// Diameter of the most recent outward circle, recomputed on every pass of Circulos_Fuera.
        /// </summary>
        private float m_Circulos_Fuera_Diametro;

        // referencia para Empulla_Division
        Graphics m_EmpujaDivision_Gr2;

        // referencia para Rodar
        private Matrix m_matrix;

        /// <summary>
        /// Even coordinates already handed out by Dame_Par_Unico; allocated on the first call and
        /// zero-filled at that point.
        /// </summary>
        int[] Rango;
        /// <summary>
        /// Number of slots of Rango filled so far, and a flag recording whether zero was returned.
        /// Zero needs its own flag because the empty array already contains zeros, so IndexOf
        /// cannot tell a returned zero from an unused slot.
        /// </summary>
        int Dame_Par_Unico_j = 0;
        bool Dame_Par_Unico_CeroYaSalio = false;

        /// <summary>
        /// Sizes all geometry from image A, so A and B are expected to share dimensions. The target
        /// imgDibujar receives every frame.
        /// </summary>
        public ImageTransitionEffects(TransEffects effect, Image imageA, Image imageB, Image imgDibujar, int speed, TimeSpan duration, double fps)
        {
            m_Effect = effect;
            m_ImageA = imageA;
            m_ImageB = imageB;
            // A speed of 0 becomes 20 and a speed of 150 becomes 100; see ValidateSpeed.
            m_Speed = ValidateSpeed(speed);
            // Example: a 2 s duration at speed 20 gives 100 ms.
            m_Interval = (int)(duration.TotalMilliseconds / m_Speed);
            m_TransitionDuration = duration;
            m_Fps = fps;
            ImageWidth = m_ImageA.Width;
            ImageHeight = m_ImageA.Height;
            m_ImgDibujar = imgDibujar;
            m_CurrentPercentage = 0;
            m_CurrentFrame = 0;
            // Must run last, because it needs m_Effect and the images set above.
            InstanciateObjects();
        }

        /// <summary>
        /// Prepares the drawing surface and the brush and shows the first frame, which is image A
        /// scaled to the target.
        /// </summary>
        private void InstanciateObjects()
        {
            m_Graphics = Graphics.FromImage(m_ImgDibujar);
            m_Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            m_Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // The listed effects draw image B directly or with their own setup, so they get no
            // brush here. Every other effect fills shapes with m_PatternBrush, and Update would
            // reach a null brush if this step were skipped.
            switch (m_Effect)
            {
                case TransEffects.Fade:
                case TransEffects.Iris:
                case TransEffects.Spin:
                case TransEffects.Blinds:
                case TransEffects.BarnDoor:
                case TransEffects.CheckerBoard:
                case TransEffects.StretchCenter:
                case TransEffects.StretchLowerRight:
                case TransEffects.StretchLowerLeft:
                case TransEffects.StretchUpperRight:
                case TransEffects.StretchUpperLeft:
                case TransEffects.TurnFromCenter:
                case TransEffects.TurnSpiralDown:
                case TransEffects.TurnSpiralUp:
                case TransEffects.RollLowerRight:
                case TransEffects.RollUpperRight:
                case TransEffects.Pixelate:
                case TransEffects.Swirl:
                    break;
                default:
                    IniTextureBrush();
                    break;
            }

            // Paints image A as the starting picture, because later frames only paint B-covered
            // areas over it.
            m_Graphics.DrawImage(m_ImageA, new Rectangle(0, 0, m_ImgDibujar.Width, m_ImgDibujar.Height));
            // Resets the shared progress fields so every effect starts from zero.
            Contador = 0;
            Aumento = 0;
            AnguloGiro = 0;
            xAumentaPos = 0;
            yAumentaPos = 0;
        }

        /// <summary>
        /// Releases only objects this class created: both Graphics, the brush and the rotation
        /// matrix. The source images and the target are left alone.
        /// </summary>
        private void DisposeObjects()
        {
            if (m_Graphics != null)
            {
                m_Graphics.Dispose();
                m_Graphics = null;
            }

            if (m_PatternBrush != null)
            {
                m_PatternBrush.Dispose();
                m_PatternBrush = null;
            }

            if (m_Barrido_Gr2 != null)
            {
                m_Barrido_Gr2.Dispose();
                m_Barrido_Gr2 = null;
            }

            if (m_matrix != null)
            {
                m_matrix.Dispose();
                m_matrix = null;
            }

            if (m_EmpujaDivision_Gr2 != null)
            {
                m_EmpujaDivision_Gr2.Dispose();
                m_EmpujaDivision_Gr2 = null;
            }
        }

        /// <summary>
        /// Creates the brush only once. Rodar calls it after flipping image B, so for the roll
        /// effects that skip the brush in InstanciateObjects the brush captures the flipped image.
        /// </summary>
        private void IniTextureBrush()
        {
            if (m_PatternBrush == null)
            {
                m_PatternBrush = new TextureBrush(m_ImageB);
            }
        }
        
        /// <summary>
        /// ts is the time elapsed since the transition started. A zero duration or zero elapsed
        /// time draws nothing, so the target keeps its previous content.
        /// </summary>
        public void Update(TimeSpan ts)
        {
            if (m_TransitionDuration.TotalSeconds == 0 || ts.TotalMilliseconds == 0)
            {
                return;
            }

            // determine the current frame and the percentage based on elapsed time.
            double position = MediaGlobals.GetPositionFromTransition(m_Easing, ts.TotalMilliseconds, 0, 1.0, m_TransitionDuration.TotalMilliseconds);

            // Example: 30 fps over 2 s gives 60 frames. An eased position of 0.5 gives frame 30,
            // which is 50 percent.
            m_TotalFrames = (int)Math.Round(m_Fps * m_TransitionDuration.TotalSeconds);
            m_CurrentFrame = (int)Math.Round(position * m_TotalFrames);
            m_CurrentPercentage = ((float)m_CurrentFrame / (float)m_TotalFrames) * 100f;
            // Only the upper bound is clamped. Rounding position times frames can reach the full
            // count, and this keeps the percentage-based effects from overshooting.
            if (m_CurrentPercentage > 100f)
            {
                m_CurrentPercentage = 100f;
            }

            // based on the effect, draw the frame into our bitmap
            switch (m_Effect)
            {
                case TransEffects.WipeRight:
                case TransEffects.WipeLeft:
                    Abanico(m_Effect);
                    break;
                case TransEffects.Fade:
                    Aparecer();
                    break;
                case TransEffects.HorizontalBars:
                case TransEffects.VerticalBars:
                    Barras(m_Effect);
                    break;
                case TransEffects.HorizontalSweep:
                case TransEffects.VerticalSweep:
                    Barrido(m_Effect);
                    break;
                case TransEffects.CircleOut:
                    Circulos_Fuera();
                    break;
                case TransEffects.CircleIn:
                    Circulos_Dentro();
                    break;
                case TransEffects.GrowCenter:
                case TransEffects.GrowLowerRight:
                case TransEffects.GrowLowerLeft:
                case TransEffects.GrowUpperRight:
                case TransEffects.GrowUpperLeft:
                case TransEffects.StretchCenter:
                case TransEffects.StretchLowerRight:
                case TransEffects.StretchLowerLeft:
                case TransEffects.StretchUpperRight:
                case TransEffects.StretchUpperLeft:
                    Desplegar_Estirar(m_Effect);
                    break;
                case TransEffects.Diagonal:
                    Diagonal();
                    break;
                case TransEffects.SplitHorizontalClose:
                case TransEffects.SplitHorizontalOpen:
                    DivisionH(m_Effect);
                    break;
                case TransEffects.SplitVerticalClose:
                case TransEffects.SplitVerticalOpen:
                    DivisionV(m_Effect);
                    break;
                case TransEffects.SlideDown:
                case TransEffects.SlideUp:
                case TransEffects.SlideRight:
                case TransEffects.SlideDiagonalLowerRight:
                case TransEffects.SlideDiagonalLowerLeft:
                case TransEffects.SlideDiagonalUpperRight:
                case TransEffects.SlideDiagonalUpperLeft:
                case TransEffects.SlideLeft:
                    Empujar(m_Effect);
                    break;
                case TransEffects.TurnFromCenter:
                case TransEffects.TurnSpiralDown:
                case TransEffects.TurnSpiralUp:
                    Girar(m_Effect);
                    break;
                case TransEffects.BlindHorizDown:
                case TransEffects.BlindHorizUp:
                    PersianasH(m_Effect);
                    break;
                case TransEffects.BlindVertRight:
                case TransEffects.BlindVertLeft:
                    PersianasV(m_Effect);
                    break;
                case TransEffects.ClockWise:
                case TransEffects.CounterClockWise:
                    Reloj(m_Effect);
                    break;
                case TransEffects.SymmetricIn:
                case TransEffects.SymmetricOut:
                case TransEffects.SymmetricRight:
                case TransEffects.SymmetricLeft:
                    Simetrico(m_Effect);
                    break;
                case TransEffects.Wheel2Axis:
                case TransEffects.Wheel3Axis:
                case TransEffects.Wheel4Axis:
                case TransEffects.Wheel8Axis:
                    RuedaMultiple(m_Effect);
                    break;
                case TransEffects.SlideSplitHorizontal:
                case TransEffects.SlideSplitVertical:
                    EmpujaDivision(m_Effect);
                    break;
                case TransEffects.RollLowerRight:
                case TransEffects.RollUpperRight:
                case TransEffects.RollLowerDown:
                case TransEffects.RollLowerUp:
                    Rodar(m_Effect);
                    break;
                case TransEffects.Iris:
                    Iris();
                    break;
                case TransEffects.Spin:
                    Spin();
                    break;
                case TransEffects.Blinds:
                    Blinds();
                    break;
                case TransEffects.BarnDoor:
                    BarnDoor();
                    break;
                case TransEffects.CheckerBoard:
                    Checker();
                    break;
                case TransEffects.Spiral:
                    Spiral();
                    break;
                case TransEffects.Pixelate:
                    Pixelate();
                    break;
                case TransEffects.Swirl:
                    Swirl();
                    break;
            }
        }

        /// <summary>
        /// A zero or negative value falls back to the current m_Speed, values above 100 become 100,
        /// and 1 to 100 pass through unchanged.
        /// </summary>
        int ValidateSpeed(int intValor)
        {
            if (intValor <= 0)     //Velocidad Rapida
                return m_Speed;
            else if (intValor > 100)    //Velocidad Lenta
                return 100;
            else                    //Velocidad Media
                return intValor;
        }

        /// <summary>
        /// Grows a centered ellipse that reveals image B. At 100 percent the semi-axes are 0.707 W
        /// and 0.707 H, which puts the image corners exactly on the ellipse, so the whole frame is
        /// covered.
        /// </summary>
        private void Iris()
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // Example: with W=640 at 50 percent, the half-width is 640*1.414*50/200 = 226 px.
                int width = (int)(ImageWidth * 1.414f * m_CurrentPercentage / 200f);
                int height = (int)(ImageHeight * 1.414f * m_CurrentPercentage / 200f);
                path.AddEllipse(ImageWidth / 2f - width, ImageHeight / 2f - height, 2 * width, 2 * height);

                // Replaces any earlier clip. The clip stays set on m_Graphics after this method
                // returns.
                m_Graphics.SetClip(path, CombineMode.Replace);
                m_Graphics.DrawImage(m_ImageB, new Rectangle(0, 0, (int)this.ImageWidth, (int)this.ImageHeight), new Rectangle(0, 0, this.m_ImageB.Width, this.m_ImageB.Height), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Rotates image B a full turn while scaling it from nothing to full size around the image
        /// center.
        /// </summary>
        private void Spin()
        {
            float angle = 360f * m_CurrentPercentage / 100f;
            float xcenter = ImageWidth / 2;
            float ycenter = ImageHeight / 2;
            float scale = 1f * m_CurrentPercentage / 100f;
            // A zero scale would collapse the matrix, so the first frame uses a tiny scale
            // instead.
            if (scale == 0)
            {
                scale = 0.0001f;
            }
            // Scales and then moves the origin to the image center. The rotation prepended next
            // acts in the local coordinates first, so B spins about its own center.
            Matrix m = new Matrix(scale, 0, 0, scale, xcenter, ycenter);
            m.Rotate(angle, MatrixOrder.Prepend);
            m_Graphics.Transform = m;
            // Draws B centered on the local origin; with the transform above, that places it
            // centered on the frame.
            m_Graphics.DrawImage(m_ImageB, new Rectangle(-(int)(ImageWidth / 2), -(int)(ImageHeight / 2), (int)this.ImageWidth, (int)this.ImageHeight), 0, 0, this.m_ImageB.Width, this.m_ImageB.Height, GraphicsUnit.Pixel);
            m.Dispose();
        }

        /// <summary>
        /// Divides the frame into nHDivs horizontal strips. Each strip of B is drawn squeezed into
        /// a band that opens from the strip's center line.
        /// </summary>
        private void Blinds()
        {
            for (int n = 0; n < nHDivs; n++)
            {
                Rectangle rect = new Rectangle(0, n * (m_ImageB.Height / nHDivs), m_ImageB.Width, m_ImageB.Height / nHDivs);
                // Height grows with progress. Example: H=300 gives 100 px strips, so at 40 percent
                // the band is 40 px tall.
                Rectangle rect2 = new Rectangle(0, (int)(n * (ImageHeight / nHDivs)), (int)ImageWidth, (int)(ImageHeight / nHDivs * m_CurrentPercentage / 100f));
                
                // Centers the band in its strip. In the example the offset is 50 - 20 = 30, so
                // strip 0 is drawn at y 30 to 70.
                rect2.Offset(0, (int)(ImageHeight / (nHDivs * 2) - (rect2.Height / 2)));
                m_Graphics.DrawImage(m_ImageB, rect2, rect, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Reveals B through a spiral that starts at the center and unwinds outward. Below 100
        /// percent it builds a clip; at 100 percent it only draws B, under whatever clip is already
        /// set.
        /// </summary>
        private void Spiral()
        {
            if (m_CurrentPercentage < 100f)
            {
                // the maximum angle wil be 360 degrees for each division
                double anglestep = (nHDivs * 2.0 * Math.PI) / 100.0;
                // Pixels per unit of the radius parameter. Example: 640x480 gives 6.4, so at 50
                // percent the outer end is 320 px from the center after 1.5 turns.
                double Side = Math.Max(ImageWidth, ImageHeight) / 100f;

                using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                {
                    float centerX = ImageWidth / 2f;
                    float centerY = ImageHeight / 2f;

                    // With the percentage below 100 this is always negative and is clamped to 0,
                    // so the curve starts at the center.
                    double r = m_CurrentPercentage - 100f;
                    double stopat = (m_CurrentPercentage);
                    if (r < 0)
                    {
                        r = 0;
                    }

                    // get the starting point
                    double angle = anglestep * stopat;
                    PointF p1 = new PointF((float)(centerX + r * Side * Math.Cos(angle)), (float)(centerY + r * Side * Math.Sin(angle)));

                    angle = anglestep * r;
                    // Steps the radius by 0.1 while the angle rises by a tenth of anglestep,
                    // keeping the angle at anglestep times r. This traces an Archimedean spiral up
                    // to the current percentage.
                    while (r <= stopat)
                    {
                        PointF p2 = new PointF((float)(centerX + r * Side * Math.Cos(angle)), (float)(centerY + r * Side * Math.Sin(angle)));
                        path.AddLine(p1, p2);
                        p1 = p2;
                        r += 0.1;
                        angle += (anglestep / 10);
                    }

                    // Closing the figure joins the outer end back to the center, and the Winding
                    // fill turns the curve into a fillable area.
                    path.CloseFigure();

                    m_Graphics.SetClip(path, CombineMode.Replace);
                }
            }
            m_Graphics.DrawImage(m_ImageB, new Rectangle(0, 0, (int)this.ImageWidth, (int)this.ImageHeight), 0, 0, this.m_ImageB.Width, this.m_ImageB.Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Reveals B through a checkerboard of cells whose width grows from the left edge of each
        /// cell. Odd rows are shifted half a column.
        /// </summary>
        private void Checker()
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // Cell width grows with progress, while the columns still step at W/nHDivs.
                // Example: W=600, H=300 gives 200 px columns and 100 px rows, with 100 px wide
                // cells at 50 percent.
                int width = (int)(ImageWidth * m_CurrentPercentage / 100f) / nHDivs;
                int height = (int)(ImageHeight / nVDivs);

                int count = 0;
                for (int y = 0; y < ImageHeight; y += height)
                {
                    for (int x = 0; x < ImageWidth; x += (int)(ImageWidth / nHDivs))
                    {
                        Rectangle rect = new Rectangle(x, y, width, height);

                        if ((count & 1) == 1)
                        {
                            // Shifts odd rows right by half a column (100 px in the example).
                            rect.Offset((int)(ImageWidth / (2 * nVDivs)), 0);
                        }

                        path.AddRectangle(rect);

                        // From 50 percent the shifted cell passes the column edge. A copy one
                        // column to the left fills the gap at the left end of odd rows.
                        if (m_CurrentPercentage >= 50 && (count & 1) == 1 && x == 0)
                        {
                            rect.Offset(-(int)(ImageWidth / nHDivs), 0);
                            path.AddRectangle(rect);
                        }
                    }
                    count++;
                }

                // The path's rectangles become a Region used as the clip for drawing B.
                using (Region r = new Region(path))
                {
                    m_Graphics.SetClip(r, CombineMode.Replace);
                    m_Graphics.DrawImage(m_ImageB, new Rectangle(0, 0, (int)this.ImageWidth, (int)this.ImageHeight), 0, 0, this.m_ImageB.Width, this.m_ImageB.Height, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Opens image B from both side edges. Its left half is drawn squeezed into a strip growing
        /// from the left, and its right half into a strip growing from the right. Example: W=640 at
        /// 50 percent gives two 160 px strips.
        /// </summary>
        private void BarnDoor()
        {
            // draw left side of ImageBtoImageA
            m_Graphics.DrawImage(m_ImageB, new Rectangle(0, 0, (int)(ImageWidth * m_CurrentPercentage / 200f), (int)this.ImageHeight), 0, 0, this.m_ImageB.Width / 2, this.m_ImageB.Height, GraphicsUnit.Pixel);
            // draw right side of ImageBtoImageA
            m_Graphics.DrawImage(m_ImageB, new Rectangle((int)(ImageWidth - ImageWidth * m_CurrentPercentage / 200f), 0, (int)(ImageWidth * m_CurrentPercentage / 200f), (int)this.ImageHeight), this.m_ImageB.Width / 2, 0, this.m_ImageB.Width / 2, this.m_ImageB.Height, GraphicsUnit.Pixel);
        }

        // Barrido radical desde el centro hacia los laterales
        private void Abanico(TransEffects effect)
        {
            // Sweep grows from 0 to 180 degrees.
            AnguloGiro = (180 * m_CurrentPercentage / 100);

            // Distance from the bottom-center point to a top corner. Example: 640x480 gives
            // sqrt(320² + 480²) ≈ 577 px.
            float R = Convert.ToSingle(Math.Pow((Math.Pow(ImageWidth / 2d, 2) + Math.Pow(ImageHeight, 2)), 0.5));

            int Angulo_Ini = 0;
            int Factor_Campo = 0;
            if (effect == TransEffects.WipeRight)
            {
                Angulo_Ini = 180;
                Factor_Campo = 1;
            }
            else if (effect == TransEffects.WipeLeft)
            {
                Angulo_Ini = 0;
                Factor_Campo = -1;
            }

            // A square of side 2R centered on the bottom-center point, so the pie pivots there and
            // its radius reaches every corner.
            Rectangle rect = new Rectangle(Convert.ToInt32(-(R - ImageWidth / 2d)), Convert.ToInt32(-(R - ImageHeight)), (int)(R * 2d), (int)(R * 2d));

            // Repaints A every frame, because the pie only covers the revealed part.
            m_Graphics.DrawImageUnscaled(m_ImageA, new Point(0, 0));

            // WipeRight starts pointing left and sweeps positive degrees; WipeLeft starts pointing
            // right and sweeps negative degrees. The two fans mirror each other.
            m_Graphics.FillPie(m_PatternBrush, rect, Angulo_Ini, Factor_Campo * AnguloGiro);
        }

        // Aparecer, fundido de una imagen a la otra
        private void Aparecer()
        {
            // The default ColorMatrix is the identity; only its alpha factor is changed below.
            ColorMatrix AlphaMatrix = new ColorMatrix();
            ImageAttributes ImgAttributes = new ImageAttributes();

            m_FadeOpacity = m_CurrentPercentage / 100f;
            // Redraws A first, so B is blended over an unchanged A and not over the previous
            // blend.
            m_Graphics.DrawImageUnscaled(this.m_ImageA, new Point(0, 0));

            // Multiplies B's alpha by the progress. Example: at 25 percent B is drawn at 0.25
            // opacity over A.
            AlphaMatrix.Matrix33 = m_FadeOpacity;
            ImgAttributes.SetColorMatrix(AlphaMatrix);
            m_Graphics.DrawImage(this.m_ImageB, new Rectangle(0, 0, (int)this.ImageWidth, (int)this.ImageHeight), 0, 0, this.ImageWidth, this.ImageHeight, GraphicsUnit.Pixel, ImgAttributes);
            ImgAttributes.Dispose();
        }

        // Barras (horizontal o vertical)
        private void Barras(TransEffects Efecto)
        {
            // Reveals B through 2 px bars at random even positions. Each pass paints one batch,
            // and Contador counts batches across calls.
            for (int i = 0; i < m_CurrentFrame; i++)
            {
                int CoordY;
                int CoordX = 0, ZonaUnica;
                int EjeMaxBarras = 0;
                int Desde_Donde = 0;
                int Ancho_Barras = 0;
                int Alto_Barras = 0;

                if (Efecto == TransEffects.HorizontalBars)
                {
                    Ancho_Barras = (int)ImageWidth;
                    Alto_Barras = 2;
                    //Buscando cual es el Maximo "X" que me interesa
                    EjeMaxBarras = (int)ImageHeight;
                }
                else if (Efecto == TransEffects.VerticalBars)
                {
                    Ancho_Barras = 2;
                    Alto_Barras = (int)ImageHeight;
                    //Buscando cual es el Maximo "X" que me interesa
                    EjeMaxBarras = (int)ImageWidth;
                }

                // Bars per batch. Example: H=480 with 60 frames gives ceil(480/120) = 4.
                int TotCoordBarras = (int)Math.Ceiling(EjeMaxBarras / (m_TotalFrames * 2d));
                // Number of batches: ceil(480/8) = 60 in the example. Contador stops the outer
                // loop when it equals this.
                int SectTotCoordBarras = (int)Math.Ceiling(EjeMaxBarras / (TotCoordBarras * 2d));

                for (ZonaUnica = 0; ZonaUnica <= TotCoordBarras - 1; ZonaUnica++)
                {
                    //Sacando los pares únicos
                    CoordY = Dame_Par_Unico(EjeMaxBarras - 2, EjeMaxBarras / 2 - 1);
                    // The pool is exhausted, so this batch ends early.
                    if (CoordY == -1)
                    {
                        break;
                    }
                    else
                    {
                        if (Efecto == TransEffects.HorizontalBars)
                        {
                            CoordX = 0;
                            Desde_Donde = CoordY;
                        }
                        else if (Efecto == TransEffects.VerticalBars)
                        {
                            CoordX = CoordY;
                            Desde_Donde = 0;
                        }
                    }

                    // Bars are 2 px thick and sit at even coordinates, so they tile the axis
                    // without overlapping.
                    m_Graphics.FillRectangle(m_PatternBrush, new Rectangle(CoordX, Desde_Donde, Ancho_Barras, Alto_Barras));
                }

                Contador++;
                if (Contador == SectTotCoordBarras)
                {
                    break;
                }
            }
        }

        // Barrido, horizontal o vertical
        private void Barrido(TransEffects Efecto)
        {
            // Sweeps B in as 21 stripes. Even stripes slide in from one side on m_Graphics and odd
            // stripes from the other side on m_Barrido_Gr2.
            float i;
            float Tam_Raya_X = 0;
            float Tam_Raya_Y = 0;
            float Dist_Raya_X = 0;
            float Dist_Raya_Y = 0;

            // Horizontal sweep: full-width bands H/20 tall, stacked down the frame, with a travel
            // distance of W.
            if (Efecto == TransEffects.HorizontalSweep)
            {
                this.xAumentaPos = this.ImageWidth;
                this.yAumentaPos = 0;
                Tam_Raya_X = 0f;
                Tam_Raya_Y = this.ImageHeight / 20f;
                Dist_Raya_X = this.ImageWidth;
                Dist_Raya_Y = this.ImageHeight / 20f;
            }
            else if (Efecto == TransEffects.VerticalSweep)
            {
                this.xAumentaPos = 0;
                this.yAumentaPos = this.ImageHeight;
                Tam_Raya_X = this.ImageWidth / 20f;
                Tam_Raya_Y = 0f;
                Dist_Raya_X = this.ImageWidth / 20f;
                Dist_Raya_Y = this.ImageHeight;
            }

            // Created on the first call only. The starting offsets place the even set one width or
            // height to the right or below, and the odd set the same distance to the left or
            // above.
            if (m_Barrido_Gr2 == null)
            {
                m_Barrido_Gr2 = Graphics.FromImage(m_ImgDibujar);
                m_Graphics.TranslateTransform(xAumentaPos, yAumentaPos);
                m_Barrido_Gr2.TranslateTransform(-xAumentaPos, -yAumentaPos);
            }

            // Each call adds a further shift in proportion to the percentage on top of the
            // existing transforms, moving the two sets toward each other.
            m_Graphics.TranslateTransform(-xAumentaPos * (m_CurrentPercentage / 100), -yAumentaPos * (m_CurrentPercentage / 100));
            m_Barrido_Gr2.TranslateTransform(xAumentaPos * (m_CurrentPercentage / 100), yAumentaPos * (m_CurrentPercentage / 100));

            // genero las rayas, alternando entre ambos gráficos
            for (i = 0; i <= 20; i++)
            {
                // Stripe i starts at i times the stripe size along the stacking axis. With 21
                // stripes at H/20 each, the last one starts at H.
                PointF pt = new PointF(i * Tam_Raya_X, i * Tam_Raya_Y);
                SizeF size = new SizeF(Dist_Raya_X, Dist_Raya_Y);

                if (i % 2 == 0)
                {
                    RectangleF rc = new RectangleF(pt, size);
                    m_Graphics.FillRectangle(m_PatternBrush, rc);
                }
                else
                {
                    RectangleF rc = new RectangleF(pt, size);
                    m_Barrido_Gr2.FillRectangle(m_PatternBrush, rc);
                }
            }
        }

        // Círculos desde fuera hacia dentro
        private void Circulos_Dentro()
        {
            for (int k = 0; k <= m_CurrentFrame; k++)
            {
                float Alto_Diag;
                float tmp;
                float ImageWidthAux = ImageWidth;
                float ImageHeightAux = ImageHeight;

                //Aumentando
                Alto_Diag = Convert.ToSingle(Math.Pow((Math.Pow(ImageHeightAux, 2) + Math.Pow(ImageWidthAux, 2)), 0.5));

                //Disminuyendo
                tmp = Alto_Diag - (Contador * Alto_Diag / m_TotalFrames);

                float diametro = tmp;
                float maximoX = (this.ImageWidth / 2) - (diametro / 2);
                float maximoY = (this.ImageHeight / 2) - (diametro / 2);
                PointF pt = new PointF(maximoX, maximoY);
                SizeF size = new SizeF(diametro, diametro);
                RectangleF rc = new RectangleF(pt, size);

                // Needs a previous circle, so the first step only records one.
                if (Contador > 0)
                {
                    GraphicsPath G1 = new GraphicsPath();
                    G1.AddEllipse(m_Circulos_Dentro_RecAnterior);
                    GraphicsPath G2 = new GraphicsPath();
                    G2.AddEllipse(rc);
                    using (Region r1 = new Region(G2))
                    {
                        // XOR of the two ellipses is the ring between them, which is the newly
                        // covered band.
                        r1.Xor(G1);
                        m_Graphics.FillRegion(m_PatternBrush, r1);
                        G2.Dispose();
                    }
                }

                m_Circulos_Dentro_RecAnterior = rc;
                Contador++;
                // After the last step the stored circle is reset to empty.
                if (Contador == m_TotalFrames + 1)
                {
                    m_Circulos_Dentro_RecAnterior = new RectangleF();
                }
            }
        }

        // Círculos desde dentro hacia fuera
        private void Circulos_Fuera()
        {
            for (int k = 0; k < m_CurrentFrame; k++)
            {
                float Alto_Diag;
                float ImageWidthAux = ImageWidth;
                float ImageHeightAux = ImageHeight;

                //Aumentando
                Alto_Diag = Convert.ToSingle(Math.Pow((Math.Pow(ImageHeightAux, 2) + Math.Pow(ImageWidthAux, 2)), 0.5));
                //Aumentando
                m_Circulos_Fuera_Diametro = (Alto_Diag / m_TotalFrames) * m_CurrentFrame;
                float diametro = m_Circulos_Fuera_Diametro;
                float maximoX = (this.ImageWidth / 2) - (diametro / 2);
                float maximoY = (this.ImageHeight / 2) - (diametro / 2);
                PointF pt = new PointF(maximoX, maximoY);
                SizeF size = new SizeF(m_Circulos_Fuera_Diametro, m_Circulos_Fuera_Diametro);
                RectangleF rc = new RectangleF(pt, size);
                m_Graphics.FillEllipse(m_PatternBrush, rc);
                m_Circulos_Fuera_Diametro += Alto_Diag / m_TotalFrames;
                Contador++;
                if (Contador == m_Speed + 1)
                {
                    m_Circulos_Fuera_Diametro = 0;
                }
            }
        }
        
        /// <summary>
        /// Grows a rectangle from the chosen anchor (center or a corner) to full frame size over
        /// image A.
        /// </summary>
        private void Desplegar_Estirar(TransEffects Efecto)
        {
            float x1, y1;
            float R, B;
            RectangleF rc;

            x1 = 0; y1 = 0;
            Aumento = 1 * (m_CurrentPercentage / 100);

            switch (Efecto)
            {
                case TransEffects.GrowCenter:
                case TransEffects.StretchCenter:
                    // Keeps the rectangle centered. Example: GrowCenter at 50 percent on 640x480
                    // gives x 160, y 120 and a size of 320x240.
                    x1 = ImageWidth / 2 - ((ImageWidth / 2) * Aumento);
                    y1 = ImageHeight / 2 - ((ImageHeight / 2) * Aumento);
                    break;
                case TransEffects.GrowLowerRight:
                case TransEffects.StretchLowerRight:
                    x1 = ImageWidth - (ImageWidth * Aumento);
                    y1 = ImageHeight - (ImageHeight * Aumento);
                    break;
                case TransEffects.GrowLowerLeft:
                case TransEffects.StretchLowerLeft:
                    x1 = 0;
                    y1 = ImageHeight - (ImageHeight * Aumento);
                    break;
                case TransEffects.GrowUpperRight:
                case TransEffects.StretchUpperRight:
                    x1 = ImageWidth - (ImageWidth * Aumento);
                    y1 = 0;
                    break;
                case TransEffects.GrowUpperLeft:
                case TransEffects.StretchUpperLeft:
                    x1 = 0;
                    y1 = 0;
                    break;
            }

            R = Convert.ToSingle(ImageWidth) * Aumento;
            B = Convert.ToSingle(ImageHeight) * Aumento;

            rc = new RectangleF(x1, y1, R, B);

            m_Graphics.DrawImageUnscaled(m_ImageA, new Point(0, 0));

            // The branch is picked by the enum member's numeric value. Values 16 to 20 fill with
            // the brush, so B appears in place, uncropped and unscaled. Values 36 to 40 draw all
            // of B scaled into the rectangle, which is needed because those effects get no brush.
            // Other values show only A.
            if (Convert.ToInt32(Efecto) >= 16 && Convert.ToInt32(Efecto) <= 20)  //Desplegar
            {
                m_Graphics.FillRectangle(m_PatternBrush, rc);
            }
            else if (Convert.ToInt32(Efecto) >= 36 && Convert.ToInt32(Efecto) <= 40)  //Estirar
            {
                m_Graphics.DrawImage(m_ImageB, rc);
            }
        }
        
        /// <summary>
        /// Fills a triangle of B from the top-left corner. Its legs grow to twice the frame size,
        /// so at 50 percent the hypotenuse runs between the top-right and bottom-left corners, and
        /// at 100 percent it passes through the bottom-right corner, covering the frame.
        /// </summary>
        private void Diagonal()
        {
            xAumentaPos = Convert.ToSingle(this.ImageWidth * (m_CurrentPercentage / 100) * 2);
            yAumentaPos = Convert.ToSingle(this.ImageHeight * (m_CurrentPercentage / 100) * 2);

            m_Graphics.FillPolygon(m_PatternBrush, new PointF[] {
                new PointF(0, 0),
                new PointF(xAumentaPos, 0),
                new PointF(0, yAumentaPos)});
        }
        
        /// <summary>
        /// Two vertical strips of B, each growing to half the width. Close grows them from the side
        /// edges inward; Open grows them from the center outward.
        /// </summary>
        private void DivisionH(TransEffects Efecto)
        {
            // Example: W=640 at 50 percent gives 160 px per strip.
            float Ancho = ImageWidth * (m_CurrentPercentage / 100) * 0.5f;
            RectangleF rc1 = RectangleF.Empty;
            RectangleF rc2 = RectangleF.Empty;
            if (Efecto == TransEffects.SplitHorizontalClose)
            {
                rc1 = new RectangleF(0, 0, Ancho, ImageHeight);
                rc2 = new RectangleF((ImageWidth - Ancho), 0, Ancho, ImageHeight);
            }
            else if (Efecto == TransEffects.SplitHorizontalOpen)
            {
                float tmp = this.ImageWidth / 2;
                rc1 = new RectangleF((tmp - Ancho), 0, Ancho, ImageHeight);
                rc2 = new RectangleF(tmp, 0, Ancho, ImageHeight);
            }
            m_Graphics.FillRectangle(m_PatternBrush, rc1);
            m_Graphics.FillRectangle(m_PatternBrush, rc2);
        }
        
        /// <summary>
        /// Vertical counterpart of DivisionH. Close grows bands from the top and bottom edges, and
        /// Open grows them from the middle outward.
        /// </summary>
        private void DivisionV(TransEffects Efecto)
        {
            float Alto = ImageHeight * (m_CurrentPercentage / 100) * 0.5f;
            RectangleF rc1 = RectangleF.Empty;
            RectangleF rc2 = RectangleF.Empty;
            if (Efecto == TransEffects.SplitVerticalClose)
            {
                rc1 = new RectangleF(0, 0, ImageWidth, Alto);
                // The bottom band starts at H - Alto and is given the full height, so everything
                // below that line is covered.
                rc2 = new RectangleF(0, (ImageHeight - Alto), ImageWidth, ImageHeight);
            }
            else if (Efecto == TransEffects.SplitVerticalOpen)
            {
                float tmp = this.ImageHeight / 2;
                rc1 = new RectangleF(0, (tmp - Alto), ImageWidth, Alto);
                rc2 = new RectangleF(0, tmp, ImageWidth, Alto);
            }

            m_Graphics.FillRectangle(m_PatternBrush, rc1);
            m_Graphics.FillRectangle(m_PatternBrush, rc2);
        }
        
        /// <summary>
        /// Slides B in from the named side. The brush and the rectangle move with the transform, so
        /// B moves as one picture.
        /// </summary>
        private void Empujar(TransEffects Efecto)
        {
            if (Efecto == TransEffects.SlideDown)
            {
                // First offsets the drawing one full image away on the arrival side. The progress
                // translation below then brings it back, so at 100 percent the two cancel along
                // that axis.
                m_Graphics.TranslateTransform(0, -ImageHeight);
                xAumentaPos = 0;
                // Example: SlideDown on H=480 at 25 percent gives an offset of -480 + 120 = -360
                // px.
                yAumentaPos = ImageHeight * (m_CurrentPercentage / 100);
            }
            else if (Efecto == TransEffects.SlideUp)
            {
                m_Graphics.TranslateTransform(0, ImageHeight);
                xAumentaPos = 0;
                yAumentaPos = -ImageHeight * (m_CurrentPercentage / 100);
            }
            else if (Efecto == TransEffects.SlideRight)
            {
                m_Graphics.TranslateTransform(-ImageWidth, 0);
                xAumentaPos = ImageWidth * (m_CurrentPercentage / 100);
                yAumentaPos = 0;
            }
            else if (Efecto == TransEffects.SlideLeft)
            {
                m_Graphics.TranslateTransform(ImageWidth, 0);
                xAumentaPos = -ImageWidth * (m_CurrentPercentage / 100);
                yAumentaPos = 0;
            }
            else if (Efecto == TransEffects.SlideDiagonalUpperLeft)
            {
                m_Graphics.TranslateTransform(-ImageWidth, -ImageHeight);
                xAumentaPos = ImageWidth * (m_CurrentPercentage / 100);
                yAumentaPos = ImageHeight * (m_CurrentPercentage / 100);
            }
            else if (Efecto == TransEffects.SlideDiagonalUpperRight)
            {
                m_Graphics.TranslateTransform(ImageWidth, -ImageHeight);
                xAumentaPos = -ImageWidth * (m_CurrentPercentage / 100);
                yAumentaPos = ImageHeight * (m_CurrentPercentage / 100);
            }
            else if (Efecto == TransEffects.SlideDiagonalLowerLeft)
            {
                m_Graphics.TranslateTransform(-ImageWidth, ImageHeight);
                xAumentaPos = ImageWidth * (m_CurrentPercentage / 100);
                yAumentaPos = -ImageHeight * (m_CurrentPercentage / 100);
            }
            else if (Efecto == TransEffects.SlideDiagonalLowerRight)
            {
                m_Graphics.TranslateTransform(ImageWidth, ImageHeight);
                xAumentaPos = -ImageWidth * (m_CurrentPercentage / 100);
                yAumentaPos = -ImageHeight * (m_CurrentPercentage / 100);
            }

            RectangleF rc = new RectangleF(0, 0, this.ImageWidth, this.ImageHeight);

            // Composes with whatever transform m_Graphics already carries.
            m_Graphics.TranslateTransform(xAumentaPos, yAumentaPos);  //Desplazamiento
            m_Graphics.FillRectangle(m_PatternBrush, rc); //Original
        }
        
        /// <summary>
        /// Slides the two halves of B in from opposite edges until they meet in the middle. The
        /// left or top half is drawn through m_Graphics and the other half through a second
        /// Graphics with mirrored offsets.
        /// </summary>
        private void EmpujaDivision(TransEffects Efecto)
        {
            float X2_Aumento = 0, Y2_Aumento = 0;
            float W, H, X1_f, Y1_f;
            W = 0;
            H = 0;
            X1_f = 0;
            Y1_f = 0;

            if (Efecto == TransEffects.SlideSplitHorizontal)
            {
                // Each half travels half the frame. Example: W=640 at 50 percent moves 160 px.
                xAumentaPos = ImageWidth * (m_CurrentPercentage / 100) * 0.5f;
                yAumentaPos = 0;
                W = ImageWidth / 2;
                H = ImageHeight;
                X1_f = W;
                Y1_f = 0;
            }
            else if (Efecto == TransEffects.SlideSplitVertical)
            {
                xAumentaPos = 0;
                yAumentaPos = ImageHeight * (m_CurrentPercentage / 100) * 0.5f;
                W = ImageWidth;
                H = ImageHeight / 2;
                X1_f = 0;
                Y1_f = H;
            }

            // Created once and reused, with the same quality settings as the main surface.
            if (m_EmpujaDivision_Gr2 == null)
            {
                m_EmpujaDivision_Gr2 = Graphics.FromImage(m_ImgDibujar);
                m_EmpujaDivision_Gr2.SmoothingMode = SmoothingMode.AntiAlias;
                m_EmpujaDivision_Gr2.InterpolationMode = InterpolationMode.HighQualityBicubic;
            }

            if (Efecto == TransEffects.SlideSplitHorizontal)
            {
                // For a horizontal split, m_Graphics starts the left half one half-width off the
                // left edge, and the second surface starts the right half the same distance past
                // the right edge.
                m_Graphics.TranslateTransform(-X1_f, Y2_Aumento);
                m_EmpujaDivision_Gr2.TranslateTransform(X1_f, Y2_Aumento);
            }
            else if (Efecto == TransEffects.SlideSplitVertical)
            {
                m_Graphics.TranslateTransform(X2_Aumento, -Y1_f);
                m_EmpujaDivision_Gr2.TranslateTransform(X2_Aumento, Y1_f);
            }
            RectangleF rc1 = new RectangleF(0, 0, W, H);
            RectangleF rc2 = new RectangleF(X1_f, Y1_f, W, H);

            // Moves each half toward the center. At 100 percent the offsets cancel the starting
            // shifts, and the halves sit at their own places.
            m_Graphics.TranslateTransform(xAumentaPos, yAumentaPos);
            m_EmpujaDivision_Gr2.TranslateTransform(-xAumentaPos, -yAumentaPos);
            m_Graphics.FillRectangle(m_PatternBrush, rc1);
            m_EmpujaDivision_Gr2.FillRectangle(m_PatternBrush, rc2);
        }
        
        /// <summary>
        /// Spins image B a full turn about the frame center while scaling it up from the chosen
        /// anchor.
        /// </summary>
        private void Girar(TransEffects Efecto)
        {
            float X1, Y1;
            // Replaces m_matrix with a new matrix on every call.
            m_matrix = new Matrix();

            X1 = 0; Y1 = 0;
            AnguloGiro = 360 * (m_CurrentPercentage / 100);
            Aumento = m_CurrentPercentage / 100;
            float Agrandar, Agrandar2;
            Agrandar = Convert.ToSingle(ImageWidth) * Aumento;
            Agrandar2 = Convert.ToSingle(ImageHeight) * Aumento;

            if (Efecto == TransEffects.TurnFromCenter)
            {
                X1 = ImageWidth / 2 - ((ImageWidth / 2) * Aumento);
                Y1 = ImageHeight / 2 - ((ImageHeight / 2) * Aumento);
            }
            else if (Efecto == TransEffects.TurnSpiralDown)
            {
                X1 = 0;
                Y1 = ImageHeight - (ImageHeight * Aumento);
            }
            else if (Efecto == TransEffects.TurnSpiralUp)
            {
                X1 = ImageWidth - (ImageWidth * Aumento);
                Y1 = 0;
            }

            // Repainted before the new transform is set, so this draw uses the transform left from
            // the previous call.
            m_Graphics.DrawImageUnscaled(m_ImageA, new Point(0, 0));

            // Rotation pivot is the frame center, whichever anchor the rectangle grows from.
            m_matrix.RotateAt(AnguloGiro, new PointF(this.ImageWidth / 2f, this.ImageHeight / 2f));
            m_Graphics.Transform = m_matrix;
            RectangleF rc = new RectangleF(X1, Y1, Agrandar, Agrandar2);
            m_Graphics.DrawImage(m_ImageB, rc);
        }
        
        /// <summary>
        /// Horizontal blinds: 15 bands, each filled by thin stripes that advance through the band
        /// once per pass. The loop variable shadows the field; this.Contador is the count kept
        /// across calls.
        /// </summary>
        private void PersianasH(TransEffects Efecto)
        {
            int NumBarras = 15;
            for (int Contador = 0; Contador < m_CurrentFrame; Contador++)
            {
                int ModoManual;
                // Stripe height is H / (15 × frames). Example: H=480 and 60 frames give 0.53 px
                // stripes filling each 32 px band in 60 passes.
                int TotFrame2 = NumBarras * m_TotalFrames;

                // On the very first pass, Down starts at the top of each band and Up starts at its
                // bottom edge.
                if (this.Contador == 0)
                {
                    if (Efecto == TransEffects.BlindHorizDown)
                    {
                        Aumento = 0;
                    }
                    else if (Efecto == TransEffects.BlindHorizUp)
                    {
                        Aumento = this.ImageHeight / NumBarras;
                    }
                }

                for (ModoManual = 0; ModoManual <= NumBarras - 1; ModoManual++)
                {
                    PointF pt = new PointF(0, Aumento + (ModoManual * (this.ImageHeight / NumBarras)));
                    SizeF size = new SizeF(this.ImageWidth, this.ImageHeight / TotFrame2);
                    RectangleF rc = new RectangleF(pt, size);
                    m_Graphics.FillRectangle(this.m_PatternBrush, rc);
                }

                if (Efecto == TransEffects.BlindHorizDown)
                {
                    Aumento = Aumento + (this.ImageHeight / TotFrame2);
                }
                else if (Efecto == TransEffects.BlindHorizUp)
                {
                    Aumento = Aumento - (this.ImageHeight / TotFrame2);
                }
                this.Contador++;
                // Si llego al final... salgo!
                if (this.Contador == this.m_TotalFrames + 1)
                    break;
            }
        }
        
        /// <summary>
        /// Vertical counterpart of PersianasH. Left starts at each band's left edge and moves
        /// right; Right starts at the right edge and moves left.
        /// </summary>
        private void PersianasV(TransEffects Efecto)
        {
            for (int Contador = 0; Contador < m_CurrentFrame; Contador++)
            {
                int ModoManual;
                int NumBarras = 15;
                int TotFrame2 = NumBarras * m_TotalFrames;

                if (this.Contador == 0)
                {
                    if (Efecto == TransEffects.BlindVertLeft)
                    {
                        Aumento = 0;
                    }
                    else if (Efecto == TransEffects.BlindVertRight)
                    {
                        Aumento = this.ImageWidth / NumBarras;
                    }
                }

                for (ModoManual = 0; ModoManual <= NumBarras - 1; ModoManual++)
                {
                    PointF pt = new PointF(Aumento + (ModoManual * (this.ImageWidth / NumBarras)), 0);
                    SizeF size = new SizeF(this.ImageWidth / TotFrame2, this.ImageHeight);
                    RectangleF rc = new RectangleF(pt, size);
                    m_Graphics.FillRectangle(this.m_PatternBrush, rc);
                }

                if (Efecto == TransEffects.BlindVertLeft)
                {
                    Aumento = Aumento + (ImageWidth / TotFrame2);
                }
                else if (Efecto == TransEffects.BlindVertRight)
                {
                    Aumento = Aumento - (ImageWidth / TotFrame2);
                }
                this.Contador++;
                if (this.Contador == m_TotalFrames + 1)
                    break;
            }
        }
        
        /// <summary>
        /// Clock wipe: a pie centered on the frame grows from 12 o'clock, clockwise or
        /// counter-clockwise, by 360/frames degrees per pass.
        /// </summary>
        private void Reloj(TransEffects Efecto)
        {
            for (int Contador = 0; Contador < m_CurrentFrame; Contador++)
            {
                float D;
                float maximoX;
                float maximoY;
                int sentidoGiro = 0;

                // calculo de dimensiones del cuadrado para el pincel
                D = Convert.ToSingle(Math.Pow((Math.Pow(ImageHeight, 2) + Math.Pow(ImageWidth, 2)), 0.5));

                // posicion de las esquinas del pincel
                maximoX = Convert.ToSingle(-(D - ImageWidth) / 2);
                maximoY = Convert.ToSingle(-(D - ImageHeight) / 2);

                // giro en sentido de las agujas del reloj
                if (Efecto == TransEffects.ClockWise)
                {
                    sentidoGiro = 1;
                }
                // giro en sentido contrario al de las agujas del reloj
                else if (Efecto == TransEffects.CounterClockWise)
                {
                    sentidoGiro = -1;
                }

                // queremos realizar giro empezando desde arriba

                // añadimos -90 grados inicial
                m_Graphics.FillPie(m_PatternBrush, maximoX, maximoY, D, D, -90, (sentidoGiro * AnguloGiro));
                
                //grados para cada frame (vuelta completa = TotFrame)
                AnguloGiro = AnguloGiro + (360f / m_TotalFrames);

                this.Contador++;
                if (this.Contador == m_TotalFrames + 1)
                    break;
            }
        }
        
        /// <summary>
        /// Rolls B in as a rectangle that turns about a corner. The start angle and corner are set
        /// once, and each pass adds ±90/frames degrees to the transform.
        /// </summary>
        private void Rodar(TransEffects Efecto)
        {
            for (int Contador = 0; Contador <= m_CurrentFrame; Contador++)
            {
                float rotacion = 90f / m_TotalFrames;

                // Setup runs only on the first pass of the whole transition.
                if (this.Contador == 0)
                {
                    if (Efecto == TransEffects.RollLowerDown)
                    {
                        AnguloGiro = 90;
                        Aumento = -1;
                        this.xAumentaPos = 0;
                        this.yAumentaPos = 0;
                    }
                    else if (Efecto == TransEffects.RollLowerUp)
                    {
                        AnguloGiro = -90;
                        Aumento = 1;
                        this.xAumentaPos = 0;
                        this.yAumentaPos = 0;
                    }
                    else if (Efecto == TransEffects.RollUpperRight)
                    {
                        // RotateFlip changes the caller's image in place. The brush is created
                        // after the flip, so it tiles the flipped image, and B is flipped back
                        // when the count ends.
                        m_ImageB.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        IniTextureBrush();

                        AnguloGiro = 270;
                        Aumento = -1;
                        this.xAumentaPos = this.ImageWidth;
                        this.yAumentaPos = this.ImageHeight;
                    }
                    else if (Efecto == TransEffects.RollLowerRight)
                    {
                        m_ImageB.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        IniTextureBrush();

                        AnguloGiro = -270;
                        Aumento = 1;
                        this.xAumentaPos = this.ImageWidth;
                        this.yAumentaPos = this.ImageHeight;
                    }

                    // Moves the pivot to the chosen corner and applies the start angle. These stay
                    // on m_Graphics and are built on by later passes.
                    m_Graphics.TranslateTransform(this.xAumentaPos, this.yAumentaPos);
                    m_Graphics.RotateTransform(AnguloGiro);
                }
                RectangleF rc = new RectangleF(0, 0, this.ImageWidth, this.ImageHeight);
                this.m_Graphics.DrawImageUnscaled(this.m_ImageA, new Point(0, 0));
                this.m_Graphics.FillRectangle(this.m_PatternBrush, rc);
                // Each pass turns the transform by a fraction of 90 degrees. Over all frames the
                // rectangle swings a quarter turn into place.
                this.m_Graphics.RotateTransform(Aumento * rotacion);

                this.Contador++;
                // 90 divided by the per-pass step equals the frame total, so this matches the
                // other effects' end count.
                if (this.Contador == 90 / rotacion + 1)
                {
                    if (Efecto == TransEffects.RollLowerRight ||
                        Efecto == TransEffects.RollUpperRight)
                    {
                        m_ImageB.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                    break;
                }


            }
        }
        
        /// <summary>
        /// Wheel wipe with 2, 3, 4 or 8 spokes. Each spoke is a pie whose sweep grows until it
        /// meets the next spoke.
        /// </summary>
        private void RuedaMultiple(TransEffects Efecto)
        {
            int AngInicial = 0;
            int IncAngular = 0;
            int Rayas = 0;
            int r;
            float D;
            Rectangle rect;
            for (int Contador = 0; Contador < m_CurrentFrame; Contador++)
            {
                switch (Efecto)
                {
                    case TransEffects.Wheel2Axis:
                        AngInicial = -90;
                        IncAngular = 180;
                        // Spoke count is 360 divided by the spacing: 180 gives 2, 120 gives 3, 90
                        // gives 4 and 45 gives 8.
                        Rayas = 360 / IncAngular;
                        break;
                    case TransEffects.Wheel3Axis:
                        AngInicial = -90;
                        IncAngular = 120;
                        Rayas = 360 / IncAngular;
                        break;
                    case TransEffects.Wheel4Axis:
                        AngInicial = 0;
                        IncAngular = 90;
                        Rayas = 360 / IncAngular;
                        break;
                    case TransEffects.Wheel8Axis:
                        AngInicial = 0;
                        IncAngular = 45;
                        Rayas = 360 / IncAngular;
                        break;
                }

                // calculo de dimensiones del cuadrado para el pincel
                D = Convert.ToSingle(Math.Pow((Math.Pow(ImageHeight, 2) + Math.Pow(ImageWidth, 2)), 0.5));

                // posicion de las esquinas del pincel
                rect = new Rectangle(Convert.ToInt32(-(D - ImageWidth) / 2), Convert.ToInt32(-(D - ImageHeight) / 2), (int)D, (int)D);

                // dibujar rayas
                for (r = 1; r <= Rayas; r++)
                {
                    // All spokes share the same growing sweep, each starting IncAngular degrees
                    // after the previous one.
                    m_Graphics.FillPie(m_PatternBrush, rect, AngInicial, AnguloGiro);
                    // incremento el angulo
                    AngInicial = AngInicial + IncAngular;
                }
                // aumento
                AnguloGiro = AnguloGiro + IncAngular / (float)m_TotalFrames;
            }
        }
        
        /// <summary>
        /// Two fans grow in opposite directions from the start angle. Each reaches 180 degrees
        /// after all frames, so together they close the full circle.
        /// </summary>
        private void Simetrico(TransEffects Efecto)
        {
            for (int Contador = 0; Contador < m_CurrentFrame; Contador++)
            {
                float D;
                int AngInicial = 0;

                //calculo de dimensiones del cuadrado para el pincel
                D = Convert.ToSingle(Math.Pow((Math.Pow(ImageHeight, 2) + Math.Pow(ImageWidth, 2)), 0.5));

                // The start angle picks the meeting line: -90 starts at the top, 90 at the bottom,
                // 180 on the left and 0 on the right.
                if (Efecto == TransEffects.SymmetricIn)
                {
                    AngInicial = -90;
                }
                else if (Efecto == TransEffects.SymmetricOut)
                {
                    AngInicial = 90;
                }
                else if (Efecto == TransEffects.SymmetricLeft)
                {
                    AngInicial = 180;
                }
                else if (Efecto == TransEffects.SymmetricRight)
                {
                    AngInicial = 0;
                }

                //posicion de las esquinas del pincel
                Rectangle rect = new Rectangle(Convert.ToInt32(-(D - ImageWidth) / 2), Convert.ToInt32(-(D - ImageHeight) / 2), (int)D, (int)D);

                //Abanico horario                 
                m_Graphics.FillPie(m_PatternBrush, rect, AngInicial, AnguloGiro);

                //Abanico antihorario 
                m_Graphics.FillPie(m_PatternBrush, rect, AngInicial, -AnguloGiro);
                
                //grados para cada frame
                AnguloGiro = AnguloGiro + (180f / m_TotalFrames);

                this.Contador++;
                if (this.Contador == m_TotalFrames + 1)
                    break;
            }
        }
        
        /// <summary>
        /// Returns a random even number below intMaximo that has not been returned before. It
        /// returns -1 once TotalCoordBarras values have been handed out, and that -1 also resets
        /// the count and the zero flag.
        /// </summary>
        int Dame_Par_Unico(int intMaximo, int TotalCoordBarras)
        {
            Random rnd1 = new Random();
            if (Rango == null)
            {
                // Sized on the first call only. Later calls use the same array whatever total they
                // pass.
                Rango = new int[TotalCoordBarras + 1];
            }
            else
            {
                if (Dame_Par_Unico_j == TotalCoordBarras)
                {
                    Dame_Par_Unico_j = 0;
                    Dame_Par_Unico_CeroYaSalio = false;
                    return -1;
                }
            }

            // Redraws until a fresh value appears. Odd values and repeats are rejected, so later
            // draws take more tries as the pool fills.
            do
            {
                int i = rnd1.Next(intMaximo);
                if (i > 0)
                {
                    // Positive even values are taken only if Rango does not hold them yet.
                    if (i % 2 == 0)
                    {
                        if (Array.IndexOf(Rango, i) < 0)
                        {
                            Dame_Par_Unico_j++;
                            Rango.SetValue(i, Dame_Par_Unico_j - 1);
                            return Convert.ToInt32(Rango[Dame_Par_Unico_j - 1]);
                        }
                    }
                }
                else if (!Dame_Par_Unico_CeroYaSalio)
                {
                    Dame_Par_Unico_j++;
                    Rango.SetValue(i, Dame_Par_Unico_j - 1);
                    Dame_Par_Unico_CeroYaSalio = true;
                    return Convert.ToInt32(Rango[Dame_Par_Unico_j - 1]);
                }
            }
            while (Dame_Par_Unico_j != TotalCoordBarras);

            return -1;
        }

        /// <summary>
        /// Public release point. It runs the cleanup once, whether it is reached here or from the
        /// finalizer.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls harmless; the objects are released only the first
            // time.
            if (!this.disposed)
            {
                this.DisposeObjects();
                this.disposed = true;
            }
        }
        ~ImageTransitionEffects()
        {
            this.Dispose(false);
        }


        /// <summary>
        /// Pixelates A with a block size that rises over the first half, then switches to B with a
        /// block size that falls to zero, hiding the swap at the coarsest point.
        /// </summary>
        private void Pixelate()
        {
            // we will computer our effect amount which is pixel size radius based
            // on the percentage complete.  We do this by computing the percentage
            // through the first or second half of our transition. The image used
            // will determine the second half of our transition (imgB), the
            // first half will use imgA.

            // maximum pixel radius will be 1/3 the smallest ImgDibujar size
            short sizeMax = (short)(Math.Min(m_ImgDibujar.Width, m_ImgDibujar.Height) / 3);
            short curSize;
            if (m_CurrentPercentage > 50)
            {
                curSize = (short)(sizeMax * ((100 - m_CurrentPercentage) / 100));
            }
            else
            {
                curSize = (short)(sizeMax * (m_CurrentPercentage / 100));
            }

            // Filters a clone so the source images stay untouched. The cast requires A and B to be
            // Bitmaps.
            using (Bitmap bmp = (m_CurrentPercentage > 50) ? (Bitmap)m_ImageB.Clone() : (Bitmap)m_ImageA.Clone())
            {
                // A size of 0 at the start and end skips the filter and draws the plain image.
                if (curSize > 0)
                {
                    BitmapFilter.Pixelate(bmp, curSize, false);
                }
                m_Graphics.DrawImage(bmp, new Rectangle(0, 0, m_ImgDibujar.Width, m_ImgDibujar.Height));
            }
        }


        /// <summary>
        /// Swirls A with rising strength for the first half, then shows B with falling strength.
        /// Example: the strength is 0.1 at 25 percent, 0.2 at 50 percent and 0.05 at 75 percent.
        /// </summary>
        private void Swirl()
        {
            // we will computer our effect intensity
            // which is determined by the percentage complete.
            // We do this by computing the percentage
            // through the first or second half of our transition. The image used
            // in our second half will be imgB, the first half imgA.
            double sizeMax = 0.2;
            double curSize;
            if (m_CurrentPercentage > 50)
            {
                curSize = sizeMax * ((100 - m_CurrentPercentage) / 100);
            }
            else
            {
                curSize = sizeMax * ((m_CurrentPercentage * 2) / 100);
            }

            // Works on a clone, so the filter never alters the caller's images. The cast requires
            // Bitmaps.
            using (Bitmap bmp = (m_CurrentPercentage > 50) ? (Bitmap)m_ImageB.Clone() : (Bitmap)m_ImageA.Clone())
            {
                if (curSize > 0)
                {
                    BitmapFilter.Swirl(bmp, curSize, false);
                }
                m_Graphics.DrawImage(bmp, new Rectangle(0, 0, m_ImgDibujar.Width, m_ImgDibujar.Height));
            }
        }
    }
}
