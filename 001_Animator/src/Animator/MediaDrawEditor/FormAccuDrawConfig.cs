/*
 * A modal dialog shows AccuDraw settings in a DevExpress vertical grid, bound to one
 * AccuDrawEditor built from the session's Commander. EnterDialog does this in order: it stores the
 * commander, binds the grid, then blocks in ShowDialog. The only button is captioned Apply. It
 * calls ChangeOrigin with the AccuDraw's current origin and angle and, because its DialogResult is
 * Cancel, also closes the dialog. Color rows open a separate color picker through an editor button
 * handler.
 */
namespace Animator.MediaDrawEditor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Licensing;
    using Animator.MediaDrawEditor.GlobalEditors;
    using Animator.MediaDrawEditor.Helpers;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraLayout;
    using Lorbefen.MediaGis.WinForms;

    /// <summary>
    /// <para>Dialog to configure the AccuDraw settings.</para>
    /// </summary>
    public class FormAccuDrawConfig : XtraForm
    {
        /// <summary>
        /// Set only in EnterDialog; the Apply handler reads it, so the form must be shown through
        /// EnterDialog, not plain ShowDialog.
        /// </summary>
        Commander commander;
        private System.ComponentModel.Container components;
        private VGridControl vGridControlProps;
        private RepositoryItemCheckEdit chbxItem;
        private CategoryRow PositionOrigin;
        private EditorRow rPos;
        private EditorRow rOriginX;
        private EditorRow rOriginY;
        private EditorRow rAngle;
        private EditorRow rRotX;
        private EditorRow rRotY;
        private EditorRow rRotLineColor;
        private EditorRow rLocked;
        private EditorRow rLockView;
        private EditorRow rRotated;
        private CategoryRow AccuDraw;
        private EditorRow eAccuDrawView;
        private RepositoryItemColorEdit txt_Color;
        private EditorRow eXColor;
        private EditorRow eYColor;
        private EditorRow eAxisLength;
        private EditorRow eLineSize;
        private EditorRow ePointSize;
        private SimpleButton simpleButtonCancel;
        private RepositoryItemSpinEdit txt_Angle;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public FormAccuDrawConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Show the configuration form
        /// </summary>
        public void EnterDialog()
        {
            this.commander = EditorSession.Host.Commander;
            ArrayList adl = new ArrayList();
            AccuDrawEditor ec = new AccuDrawEditor(this.commander);
            adl.Add(ec);
            // A one-element list makes the grid show a single record, whose rows reach the editor
            // object's properties by their FieldName.
            this.vGridControlProps.DataSource = adl;
            // The result is not used; Apply and Escape both close the form with Cancel.
            DialogResult res = base.ShowDialog();
            
        }

        private void simpleButtonOk_Click(object sender, System.EventArgs e)
        {
            // Origin and angle are read back from the AccuDraw itself, not from the grid, and
            // passed unchanged to ChangeOrigin.
            this.commander.AccuDraw.ChangeOrigin(this.commander.AccuDraw.AccuOrigin, this.commander.AccuDraw.Rotangle);
        }

        /// <summary>
        /// Runs for either button of the color editor; an empty color from the picker leaves the
        /// current value as it was.
        /// </summary>
        private void GetLineColor(object sender, ButtonPressedEventArgs e)
        {
            ColorEdit cedit = (ColorEdit)sender;
            Color value = (Color)cedit.EditValue;
            Frm_ColorEditor frmCol = new Frm_ColorEditor();
            value = frmCol.EnterDialog(value);
            if (value != Color.Empty)
            {
                cedit.EditValue = value;
            }
        }


        /// <summary>
        /// Clean resources
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Erzeugter Code
        /// <summary>
        /// One spin editor with an f2 mask serves the origin, angle, length and size rows, and one
        /// color editor serves all color rows and the Point Style row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccuDrawConfig));
            this.vGridControlProps = new DevExpress.XtraVerticalGrid.VGridControl();
            this.chbxItem = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.txt_Color = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.txt_Angle = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.PositionOrigin = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rPos = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rOriginX = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rOriginY = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rAngle = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rRotX = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rRotY = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rRotLineColor = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rLocked = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rLockView = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rRotated = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.AccuDraw = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.eAccuDrawView = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.eXColor = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.eYColor = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.eAxisLength = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.eLineSize = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.ePointSize = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbxItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // vGridControlProps
            // 
            this.vGridControlProps.Location = new System.Drawing.Point(13, 13);
            this.vGridControlProps.Name = "vGridControlProps";
            this.vGridControlProps.RecordWidth = 104;
            this.vGridControlProps.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chbxItem,
            this.txt_Color,
            this.txt_Angle});
            this.vGridControlProps.RowHeaderWidth = 147;
            this.vGridControlProps.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.PositionOrigin,
            this.AccuDraw});
            this.vGridControlProps.Size = new System.Drawing.Size(270, 348);
            this.vGridControlProps.TabIndex = 2;
            // 
            // chbxItem
            // 
            this.chbxItem.AutoHeight = false;
            this.chbxItem.Name = "chbxItem";
            // 
            // txt_Color
            // 
            this.txt_Color.AutoHeight = false;
            this.txt_Color.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_Color.Name = "txt_Color";
            this.txt_Color.ButtonClick += new ButtonPressedEventHandler(GetLineColor);
            // 
            // txt_Angle
            // 
            this.txt_Angle.AutoHeight = false;
            this.txt_Angle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_Angle.IsFloatValue = false;
            this.txt_Angle.Mask.EditMask = "f2";
            this.txt_Angle.Name = "txt_Angle";
            // 
            // PositionOrigin
            // 
            this.PositionOrigin.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rPos,
            this.rOriginX,
            this.rOriginY,
            this.rAngle,
            this.rRotX,
            this.rRotY,
            this.rRotLineColor,
            this.rLocked,
            this.rLockView,
            this.rRotated});
            this.PositionOrigin.Name = "PositionOrigin";
            this.PositionOrigin.Properties.Caption = "Position of the Accudraw origin";
            // 
            // rPos
            // 
            this.rPos.Height = 20;
            this.rPos.Name = "rPos";
            this.rPos.Properties.Caption = "Pos";
            this.rPos.Properties.FieldName = "Pos";
            this.rPos.Properties.RowEdit = this.chbxItem;
            // 
            // rOriginX
            // 
            this.rOriginX.Height = 15;
            this.rOriginX.Name = "rOriginX";
            this.rOriginX.Properties.Caption = "Origin X";
            this.rOriginX.Properties.FieldName = "OriginX";
            this.rOriginX.Properties.RowEdit = this.txt_Angle;
            // 
            // rOriginY
            // 
            this.rOriginY.Name = "rOriginY";
            this.rOriginY.Properties.Caption = "Origin Y";
            this.rOriginY.Properties.FieldName = "OriginY";
            this.rOriginY.Properties.RowEdit = this.txt_Angle;
            // 
            // rAngle
            // 
            this.rAngle.Name = "rAngle";
            this.rAngle.Properties.Caption = "Angle";
            this.rAngle.Properties.FieldName = "PolAngle";
            this.rAngle.Properties.RowEdit = this.txt_Angle;
            // 
            // rRotX
            // 
            this.rRotX.Name = "rRotX";
            this.rRotX.Properties.Caption = "Fist Axis";
            this.rRotX.Properties.FieldName = "Angle1";
            this.rRotX.Properties.RowEdit = this.txt_Angle;
            // 
            // rRotY
            // 
            this.rRotY.Name = "rRotY";
            this.rRotY.Properties.Caption = "Sec Axis";
            this.rRotY.Properties.FieldName = "Angle2";
            this.rRotY.Properties.RowEdit = this.txt_Angle;
            // 
            // rRotLineColor
            // 
            this.rRotLineColor.Name = "rRotLineColor";
            this.rRotLineColor.Properties.Caption = "Rot Line Color";
            this.rRotLineColor.Properties.FieldName = "RotLineColor";
            this.rRotLineColor.Properties.RowEdit = this.txt_Color;
            // 
            // rLocked
            // 
            this.rLocked.Name = "rLocked";
            this.rLocked.Properties.Caption = "Locked";
            this.rLocked.Properties.FieldName = "Locked";
            this.rLocked.Properties.RowEdit = this.chbxItem;
            // 
            // rLockView
            // 
            this.rLockView.Name = "rLockView";
            this.rLockView.Properties.Caption = "Lock View";
            this.rLockView.Properties.FieldName = "LockView";
            this.rLockView.Properties.RowEdit = this.chbxItem;
            // 
            // rRotated
            // 
            this.rRotated.Name = "rRotated";
            this.rRotated.Properties.Caption = "Auto Rotated";
            this.rRotated.Properties.FieldName = "AutoRotated";
            this.rRotated.Properties.RowEdit = this.chbxItem;
            // 
            // AccuDraw
            // 
            this.AccuDraw.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.eAccuDrawView,
            this.eXColor,
            this.eYColor,
            this.eAxisLength,
            this.eLineSize,
            this.ePointSize});
            this.AccuDraw.Name = "AccuDraw";
            this.AccuDraw.Properties.Caption = "AccuDraw";
            // 
            // eAccuDrawView
            // 
            this.eAccuDrawView.Name = "eAccuDrawView";
            this.eAccuDrawView.Properties.Caption = "Point Style";
            this.eAccuDrawView.Properties.FieldName = "View";
            this.eAccuDrawView.Properties.RowEdit = this.txt_Color;
            // 
            // eXColor
            // 
            this.eXColor.Height = 16;
            this.eXColor.Name = "eXColor";
            this.eXColor.Properties.Caption = "X Axis Color";
            this.eXColor.Properties.FieldName = "XColor";
            this.eXColor.Properties.RowEdit = this.txt_Color;
            // 
            // eYColor
            // 
            this.eYColor.Name = "eYColor";
            this.eYColor.Properties.Caption = "Y Axis Color";
            this.eYColor.Properties.FieldName = "YColor";
            this.eYColor.Properties.RowEdit = this.txt_Color;
            // 
            // eAxisLength
            // 
            this.eAxisLength.Name = "eAxisLength";
            this.eAxisLength.Properties.Caption = "Length Units";
            this.eAxisLength.Properties.FieldName = "AxisLenUnits";
            this.eAxisLength.Properties.RowEdit = this.txt_Angle;
            // 
            // eLineSize
            // 
            this.eLineSize.Name = "eLineSize";
            this.eLineSize.Properties.Caption = "Line Size";
            this.eLineSize.Properties.FieldName = "LineSize";
            this.eLineSize.Properties.RowEdit = this.txt_Angle;
            // 
            // ePointSize
            // 
            this.ePointSize.Name = "ePointSize";
            this.ePointSize.Properties.Caption = "Point Size";
            this.ePointSize.Properties.FieldName = "PointSize";
            this.ePointSize.Properties.RowEdit = this.txt_Angle;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(182, 365);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(101, 29);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 0;
            this.simpleButtonCancel.Text = "Apply";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.vGridControlProps);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(296, 407);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(296, 407);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.vGridControlProps;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(274, 352);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonCancel;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(169, 352);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(105, 33);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(105, 33);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(105, 33);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 352);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(169, 33);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // FormAccuDrawConfig
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(296, 407);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAccuDrawConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AccuDraw Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbxItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
