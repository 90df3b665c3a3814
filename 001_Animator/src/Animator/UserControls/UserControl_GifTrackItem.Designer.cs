using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Animator.UserControls
{
    partial class UserControl_GifTrackItem
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonEditSelection = new DevExpress.XtraEditors.SimpleButton();
            this.spinTrackStart = new DevExpress.XtraEditors.SpinEdit();
            this.spinDuration = new DevExpress.XtraEditors.SpinEdit();
            this.EditImage = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup_Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemMaxPoints = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTrackStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog_Image = new System.Windows.Forms.OpenFileDialog();
            this.checkEditRepeatable = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.spinTrackStart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.spinDuration.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.EditImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemMaxPoints).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemDuration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemTrackStart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditRepeatable.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditRepeatable);
            this.layoutControl1.Controls.Add(this.simpleButtonEditSelection);
            this.layoutControl1.Controls.Add(this.spinTrackStart);
            this.layoutControl1.Controls.Add(this.spinDuration);
            this.layoutControl1.Controls.Add(this.EditImage);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup_Root;
            this.layoutControl1.Size = new System.Drawing.Size(344, 153);
            this.layoutControl1.TabIndex = 2;
            // 
            // simpleButtonUpdate
            // 
            this.simpleButtonEditSelection.Location = new System.Drawing.Point(220, 107);
            this.simpleButtonEditSelection.Name = "simpleButtonUpdate";
            this.simpleButtonEditSelection.Size = new System.Drawing.Size(112, 22);
            this.simpleButtonEditSelection.StyleController = this.layoutControl1;
            this.simpleButtonEditSelection.TabIndex = 12;
            this.simpleButtonEditSelection.Text = "Edit Selection";
            this.simpleButtonEditSelection.Click += new EventHandler(this.simpleButtonEditSelection_Click);
            // 
            // spinTrackStart
            // 
            this.spinTrackStart.EditValue = new decimal(new int[4] { 0, 0, 0, 0 });
            this.spinTrackStart.Location = new System.Drawing.Point(130, 36);
            this.spinTrackStart.Name = "spinTrackStart";
            DevExpress.XtraEditors.Controls.EditorButtonCollection editorButtonCollection5 = this.spinTrackStart.Properties.Buttons;
            DevExpress.XtraEditors.Controls.EditorButton[] editorButtons5 = new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            };

            editorButtonCollection5.AddRange(editorButtons5);
            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit properties5 = this.spinTrackStart.Properties;
            int[] ints5 = new int[4] { 100, 0, 0, 0 };

            properties5.Increment = new decimal(ints5);
            this.spinTrackStart.Properties.IsFloatValue = false;
            this.spinTrackStart.Properties.Mask.EditMask = "n0";
            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit properties6 = this.spinTrackStart.Properties;
            int[] ints6 = new int[4] { 60000, 0, 0, 0 };

            properties6.MaxValue = new decimal(ints6);
            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit properties7 = this.spinTrackStart.Properties;
            int[] ints7 = new int[4] { 0, 0, 0, 0 };

            properties7.MinValue = new decimal(ints7);
            this.spinTrackStart.Size = new System.Drawing.Size(202, 20);
            this.spinTrackStart.StyleController = this.layoutControl1;
            this.spinTrackStart.TabIndex = 11;
            this.spinTrackStart.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // spinDuration
            // 
            this.spinDuration.EditValue = new decimal(new int[4] { 7000, 0, 0, 0 });
            this.spinDuration.Location = new System.Drawing.Point(130, 60);
            this.spinDuration.Name = "spinDuration";
            DevExpress.XtraEditors.Controls.EditorButtonCollection editorButtonCollection4 = this.spinDuration.Properties.Buttons;
            DevExpress.XtraEditors.Controls.EditorButton[] editorButtons4 = new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            };

            editorButtonCollection4.AddRange(editorButtons4);
            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit properties8 = this.spinDuration.Properties;
            int[] ints8 = new int[4] { 100, 0, 0, 0 };

            properties8.Increment = new decimal(ints8);
            this.spinDuration.Properties.IsFloatValue = false;
            this.spinDuration.Properties.Mask.EditMask = "n0";
            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit properties9 = this.spinDuration.Properties;
            int[] ints9 = new int[4] { 60000, 0, 0, 0 };

            properties9.MaxValue = new decimal(ints9);
            DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit properties10 = this.spinDuration.Properties;
            int[] ints10 = new int[4] { 100, 0, 0, 0 };

            properties10.MinValue = new decimal(ints10);
            this.spinDuration.Size = new System.Drawing.Size(202, 20);
            this.spinDuration.StyleController = this.layoutControl1;
            this.spinDuration.TabIndex = 8;
            this.spinDuration.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // EditImage
            // 
            this.EditImage.Location = new System.Drawing.Point(130, 12);
            this.EditImage.Name = "EditImage";
            this.EditImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            this.EditImage.Size = new System.Drawing.Size(202, 20);
            this.EditImage.StyleController = this.layoutControl1;
            this.EditImage.TabIndex = 4;
            this.EditImage.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.EditImage_ButtonClick);
            this.EditImage.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // layoutControlGroup_Root
            // 
            this.layoutControlGroup_Root.CustomizationFormText = "LayoutControlGroup_Root";
            this.layoutControlGroup_Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup_Root.GroupBordersVisible = false;
            DevExpress.XtraLayout.Utils.LayoutGroupItemCollection items1 = this.layoutControlGroup_Root.Items;
            DevExpress.XtraLayout.BaseLayoutItem[] baseLayoutItems1 = new DevExpress.XtraLayout.BaseLayoutItem[6]
            {
                this.layoutControlItemImage,
                this.emptySpaceItem1,
                this.layoutControlItemMaxPoints,
                this.layoutControlItemDuration,
                this.layoutControlItemTrackStart,
                this.layoutControlItem2
            };

            items1.AddRange(baseLayoutItems1);
            this.layoutControlGroup_Root.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Root.Name = "LayoutControlGroup_Root";
            this.layoutControlGroup_Root.Size = new System.Drawing.Size(344, 189);
            this.layoutControlGroup_Root.Text = "LayoutControlGroup_Root";
            this.layoutControlGroup_Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItemImage.Control = this.EditImage;
            this.layoutControlItemImage.CustomizationFormText = "Image";
            this.layoutControlItemImage.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemImage.Name = "layoutControlItem_Name";
            this.layoutControlItemImage.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItemImage.Text = "Image";
            this.layoutControlItemImage.TextSize = new System.Drawing.Size(114, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 95);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(208, 74);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItemMaxPoints.Control = this.spinDuration;
            this.layoutControlItemMaxPoints.CustomizationFormText = "Duration (ms)";
            this.layoutControlItemMaxPoints.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemMaxPoints.Name = "layoutControlItem_MaxPoints";
            this.layoutControlItemMaxPoints.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItemMaxPoints.Text = "Duration (ms)";
            this.layoutControlItemMaxPoints.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItemDuration.Control = this.spinTrackStart;
            this.layoutControlItemDuration.CustomizationFormText = "Track Start (ms)";
            this.layoutControlItemDuration.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemDuration.Name = "layoutControlItem_Duration";
            this.layoutControlItemDuration.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItemDuration.Text = "Track Start (ms)";
            this.layoutControlItemDuration.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItemTrackStart.Control = this.simpleButtonEditSelection;
            this.layoutControlItemTrackStart.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItemTrackStart.Location = new System.Drawing.Point(208, 95);
            this.layoutControlItemTrackStart.MaxSize = new System.Drawing.Size(116, 26);
            this.layoutControlItemTrackStart.MinSize = new System.Drawing.Size(116, 26);
            this.layoutControlItemTrackStart.Name = "layoutControlItem10";
            this.layoutControlItemTrackStart.Size = new System.Drawing.Size(116, 38);
            this.layoutControlItemTrackStart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemTrackStart.Text = "layoutControlItem10";
            this.layoutControlItemTrackStart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTrackStart.TextToControlDistance = 0;
            this.layoutControlItemTrackStart.TextVisible = false;
            // 
            // openFileDialog_Image
            // 
            this.openFileDialog_Image.DefaultExt = "gif";
            this.openFileDialog_Image.Filter = "Animated Images|*.gif";
            this.openFileDialog_Image.Title = "Select an animated gif";
            // 
            // checkEditRepeatable
            // 
            this.checkEditRepeatable.Location = new System.Drawing.Point(12, 84);
            this.checkEditRepeatable.Name = "checkEditRepeatable";
            this.checkEditRepeatable.Properties.Caption = "Repeat";
            this.checkEditRepeatable.Size = new System.Drawing.Size(320, 19);
            this.checkEditRepeatable.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.checkEditRepeatable.TabIndex = 33;
            this.checkEditRepeatable.ToolTip = "Repeat image animation until end of track item";
            this.checkEditRepeatable.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditRepeatable;
            this.layoutControlItem2.CustomizationFormText = "ObjectsAnimator_ColorMax";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem2.Name = "ObjectsAnimator_ColorMax";
            this.layoutControlItem2.Size = new System.Drawing.Size(324, 23);
            this.layoutControlItem2.Text = "ObjectsAnimator_ColorMax";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // UserControl_ImageLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UserControl_ImageLayer";
            this.Size = new System.Drawing.Size(344, 153);
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.spinTrackStart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.spinDuration.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.EditImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup_Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemMaxPoints).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemDuration).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemTrackStart).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditRepeatable.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SpinEdit spinTrackStart;
        private DevExpress.XtraEditors.SpinEdit spinDuration;
        private DevExpress.XtraEditors.ButtonEdit EditImage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImage;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMaxPoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuration;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEditSelection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrackStart;
        private OpenFileDialog openFileDialog_Image;
        private DevExpress.XtraEditors.CheckEdit checkEditRepeatable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
