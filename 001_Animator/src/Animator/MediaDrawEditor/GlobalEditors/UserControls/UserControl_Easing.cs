/*
 * Lets the user pick an easing function and shows its curve. EnterControl fills the list with
 * every name of EasingFunction and selects the event's current easing. Each change of selection
 * invalidates the preview panel. Its Paint handler then reads SelectedEasing again and plots the
 * curve.
 */
namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using VideoTimeline.MediaDraw;
    using VideoTimeline.MediaDraw.EventsDef;

    /// <summary>
    /// Chooses the easing function of an event: the list of easing curves and a drawing of the
    /// selected one.
    /// </summary>
    public class UserControl_Easing : XtraUserControl
    {
        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private ListBoxControl listBoxEasing;
        private PanelControl panelPreview;
        private LayoutControlItem lciList;
        private LayoutControlItem lciPreview;

        public UserControl_Easing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The easing chosen in the list; Linear while nothing is selected.
        /// </summary>
        public EasingFunction SelectedEasing
        {
            get
            {
                if (listBoxEasing.SelectedIndex < 0)
                    return EasingFunction.Linear;
                // This works because the list items are exactly the enum names added in
                // EnterControl.
                return (EasingFunction)Enum.Parse(typeof(EasingFunction), listBoxEasing.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Lists the easing functions and selects the one of the event.
        /// </summary>
        public void EnterControl(EventBase ev)
        {
            listBoxEasing.Items.Clear();
            listBoxEasing.Items.AddRange(Enum.GetNames(typeof(EasingFunction)));
            // If the event's easing name were not found, IndexOf would give -1 and SelectedEasing
            // would fall back to Linear.
            listBoxEasing.SelectedIndex = listBoxEasing.Items.IndexOf(ev.EasingFunction.ToString());
        }

        private void listBoxEasing_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelPreview.Invalidate();
        }

        /// <summary>
        /// Draws the curve of the selected easing: time runs left to right, the eased position
        /// bottom to top.
        /// </summary>
        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = panelPreview.ClientRectangle;
            // This leaves an 8-pixel margin on every side. For example, a 264 by 276 client area
            // gives a 248 by 260 plot.
            r.Inflate(-8, -8);
            // DrawLines needs at least two points, so a panel too small to give a plot at least 2
            // wide and 2 high is left blank.
            if (r.Width < 2 || r.Height < 2)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawRectangle(Pens.LightGray, r);
            // The curve gets one point per pixel column, with i as the step and points.Length - 1
            // as the last step.
            PointF[] points = new PointF[r.Width];
            for (int i = 0; i < points.Length; i++)
            {
                double pos = MediaGlobals.GetPositionFromTransition(SelectedEasing, i, 0, 1, points.Length - 1);
                // pos is scaled by the height and measured up from the bottom edge. For example,
                // with Bottom 268 and Height 260, pos 0.5 gives y = 138.
                points[i] = new PointF(r.Left + i, (float)(r.Bottom - pos * r.Height));
            }
            e.Graphics.DrawLines(Pens.RoyalBlue, points);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.listBoxEasing = new ListBoxControl();
            this.panelPreview = new PanelControl();
            this.layoutControlGroup = new LayoutControlGroup();
            this.lciList = new LayoutControlItem();
            this.lciPreview = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.listBoxEasing);
            this.layoutControl.Controls.Add(this.panelPreview);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new Size(452, 280);
            this.layoutControl.TabIndex = 0;
            // 
            // listBoxEasing
            // 
            this.listBoxEasing.Location = new Point(2, 2);
            this.listBoxEasing.Size = new Size(180, 276);
            this.listBoxEasing.TabIndex = 1;
            this.listBoxEasing.SelectedIndexChanged += new EventHandler(this.listBoxEasing_SelectedIndexChanged);
            // 
            // panelPreview
            // 
            this.panelPreview.Location = new Point(186, 2);
            this.panelPreview.Size = new Size(264, 276);
            this.panelPreview.TabIndex = 2;
            this.panelPreview.Paint += new PaintEventHandler(this.panelPreview_Paint);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this.lciList,
            this.lciPreview});
            this.layoutControlGroup.Location = new Point(0, 0);
            this.layoutControlGroup.Size = new Size(452, 280);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciList
            // 
            this.lciList.Control = this.listBoxEasing;
            this.lciList.Location = new Point(0, 0);
            this.lciList.Size = new Size(184, 280);
            this.lciList.TextVisible = false;
            // 
            // lciPreview
            // 
            this.lciPreview.Control = this.panelPreview;
            this.lciPreview.Location = new Point(184, 0);
            this.lciPreview.Size = new Size(268, 280);
            this.lciPreview.TextVisible = false;
            // 
            // UserControl_Easing
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Size = new Size(452, 280);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
