/*
 * Presents a modal picker for particle actions. EnterDialog fills a list with the names of the
 * ActionId enum, selects the first one and shows the form. Each change of selection writes a
 * preset text for that action into a text box, which the user may then edit. Once the dialog
 * returns, the caller reads ActionId, parsed back from the selected name, and ActionText. The OK
 * button, the Cancel button and a double-click on the list all close the form with their dialog
 * results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Licensing;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// The layout is built in code by InitializeComponent, and the list is only populated when
    /// EnterDialog runs, so the form shows an empty list until that call.
    /// </summary>
    public class Frm_AddAction : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Disposed together with the form when Dispose runs with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        /// <summary>
        /// Holds the preset text for the selected action, and whatever the user types over it;
        /// ActionText returns its contents.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit actionTextEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        /// <summary>
        /// Holds plain enum names as strings, which is why ActionId has to parse the selection
        /// rather than cast it.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl actionListBox;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem actionListItem;
        private DevExpress.XtraLayout.LayoutControlItem actionTextItem;
        private DevExpress.XtraLayout.LayoutControlItem okButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;

        /// <summary>
        /// Converts the selected item's text back to the enum, ignoring case. This needs a selected
        /// item, which EnterDialog provides by selecting index 0 before the form is shown.
        /// </summary>
        public ActionId ActionId => (ActionId)Enum.Parse(typeof(ActionId), this.actionListBox.SelectedItem.ToString(), true);

        /// <summary>
        /// Returns the editor's current text, so any edit the user made after the preset was filled
        /// in is kept.
        /// </summary>
        public string ActionText => this.actionTextEdit.Text;

        public Frm_AddAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the component container only on an explicit dispose, not during finalization,
        /// and then lets the base form release its own resources.
        /// </summary>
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

        /// <summary>
        /// Builds the form inside BeginInit/SuspendLayout and EndInit/ResumeLayout pairs, so the
        /// layout is calculated once at the end rather than after each property is set. In the
        /// 264-wide root, the list sits at the top (height 270) and the text item sits below it
        /// (height 24). The bottom row at y=294 is 57 of empty space plus a 105 OK item plus a 102
        /// Cancel item, which adds up to 264. The empty space pushes both buttons to the right.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Frm_AddAction));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            actionTextEdit = new DevExpress.XtraEditors.TextEdit();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            actionListBox = new DevExpress.XtraEditors.ListBoxControl();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            actionListItem = new DevExpress.XtraLayout.LayoutControlItem();
            actionTextItem = new DevExpress.XtraLayout.LayoutControlItem();
            okButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            cancelButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)actionTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)actionListBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)actionListItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)actionTextItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)okButtonItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cancelButtonItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem).BeginInit();
            SuspendLayout();
            layoutControl.Controls.Add(cancelButton);
            layoutControl.Controls.Add(actionTextEdit);
            layoutControl.Controls.Add(okButton);
            layoutControl.Controls.Add(actionListBox);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = StringResources.GetString(5077);
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(533, 244, 250, 350);
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new System.Drawing.Size(284, 340);
            layoutControl.TabIndex = 1;
            layoutControl.Text = StringResources.GetString(5077);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(174, 306);
            cancelButton.Name = StringResources.GetString(43370);
            cancelButton.Size = new System.Drawing.Size(98, 22);
            cancelButton.StyleController = layoutControl;
            cancelButton.TabIndex = 10;
            cancelButton.Text = StringResources.GetString(6363);
            actionTextEdit.Location = new System.Drawing.Point(58, 282);
            actionTextEdit.Name = StringResources.GetString(6294);
            actionTextEdit.Size = new System.Drawing.Size(214, 20);
            actionTextEdit.StyleController = layoutControl;
            actionTextEdit.TabIndex = 11;
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(69, 306);
            okButton.Name = StringResources.GetString(43395);
            okButton.Size = new System.Drawing.Size(101, 22);
            okButton.StyleController = layoutControl;
            okButton.TabIndex = 9;
            okButton.Text = StringResources.GetString(6387);
            actionListBox.Location = new System.Drawing.Point(12, 28);
            actionListBox.Name = StringResources.GetString(92273);
            actionListBox.Size = new System.Drawing.Size(260, 250);
            actionListBox.StyleController = layoutControl;
            actionListBox.TabIndex = 8;
            actionListBox.SelectedIndexChanged += ActionListBox_SelectedIndexChanged;
            actionListBox.DoubleClick += ActionListBox_DoubleClick;
            layoutControlGroup.CustomizationFormText = StringResources.GetString(5494);
            layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                actionListItem,
                actionTextItem,
                okButtonItem,
                cancelButtonItem,
                emptySpaceItem
            });
            layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup.Name = StringResources.GetString(5533);
            layoutControlGroup.Size = new System.Drawing.Size(284, 340);
            layoutControlGroup.Text = StringResources.GetString(5533);
            layoutControlGroup.TextVisible = false;
            actionListItem.Control = actionListBox;
            actionListItem.CustomizationFormText = StringResources.GetString(43441);
            actionListItem.Location = new System.Drawing.Point(0, 0);
            actionListItem.Name = StringResources.GetString(5784);
            actionListItem.Size = new System.Drawing.Size(264, 270);
            actionListItem.Text = StringResources.GetString(92292);
            actionListItem.TextLocation = DevExpress.Utils.Locations.Top;
            actionListItem.TextSize = new System.Drawing.Size(42, 13);
            actionTextItem.Control = actionTextEdit;
            actionTextItem.CustomizationFormText = StringResources.GetString(43470);
            actionTextItem.Location = new System.Drawing.Point(0, 270);
            actionTextItem.Name = StringResources.GetString(5589);
            actionTextItem.Size = new System.Drawing.Size(264, 24);
            actionTextItem.Text = StringResources.GetString(43470);
            actionTextItem.TextSize = new System.Drawing.Size(42, 13);
            okButtonItem.Control = okButton;
            okButtonItem.CustomizationFormText = StringResources.GetString(5679);
            okButtonItem.Location = new System.Drawing.Point(57, 294);
            okButtonItem.MaxSize = new System.Drawing.Size(105, 26);
            okButtonItem.MinSize = new System.Drawing.Size(105, 26);
            okButtonItem.Name = StringResources.GetString(5679);
            okButtonItem.Size = new System.Drawing.Size(105, 26);
            okButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            okButtonItem.Text = StringResources.GetString(5679);
            okButtonItem.TextSize = new System.Drawing.Size(0, 0);
            okButtonItem.TextToControlDistance = 0;
            okButtonItem.TextVisible = false;
            cancelButtonItem.Control = cancelButton;
            cancelButtonItem.CustomizationFormText = StringResources.GetString(5716);
            cancelButtonItem.Location = new System.Drawing.Point(162, 294);
            cancelButtonItem.MaxSize = new System.Drawing.Size(102, 26);
            cancelButtonItem.MinSize = new System.Drawing.Size(102, 26);
            cancelButtonItem.Name = StringResources.GetString(5716);
            cancelButtonItem.Size = new System.Drawing.Size(102, 26);
            cancelButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            cancelButtonItem.Text = StringResources.GetString(5716);
            cancelButtonItem.TextSize = new System.Drawing.Size(0, 0);
            cancelButtonItem.TextToControlDistance = 0;
            cancelButtonItem.TextVisible = false;
            emptySpaceItem.CustomizationFormText = StringResources.GetString(5753);
            emptySpaceItem.Location = new System.Drawing.Point(0, 294);
            emptySpaceItem.Name = StringResources.GetString(5753);
            emptySpaceItem.Size = new System.Drawing.Size(57, 26);
            emptySpaceItem.Text = StringResources.GetString(5753);
            emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 340);
            Controls.Add(layoutControl);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = (Icon)componentResourceManager.GetObject(StringResources.GetString(6435));
            Name = StringResources.GetString(92311);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringResources.GetString(92338);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)actionTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)actionListBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)actionListItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)actionTextItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)okButtonItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)cancelButtonItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Runs on every change of selection, including the one EnterDialog triggers by setting
        /// index 0, so the text box always starts with the first action's preset.
        /// </summary>
        private void ActionListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each case replaces the whole text box content with a localized string, so text the
            // user typed is lost when they pick another action.
            switch (ActionId)
            {
                case ActionId.Accelerate:
                    actionTextEdit.Text = StringResources.GetString(92359);
                    break;

                case ActionId.Age:
                    actionTextEdit.Text = StringResources.GetString(92380);
                    break;

                case ActionId.AntiGravity:
                    actionTextEdit.Text = StringResources.GetString(92387);
                    break;

                case ActionId.ApproachNeighbours:
                    actionTextEdit.Text = StringResources.GetString(92410);
                    break;

                case ActionId.BoundingBox:
                    actionTextEdit.Text = StringResources.GetString(92449);
                    break;

                case ActionId.Collide:
                    actionTextEdit.Text = StringResources.GetString(92474);
                    break;

                case ActionId.ColorChange:
                    actionTextEdit.Text = StringResources.GetString(92489);
                    break;

                case ActionId.ColorRotate:
                    actionTextEdit.Text = StringResources.GetString(92514);
                    break;

                case ActionId.DeathOffScreen:
                    actionTextEdit.Text = StringResources.GetString(92539);
                    break;

                case ActionId.DeathSpeed:
                    actionTextEdit.Text = StringResources.GetString(92572);
                    break;

                case ActionId.DeathZone:
                    actionTextEdit.Text = StringResources.GetString(92595);
                    break;

                case ActionId.Explosion:
                    actionTextEdit.Text = StringResources.GetString(92616);
                    break;

                case ActionId.Fade:
                    actionTextEdit.Text = StringResources.GetString(60854);
                    break;

                case ActionId.Friction:
                    actionTextEdit.Text = StringResources.GetString(92635);
                    break;

                case ActionId.GravityWell:
                    actionTextEdit.Text = StringResources.GetString(92652);
                    break;

                case ActionId.Jet:
                    actionTextEdit.Text = StringResources.GetString(92677);
                    break;

                case ActionId.LinearDrag:
                    actionTextEdit.Text = StringResources.GetString(92684);
                    break;

                case ActionId.MatchRotateVelocity:
                    actionTextEdit.Text = StringResources.GetString(92707);
                    break;

                case ActionId.MatchVelocity:
                    actionTextEdit.Text = StringResources.GetString(92750);
                    break;

                case ActionId.MinimumDistance:
                    actionTextEdit.Text = StringResources.GetString(92779);
                    break;

                case ActionId.MouseAntiGravity:
                    actionTextEdit.Text = StringResources.GetString(92812);
                    break;

                case ActionId.MouseGravity:
                    actionTextEdit.Text = StringResources.GetString(92847);
                    break;

                case ActionId.Move:
                    actionTextEdit.Text = StringResources.GetString(17666);
                    break;

                case ActionId.MutualGravity:
                    actionTextEdit.Text = StringResources.GetString(92874);
                    break;

                case ActionId.QuadraticDrag:
                    actionTextEdit.Text = StringResources.GetString(92903);
                    break;

                case ActionId.RandomDrift:
                    actionTextEdit.Text = StringResources.GetString(92932);
                    break;

                case ActionId.Rotate:
                    actionTextEdit.Text = StringResources.GetString(16948);
                    break;

                case ActionId.RotateToDirection:
                    actionTextEdit.Text = StringResources.GetString(92957);
                    break;

                case ActionId.RotationalFriction:
                    actionTextEdit.Text = StringResources.GetString(92996);
                    break;

                case ActionId.RotationalLinearDrag:
                    actionTextEdit.Text = StringResources.GetString(93035);
                    break;

                case ActionId.RotationalQuadraticDrag:
                    actionTextEdit.Text = StringResources.GetString(93080);
                    break;

                case ActionId.Scale:
                    actionTextEdit.Text = StringResources.GetString(17729);
                    break;

                case ActionId.SpeedLimit:
                    actionTextEdit.Text = StringResources.GetString(93131);
                    break;

                case ActionId.TargetColor:
                    actionTextEdit.Text = StringResources.GetString(93152);
                    break;

                case ActionId.TargetRotateVelocity:
                    actionTextEdit.Text = StringResources.GetString(93177);
                    break;

                case ActionId.TargetScale:
                    actionTextEdit.Text = StringResources.GetString(93222);
                    break;

                case ActionId.TargetVelocity:
                    actionTextEdit.Text = StringResources.GetString(93247);
                    break;

                case ActionId.TurnAwayFromMouse:
                    actionTextEdit.Text = StringResources.GetString(93278);
                    break;

                case ActionId.TurnTowardsMouse:
                    actionTextEdit.Text = StringResources.GetString(93337);
                    break;

                case ActionId.TurnTowardsPoint:
                    actionTextEdit.Text = StringResources.GetString(93392);
                    break;

                case ActionId.TweenPosition:
                    actionTextEdit.Text = StringResources.GetString(93429);
                    break;

                case ActionId.TweenToZone:
                    actionTextEdit.Text = StringResources.GetString(93458);
                    break;

                case ActionId.ZonedAction:
                    actionTextEdit.Text = StringResources.GetString(93485);
                    break;

                // For an enum value with no case here, the text box keeps whatever it showed
                // before.
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the dialog result so the caller knows whether to read ActionId and ActionText.
        /// </summary>
        public DialogResult EnterDialog()
        {
            // Names are appended to the items already in the list, so each call of this method
            // adds the full enum again.
            actionListBox.Items.AddRange(Enum.GetNames(typeof(ActionId)));
            // Selecting an item here fires SelectedIndexChanged before the form appears, which
            // fills in the first preset and ensures ActionId has a selection to parse.
            actionListBox.SelectedIndex = 0;
            // Blocks until OK, Cancel, a list double-click or the window's close box sets a
            // result.
            var dialogResult = ShowDialog();
            return dialogResult;
        }

        /// <summary>
        /// Gives the user a shortcut for choosing an item and confirming in one step.
        /// </summary>
        private void ActionListBox_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so ShowDialog in EnterDialog returns
            // OK.
            DialogResult = DialogResult.OK;
        }
    }
}
