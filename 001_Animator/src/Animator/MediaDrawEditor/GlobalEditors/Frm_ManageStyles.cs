/*
 * Lets the user maintain a list of groups and the brush and pen styles under each group, stored as
 * a DataSet in an XML file under EditorSession.LastMessage. EnterDialog loads that file or creates
 * it with an empty schema, fills the group list, shows the form modally and writes the whole set
 * back only when the result is OK. The button and list handlers change the DataTables and the two
 * list boxes together, and they depend on positions matching. A group's index in lstGroups is its
 * index in the groups table. A style's index in lstStyles is its index among the selected group's
 * child rows. SyleChanged turns a style row's stored XML into BrushStyle and PenStyle objects,
 * passes them to Frm_EditStyle and stores the re-serialized XML back in the row.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using Lorbefen.MediaGis.Core;
using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Open this form through EnterDialog rather than ShowDialog: only EnterDialog creates the data
    /// set and tables, and every handler below dereferences them.
    /// </summary>
    public class Frm_ManageStyles : XtraForm
    {
        #region Data Members

        /// <summary>
        /// Holds both tables and their relation. It is rebuilt on every EnterDialog call, so edits
        /// made in a cancelled session are not carried into the next one.
        /// </summary>
        private DataSet m_activeDataSet;
        /// <summary>
        /// Group rows. Their order must stay identical to the order of lstGroups items, because
        /// every handler indexes Rows by lstGroups.SelectedIndex.
        /// </summary>
        private DataTable m_dgorupsTable;
        /// <summary>
        /// Style rows, each tied to its group through the column keyed 6998, which holds that
        /// group's auto-increment key.
        /// </summary>
        private DataTable m_stylesTable;
        /// <summary>
        /// Raised while the style list is being refilled or a new style is being selected.
        /// GroupsListSelectedIndexChanged does nothing while it is set.
        /// </summary>
        private bool m_bChanged;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraEditors.ListBoxControl lstStyles;
        private DevExpress.XtraEditors.ListBoxControl lstGroups;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGroups;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemStyles;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnRemoveStyle;
        private DevExpress.XtraEditors.SimpleButton btnAddStyle;
        private DevExpress.XtraEditors.SimpleButton btnRemoveGroup;
        private DevExpress.XtraEditors.SimpleButton btnAddGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAddGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRemoveGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAddStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRemoveStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton btnRenameStyle;
        private DevExpress.XtraEditors.SimpleButton btnRenameGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRenameGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRenameStyle;
        private DevExpress.XtraEditors.SimpleButton btnEditStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemEditStyle;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupGroups;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupStyles;

        #endregion

        #region Constructors

	    private IContainer components = null;

        public Frm_ManageStyles()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

	    /// <summary>
	    /// Builds the layout: the group and style panels side by side with a splitter between them,
	    /// and Ok and Cancel below. It also wires each button and list event to the handlers below.
	    /// Ok and Cancel carry DialogResult values, so clicking them, or pressing Enter or Esc
	    /// through AcceptButton and CancelButton, closes the modal dialog without a click handler.
	    /// </summary>
	    private void InitializeComponent()
	    {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_ManageStyles));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnEditStyle = new DevExpress.XtraEditors.SimpleButton();
            this.btnRenameStyle = new DevExpress.XtraEditors.SimpleButton();
            this.btnRenameGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveStyle = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddStyle = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddGroup = new DevExpress.XtraEditors.SimpleButton();
            this.lstStyles = new DevExpress.XtraEditors.ListBoxControl();
            this.lstGroups = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutGroupGroups = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemGroups = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAddGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemRemoveGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemRenameGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupStyles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemStyles = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAddStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemEditStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemRemoveStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemRenameStyle = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemoveGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRenameGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEditStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemoveStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRenameStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnEditStyle);
            this.layoutControl1.Controls.Add(this.btnRenameStyle);
            this.layoutControl1.Controls.Add(this.btnRenameGroup);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnRemoveStyle);
            this.layoutControl1.Controls.Add(this.btnAddStyle);
            this.layoutControl1.Controls.Add(this.btnRemoveGroup);
            this.layoutControl1.Controls.Add(this.btnAddGroup);
            this.layoutControl1.Controls.Add(this.lstStyles);
            this.layoutControl1.Controls.Add(this.lstGroups);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutRoot;
            this.layoutControl1.Size = new System.Drawing.Size(641, 354);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // btnEditStyle
            // 
            this.btnEditStyle.Location = new System.Drawing.Point(398, 273);
            this.btnEditStyle.Name = StringResources.GetString(87256);
            this.btnEditStyle.Size = new System.Drawing.Size(56, 22);
            this.btnEditStyle.StyleController = this.layoutControl1;
            this.btnEditStyle.TabIndex = 14;
            this.btnEditStyle.Text = StringResources.GetString(6483);
            this.btnEditStyle.Click += BtnEditStyleClick;
            // 
            // btnRenameStyle
            // 
            this.btnRenameStyle.Location = new System.Drawing.Point(531, 273);
            this.btnRenameStyle.Name = StringResources.GetString(87146);
            this.btnRenameStyle.Size = new System.Drawing.Size(84, 22);
            this.btnRenameStyle.StyleController = this.layoutControl1;
            this.btnRenameStyle.TabIndex = 13;
            this.btnRenameStyle.Text = StringResources.GetString(87175);
            this.btnRenameStyle.Click += RenameStyleClick;
            // 
            // btnRenameGroup
            // 
            this.btnRenameGroup.Location = new System.Drawing.Point(184, 273);
            this.btnRenameGroup.Name = StringResources.GetString(34317);
            this.btnRenameGroup.Size = new System.Drawing.Size(89, 22);
            this.btnRenameGroup.StyleController = this.layoutControl1;
            this.btnRenameGroup.TabIndex = 12;
            this.btnRenameGroup.Text = StringResources.GetString(87313);
            this.btnRenameGroup.Click += RenameGroupClick;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(434, 312);
            this.btnOk.Name = StringResources.GetString(6376);
            this.btnOk.Size = new System.Drawing.Size(89, 29);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = StringResources.GetString(6387);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(527, 312);
            this.btnCancel.Name = StringResources.GetString(6344);
            this.btnCancel.Size = new System.Drawing.Size(101, 29);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = StringResources.GetString(6363);
            // 
            // btnRemoveStyle
            // 
            this.btnRemoveStyle.Location = new System.Drawing.Point(458, 273);
            this.btnRemoveStyle.Name = StringResources.GetString(87202);
            this.btnRemoveStyle.Size = new System.Drawing.Size(69, 22);
            this.btnRemoveStyle.StyleController = this.layoutControl1;
            this.btnRemoveStyle.TabIndex = 9;
            this.btnRemoveStyle.Text = StringResources.GetString(87231);
            this.btnRemoveStyle.Click += BtnRemoveStyleClick;
            // 
            // btnAddStyle
            // 
            this.btnAddStyle.Location = new System.Drawing.Point(309, 273);
            this.btnAddStyle.Name = StringResources.GetString(87271);
            this.btnAddStyle.Size = new System.Drawing.Size(85, 22);
            this.btnAddStyle.StyleController = this.layoutControl1;
            this.btnAddStyle.TabIndex = 8;
            this.btnAddStyle.Text = StringResources.GetString(87294);
            this.btnAddStyle.Click += BtnAddStyleClick;
            // 
            // btnRemoveGroup
            // 
            this.btnRemoveGroup.Location = new System.Drawing.Point(99, 273);
            this.btnRemoveGroup.Name = StringResources.GetString(87340);
            this.btnRemoveGroup.Size = new System.Drawing.Size(81, 22);
            this.btnRemoveGroup.StyleController = this.layoutControl1;
            this.btnRemoveGroup.TabIndex = 7;
            this.btnRemoveGroup.Text = StringResources.GetString(138240);
            this.btnRemoveGroup.Click += BtnRemoveGroupClick;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(26, 273);
            this.btnAddGroup.Name = StringResources.GetString(87396);
            this.btnAddGroup.Size = new System.Drawing.Size(69, 22);
            this.btnAddGroup.StyleController = this.layoutControl1;
            this.btnAddGroup.TabIndex = 6;
            this.btnAddGroup.Text = StringResources.GetString(87419);
            this.btnAddGroup.Click += BtnAddGroupClick;
            // 
            // lstStyles
            // 
            this.lstStyles.Location = new System.Drawing.Point(309, 62);
            this.lstStyles.Name = StringResources.GetString(87440);
            this.lstStyles.Size = new System.Drawing.Size(306, 207);
            this.lstStyles.StyleController = this.layoutControl1;
            this.lstStyles.TabIndex = 5;
            this.lstStyles.DoubleClick += StyleItemDoubleClick;
            // 
            // lstGroups
            // 
            this.lstGroups.Location = new System.Drawing.Point(26, 62);
            this.lstGroups.Name = StringResources.GetString(87457);
            this.lstGroups.Size = new System.Drawing.Size(247, 207);
            this.lstGroups.StyleController = this.layoutControl1;
            this.lstGroups.TabIndex = 4;
            this.lstGroups.SelectedIndexChanged += GroupsListSelectedIndexChanged;
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = StringResources.GetString(5494);
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemCancel,
            this.layoutItemOk,
            this.emptySpaceItem1,
            this.splitterItem1,
            this.layoutGroupGroups,
            this.layoutGroupStyles});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = StringResources.GetString(5533);
            this.layoutRoot.Size = new System.Drawing.Size(641, 354);
            this.layoutRoot.Text = StringResources.GetString(5533);
            this.layoutRoot.TextVisible = false;
            // 
            // layoutItemCancel
            // 
            this.layoutItemCancel.Control = this.btnCancel;
            this.layoutItemCancel.CustomizationFormText = StringResources.GetString(6175);
            this.layoutItemCancel.Location = new System.Drawing.Point(514, 299);
            this.layoutItemCancel.MaxSize = new System.Drawing.Size(105, 33);
            this.layoutItemCancel.MinSize = new System.Drawing.Size(105, 33);
            this.layoutItemCancel.Name = StringResources.GetString(6175);
            this.layoutItemCancel.Size = new System.Drawing.Size(105, 33);
            this.layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemCancel.Text = StringResources.GetString(6175);
            this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.btnOk;
            this.layoutItemOk.CustomizationFormText = StringResources.GetString(35039);
            this.layoutItemOk.Location = new System.Drawing.Point(421, 299);
            this.layoutItemOk.MaxSize = new System.Drawing.Size(93, 33);
            this.layoutItemOk.MinSize = new System.Drawing.Size(93, 33);
            this.layoutItemOk.Name = StringResources.GetString(35039);
            this.layoutItemOk.Size = new System.Drawing.Size(93, 33);
            this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemOk.Text = StringResources.GetString(35039);
            this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.TextToControlDistance = 0;
            this.layoutItemOk.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 299);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(421, 33);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = StringResources.GetString(53175);
            this.splitterItem1.Location = new System.Drawing.Point(277, 0);
            this.splitterItem1.Name = StringResources.GetString(53175);
            this.splitterItem1.Size = new System.Drawing.Size(6, 299);
            // 
            // layoutGroupGroups
            // 
            this.layoutGroupGroups.CustomizationFormText = StringResources.GetString(138267);
            this.layoutGroupGroups.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemGroups,
            this.layoutItemAddGroup,
            this.layoutItemRemoveGroup,
            this.layoutItemRenameGroup});
            this.layoutGroupGroups.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupGroups.Name = StringResources.GetString(5869);
            this.layoutGroupGroups.Size = new System.Drawing.Size(277, 299);
            this.layoutGroupGroups.Text = StringResources.GetString(138267);
            // 
            // layoutItemGroups
            // 
            this.layoutItemGroups.Control = this.lstGroups;
            this.layoutItemGroups.CustomizationFormText = StringResources.GetString(138292);
            this.layoutItemGroups.Location = new System.Drawing.Point(0, 0);
            this.layoutItemGroups.Name = StringResources.GetString(5784);
            this.layoutItemGroups.Size = new System.Drawing.Size(251, 227);
            this.layoutItemGroups.Text = StringResources.GetString(87536);
            this.layoutItemGroups.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemGroups.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutItemAddGroup
            // 
            this.layoutItemAddGroup.Control = this.btnAddGroup;
            this.layoutItemAddGroup.CustomizationFormText = StringResources.GetString(5679);
            this.layoutItemAddGroup.Location = new System.Drawing.Point(0, 227);
            this.layoutItemAddGroup.Name = StringResources.GetString(5679);
            this.layoutItemAddGroup.Size = new System.Drawing.Size(73, 26);
            this.layoutItemAddGroup.Text = StringResources.GetString(5679);
            this.layoutItemAddGroup.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAddGroup.TextToControlDistance = 0;
            this.layoutItemAddGroup.TextVisible = false;
            // 
            // layoutItemRemoveGroup
            // 
            this.layoutItemRemoveGroup.Control = this.btnRemoveGroup;
            this.layoutItemRemoveGroup.CustomizationFormText = StringResources.GetString(5716);
            this.layoutItemRemoveGroup.Location = new System.Drawing.Point(73, 227);
            this.layoutItemRemoveGroup.Name = StringResources.GetString(5716);
            this.layoutItemRemoveGroup.Size = new System.Drawing.Size(85, 26);
            this.layoutItemRemoveGroup.Text = StringResources.GetString(5716);
            this.layoutItemRemoveGroup.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemRemoveGroup.TextToControlDistance = 0;
            this.layoutItemRemoveGroup.TextVisible = false;
            // 
            // layoutItemRenameGroup
            // 
            this.layoutItemRenameGroup.Control = this.btnRenameGroup;
            this.layoutItemRenameGroup.CustomizationFormText = StringResources.GetString(35526);
            this.layoutItemRenameGroup.Location = new System.Drawing.Point(158, 227);
            this.layoutItemRenameGroup.Name = StringResources.GetString(35526);
            this.layoutItemRenameGroup.Size = new System.Drawing.Size(93, 26);
            this.layoutItemRenameGroup.Text = StringResources.GetString(35526);
            this.layoutItemRenameGroup.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemRenameGroup.TextToControlDistance = 0;
            this.layoutItemRenameGroup.TextVisible = false;
            // 
            // layoutGroupStyles
            // 
            this.layoutGroupStyles.CustomizationFormText = StringResources.GetString(138309);
            this.layoutGroupStyles.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemStyles,
            this.layoutItemAddStyle,
            this.layoutItemEditStyle,
            this.layoutItemRemoveStyle,
            this.layoutItemRenameStyle});
            this.layoutGroupStyles.Location = new System.Drawing.Point(283, 0);
            this.layoutGroupStyles.Name = StringResources.GetString(6034);
            this.layoutGroupStyles.Size = new System.Drawing.Size(336, 299);
            this.layoutGroupStyles.Text = StringResources.GetString(138309);
            // 
            // layoutItemStyles
            // 
            this.layoutItemStyles.Control = this.lstStyles;
            this.layoutItemStyles.CustomizationFormText = StringResources.GetString(138380);
            this.layoutItemStyles.Location = new System.Drawing.Point(0, 0);
            this.layoutItemStyles.Name = StringResources.GetString(5589);
            this.layoutItemStyles.Size = new System.Drawing.Size(310, 227);
            this.layoutItemStyles.Text = StringResources.GetString(138443);
            this.layoutItemStyles.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemStyles.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutItemAddStyle
            // 
            this.layoutItemAddStyle.Control = this.btnAddStyle;
            this.layoutItemAddStyle.CustomizationFormText = StringResources.GetString(5939);
            this.layoutItemAddStyle.Location = new System.Drawing.Point(0, 227);
            this.layoutItemAddStyle.Name = StringResources.GetString(5939);
            this.layoutItemAddStyle.Size = new System.Drawing.Size(89, 26);
            this.layoutItemAddStyle.Text = StringResources.GetString(5939);
            this.layoutItemAddStyle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAddStyle.TextToControlDistance = 0;
            this.layoutItemAddStyle.TextVisible = false;
            // 
            // layoutItemEditStyle
            // 
            this.layoutItemEditStyle.Control = this.btnEditStyle;
            this.layoutItemEditStyle.CustomizationFormText = StringResources.GetString(35691);
            this.layoutItemEditStyle.Location = new System.Drawing.Point(89, 227);
            this.layoutItemEditStyle.Name = StringResources.GetString(35691);
            this.layoutItemEditStyle.Size = new System.Drawing.Size(60, 26);
            this.layoutItemEditStyle.Text = StringResources.GetString(35691);
            this.layoutItemEditStyle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemEditStyle.TextToControlDistance = 0;
            this.layoutItemEditStyle.TextVisible = false;
            // 
            // layoutItemRemoveStyle
            // 
            this.layoutItemRemoveStyle.Control = this.btnRemoveStyle;
            this.layoutItemRemoveStyle.CustomizationFormText = StringResources.GetString(6092);
            this.layoutItemRemoveStyle.Location = new System.Drawing.Point(149, 227);
            this.layoutItemRemoveStyle.Name = StringResources.GetString(6092);
            this.layoutItemRemoveStyle.Size = new System.Drawing.Size(73, 26);
            this.layoutItemRemoveStyle.Text = StringResources.GetString(6092);
            this.layoutItemRemoveStyle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemRemoveStyle.TextToControlDistance = 0;
            this.layoutItemRemoveStyle.TextVisible = false;
            // 
            // layoutItemRenameStyle
            // 
            this.layoutItemRenameStyle.Control = this.btnRenameStyle;
            this.layoutItemRenameStyle.CustomizationFormText = StringResources.GetString(35448);
            this.layoutItemRenameStyle.Location = new System.Drawing.Point(222, 227);
            this.layoutItemRenameStyle.Name = StringResources.GetString(35448);
            this.layoutItemRenameStyle.Size = new System.Drawing.Size(88, 26);
            this.layoutItemRenameStyle.Text = StringResources.GetString(35448);
            this.layoutItemRenameStyle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemRenameStyle.TextToControlDistance = 0;
            this.layoutItemRenameStyle.TextVisible = false;
            // 
            // Frm_ManageStyles
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(641, 354);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(138468);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(138501);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemoveGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRenameGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEditStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemoveStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRenameStyle)).EndInit();
            this.ResumeLayout(false);
       }

        #endregion

        #region Public Methods

        public DialogResult EnterDialog()
        {
            m_activeDataSet = new DataSet(StringResources.GetString(80453));
            // One fixed file under EditorSession.LastMessage is both read at open and written on
            // OK.
            String tmpStyleFilePath = Path.Combine(EditorSession.LastMessage, StringResources.GetString(138205));

            if (File.Exists(tmpStyleFilePath))
            {
                // ReadSchema restores the columns, keys and relation that were saved with
                // WriteSchema, so both tables can be looked up by name afterwards.
                m_activeDataSet.ReadXml(tmpStyleFilePath, XmlReadMode.ReadSchema);
                m_dgorupsTable = m_activeDataSet.Tables[StringResources.GetString(87855)];
                m_stylesTable = m_activeDataSet.Tables[StringResources.GetString(80453)];
            }
            else
            {
                // No file yet: the schema is built by hand, starting with the groups table.
                m_dgorupsTable = new DataTable(StringResources.GetString(87855));

                // Auto-increment key seeded at 1 with step 1, so the first group added gets key 1,
                // the next gets 2, and so on.
                var dataColumn = new DataColumn(StringResources.GetString(87868), typeof (int));
                dataColumn.AllowDBNull = false;
                dataColumn.AutoIncrement = true;
                dataColumn.AutoIncrementSeed = 1;
                dataColumn.AutoIncrementStep = 1;
                dataColumn.Caption = StringResources.GetString(87868);
                m_dgorupsTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn(StringResources.GetString(87875), typeof (string));
                dataColumn.Caption = StringResources.GetString(87875);
                m_dgorupsTable.Columns.Add(dataColumn);
                m_dgorupsTable.PrimaryKey = new[] {m_dgorupsTable.Columns[StringResources.GetString(87868)]};
                m_activeDataSet.Tables.Add(m_dgorupsTable);


                m_stylesTable = new DataTable(StringResources.GetString(80453));

                // The style table has its own key sequence, also counting 1, 2, 3 independently of
                // the group keys.
                dataColumn = new DataColumn(StringResources.GetString(87868), typeof (int));
                dataColumn.AllowDBNull = false;
                dataColumn.AutoIncrement = true;
                dataColumn.AutoIncrementSeed = 1;
                dataColumn.AutoIncrementStep = 1;
                m_stylesTable.Columns.Add(dataColumn);
                // Foreign-key column. BtnAddStyleClick copies the owning group's key into it.
                dataColumn = new DataColumn(StringResources.GetString(6998), typeof (int));
                m_stylesTable.Columns.Add(dataColumn);
                dataColumn = new DataColumn(StringResources.GetString(87875), typeof (string));
                m_stylesTable.Columns.Add(dataColumn);
                // These two string columns hold serialized XML for the brush and the pen. They
                // stay DBNull until the style is first edited.
                dataColumn = new DataColumn(StringResources.GetString(87884), typeof (string));
                m_stylesTable.Columns.Add(dataColumn);
                dataColumn = new DataColumn(StringResources.GetString(87903), typeof (string));
                m_stylesTable.Columns.Add(dataColumn);
                m_stylesTable.PrimaryKey = new[] {m_stylesTable.Columns[StringResources.GetString(87868)]};
                m_activeDataSet.Tables.Add(m_stylesTable);

                // Links the group key to the style column keyed 6998. For a group row with key 2,
                // GetChildRows returns every style row whose 6998 value is 2. The relation is
                // named so the handlers can fetch it by name.
                DataRelation tmpRelation = m_activeDataSet.Relations.Add(m_dgorupsTable.Columns[StringResources.GetString(87868)], m_stylesTable.Columns[StringResources.GetString(6998)]);
                tmpRelation.RelationName = StringResources.GetString(88012);

                // The empty schema is written at once, so the next call takes the ReadXml branch
                // even if this dialog is cancelled.
                m_activeDataSet.WriteXml(tmpStyleFilePath, XmlWriteMode.WriteSchema);
            }


            ShowInfoBindindItems();

            // Preselecting the first group shows its styles as soon as the form opens; with no
            // groups both lists stay empty.
            if (lstGroups.Items.Count > 0)
            {
                lstGroups.SelectedIndex = 0;
                ShowSkinItems();
            }

            DialogResult tmpResult = base.ShowDialog();
            if (tmpResult != DialogResult.OK)
            {
                return tmpResult;
            }
            // Only OK persists. The whole data set, including all add, remove, rename and edit
            // changes, is rewritten in one go.
            m_activeDataSet.WriteXml(tmpStyleFilePath, XmlWriteMode.WriteSchema);
            return tmpResult;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Appends one item per group row in table order, which sets up the index alignment the
        /// handlers rely on. It does not clear the list first, so it should run once on a freshly
        /// built form.
        /// </summary>
        private void ShowInfoBindindItems()
        {
            foreach (DataRow row in m_dgorupsTable.Rows)
	        {
                var i = lstGroups.Items.Add(Convert.ToString(row[StringResources.GetString(87875)]));
            }
        }
        private void BtnRemoveGroupClick(object sender, EventArgs e)
        {
            // With no group selected there is nothing to remove.
            if (lstGroups.SelectedIndex < 0)
            {
                return;
            }
            int tmpIndex = lstGroups.SelectedIndex;

            DataRow row = m_dgorupsTable.Rows[tmpIndex];

            DataRelation tmpRelation = m_activeDataSet.Relations[StringResources.GetString(88012)];
            // Collects the group's styles before the group row goes away, while the relation can
            // still find them.
            DataRow[] tmpSkinrows = row.GetChildRows(tmpRelation);

            foreach (DataRow tmpSkinrow in tmpSkinrows)
            {
                // Each style of the group is removed explicitly, so none is left holding a key of
                // a group that no longer exists.
                m_stylesTable.Rows.Remove(tmpSkinrow);
            }

            // Rows.RemoveAt takes the row out of the collection, so later rows shift down by one,
            // exactly as the list items do on the next line.
            m_dgorupsTable.Rows.RemoveAt(tmpIndex);
            lstGroups.Items.RemoveAt(tmpIndex);
        }

        private void BtnAddGroupClick(object sender, EventArgs e)
        {
            var frm = new Frm_AddGroup();
            // An empty result, such as a cancelled prompt, shows a message and adds nothing.
            string txt = frm.EnterDialog(string.Empty);

            if (string.IsNullOrEmpty(txt))
            {
                XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }

            DataRow row = m_dgorupsTable.NewRow();
            row[StringResources.GetString(87875)] = txt;
            // The key column fills itself from the auto-increment sequence when the row is added.
            m_dgorupsTable.Rows.Add(row);

            lstGroups.Items.Add(txt);
            // Selecting the new last item fires GroupsListSelectedIndexChanged, which clears the
            // style list because the new group has no styles yet.
            lstGroups.SelectedIndex = lstGroups.Items.Count - 1;

        }

        private void GroupsListSelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the refresh while a refill is already under way.
            if (m_bChanged)
            {
                return;
            }
            ShowSkinItems();
        }

        /// <summary>
        /// Rebuilds lstStyles from the child rows of the selected group, in the order GetChildRows
        /// returns them. The remove, rename and edit handlers later index that same array with
        /// lstStyles.SelectedIndex.
        /// </summary>
        private void ShowSkinItems()
        {
            lstStyles.Items.Clear();

            if (lstGroups.SelectedIndex < 0)
            {
                return;
            }

            DataRow row = m_dgorupsTable.Rows[lstGroups.SelectedIndex];

            // Takes the first relation in the set by position, which in a newly created schema is
            // the only one, the named relation.
            DataRelation tmpRelation = m_activeDataSet.Relations[0];
            DataRow[] tmpSkinrows = row.GetChildRows(tmpRelation);

            m_bChanged = true;
            // BeginUpdate and EndUpdate batch the item additions into one repaint.
            lstStyles.BeginUpdate();
            lstStyles.Items.Clear();
            
            foreach (DataRow tmpSkinrow in tmpSkinrows)
            {
                var i = lstStyles.Items.Add(tmpSkinrow[StringResources.GetString(87875)]);
            }

            lstStyles.EndUpdate();
            m_bChanged = false;
        }
        /// <summary>
        /// Maps the selected style back to its row by position among the selected group's child
        /// rows. This relies on GetChildRows returning them in the same order as when the list was
        /// filled.
        /// </summary>
        private void BtnRemoveStyleClick(object sender, EventArgs e)
        {
            if (lstStyles.SelectedIndex < 0 || lstGroups.SelectedIndex < 0)
            {
                return;
            }
            int i = lstGroups.SelectedIndex;
            DataRow row1 = m_dgorupsTable.Rows[i];

            DataRelation tmpRelation = m_activeDataSet.Relations[StringResources.GetString(88012)];
            DataRow[] childRows = row1.GetChildRows(tmpRelation);

            m_stylesTable.Rows.Remove(childRows[lstStyles.SelectedIndex]);

            lstStyles.Items.RemoveAt(lstStyles.SelectedIndex);
        }
        private void BtnAddStyleClick(object sender, EventArgs e)
        {
            // A style cannot exist without a group, so an empty group selection stops here with a
            // message.
            if (lstGroups.SelectedIndex < 0)
            {
                DialogResult tmpResult = XtraMessageBox.Show(StringResources.GetString(88084));
                return;
            }
            var frm = new Frm_AddGroup();
            string txt = frm.EnterDialog(string.Empty);

            if (string.IsNullOrEmpty(txt))
            {
                DialogResult tmpResult = XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }


            DataRow tmpGroupRow = m_dgorupsTable.Rows[lstGroups.SelectedIndex];

            DataRow row = m_stylesTable.NewRow();
            // Ties the new style to the selected group by copying that group's key into the
            // foreign-key column.
            row[StringResources.GetString(6998)] = tmpGroupRow[StringResources.GetString(87868)];
            row[StringResources.GetString(87875)] = txt;
            // Both XML columns start empty, so the editor opened below starts from newly
            // constructed BrushStyle and PenStyle objects.
            row[StringResources.GetString(87903)] = DBNull.Value;
            row[StringResources.GetString(87884)] = DBNull.Value;
            m_stylesTable.Rows.Add(row);

            // The flag is held across the selection change so that only the explicit SyleChanged
            // call below reacts to the new style.
            m_bChanged = true;
            lstStyles.Items.Add(txt);
            lstStyles.SelectedIndex = lstStyles.Items.Count - 1;
            m_bChanged = false;

            // Opens the editor for the new style right away. Cancelling it leaves the style with
            // empty XML columns.
            SyleChanged();
        }

        /// <summary>
        /// Handles add, edit and double-click. It does nothing unless both a group and a style are
        /// selected.
        /// </summary>
        private void SyleChanged()
        {
            if (lstStyles.SelectedIndex < 0 || lstGroups.SelectedIndex < 0)
            {
                return;
            }
            int i = lstGroups.SelectedIndex;
            DataRow row = m_dgorupsTable.Rows[i];

            DataRelation tmpRelation = m_activeDataSet.Relations[StringResources.GetString(88012)];
            DataRow[] skinrows = row.GetChildRows(tmpRelation);

            DataRow skinrow = skinrows[lstStyles.SelectedIndex];

            // If the stored XML is missing or empty, this newly constructed object is passed to
            // the editor unchanged.
            var tmpBrushStyle = new BrushStyle();

            var brushStyle = !(Convert.IsDBNull(skinrow[StringResources.GetString(87884)])) ? (String) skinrow[StringResources.GetString(87884)] : string.Empty;
            if (!string.IsNullOrEmpty(brushStyle))
            {
                var settings1 = new XmlReaderSettings
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true,
                    CloseInput = true
                };

                {
                    using (var sw1 = new StringReader(brushStyle))
                    {
                        // With XmlResolver set to null, no external resources are fetched while
                        // the stored text is parsed.
                        using (var reader1 = new XmlTextReader(sw1) { XmlResolver = null })
                        {
                            using (XmlReader xr1 = XmlReader.Create(reader1, settings1))
                            {
                                // MoveToContent moves past the declaration to the wrapper element
                                // that the writer below produces. Read then walks its descendants
                                // to find the brush element.
                                xr1.MoveToContent();

                                while (xr1.Read())
                                {
                                    switch (xr1.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            // Case-insensitive match on the element name, which is
                                            // the same key as the column the XML came from.
                                            if (String.Compare(xr1.LocalName, StringResources.GetString(87884), true) == 0)
                                            {
                                                tmpBrushStyle.LoadFromXml(xr1, StringResources.GetString(87884));
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            var tmpPenStyle = new PenStyle();
            // The brushStyle variable is reused here to hold the pen column's XML, which is parsed
            // the same way as the brush.
            brushStyle = !(Convert.IsDBNull(skinrow[StringResources.GetString(87903)])) ? (String) skinrow[StringResources.GetString(87903)] : string.Empty;
            if (!string.IsNullOrEmpty(brushStyle))
            {
                var settings1 = new XmlReaderSettings
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true,
                    CloseInput = true
                };

                {
                    using (var sw1 = new StringReader(brushStyle))
                    {
                        using (var reader1 = new XmlTextReader(sw1) { XmlResolver = null })
                        {
                            using (XmlReader xr1 = XmlReader.Create(reader1, settings1))
                            {
                                xr1.MoveToContent();

                                while (xr1.Read())
                                {
                                    switch (xr1.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            if (String.Compare(xr1.LocalName, StringResources.GetString(87903), true) == 0)
                                            {
                                                tmpPenStyle.LoadFromXml(xr1, StringResources.GetString(87903));
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            var frm = new Frm_EditStyle();

            // On cancel the row is left as it was. The objects handed to the editor are simply
            // discarded.
            if (frm.EnterDialog(tmpBrushStyle, tmpPenStyle) != DialogResult.OK)
            {
                return;
            }

            var outputSettings = new XmlWriterSettings();
            outputSettings.NewLineChars = Environment.NewLine;
            outputSettings.Indent = true;
            outputSettings.IndentChars = new string(' ', 4);
            outputSettings.Encoding = new UTF8Encoding(false);
            var builder = new StringBuilder();

            // The brush is written inside a wrapper element keyed 88123, the shape the reader
            // above expects to find on the next edit.
            using (var w1 = XmlWriter.Create(builder, outputSettings))
            {
                w1.WriteStartDocument();
                w1.WriteStartElement(StringResources.GetString(88123));
                tmpBrushStyle.SaveToXml(w1, StringResources.GetString(87884));
                w1.WriteEndElement();
                w1.WriteEndDocument();
                w1.Flush();
                w1.Close();
                // Assigned after Flush and Close, so the builder holds the complete document.
                skinrow[StringResources.GetString(87884)] = builder.ToString();
            } 

            outputSettings = new XmlWriterSettings();
            outputSettings.NewLineChars = Environment.NewLine;
            outputSettings.Indent = true;
            outputSettings.IndentChars = new string(' ', 4);
            outputSettings.Encoding = new UTF8Encoding(false);
            builder = new StringBuilder();

            using (var w1 = XmlWriter.Create(builder, outputSettings))
            {
                w1.WriteStartDocument();
                w1.WriteStartElement(StringResources.GetString(88123));
                // The pen is serialized the same way into its own column, again with its own
                // wrapper.
                tmpPenStyle.SaveToXml(w1, StringResources.GetString(87903));
                w1.WriteEndElement();
                w1.WriteEndDocument();
                w1.Flush();
                w1.Close();
                skinrow[StringResources.GetString(87903)] = builder.ToString();
            } 


        }
        private void BtnEditStyleClick(object sender, EventArgs e)
        {
            // Edit, double-click and add all go through the same load, edit and store path.
            SyleChanged();
        }
        private void StyleItemDoubleClick(object sender, EventArgs e)
        {
            SyleChanged();
        }
        private void RenameGroupClick(object sender, EventArgs e)
        {
            if (lstGroups.SelectedIndex < 0)
            {
                return;
            }

            // Takes the group row at the selected index. Its current text, read from the column
            // keyed 88132, is passed to the prompt as the starting value.
            int i = lstGroups.SelectedIndex;
            DataRow row = m_dgorupsTable.Rows[i];
            var frm = new Frm_AddGroup();
            string txt = frm.EnterDialog(Convert.ToString(row[StringResources.GetString(88132)]));

            if (string.IsNullOrEmpty(txt))
            {
                DialogResult tmpResult = XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }
            // The table row and the list item are both updated, so the two stay in step without
            // refilling the list.
            row[StringResources.GetString(87875)] = txt;
            lstGroups.Items[lstGroups.SelectedIndex] = txt;
        }
        private void RenameStyleClick(object sender, EventArgs e)
        {
            if (lstStyles.SelectedIndex < 0)
            {
                return;
            }

            // Finds the style row the same way the other style handlers do, through the selected
            // group's child rows at the selected style's index.
            int i = lstGroups.SelectedIndex;
            DataRow row1 = m_dgorupsTable.Rows[i];

            DataRelation tmpRelation = m_activeDataSet.Relations[StringResources.GetString(88012)];
            DataRow[] childRows = row1.GetChildRows(tmpRelation);
            DataRow row = childRows[lstStyles.SelectedIndex];


            var frm = new Frm_AddGroup();
            string txt = frm.EnterDialog(Convert.ToString(row[StringResources.GetString(88132)]));

            if (string.IsNullOrEmpty(txt))
            {
                DialogResult tmpResult = XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }
            // An empty answer leaves the name unchanged, as in the group rename.
            row[StringResources.GetString(87875)] = txt;
            lstStyles.Items[lstStyles.SelectedIndex] = txt;

        }
        #endregion
    }
}
