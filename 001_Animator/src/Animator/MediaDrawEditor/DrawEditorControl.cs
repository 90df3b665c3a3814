/*
 * Renders the current video frame of a timeline beneath the editable shapes of a map-style drawing
 * surface. Assigning TimelineRuler subscribes to the ruler's frame-change and disposal events and
 * fits the view window to the track source's width and height. Each frame change cancels any
 * pending asynchronous repaint and requests a new one. UpdateViewport paints in layers: a
 * video-area rectangle or the frame image (optionally in grayscale), then the background hook, the
 * graphic master's shapes, and last the dot grid. EditingMode chooses the frame layout, with
 * Drawing spanning (0,0)-(width,height) and ShapesLibrary centred on the origin.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline;

namespace Animator.MediaDrawEditor
{
    #region DrawEditorControl

    [ToolboxItem(true)]
    public class DrawEditorControl : BaseMapControl
    {
        #region Private fields
        // Enum
        EditingMode m_EditingMode;

        // colors
        Color m_VideoAreaFillColor = Color.FromKnownColor(KnownColor.Window);
        /// <summary>
        /// Both colours are used only for the placeholder rectangle drawn in design mode or when
        /// the source bounds are invalid.
        /// </summary>
        Color m_VideoAreaOutlineColor = Color.FromKnownColor(KnownColor.ActiveBorder);

        // options
        bool m_CurrentFrameGrayScale = false;
        /// <summary>
        /// When false, UpdateViewport fills the frame area with the source's BackColor instead of
        /// fetching a frame image.
        /// </summary>
        bool m_ShowCurrentFrameImage = true;
        /// <summary>
        /// Passed as the second argument to TracksSource.GetImageFromFrame.
        /// </summary>
        bool m_CurrentFramePreviewEditingPosition = false;

        // video
        TimelineRuler m_TimelineRuler;
        /// <summary>
        /// Any negative value means no override, so CurrentFrame falls back to the ruler's frame.
        /// </summary>
        int m_OverrideCurrentFrame = -1;
 
        // design
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructors
        public DrawEditorControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the container exists before the base control's
            // GraphicMaster is configured.
            InitializeData();
        }
        #endregion
        #region Protected methods
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Public properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public EditingMode EditingMode
        {
            get
            {
                return m_EditingMode;
            }
            set
            {
                m_EditingMode = value;
            }
        }

        public bool ShowCurrentFrameImage
        {
            get
            {
                return m_ShowCurrentFrameImage;
            }
            set
            {
                // Returning early on an unchanged value avoids a needless repaint.
                if (m_ShowCurrentFrameImage == value)
                {
                    return;
                }
                m_ShowCurrentFrameImage = value;
                this.Repaint();
            }
        }

        public bool CurrentFrameGrayScale
        {
            get
            {
                return m_CurrentFrameGrayScale;
            }
            set
            {
                // No repaint is requested here, so the change shows on the next repaint.
                m_CurrentFrameGrayScale = value;
            }
        }

        [Description("The timeline ruler.")]
        [Browsable(false)]
        public TimelineRuler TimelineRuler
        {
            get
            {
                return m_TimelineRuler;
            }
            set
            {
                // Reassigning the same ruler returns early, which keeps its handlers from being
                // subscribed twice.
                if (value == m_TimelineRuler)
                {
                    return;
                }

                if (m_TimelineRuler != null)
                {
                    // Unhooking the old ruler stops it from driving repaints and disposal handling
                    // on this control.
                    m_TimelineRuler.Disposed -= new EventHandler(Handle_TimelineRuler_Disposed);
                    m_TimelineRuler.CurrentFrameChanged -= new EventHandler(Handle_TimelineRuler_CurrentFrameChanged);
                }

                if (value != null)
                {
                    value.Disposed += new EventHandler(Handle_TimelineRuler_Disposed);
                    value.CurrentFrameChanged += new EventHandler(Handle_TimelineRuler_CurrentFrameChanged);
                }
               
                m_TimelineRuler = value;

                if (m_TimelineRuler != null)
                {
                    // Fits the view to the frame: viewport is the client size, window is
                    // (0,0)-(W,H); a 1920x1080 source gives a 1920x1080 window, in the Drawing
                    // layout whatever the mode.
                    int WIDTH = m_TimelineRuler.TrackControl.TracksSource.Width;
                    int HEIGHT = m_TimelineRuler.TrackControl.TracksSource.Height;
                    RectReal displayRect = new RectReal(0, 0, WIDTH, HEIGHT);
                    this.Grapher.SetViewPort(this.ClientSize);
                    this.Grapher.SetWindow(displayRect);
                    this.ZoomWindow(displayRect);
                }
            }
        }

        [Browsable(false)]
        public int OverrideCurrentFrame
        {
            get
            {
                return m_OverrideCurrentFrame;
            }
            set
            {
                m_OverrideCurrentFrame = value;
            }
        }

        [Browsable(false)]
        public int CurrentFrame
        {
            get
            {
                // With no override, TimelineRuler must be set, because its CurrentFrame is read
                // directly.
                if (m_OverrideCurrentFrame < 0)
                {
                    return m_TimelineRuler.CurrentFrame;
                }
                return m_OverrideCurrentFrame;
            }
        }

        #endregion
        #region Drawing commands
        public void ZoomToLayer(Layer layer)
        {
            GraphicMaster.ZoomToLayer(layer);
            // Each drawing command delegates to GraphicMaster and then repaints, except
            // ForceEndUpdate, which does not repaint.
            Repaint();
        }

        public void SetViewTo(double xmin, double ymin, double xmax, double ymax)
        {
            GraphicMaster.SetViewTo(xmin, ymin, xmax, ymax);
            Repaint();
        }

        public void UnGroupSelection()
        {
            GraphicMaster.UnGroupSelection();
            Repaint();
        }

        public void ForceEndUpdate()
        {
            GraphicMaster.ForceEndUpdate();
        }
        #endregion
        #region Handlers
        void Handle_TimelineRuler_CurrentFrameChanged(object sender, EventArgs e)
        {
            // cancel asynchronous process
            this.RepaintAsyncCancel();
            // Cancelling first keeps an asynchronous render of the previous frame from completing
            // after this repaint starts.
            this.Repaint(true);
        }

        void Handle_TimelineRuler_Disposed(object sender, EventArgs e)
        {
            if (m_TimelineRuler != null)
            {
                // Detaching and clearing the field lets later paints take the early-return paths
                // in UpdateViewport and DrawGrid.
                m_TimelineRuler.Disposed -= Handle_TimelineRuler_Disposed;
                m_TimelineRuler.CurrentFrameChanged -= new EventHandler(Handle_TimelineRuler_CurrentFrameChanged);
            }
            m_TimelineRuler = null;
        }
        #endregion

        // Control Defaults
        private void InitializeData()
        {
            if (GraphicMaster != null)
            {
                // The graphic master's own grid and scale bar are turned off because this control
                // draws its own dot grid in DrawGrid.
                GraphicMaster.BackColor = Color.FromArgb(154, 192, 236);
                GraphicMaster.BackgroundFillStyle = Lorbefen.MediaGis.Core.FillStyle.Solid;
                this.BackColor = GraphicMaster.BackColor;
                GraphicMaster.DrawGrid = null;
                GraphicMaster.ScaleBar.Visible = false;
            }
            // These are static preferences on Globals, so the change is seen by any other code
            // that reads them, not only this control.
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.DrawAsCross = false;
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = true;
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.SnapToGrid = true;
        }

        public override void DrawGrid(Graphics graphics, RectReal mapArea)
        {
            // Holding Globals.locker serialises grid drawing with other code that locks the same
            // object.
            lock (Lorbefen.MediaGis.Core.Globals.locker)
            {
                // Non-positive separations are rejected before the stepping loops, which advance
                // by the separation.
                if (!Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid ||
                    DataSource.GridSeparation.X <= 0 ||
                    DataSource.GridSeparation.Y <= 0)
                {
                    return;
                }

                double iX, iY;
                double minX, minY;
                double maxX, maxY;
                Color color = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.GridColor;

                TracksSource source = m_TimelineRuler == null ? null : m_TimelineRuler.TrackControl.TracksSource;
                if (source == null)
                {
                    return;
                }

                // The grid covers the same frame area that UpdateViewport uses for the current
                // editing mode.
                RectReal _MaxArea = m_EditingMode == EditingMode.Drawing ?
                        new RectReal(0, 0, source.Width ,source.Height) :
                        new RectReal(-source.Width / 2.0, -source.Height / 2.0, source.Width / 2.0, source.Height / 2.0);

                using (Brush brushGrid = new SolidBrush(color))
                {
                    // grid separation
                    double gridX = DataSource.GridSeparation.X;
                    double gridY = DataSource.GridSeparation.Y;
                    // grid offset
                    double offsetX = DataSource.GridOffset.X;
                    double offsetY = DataSource.GridOffset.Y;
                    // number of pixels between 2 grid points
                    int nX = (int)System.Math.Abs(Grapher.RealToDistX(gridX));
                    int nY = (int)System.Math.Abs(Grapher.RealToDistY(gridY));
                    if (nX < 8 || nY < 8)
                    {
                        return;
                    }

                    // An offset larger than the separation is dropped to 0, so the grid starts on
                    // a separation multiple.
                    if (offsetX > gridX)
                    {
                        offsetX = 0;
                    }
                    if (offsetY > gridY)
                    {
                        offsetY = 0;
                    }
                    // Snaps the start to the nearest separation multiple, then adds the offset:
                    // ShapesLibrary with W=1920 and gridX=25 gives round(-960/25)=-38, so
                    // minX=-950+offsetX, and the first dot is at minX+gridX.
                    minX = Math.Round(_MaxArea.Emin.X / gridX) * gridX + offsetX;
                    minY = Math.Round(_MaxArea.Emin.Y / gridY) * gridY + offsetY;
                    maxX = _MaxArea.Emax.X;
                    maxY = _MaxArea.Emax.Y;
                    // Both loops stop strictly before the area's maximum, so no dots fall on the
                    // right or bottom edge.
                    for (iX = minX + gridX; iX < maxX; iX += gridX)
                    {
                        for (iY = minY + gridY; iY < maxY; iY += gridY)
                        {
                            System.Drawing.Point p = Grapher.RealToPoint(Globals.Point2D(iX, iY));
                            // Points at negative pixel coordinates are skipped, and each grid
                            // point is painted as a single 1x1 pixel.
                            if (p.X >= 0 && p.Y >= 0)
                            {
                                graphics.FillRectangle(brushGrid, p.X, p.Y, 1, 1);
                            }
                        }
                    }
                }
            }
        }

        public Color VideoAreaFillColor
        {
            get
            {
                return m_VideoAreaFillColor;
            }
            set
            {
                m_VideoAreaFillColor = value;
            }
        }

        public Color VideoAreaOutlineColor
        {
            get
            {
                return m_VideoAreaOutlineColor;
            }
            set
            {
                m_VideoAreaOutlineColor = value;
            }
        }

        public bool CurrentFramePreviewEditingPosition
        {
            get
            {
                return m_CurrentFramePreviewEditingPosition;
            }
            set
            {
                m_CurrentFramePreviewEditingPosition = value;
            }
        }

        /// <summary>
        /// Converts the bitmap to a lightened grayscale in place through an unsafe pointer walk
        /// over the locked 24bpp pixel data, returning true once the bits are unlocked.
        /// </summary>
        public unsafe bool ApplyGrayScale(Bitmap b)
        {
                BitmapData bitmapData = b.LockBits(new System.Drawing.Rectangle(0, 0, b.Width, b.Height),
                                                        System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                int dataWidth = bitmapData.Stride;
                IntPtr Scan0 = bitmapData.Scan0;
                byte* scan = (byte*)(void*)Scan0;
                // The stride may include row padding; e.g. width 3 gives 9 pixel bytes, and with
                // stride 12 the 3 padding bytes are skipped after each row.
                int nOffset = dataWidth - (b.Width) * 3;
                byte red, green, blue;
                for (int i = 0; i < b.Height; ++i)
                {
                    for (int j = 0; j < b.Width; ++j)
                    {
                        // In 24bpp data the bytes of each pixel are stored in blue, green, red
                        // order.
                        blue = scan[0];
                        green = scan[1];
                        red = scan[2];
                        // Luminance weighting: pure red (255,0,0) gives 0.299*255, truncated to
                        // 76, before lightening.
                        byte gray = (byte)(0.299 * red + 0.587 * green + 0.114 * blue);
                        Color vGray = Color.FromArgb(gray, gray, gray);
                        // ControlPaint.Light raises the gray level, so the frame appears washed
                        // out behind the shapes.
                        gray = ControlPaint.Light(vGray).R;
                        scan[0] = scan[1] = scan[2] = gray;
                        scan += 3;
                    }
                    scan += nOffset;
                }
                b.UnlockBits(bitmapData);
            return true;
        }

        public override void UpdateViewport(Grapher grapher, Graphics graphics, RectReal viewArea, bool useThread)
        {
            // The passed area is replaced with the grapher's current visual window, so layout
            // always follows the visible region.
            viewArea = Grapher.CurrentParams.VisualWindow;

            base.UpdateViewport(grapher, graphics, viewArea, useThread);

            // The base viewport is painted first; when there is no ruler, source, data or
            // non-empty area, nothing else is added.
            if (m_TimelineRuler == null || m_TimelineRuler.TrackControl == null || 
                m_TimelineRuler.TrackControl.TracksSource == null || 
                this.DataSource == null ||
                viewArea.Width <= 0 || viewArea.Height <= 0)
            {
                return;
            }
            TracksSource source =  m_TimelineRuler.TrackControl.TracksSource;
            // In design mode or with invalid source bounds, only a placeholder rectangle and the
            // background hook are drawn, with no frame, shapes or grid.
            if (this.DesignMode == true || source.Bounds.IsInvalid())
            {
                #region ComboRoundRectangle

                MediaRoundRectangleShape round = null;
                switch (m_EditingMode )
                {
                    case EditingMode.Drawing:
                        round = new MediaRoundRectangleShape(new PointReal(0,0), 
                                                            new PointReal(source.Width,source.Height));
                        round.UpdateBounds();
                        break;
                    case EditingMode.ShapesLibrary:
                        RectReal centredRect = new RectReal(-source.Width / 2.0, -source.Height / 2.0, source.Width / 2.0, source.Height / 2.0);
                        round = new MediaRoundRectangleShape(centredRect.Emin, centredRect.Emax);
                        round.UpdateBounds();
                        break;
                }
                round.BrushStyle.Style = FillStyle.Solid;
                round.BrushStyle.Color = m_VideoAreaFillColor;
                round.PenStyle.Style = LineStyle.Solid;
                round.PenStyle.Color = m_VideoAreaOutlineColor;
                Bitmap bmpPattern = null;
                round.Draw(grapher, ref bmpPattern, graphics, viewArea, null, ShapeDrawMode.eNormal);
                #endregion

                OnRepaintBackground();
                return;
            }
            if (m_ShowCurrentFrameImage )
            {
                // Draw image
                try
                {
                    // The frame image is disposed when this block ends, after both the grayscale
                    // pass and the draw have used it.
                    using (Image image = source.GetImageFromFrame(CurrentFrame, m_CurrentFramePreviewEditingPosition))
                    {
                        if (CurrentFrameGrayScale == true)
                        {
                            this.ApplyGrayScale(image as Bitmap);
                        }

                        MediaImageShape shapeImage = null;
                        switch (m_EditingMode)
                        {
                            case EditingMode.Drawing:
                                shapeImage = new MediaImageShape(new PointReal(0,0), new PointReal(source.Width, source.Height), image);
                                break;
                            case EditingMode.ShapesLibrary:
                                RectReal centredImageRect = new RectReal(-source.Width / 2.0, -source.Height / 2.0, source.Width / 2.0, source.Height / 2.0);
                                shapeImage = new MediaImageShape(centredImageRect.Emin, centredImageRect.Emax, image);
                                break;
                        }
                        // The frame image is also passed by reference as the pattern bitmap for
                        // the draw call.
                        Bitmap bmpPattern = (Bitmap)image;
                        shapeImage.Draw(grapher, ref bmpPattern, graphics, viewArea, null, ShapeDrawMode.eNormal);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while fetching or drawing the frame is shown as yellow text at
                    // the top-left, and painting continues with the shapes and grid.
                    using (Font font = new Font(FontFamily.GenericSerif, 12, GraphicsUnit.Point))
                    {
                        using (SolidBrush b = new SolidBrush(Color.Yellow))
                        {
                            graphics.DrawString(ex.Message, font, b, new System.Drawing.PointF(0, 0));
                        }
                    }
                }
            }
            else
            {
                // Draw rectangle
                RectReal imageRect = new RectReal(0, 0,source.Width ,source.Height);
                // The fill uses (0,0)-(W,H) whatever the editing mode, with a zero-thickness
                // outline in the source's BackColor.
                MediaRoundRectangleShape round5 = new MediaRoundRectangleShape(imageRect.Emin, imageRect.Emax );
                round5.UpdateBounds(this.Grapher);
                round5.BrushStyle.Style = FillStyle.Solid;
                round5.BrushStyle.Color = source.BackColor;
                round5.PenStyle.Style = LineStyle.Solid;
                round5.PenStyle.Color = source.BackColor;
                round5.PenStyle.Thickness = 0f;
                Bitmap bmpPattern5 = null;
                round5.Draw(grapher, ref bmpPattern5, graphics, viewArea, null, ShapeDrawMode.eNormal);
            }
            // Order matters: the background hook first, then the shapes over the frame, then the
            // grid on top.
            OnRepaintBackground();
            GraphicMaster.UpdateView(grapher, graphics, viewArea, false);
            DrawGrid(graphics, viewArea);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
    #endregion
}
