/*
 * Edits the AnimationPath name of a FollowAnimationPathInfo with a single combo box. EnterControl
 * stores the info and sets the selection while mLoading is true, so the resulting
 * SelectedIndexChanged is ignored. Afterwards, each selection change passes through OnValueChanged
 * and UpdateValues and writes the chosen item's text into the stored info. EnterControl must be
 * called first, since UpdateValues writes into the stored field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Editor of the FollowAnimationPath activity: the emitter runs along an animation path.
    /// </summary>
    public class UCActivityFollowMouse : XtraUserControl
    {
        /// <summary>
        /// Written by UpdateValues on each selection change; only EnterControl assigns it.
        /// </summary>
        FollowAnimationPathInfo mFollowAnimationPath;
        /// <summary>
        /// Holds back the write-back while EnterControl sets the selection.
        /// </summary>
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ComboBoxEdit comboAnimationPath;
        private LayoutControlItem lciComboAnimationPath;

        public UCActivityFollowMouse()
        {
            InitializeComponent();
        }

        public void EnterControl(FollowAnimationPathInfo followAnimationPath)
        {
            mFollowAnimationPath = followAnimationPath;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The helper receives the combo's properties, the stored path name and the accepted
            // shape type. The index it returns is what gets selected.
            comboAnimationPath.SelectedIndex = Licensing.ShapeEditHelpers.FillComboWithShapes(Licensing.EditorSession.Host.SourceCad, comboAnimationPath.Properties, mFollowAnimationPath.AnimationPath, typeof(VideoTimeline.MediaDraw.Shapes.MediaAnimationPathShape));
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Convert.ToString gives an empty name when no item is selected.
            mFollowAnimationPath.AnimationPath = Convert.ToString(comboAnimationPath.SelectedItem);
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            UpdateValues();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo's text editor is disabled, so a value can only come from its list.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.comboAnimationPath = new ComboBoxEdit();
            this.lciComboAnimationPath = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboAnimationPath);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // comboAnimationPath
            // 
            this.comboAnimationPath.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboAnimationPath.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboAnimationPath.Name = "comboAnimationPath";
            this.comboAnimationPath.Size = new Size(235, 20);
            this.comboAnimationPath.TabIndex = 2;
            this.comboAnimationPath.StyleController = this.layoutControl1;
            this.comboAnimationPath.SelectedIndexChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciComboAnimationPath
            // 
            this.lciComboAnimationPath.Control = this.comboAnimationPath;
            this.lciComboAnimationPath.Location = new Point(0, 0);
            this.lciComboAnimationPath.Name = "lciComboAnimationPath";
            this.lciComboAnimationPath.Size = new Size(239, 24);
            this.lciComboAnimationPath.Text = "AnimationPath";
            this.lciComboAnimationPath.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciComboAnimationPath});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActivityFollowMouse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActivityFollowMouse";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
