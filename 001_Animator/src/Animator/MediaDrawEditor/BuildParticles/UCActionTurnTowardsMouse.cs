/*
 * Edits the AnimationPath name and Power of a TurnTowardsAnimationPathInfo through a combo box and
 * a spin editor. EnterControl stores the info object and fills both editors under the mLoading
 * guard. Later, the change events of both editors go through OnValueChanged to UpdateValues, which
 * rewrites both settings from the editors on every change. Until EnterControl has run the stored
 * field is unset, so no edit may reach UpdateValues before then.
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
    /// Editor of the TurnTowardsAnimationPath action: particles turn towards a point running along an animation path.
    /// </summary>
    public class UCActionTurnTowardsMouse : XtraUserControl
    {
        /// <summary>
        /// Target of every write-back; only EnterControl assigns it.
        /// </summary>
        TurnTowardsAnimationPathInfo mTurnTowardsAnimationPath;
        /// <summary>
        /// Set only during EnterControl, so loaded values are not echoed back as edits.
        /// </summary>
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ComboBoxEdit comboAnimationPath;
        private LayoutControlItem lciComboAnimationPath;
        private SpinEdit spinPower;
        private LayoutControlItem lciSpinPower;

        public UCActionTurnTowardsMouse()
        {
            InitializeComponent();
        }

        public void EnterControl(TurnTowardsAnimationPathInfo turnTowardsAnimationPath)
        {
            mTurnTowardsAnimationPath = turnTowardsAnimationPath;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The index returned by the helper, which gets the stored path name and the shape
            // type, selects the matching item.
            comboAnimationPath.SelectedIndex = Licensing.ShapeEditHelpers.FillComboWithShapes(Licensing.EditorSession.Host.SourceCad, comboAnimationPath.Properties, mTurnTowardsAnimationPath.AnimationPath, typeof(VideoTimeline.MediaDraw.Shapes.MediaAnimationPathShape));
            spinPower.Value = (decimal)mTurnTowardsAnimationPath.Power;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // An empty selection is stored as an empty name, because Convert.ToString maps null to
            // an empty string.
            mTurnTowardsAnimationPath.AnimationPath = Convert.ToString(comboAnimationPath.SelectedItem);
            mTurnTowardsAnimationPath.Power = (float)spinPower.Value;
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
        /// Both editors share one handler. The combo reports through SelectedIndexChanged and the
        /// spin editor through EditValueChanged. Typing is disabled in the combo, so only listed
        /// items can be chosen. Each spin step moves Power by 0.1, for example from 1.5 to 1.6.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.comboAnimationPath = new ComboBoxEdit();
            this.lciComboAnimationPath = new LayoutControlItem();
            this.spinPower = new SpinEdit();
            this.lciSpinPower = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboAnimationPath);
            this.layoutControl1.Controls.Add(this.spinPower);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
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
            // spinPower
            // 
            this.spinPower.Properties.IsFloatValue = true;
            this.spinPower.Properties.Increment = 0.1M;
            this.spinPower.Name = "spinPower";
            this.spinPower.Size = new Size(235, 20);
            this.spinPower.TabIndex = 3;
            this.spinPower.StyleController = this.layoutControl1;
            this.spinPower.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinPower
            // 
            this.lciSpinPower.Control = this.spinPower;
            this.lciSpinPower.Location = new Point(0, 24);
            this.lciSpinPower.Name = "lciSpinPower";
            this.lciSpinPower.Size = new Size(239, 24);
            this.lciSpinPower.Text = "Power";
            this.lciSpinPower.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciComboAnimationPath,
            this.lciSpinPower});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionTurnTowardsMouse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionTurnTowardsMouse";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
