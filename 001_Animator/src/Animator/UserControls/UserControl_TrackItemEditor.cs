/*
 * Builds a docked layout whose borderless root group holds one tabbed group with five empty pages,
 * with the media page selected first. The pages carry only their captions here, and the read-only
 * properties hand out the tabbed group and each page so that code elsewhere can place controls
 * into them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace Animator.UserControls
{
    /// <summary>
    /// Right-hand panel of the main window: one tab per group. The main window fills each group
    /// with one control (media collection, the selected item's properties, start and end
    /// transitions, image filter) and shows or hides the groups for the selection.
    /// </summary>
    public class UserControl_TrackItemEditor : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup_Root;
        private TabbedControlGroup tabbedControlGroup;
        /// <summary>
        /// The five pages are created empty and are filled only through the properties below; their
        /// order in TabPages is the order of the tabs.
        /// </summary>
        private LayoutControlGroup layoutControlGroupMediaCollection;
        private LayoutControlGroup layoutControlGroupProperties;
        private LayoutControlGroup layoutControlGroupTransitionStart;
        private LayoutControlGroup layoutControlGroupTransitionEnd;
        private LayoutControlGroup layoutControlImageFilter;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_TrackItemEditor()
        {
            InitializeComponent();
        }

        #endregion

        #region Public & Internal Properties

        /// <summary>
        /// Callers use this to switch or inspect the selected page; the five pages are items of its
        /// TabPages.
        /// </summary>
        public TabbedControlGroup TabbedControlGroup
        {
            get { return tabbedControlGroup; }
        }

        public LayoutControlGroup LayoutControlGroupMediaCollection
        {
            get { return layoutControlGroupMediaCollection; }
        }

        public LayoutControlGroup LayoutControlGroupProperties
        {
            get { return layoutControlGroupProperties; }
        }

        public LayoutControlGroup LayoutControlGroupTransitionStart
        {
            get { return layoutControlGroupTransitionStart; }
        }

        public LayoutControlGroup LayoutControlGroupTransitionEnd
        {
            get { return layoutControlGroupTransitionEnd; }
        }

        public LayoutControlGroup LayoutControlImageFilter
        {
            get { return layoutControlImageFilter; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Configuration runs between BeginInit/SuspendLayout and EndInit/ResumeLayout(false), so
        /// the layout is worked out once, with all five pages already attached to the tabbed group.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.layoutControlGroup_Root = new LayoutControlGroup();
            this.tabbedControlGroup = new TabbedControlGroup();
            this.layoutControlGroupMediaCollection = new LayoutControlGroup();
            this.layoutControlGroupProperties = new LayoutControlGroup();
            this.layoutControlGroupTransitionStart = new LayoutControlGroup();
            this.layoutControlGroupTransitionEnd = new LayoutControlGroup();
            this.layoutControlImageFilter = new LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup_Root;
            this.layoutControl.Size = new System.Drawing.Size(455, 223);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup_Root
            // 
            this.layoutControlGroup_Root.GroupBordersVisible = false;
            this.layoutControlGroup_Root.Items.AddRange(new BaseLayoutItem[] {
            this.tabbedControlGroup});
            this.layoutControlGroup_Root.Name = "layoutControlGroup_Root";
            this.layoutControlGroup_Root.TextVisible = false;
            // 
            // tabbedControlGroup
            // 
            this.tabbedControlGroup.Name = "tabbedControlGroup";
            this.tabbedControlGroup.TabPages.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroupMediaCollection,
            this.layoutControlGroupProperties,
            this.layoutControlGroupTransitionStart,
            this.layoutControlGroupTransitionEnd,
            this.layoutControlImageFilter});
            this.tabbedControlGroup.SelectedTabPage = this.layoutControlGroupMediaCollection;
            // 
            // layoutControlGroupMediaCollection
            // 
            this.layoutControlGroupMediaCollection.Name = "layoutControlGroupMediaCollection";
            this.layoutControlGroupMediaCollection.Text = "Media";
            // 
            // layoutControlGroupProperties
            // 
            this.layoutControlGroupProperties.Name = "layoutControlGroupProperties";
            this.layoutControlGroupProperties.Text = "Properties";
            // 
            // layoutControlGroupTransitionStart
            // 
            this.layoutControlGroupTransitionStart.Name = "layoutControlGroupTransitionStart";
            this.layoutControlGroupTransitionStart.Text = "Transition In";
            // 
            // layoutControlGroupTransitionEnd
            // 
            this.layoutControlGroupTransitionEnd.Name = "layoutControlGroupTransitionEnd";
            this.layoutControlGroupTransitionEnd.Text = "Transition Out";
            // 
            // layoutControlImageFilter
            // 
            this.layoutControlImageFilter.Name = "layoutControlImageFilter";
            this.layoutControlImageFilter.Text = "Image Filter";
            // 
            // UserControl_TrackItemEditor
            // 
            this.Controls.Add(this.layoutControl);
            this.Name = "UserControl_TrackItemEditor";
            this.Size = new System.Drawing.Size(455, 223);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
