/*
 * Shows a modal editor for the animation events attached to the shapes of the owning editor's
 * active data source, one row per event. EnterDialog copies timing from the tracks source, sets
 * the track control's coordinate window and calls LayoutUpdate, which rebuilds the row list; the
 * left split panel paints a label and icon beside the last row of each shape. Clicking that icon
 * or double-clicking a row opens the events inspector and then rebuilds the rows. Deleting, or
 * editing delay and duration, changes the shape's shared event list and saves it back after
 * positioning the layer on the shape's Oid. Scrollbars, zoom and the track view are kept in step
 * through the m_Adjusting flag, which stops handlers from reacting to values set in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VideoTimeline;
using VideoTimeline.MediaDraw.DrawTracks;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.TrackItems;
using Lorbefen;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using VideoTimeline.MediaDraw;
using Animator.MediaDrawEditor.GlobalEditors;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor
{
    public class Frm_EditTimeline : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies frame rate, frame count, total time and the rendered preview frames; taken from
        /// the owning form in EnterDialog.
        /// </summary>
        TracksSource m_TracksSource;

        /// <summary>
        /// X position where the animator track item starts (its Bounds.Xmin), or 0 when there is
        /// none; the preview handler reads it as milliseconds when choosing the frame to show.
        /// </summary>
        double m_TimelineStart;

        /// <summary>
        /// Owning editor; gives the active data source, the media commander for the inspector and
        /// SaveChanges after a drag.
        /// </summary>
        Frm_AnimatorEditor m_Form;
        /// <summary>
        /// Icon drawn beside each shape label and reused as that label's click area; disposed when
        /// the form closes.
        /// </summary>
        Image m_imgTimeline;

        /// <summary>
        /// Set while code itself moves scrollbars or loads the delay and duration editors, so their
        /// change handlers return instead of feeding the change back.
        /// </summary>
        bool m_Adjusting = false;
        /// <summary>
        /// X distance covered by one horizontal scroll step; set in AdjustScrollbars and read back
        /// by the horizontal scroll handler.
        /// </summary>
        double m_HSortmentInterval;
        /// <summary>
        /// True from mouse down to mouse up on the label panel, so MouseMove leaves the cursor
        /// alone while the inspector opened by the click is showing.
        /// </summary>
        bool m_EventsMenu = false;

        /// <summary>
        /// Designer-created components, built and wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager m_BarManager;
        private DevExpress.XtraBars.Bar m_MainBar;
        private DevExpress.XtraBars.Bar m_StatusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem m_EditCaptionItem;
        private DevExpress.XtraEditors.SplitContainerControl m_SplitContainerControl;
        private VideoTimeline.MediaDraw.DrawTracks.DrawTimelineRuler m_DrawTimelineRuler;
        private VideoTimeline.MediaDraw.DrawTracks.DrawTrackControl m_DrawTrackControl;
        private VideoTimeline.MediaDraw.DrawTracks.DrawTrackCommander m_DrawTrackControlCommander;
        private DevExpress.XtraBars.BarButtonItem m_ZoominButton;
        private DevExpress.XtraBars.BarButtonItem m_ZoomOutButton;
        private DevExpress.XtraEditors.HScrollBar m_HScrollBar;
        private DevExpress.XtraEditors.VScrollBar m_VScrollBar;
        private DevExpress.XtraBars.BarButtonItem m_ExitButton;
        private DevExpress.XtraBars.BarAndDockingController m_BarAndDockingController;
        private DevExpress.XtraBars.Docking.DockManager m_DockManager;
        private DevExpress.XtraBars.Docking.DockPanel m_DockPanelEvents;
        private DevExpress.XtraBars.Docking.ControlContainer m_DockPanelEventsContainer;
        private DevExpress.XtraEditors.PanelControl m_DrawingPanelContainer;
        private DevExpress.Utils.ImageCollection m_ImageCollection;
        private DevExpress.XtraBars.BarCheckItem m_EventsBarItem;
        private DevExpress.XtraBars.BarButtonItem m_DeleteBarItem;
        private DevExpress.XtraBars.BarEditItem m_DelayBarItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_DelaySpinEdit;
        private DevExpress.XtraBars.BarEditItem m_DurationBarItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit m_DurationSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;

        /// <summary>
        /// Builds the controls only; nothing is shown or loaded until EnterDialog is called.
        /// </summary>
        public Frm_EditTimeline()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the form to the owning editor, prepares the coordinate system, fills the rows and
        /// shows the form modally, so the call returns only after the form is closed.
        /// </summary>
        public void EnterDialog(Frm_AnimatorEditor form)
        {
            m_imgTimeline = Licensing.ImageResources.AddIcon16;
            m_Form = form;
            m_TracksSource = form.TracksSource;
            // Without an animator track item the preview starts counting from frame 0.
            m_TimelineStart = (form.AnimatorTrackItem != null ? form.AnimatorTrackItem.Bounds.Xmin : 0);

            m_DrawTrackControl.Grapher.PreserveAspectRatio = false;                       // Link ( virtual coords)
            m_DrawTrackControl.Grapher.SetViewPort(m_DrawTrackControl.ClientSize);           // Link Viewport
            // Y runs from minus the client height up to 0, so rows are laid out downward into
            // negative Y; DoubleClick and AdjustScrollbars rely on that sign.
            m_DrawTrackControl.Grapher.Window(0, 7100,                                   // Link Window
                                             -m_DrawTrackControl.ClientSize.Height, 0);
            m_DrawTrackControl.DrawTimelineRuler = m_DrawTimelineRuler;

            // Every change of the visible window resynchronises the scrollbars and repaints the
            // label panel so the labels stay level with their rows.
            m_DrawTrackControl.Grapher.Change += new EventHandler(Grapher_Change);
            m_DrawTrackControl.FrameRate = m_TracksSource.FrameRate;
            m_DrawTrackControl.TotalFrames = m_TracksSource.TotalFrames;
            m_DrawTrackControl.TotalTime = m_TracksSource.TotalTime;

            m_DrawTimelineRuler.SelectionChanged += new EventHandler(m_DrawTimelineRuler_SelectionChanged);
            // The label panel takes the track background colour so labels and rows look like one
            // strip.
            m_SplitContainerControl.Panel1.BackColor = m_DrawTrackControl.BackColor;
            LayoutUpdate();

            m_DrawingPanelContainer.Paint += new PaintEventHandler(m_DrawingPanelContainer_Paint);
            // The designer leaves the ruler at -1; starting at 0 makes the preview show the first
            // frame.
            m_DrawTimelineRuler.CurrentFrame = 0;
            this.ShowDialog();
        }

        /// <summary>
        /// Rebuilds all rows from the data source. Layers are walked from last to first and
        /// trackIndex runs on across layers, so the last layer fills the top rows. Example: a layer
        /// with shape A holding two events and shape B holding none gives rows 0 (A, event 0), 1
        /// (A, event 1, border) and 2 (B, index -1, border). IsBorder marks the last row of each
        /// shape, where the label panel draws its text and icon.
        /// </summary>
        void LayoutUpdate()
        {
            // Old rows are dropped first; any DrawTrack kept from before this call no longer
            // belongs to the control.
            m_DrawTrackControl.Source.Clear();
            int trackIndex = 0;
            for (int iLayerIndex = m_Form.ActiveDataSource.Layers.Count - 1; iLayerIndex >= 0; iLayerIndex--)
            {
                Lorbefen.MediaGis.Core.Layer layer = m_Form.ActiveDataSource.Layers[iLayerIndex];
                IShapeEnumerator shpEnum = layer.GetEnumerator();
                shpEnum.Reset();

                while (shpEnum.MoveNext())
                {
                    // Deleted records and shapes that fail to load get no row.
                    if (!shpEnum.IsDeleted)
                    {
                        BaseShape bShape = shpEnum.LoadShape();
                        if (bShape != null)
                        {
                            // The same list instance is given to every row of this shape, so
                            // DeleteItems and UpdateDelayAndDuration can save the whole list from
                            // any one row.
                            List<EventBase> events = AnimatorTrackItem.LoadShapeEvents(layer, shpEnum);
                            if (events.Count > 0)
                            {
                                for (int i = 0; i < events.Count; i++)
                                {
                                    DrawTrack track = new DrawTrack();
                                    track.Layer = layer;
                                    track.Oid = shpEnum.Oid;
                                    track.Events = events;
                                    track.EventIndex = i;
                                    track.IsBorder = (i == events.Count - 1);
                                    track.TrackIndex = trackIndex;
                                    m_DrawTrackControl.Source.Add(track);
                                    trackIndex++;
                                }
                            }
                            else
                            {
                                // A shape with no events still gets one row, marked with
                                // EventIndex -1 and as its own border, so it keeps a label and an
                                // icon to add events from.
                                DrawTrack track = new DrawTrack();
                                track.Layer = layer;
                                track.Oid = shpEnum.Oid;
                                track.EventIndex = -1;
                                track.IsBorder = true;
                                track.TrackIndex = trackIndex;
                                m_DrawTrackControl.Source.Add(track);
                                trackIndex++;
                            }
                        }
                    }
                }
                layer.CancelFilter();
            }
            // Both split panels are refreshed as well, since the labels on the left are computed
            // from the rows on the right.
            m_DrawTrackControl.Repaint();
            m_SplitContainerControl.Panel1.Refresh();
            m_SplitContainerControl.Panel2.Refresh();
        }

        /// <summary>
        /// Paints the preview frame for the ruler's current frame, shifted by the timeline start
        /// converted to frames. Example: FrameRate 25 and m_TimelineStart 2000 give round(25 * 2.0)
        /// = 50, so ruler frame 10 shows source frame 60.
        /// </summary>
        void m_DrawingPanelContainer_Paint(object sender, PaintEventArgs e)
        {
            int curFrameIdx = m_DrawTimelineRuler.CurrentFrame;
            int timelineIdx = (int)Math.Round(m_TracksSource.FrameRate * (m_TimelineStart / 1000d));
            Image img = m_TracksSource.GetImageFromFrame(curFrameIdx + timelineIdx, false);
            try
            {
                e.Graphics.DrawImage(img, m_DrawingPanelContainer.ClientRectangle);
            }
            finally
            {
                // The fetched image is owned here and disposed after each paint.
                if (img != null)
                    img.Dispose();
            }
        }

        /// <summary>
        /// Raised by the grapher when its window changes through zoom, scroll or fit.
        /// </summary>
        void Grapher_Change(object sender, EventArgs e)
        {
            AdjustScrollbars();
            m_SplitContainerControl.Panel1.Invalidate();
        }

        public void UpdateInformation()
        {
            m_Adjusting = true;
            try
            {
            }
            finally
            {
                m_Adjusting = false;
            }
        }

        private void m_ZoominButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomIn();
        }

        /// <summary>
        /// Passes 0.85 to Grapher.Zoom while ZoomOut passes its reciprocal (about 1.176), so one of
        /// each returns to the earlier scale; BestFitView then keeps the current left edge and
        /// passes -1 for the row, as the scroll handlers do for the axis they leave unchanged.
        /// </summary>
        private void ZoomIn()
        {
            double Zoomfactor = 85;
            m_DrawTrackControl.Grapher.Zoom(Zoomfactor / 100);
            m_DrawTrackControl.BestFitView(m_DrawTrackControl.Grapher.CurrentParams.VisualWindow.Xmin, -1);
            m_SplitContainerControl.Panel1.Invalidate();
        }

        private void m_ZoomOutButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomOut();
        }

        private void ZoomOut()
        {
            double Zoomfactor = 85;
            m_DrawTrackControl.Grapher.Zoom(100 / Zoomfactor);
            m_DrawTrackControl.BestFitView(m_DrawTrackControl.Grapher.CurrentParams.VisualWindow.Xmin, -1);
            m_SplitContainerControl.Panel1.Invalidate();
        }

        /// <summary>
        /// Derives both scrollbar ranges and positions from the current window, then snaps the view
        /// to the chosen steps; the guard stops the scrollbars' own ValueChanged handlers from
        /// moving the view again meanwhile.
        /// </summary>
        public void AdjustScrollbars()
        {
            if (m_Adjusting)
                return;

            m_Adjusting = true;
            try
            {
                m_VScrollBar.SmallChange = 1;
                m_VScrollBar.LargeChange = 1;
                m_VScrollBar.Minimum = 0;
                // Five spare rows let the last tracks scroll up past the bottom edge.
                m_VScrollBar.Maximum = m_DrawTrackControl.Source.Count + 5;

                // Rows lie at negative Y, so the window top divided by the row height is minus the
                // first visible row. Example: Ymax -100 and TrackHeight 50 give -2, negated to row
                // 2.
                int value = (int)(m_DrawTrackControl.Grapher.CurrentParams.VisualWindow.Ymax / m_DrawTrackControl.TrackHeight);

                value = Math.Max(0, Math.Min(-value, m_VScrollBar.Maximum));
                m_VScrollBar.Value = value;

                m_HScrollBar.SmallChange = 1;
                m_HScrollBar.LargeChange = 1;
                m_HScrollBar.Minimum = 0;

                if (!m_DrawTrackControl.SourceBounds.IsEmpty() && !m_DrawTrackControl.SourceBounds.IsInvalid())
                {
                    // The step starts at 1000 X units and is halved until it spans at most 150
                    // pixels. Example: if 1000 units cover 600 px, it goes 500 (300 px), then 250
                    // (150 px) and stops at 250.
                    m_HSortmentInterval = 1000;
                    while (m_DrawTrackControl.Grapher.RealToDistX(m_HSortmentInterval) > 150)
                        m_HSortmentInterval = m_HSortmentInterval / 2;

                    // The range is twice the content's right edge, leaving room to scroll past the
                    // end. Example: Xmax 10000 with a 250 step gives 20000 / 250 = 80 steps.
                    double max = Math.Round(m_DrawTrackControl.SourceBounds.Xmax * 2.0);
                    m_HScrollBar.Maximum = (int)Math.Round(max / m_HSortmentInterval);

                    value = (int)(m_DrawTrackControl.Grapher.CurrentParams.VisualWindow.Xmin / m_HSortmentInterval);
                    m_HScrollBar.Value = Math.Max(0, Math.Min(m_HScrollBar.Maximum, value));

                    // Moves the view to the exact step and row, so the window edge always lines up
                    // with a scroll position.
                    m_DrawTrackControl.BestFitView(m_HScrollBar.Value * m_HSortmentInterval, m_VScrollBar.Value);
                }
                else
                {
                    // With no content bounds the horizontal bar has a zero range.
                    m_HScrollBar.Maximum = 0;
                    m_HScrollBar.Value = 0;
                }
            }
            finally
            {
                m_Adjusting = false;
            }
        }

        /// <summary>
        /// User scrolling of rows; -1 leaves the horizontal position as it is.
        /// </summary>
        private void m_VScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (m_Adjusting)
                return;

            m_Adjusting = true;
            try
            {
                m_DrawTrackControl.BestFitView(-1, m_VScrollBar.Value);
                m_SplitContainerControl.Panel1.Invalidate();
            }
            finally
            {
                m_Adjusting = false;
            }
        }

        /// <summary>
        /// Turns the scroll step back into an X position using the step size set by the last
        /// AdjustScrollbars.
        /// </summary>
        private void m_HScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (m_Adjusting)
                return;
            
            m_Adjusting = true;
            try
            {
                double newX = m_HScrollBar.Value * m_HSortmentInterval;
                m_DrawTrackControl.BestFitView(newX, -1);
                m_SplitContainerControl.Panel1.Invalidate();
            }
            finally
            {
                m_Adjusting = false;
            }
        }

        /// <summary>
        /// Paints the label panel: for each border row it writes "layer : shape" right-aligned with
        /// an ellipsis, draws the separator, its shadow and the shape separator under it, then the
        /// icon near the left edge. TryGetObject repeats this geometry, so any change here must be
        /// made there too.
        /// </summary>
        private void m_DrawingPanelContainer_Paint1(object sender, PaintEventArgs e)
        {
            RectReal visualRect = m_DrawTrackControl.Grapher.CurrentParams.VisualWindow;
            int timelineHeight = m_DrawTimelineRuler.Height;
            int totalWidth = m_SplitContainerControl.Panel1.ClientSize.Width;

            StringFormat stringFormat = new StringFormat();
            try
            {
                stringFormat.Alignment = StringAlignment.Far;
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;

                using (Font font1 = new Font("Lucida Console", 8, System.Drawing.FontStyle.Bold))
                {
                    using (Font font2 = new Font("Lucida Console", 8, System.Drawing.FontStyle.Regular))
                    {
                        using (Brush textBrush = new SolidBrush(Color.FromArgb(228, 255, 227)))
                        {
                            using (Pen tracksSeparatorBrush = new Pen(m_DrawTrackControl.TrackSeparatorColor))
                            {
                                using (Pen tracksSeparatorShadowBrush = new Pen(m_DrawTrackControl.TrackSeparatorShadowColor))
                                {
                                    foreach (DrawTrack track in m_DrawTrackControl.Source)
                                    {
                                        BackgroundTrack layerTrack = m_DrawTrackControl.GetBackgroundTrack(track);

                                        if (track.IsBorder)
                                        {
                                            DrawBaseTrackItem layerTrackItem = track.GetDrawTrackItem(m_DrawTrackControl);
                                            // Row bounds are converted to track-control pixels;
                                            // the offset that follows adds the ruler height
                                            // because the track control sits under the ruler in
                                            // Panel2 while Panel1 starts at the top.
                                            Rectangle layerTrackRect = m_DrawTrackControl.Grapher.RealToRect(layerTrack.Bounds);

                                      
                                            Font font = font2;
                                            RectangleF rect = new RectangleF(0, layerTrackRect.Top, totalWidth, layerTrackRect.Height);
                                            rect.Offset(0, timelineHeight);
                                            BaseShape shape = track.Layer.LoadShape(track.Oid);
                                            String txt = string.Format("{0} : {1}", track.Layer.Name, shape.Name);
                                            e.Graphics.DrawString(txt, font, textBrush, rect, stringFormat);
                                            e.Graphics.DrawLine(tracksSeparatorBrush, new PointF(0, rect.Bottom), new PointF(totalWidth, rect.Bottom));
                                            e.Graphics.DrawLine(tracksSeparatorShadowBrush, new PointF(0, rect.Bottom + 1), new PointF(totalWidth, rect.Bottom + 1));

                                            using (Pen spacerBrush = new Pen(m_DrawTrackControl.TrackShapeSeparatorColor))
                                            {
                                                e.Graphics.DrawLine(spacerBrush, new PointF(0, rect.Bottom + 2), new PointF(totalWidth, rect.Bottom + 2));
                                            }

                                            int offsetX = 4;
                                            // Centres the icon in the row. Example: a 50 px row
                                            // and a 16 px icon give top + 17.
                                            int offsetY = (int)(rect.Top + ((rect.Height - m_imgTimeline.Height) / 2));
                                            e.Graphics.DrawImageUnscaled(m_imgTimeline, new Point(offsetX, offsetY));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                stringFormat.Dispose();
            }
        }

        /// <summary>
        /// Hit-tests the row icons painted by the label panel, checking only border rows whose
        /// bounds intersect the visible window. Returns true with the first row whose icon contains
        /// the point; otherwise false with track null.
        /// </summary>
        private bool TryGetObject(int x, int y, out DrawTrack track)
        {
            RectReal visualRect = m_DrawTrackControl.Grapher.CurrentParams.VisualWindow;
            int timelineHeight = m_DrawTimelineRuler.Height;
            int totalWidth = m_SplitContainerControl.Panel1.ClientSize.Width;

            bool result = false;
            track = null;
            foreach (DrawTrack t in m_DrawTrackControl.Source)
            {
                BackgroundTrack layerTrack = m_DrawTrackControl.GetBackgroundTrack(t);

                if (t.IsBorder)
                {
                    Rectangle layerTrackRect = m_DrawTrackControl.Grapher.RealToRect(layerTrack.Bounds);
                    if (Globals.IsRectVisible(layerTrack.Bounds, visualRect))
                    {
                        RectangleF rect = new RectangleF(0, layerTrackRect.Top, totalWidth, layerTrackRect.Height);
                        rect.Offset(0, timelineHeight);
                        int offsetX = 4;
                        int offsetY = (int)(rect.Top + ((rect.Height - m_imgTimeline.Height) / 2));
                        Rectangle imgRect = new Rectangle(offsetX, offsetY, m_imgTimeline.Width, m_imgTimeline.Height);
                        result = imgRect.Contains(x, y);
                        if (result)
                        {
                            track = t;
                            break;
                        }
                    }
                   
                }
            }
            return result;
        }

        private void m_ExitButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Live status text during a drag, reading the new bounds as milliseconds. Example: Xmin
        /// 65250 shows Start=00:01:05.250.
        /// </summary>
        private void m_DrawTrackControl_TrackItemChanging(object sender, DrawTrackItemChangingEventArgs e)
        {
            TimeSpan start = TimeSpan.FromMilliseconds(e.NewBounds.Xmin);
            TimeSpan duration = TimeSpan.FromMilliseconds(e.NewBounds.Width);
            string caption = string.Format("Start={0:00}:{1:00}:{2:00}.{3:000}, Duration={4:00}:{5:00}:{6:00}.{7:000}",
                                           start.Hours, start.Minutes, start.Seconds, start.Milliseconds,
                                           duration.Hours, duration.Minutes, duration.Seconds, duration.Milliseconds);
            m_EditCaptionItem.Caption = caption;
            m_EditCaptionItem.Refresh();
        }

        /// <summary>
        /// At the end of a drag the status resets and the owning editor saves its changes.
        /// </summary>
        private void m_DrawTrackControl_TrackItemChanged(object sender, DrawTrackItemChangingEventArgs e)
        {
            m_EditCaptionItem.Caption = "Ready";
            m_EditCaptionItem.Refresh();
            m_Form.SaveChanges();
        }

        /// <summary>
        /// Handles the ruler's current-frame change; the preview is repainted only while its panel
        /// is visible.
        /// </summary>
        private void m_DrawTimelinePanel_Paint(object sender, EventArgs e)
        {
            if (m_DockPanelEvents.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Visible)
                return;
            m_DrawingPanelContainer.Invalidate();
        }

        private void m_EventsBarItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (m_EventsBarItem.Checked)
            {
                m_DockPanelEvents.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
            else
            {
                m_DockPanelEvents.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
        }

        private void m_DeleteBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteItems();
        }

        /// <summary>
        /// Removes each selected row's event from its shape's shared list and saves the list only
        /// when positioning on the Oid finds the record. The selection is cleared before
        /// LayoutUpdate because that call replaces every row object.
        /// </summary>
        private void DeleteItems()
        {
            if (m_DrawTrackControl.Selection.Count == 0)
                return;
            foreach (DrawTrack track in m_DrawTrackControl.Selection)
            {
                bool result = track.Events.Remove(track.Event);
                track.Layer.Go(track.Oid);
                if (!track.Layer.Eof())
                {
                    AnimatorTrackItem.SaveShapeEvents(track.Layer, track.Events);
                    track.Layer.CancelFilter();
                }
            }
            m_DrawTrackControl.Selection.Clear();
            LayoutUpdate();
        }

        /// <summary>
        /// Releases the icon loaded in EnterDialog.
        /// </summary>
        private void m_EditTimlinePanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_imgTimeline.Dispose();
        }       
      
        /// <summary>
        /// Shows a hand cursor while the pointer is over a row icon.
        /// </summary>
        private void m_DrawingPanelContainer_MouseMove(object sender, MouseEventArgs e)
        {
            if(m_EventsMenu)
                return;
            DrawTrack track;
            if (TryGetObject(e.X, e.Y, out track))
            {
                if (m_SplitContainerControl.Panel1.Cursor != Cursors.Hand)
                {
                    m_SplitContainerControl.Panel1.Cursor = Cursors.Hand;
                }
            }
            else
            {
                if (m_SplitContainerControl.Panel1.Cursor != Cursors.Default)
                {
                    m_SplitContainerControl.Panel1.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A click on a row icon opens the events inspector for that shape with event index -1,
        /// then rebuilds the rows to show its edits; m_EventsMenu stays set until MouseUp.
        /// </summary>
        private void m_DrawingPanelContainer_MouseDown(object sender, MouseEventArgs e)
        {
            m_EventsMenu = true;
            DrawTrack track;
            if (TryGetObject(e.X, e.Y, out track))
            {
                using (Frm_InspectorEvents events = new Frm_InspectorEvents())
                {
                    events.EnterDialog(m_Form.MediaCommander, track.Layer, track.Oid, null , -1);
                    LayoutUpdate();
                }
            }
        }

        private void m_DrawingPanelContainer_MouseUp(object sender, MouseEventArgs e)
        {
            m_EventsMenu = false;
        }

        /// <summary>
        /// KeyPreview is on, so '+' and '-' zoom whichever child control has focus.
        /// </summary>
        private void m_DrawTrackControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+')
            {
                ZoomIn();
            }
            else if (e.KeyChar == '-')
            {
                ZoomOut();
            }
        }

        /// <summary>
        /// Finds the row under the commander's current point in virtual coordinates: row n spans
        /// from -n * TrackHeight down to -(n + 1) * TrackHeight. Example: height 50 and Y = -120
        /// fall in row 2 (-100 to -150). The loop does not stop on a match, so on a shared edge the
        /// later row wins. The inspector opens at that row's event index, -1 for shapes with no
        /// events.
        /// </summary>
        private void m_DrawTrackControl_DoubleClick(object sender, EventArgs e)
        {
            if (m_DrawTrackControl.Source.Count == 0)
                return;
            DrawTrack itemTrack = null;
            foreach (DrawTrack track in m_DrawTrackControl.Source)
            {
                int ndx = track.TrackIndex;
                double ytop = 0 - (ndx * m_DrawTrackControl.TrackHeight);
                double ybottom = ytop - m_DrawTrackControl.TrackHeight;
                if (m_DrawTrackControlCommander.CurrentPoint.Y >= ybottom &&
                    m_DrawTrackControlCommander.CurrentPoint.Y <= ytop)
                {
                    itemTrack = track;                    
                }
            }
            if (itemTrack == null)
                return;

            using (Frm_InspectorEvents events = new Frm_InspectorEvents())
            {
                events.EnterDialog(m_Form.MediaCommander, itemTrack.Layer,
                                                itemTrack.Oid, null, itemTrack.EventIndex);
                LayoutUpdate();
            }
        }

        /// <summary>
        /// The delay and duration editors work only with exactly one selected row; m_Adjusting is
        /// set while they are loaded so their change handlers do not write the values straight
        /// back.
        /// </summary>
        private void m_DrawTrackControl_SelectionChanged(object sender, EventArgs e)
        {
            bool enabled = m_DrawTrackControl.Selection.Count == 1;
            m_DelayBarItem.Enabled = enabled;
            m_DurationBarItem.Enabled = enabled;

            m_Adjusting = true;
            if (enabled)
            {
                DrawTrack track = m_DrawTrackControl.Selection[0];
                m_DelayBarItem.EditValue = track.Event.Delay;
                m_DurationBarItem.EditValue = track.Event.Duration;
            }
            else
            {
                m_DelayBarItem.EditValue = null;
                m_DurationBarItem.EditValue = null;    
            }
            m_Adjusting = false;
        }

        private void m_DelayBarItem_EditValueChanged(object sender, EventArgs e)
        {
            if (m_Adjusting)
                return;
            UpdateDelayAndDuration();
        }

        /// <summary>
        /// Writes both editor values into the selected event, saves the shape's event list when its
        /// record is found, repaints, and moves the sizer handles of the default action so they
        /// match the new bounds.
        /// </summary>
        private void UpdateDelayAndDuration()
        {
            if (m_DrawTrackControl.Selection.Count != 1)
                return;
            DrawTrack track = m_DrawTrackControl.Selection[0];
            track.Event.Delay = Convert.ToDouble(m_DelayBarItem.EditValue);
            track.Event.Duration = Convert.ToDouble(m_DurationBarItem.EditValue);

            track.Layer.Go(track.Oid);
            if (!track.Layer.Eof())
            {
                AnimatorTrackItem.SaveShapeEvents(track.Layer, track.Events);
                track.Layer.CancelFilter();
            }
            m_DrawTrackControl.Repaint();
            if (m_DrawTrackControlCommander.CurrentAction is DrawTrackDefaultAction)
            {
                ((DrawTrackDefaultAction)m_DrawTrackControlCommander.CurrentAction).UpdateSizerPos();
            }
        }

        private void m_DurationBarItem_EditValueChanged(object sender, EventArgs e)
        {
            if (m_Adjusting)
                return;
            UpdateDelayAndDuration();
        }

        /// <summary>
        /// Redraws the ruler and the tracks after the ruler's selection changes.
        /// </summary>
        private void m_DrawTimelineRuler_SelectionChanged(object sender, EventArgs e)
        {
            UpdateInformation();
            m_DrawTimelineRuler.Invalidate();
            m_DrawTrackControl.Invalidate();
        }

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Top toolbar: Delete (also on the Delete key), zoom in and out, the
        /// Preview toggle, Exit, and the delay and duration spinners. The status bar holds the
        /// caption. A floating Preview dock panel holds m_DrawingPanelContainer. In the split
        /// container, Panel1 is the label panel with the paint and mouse handlers, and Panel2 holds
        /// the track control, ruler and scrollbars. TrackHeight 50 is the row height used by
        /// AdjustScrollbars and DoubleClick. KeyPreview routes keys to the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EditTimeline));
            this.m_BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.m_MainBar = new DevExpress.XtraBars.Bar();
            this.m_DeleteBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.m_ZoominButton = new DevExpress.XtraBars.BarButtonItem();
            this.m_ZoomOutButton = new DevExpress.XtraBars.BarButtonItem();
            this.m_EventsBarItem = new DevExpress.XtraBars.BarCheckItem();
            this.m_ExitButton = new DevExpress.XtraBars.BarButtonItem();
            this.m_DelayBarItem = new DevExpress.XtraBars.BarEditItem();
            this.m_DelaySpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.m_DurationBarItem = new DevExpress.XtraBars.BarEditItem();
            this.m_DurationSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.m_StatusBar = new DevExpress.XtraBars.Bar();
            this.m_EditCaptionItem = new DevExpress.XtraBars.BarStaticItem();
            this.m_BarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_DockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.m_DockPanelEvents = new DevExpress.XtraBars.Docking.DockPanel();
            this.m_DockPanelEventsContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.m_DrawingPanelContainer = new DevExpress.XtraEditors.PanelControl();
            this.m_ImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_SplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.m_DrawTrackControl = new VideoTimeline.MediaDraw.DrawTracks.DrawTrackControl();
            this.m_DrawTimelineRuler = new VideoTimeline.MediaDraw.DrawTracks.DrawTimelineRuler();
            this.m_HScrollBar = new DevExpress.XtraEditors.HScrollBar();
            this.m_VScrollBar = new DevExpress.XtraEditors.VScrollBar();
            this.m_DrawTrackControlCommander = new VideoTimeline.MediaDraw.DrawTracks.DrawTrackCommander(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DelaySpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DurationSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DockManager)).BeginInit();
            this.m_DockPanelEvents.SuspendLayout();
            this.m_DockPanelEventsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawingPanelContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerControl)).BeginInit();
            this.m_SplitContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_BarManager
            // 
            this.m_BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.m_MainBar,
            this.m_StatusBar});
            this.m_BarManager.Controller = this.m_BarAndDockingController;
            this.m_BarManager.DockControls.Add(this.barDockControlTop);
            this.m_BarManager.DockControls.Add(this.barDockControlBottom);
            this.m_BarManager.DockControls.Add(this.barDockControlLeft);
            this.m_BarManager.DockControls.Add(this.barDockControlRight);
            this.m_BarManager.DockManager = this.m_DockManager;
            this.m_BarManager.Form = this;
            this.m_BarManager.Images = this.m_ImageCollection;
            this.m_BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_EditCaptionItem,
            this.m_ZoominButton,
            this.m_ZoomOutButton,
            this.m_ExitButton,
            this.m_EventsBarItem,
            this.m_DeleteBarItem,
            this.m_DelayBarItem,
            this.m_DurationBarItem});
            this.m_BarManager.MainMenu = this.m_MainBar;
            this.m_BarManager.MaxItemId = 11;
            this.m_BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_DelaySpinEdit,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.m_DurationSpinEdit});
            this.m_BarManager.StatusBar = this.m_StatusBar;
            // 
            // m_MainBar
            // 
            this.m_MainBar.BarName = "Tools";
            this.m_MainBar.DockCol = 0;
            this.m_MainBar.DockRow = 0;
            this.m_MainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.m_MainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_DeleteBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_ZoominButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_ZoomOutButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_EventsBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_ExitButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_DelayBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_DurationBarItem)});
            this.m_MainBar.OptionsBar.AllowQuickCustomization = false;
            this.m_MainBar.OptionsBar.DrawDragBorder = false;
            this.m_MainBar.OptionsBar.MultiLine = true;
            this.m_MainBar.OptionsBar.UseWholeRow = true;
            this.m_MainBar.Text = "Tools";
            // 
            // m_DeleteBarItem
            // 
            this.m_DeleteBarItem.Caption = "Delete";
            this.m_DeleteBarItem.Hint = "Delete the selected events";
            this.m_DeleteBarItem.Id = 6;
            this.m_DeleteBarItem.ImageIndex = 5;
            this.m_DeleteBarItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.m_DeleteBarItem.Name = "m_DeleteBarItem";
            this.m_DeleteBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_DeleteBarItem_ItemClick);
            // 
            // m_ZoominButton
            // 
            this.m_ZoominButton.Caption = "Zoom In";
            this.m_ZoominButton.Hint = "Zoom in the timeline";
            this.m_ZoominButton.Id = 1;
            this.m_ZoominButton.ImageIndex = 1;
            this.m_ZoominButton.Name = "m_ZoominButton";
            this.m_ZoominButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_ZoominButton_ItemClick);
            // 
            // m_ZoomOutButton
            // 
            this.m_ZoomOutButton.Caption = "Zoom Out";
            this.m_ZoomOutButton.Hint = "Zoom out the timeline";
            this.m_ZoomOutButton.Id = 2;
            this.m_ZoomOutButton.ImageIndex = 2;
            this.m_ZoomOutButton.Name = "m_ZoomOutButton";
            this.m_ZoomOutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_ZoomOutButton_ItemClick);
            // 
            // m_EventsBarItem
            // 
            this.m_EventsBarItem.Caption = "Preview";
            this.m_EventsBarItem.Checked = true;
            this.m_EventsBarItem.Hint = "Preview";
            this.m_EventsBarItem.Id = 5;
            this.m_EventsBarItem.ImageIndex = 4;
            this.m_EventsBarItem.Name = "m_EventsBarItem";
            this.m_EventsBarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.m_EventsBarItem_CheckedChanged);
            // 
            // m_ExitButton
            // 
            this.m_ExitButton.Caption = "Exit";
            this.m_ExitButton.Hint = "Close the timeline editor";
            this.m_ExitButton.Id = 4;
            this.m_ExitButton.ImageIndex = 3;
            this.m_ExitButton.Name = "m_ExitButton";
            this.m_ExitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_ExitButton_ItemClick);
            // 
            // m_DelayBarItem
            // 
            this.m_DelayBarItem.Caption = "Delay";
            this.m_DelayBarItem.Edit = this.m_DelaySpinEdit;
            this.m_DelayBarItem.Id = 7;
            this.m_DelayBarItem.Name = "m_DelayBarItem";
            this.m_DelayBarItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.m_DelayBarItem.Width = 105;
            this.m_DelayBarItem.EditValueChanged += new System.EventHandler(this.m_DelayBarItem_EditValueChanged);
            // 
            // m_DelaySpinEdit
            // 
            this.m_DelaySpinEdit.AutoHeight = false;
            this.m_DelaySpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_DelaySpinEdit.IsFloatValue = false;
            this.m_DelaySpinEdit.Mask.EditMask = "N00";
            this.m_DelaySpinEdit.Name = "m_DelaySpinEdit";
            // 
            // m_DurationBarItem
            // 
            this.m_DurationBarItem.Caption = "Duration";
            this.m_DurationBarItem.Edit = this.m_DurationSpinEdit;
            this.m_DurationBarItem.Id = 10;
            this.m_DurationBarItem.Name = "m_DurationBarItem";
            this.m_DurationBarItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.m_DurationBarItem.Width = 94;
            this.m_DurationBarItem.EditValueChanged += new System.EventHandler(this.m_DurationBarItem_EditValueChanged);
            // 
            // m_DurationSpinEdit
            // 
            this.m_DurationSpinEdit.AutoHeight = false;
            this.m_DurationSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_DurationSpinEdit.IsFloatValue = false;
            this.m_DurationSpinEdit.Mask.EditMask = "N00";
            this.m_DurationSpinEdit.Name = "m_DurationSpinEdit";
            // 
            // m_StatusBar
            // 
            this.m_StatusBar.BarName = "Status bar";
            this.m_StatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.m_StatusBar.DockCol = 0;
            this.m_StatusBar.DockRow = 0;
            this.m_StatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.m_StatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_EditCaptionItem)});
            this.m_StatusBar.OptionsBar.AllowQuickCustomization = false;
            this.m_StatusBar.OptionsBar.DrawDragBorder = false;
            this.m_StatusBar.OptionsBar.UseWholeRow = true;
            this.m_StatusBar.Text = "Status bar";
            // 
            // m_EditCaptionItem
            // 
            this.m_EditCaptionItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.m_EditCaptionItem.Caption = "Ready";
            this.m_EditCaptionItem.Id = 0;
            this.m_EditCaptionItem.Name = "m_EditCaptionItem";
            this.m_EditCaptionItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.m_EditCaptionItem.Width = 32;
            // 
            // m_BarAndDockingController
            // 
            this.m_BarAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(904, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 443);
            this.barDockControlBottom.Size = new System.Drawing.Size(904, 28);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 417);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(904, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 417);
            // 
            // m_DockManager
            // 
            this.m_DockManager.Controller = this.m_BarAndDockingController;
            this.m_DockManager.Form = this;
            this.m_DockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.m_DockPanelEvents});
            this.m_DockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // m_DockPanelEvents
            // 
            this.m_DockPanelEvents.Controls.Add(this.m_DockPanelEventsContainer);
            this.m_DockPanelEvents.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.m_DockPanelEvents.FloatLocation = new System.Drawing.Point(755, 380);
            this.m_DockPanelEvents.FloatSize = new System.Drawing.Size(182, 211);
            this.m_DockPanelEvents.ID = new System.Guid("3f2a6c1e-8b4d-4e7a-9c15-2d6b0e8f4a71");
            this.m_DockPanelEvents.Location = new System.Drawing.Point(0, 0);
            this.m_DockPanelEvents.Name = "m_DockPanelEvents";
            this.m_DockPanelEvents.Options.AllowDockBottom = false;
            this.m_DockPanelEvents.Options.AllowDockFill = false;
            this.m_DockPanelEvents.Options.AllowDockLeft = false;
            this.m_DockPanelEvents.Options.AllowDockRight = false;
            this.m_DockPanelEvents.Options.AllowDockTop = false;
            this.m_DockPanelEvents.Options.ShowMaximizeButton = false;
            this.m_DockPanelEvents.OriginalSize = new System.Drawing.Size(200, 200);
            this.m_DockPanelEvents.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.m_DockPanelEvents.SavedIndex = 0;
            this.m_DockPanelEvents.Size = new System.Drawing.Size(182, 211);
            this.m_DockPanelEvents.Text = "Preview";
            // 
            // m_DockPanelEventsContainer
            // 
            this.m_DockPanelEventsContainer.Controls.Add(this.m_DrawingPanelContainer);
            this.m_DockPanelEventsContainer.Location = new System.Drawing.Point(1, 23);
            this.m_DockPanelEventsContainer.Name = "m_DockPanelEventsContainer";
            this.m_DockPanelEventsContainer.Size = new System.Drawing.Size(180, 187);
            this.m_DockPanelEventsContainer.TabIndex = 0;
            // 
            // m_DrawingPanelContainer
            // 
            this.m_DrawingPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DrawingPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.m_DrawingPanelContainer.Name = "m_DrawingPanelContainer";
            this.m_DrawingPanelContainer.Size = new System.Drawing.Size(180, 187);
            this.m_DrawingPanelContainer.TabIndex = 0;
            // 
            // m_ImageCollection
            // 
            this.m_ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_ImageCollection.ImageStream")));
            this.m_ImageCollection.Images.SetKeyName(0, "select_16.png");
            this.m_ImageCollection.Images.SetKeyName(1, "zoom_in_16.png");
            this.m_ImageCollection.Images.SetKeyName(2, "zoom_out_16.png");
            this.m_ImageCollection.Images.SetKeyName(3, "exit_16.png");
            this.m_ImageCollection.Images.SetKeyName(4, "preview_16.png");
            this.m_ImageCollection.Images.SetKeyName(5, "delete_16.png");
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // m_SplitContainerControl
            // 
            this.m_SplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerControl.Location = new System.Drawing.Point(0, 26);
            this.m_SplitContainerControl.Name = "m_SplitContainerControl";
            this.m_SplitContainerControl.Panel1.Text = "Panel1";
            this.m_SplitContainerControl.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.m_DrawingPanelContainer_Paint1);
            this.m_SplitContainerControl.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_DrawingPanelContainer_MouseDown);
            this.m_SplitContainerControl.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_DrawingPanelContainer_MouseMove);
            this.m_SplitContainerControl.Panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_DrawingPanelContainer_MouseUp);
            this.m_SplitContainerControl.Panel2.Controls.Add(this.m_DrawTrackControl);
            this.m_SplitContainerControl.Panel2.Controls.Add(this.m_DrawTimelineRuler);
            this.m_SplitContainerControl.Panel2.Controls.Add(this.m_HScrollBar);
            this.m_SplitContainerControl.Panel2.Controls.Add(this.m_VScrollBar);
            this.m_SplitContainerControl.Panel2.Text = "Panel2";
            this.m_SplitContainerControl.Size = new System.Drawing.Size(904, 417);
            this.m_SplitContainerControl.SplitterPosition = 154;
            this.m_SplitContainerControl.TabIndex = 5;
            this.m_SplitContainerControl.Text = "m_SplitContainerControl";
            // 
            // m_DrawTrackControl
            // 
            this.m_DrawTrackControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(48)))), ((int)(((byte)(51)))));
            this.m_DrawTrackControl.BackColor2 = System.Drawing.Color.Empty;
            this.m_DrawTrackControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_DrawTrackControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DrawTrackControl.DrawTimelineRuler = null;
            this.m_DrawTrackControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.m_DrawTrackControl.FrameRate = 0D;
            this.m_DrawTrackControl.GridSnapSepX = 0D;
            this.m_DrawTrackControl.GridSnapSepY = 0D;
            this.m_DrawTrackControl.GuideSnapAperture = new System.Drawing.Point(6, 6);
            this.m_DrawTrackControl.Location = new System.Drawing.Point(0, 55);
            this.m_DrawTrackControl.Name = "m_DrawTrackControl";
            this.m_DrawTrackControl.Size = new System.Drawing.Size(727, 345);
            this.m_DrawTrackControl.SnapToGrid = true;
            this.m_DrawTrackControl.SnapToGuides = true;
            this.m_DrawTrackControl.TabIndex = 0;
            this.m_DrawTrackControl.TotalFrames = 0;
            this.m_DrawTrackControl.TotalTime = System.TimeSpan.Parse("00:00:00");
            this.m_DrawTrackControl.TrackHeight = 50D;
            this.m_DrawTrackControl.TrackSeparatorColor = System.Drawing.Color.Black;
            this.m_DrawTrackControl.TrackSeparatorShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(77)))), ((int)(((byte)(80)))));
            this.m_DrawTrackControl.TrackShapeSeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(118)))), ((int)(((byte)(43)))));
            this.m_DrawTrackControl.SelectionChanged += new System.EventHandler(this.m_DrawTrackControl_SelectionChanged);
            this.m_DrawTrackControl.TrackItemChanging += new VideoTimeline.MediaDraw.DrawTracks.DrawTrackItemChangingEventHandler(this.m_DrawTrackControl_TrackItemChanging);
            this.m_DrawTrackControl.TrackItemChanged += new VideoTimeline.MediaDraw.DrawTracks.DrawTrackItemChangingEventHandler(this.m_DrawTrackControl_TrackItemChanged);
            this.m_DrawTrackControl.DoubleClick += new System.EventHandler(this.m_DrawTrackControl_DoubleClick);
            // 
            // m_DrawTimelineRuler
            // 
            this.m_DrawTimelineRuler.AutoDrag = true;
            this.m_DrawTimelineRuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(48)))), ((int)(((byte)(51)))));
            this.m_DrawTimelineRuler.CurrentFrame = -1;
            this.m_DrawTimelineRuler.CurrentFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(132)))), ((int)(((byte)(9)))));
            this.m_DrawTimelineRuler.CurrentFrameWidthPixels = 12;
            this.m_DrawTimelineRuler.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_DrawTimelineRuler.Font = new System.Drawing.Font("Tahoma", 7F);
            this.m_DrawTimelineRuler.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.m_DrawTimelineRuler.Location = new System.Drawing.Point(0, 0);
            this.m_DrawTimelineRuler.MouseOverFrameColor = System.Drawing.Color.WhiteSmoke;
            this.m_DrawTimelineRuler.MouseOverTimeline = System.TimeSpan.Parse("00:00:00");
            this.m_DrawTimelineRuler.Name = "m_DrawTimelineRuler";
            this.m_DrawTimelineRuler.RulerDivisions = 10;
            this.m_DrawTimelineRuler.SelectionAreaHeight = 15;
            this.m_DrawTimelineRuler.ShowToolTip = true;
            this.m_DrawTimelineRuler.Size = new System.Drawing.Size(727, 55);
            this.m_DrawTimelineRuler.TabIndex = 1;
            this.m_DrawTimelineRuler.TickMarksColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.m_DrawTimelineRuler.ToolTipInterval = 10000;
            this.m_DrawTimelineRuler.TrackControl = this.m_DrawTrackControl;
            this.m_DrawTimelineRuler.CurrentFrameChanged += new System.EventHandler(this.m_DrawTimelinePanel_Paint);
            // 
            // m_HScrollBar
            // 
            this.m_HScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_HScrollBar.Location = new System.Drawing.Point(0, 400);
            this.m_HScrollBar.Name = "m_HScrollBar";
            this.m_HScrollBar.Size = new System.Drawing.Size(727, 17);
            this.m_HScrollBar.TabIndex = 3;
            this.m_HScrollBar.ValueChanged += new System.EventHandler(this.m_HScrollBar_ValueChanged);
            // 
            // m_VScrollBar
            // 
            this.m_VScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_VScrollBar.Location = new System.Drawing.Point(727, 0);
            this.m_VScrollBar.Name = "m_VScrollBar";
            this.m_VScrollBar.Size = new System.Drawing.Size(17, 417);
            this.m_VScrollBar.TabIndex = 2;
            this.m_VScrollBar.ValueChanged += new System.EventHandler(this.m_VScrollBar_ValueChanged);
            // 
            // m_DrawTrackControlCommander
            // 
            this.m_DrawTrackControlCommander.FollowTrackItemEnter = false;
            this.m_DrawTrackControlCommander.FollowTrackItemLeave = false;
            this.m_DrawTrackControlCommander.FollowTrackName = null;
            this.m_DrawTrackControlCommander.PartialSelect = false;
            this.m_DrawTrackControlCommander.TrackControl = this.m_DrawTrackControl;
            this.m_DrawTrackControlCommander.UseFullViewCursor = true;
            this.m_DrawTrackControlCommander.UseOrto = false;
            // 
            // Frm_EditTimeline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 471);
            this.Controls.Add(this.m_SplitContainerControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_EditTimeline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Timeline";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.m_EditTimlinePanel_FormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_DrawTrackControl_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.m_BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DelaySpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DurationSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DockManager)).EndInit();
            this.m_DockPanelEvents.ResumeLayout(false);
            this.m_DockPanelEventsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawingPanelContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SplitContainerControl)).EndInit();
            this.m_SplitContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
