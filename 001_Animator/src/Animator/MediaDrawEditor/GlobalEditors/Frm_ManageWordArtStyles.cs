/*
 * Manages a two-level catalog of word art styles kept in an XML file: named styles, and under each
 * style named detail entries whose font, glow, drop-shadow, brush and pen settings are stored as
 * XML strings, plus an outline effect byte. EnterDialog loads the file into a DataSet, or builds
 * the schema and writes an empty file if none exists, then fills the style list and shows the form
 * modally. The button and list handlers edit the DataTables and the two list boxes side by side.
 * The whole DataSet is written back to the file only when the dialog closes with OK. Both list
 * boxes are addressed purely by position, so list index i must match row i of the styles table, or
 * child row i of the selected style.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;
using Licensing;
namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// EnterDialog is the entry point: it creates the tables before showing the form and saves them
    /// afterwards. Showing the form some other way leaves the table fields null, and
    /// btnNewStyle_Click would fail on its first NewRow call.
    /// </summary>
    public class Frm_ManageWordArtStyles : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer container; Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ListBoxControl lbStyles;
        private DevExpress.XtraLayout.LayoutControlItem lciStyles;
        private DevExpress.XtraEditors.ListBoxControl lbItems;
        private DevExpress.XtraLayout.LayoutControlItem lciItems;
        private DevExpress.XtraEditors.SimpleButton btnNewStyle;
        private DevExpress.XtraLayout.LayoutControlItem lciNewStyle;
        private DevExpress.XtraEditors.SimpleButton btnDeleteStyle;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteStyle;
        private DevExpress.XtraEditors.SimpleButton btnEditStyleName;
        private DevExpress.XtraLayout.LayoutControlItem lciEditStyleName;
        private DevExpress.XtraEditors.SimpleButton btnNewStyleDetail;
        private DevExpress.XtraLayout.LayoutControlItem lciNewStyleDetail;
        private DevExpress.XtraEditors.SimpleButton btnEditStyleDetail;
        private DevExpress.XtraLayout.LayoutControlItem lciEditStyleDetail;
        private DevExpress.XtraEditors.SimpleButton btnDeleteItem;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteItem;
        private DevExpress.XtraEditors.SimpleButton btnEditStyleDetailTitle;
        private DevExpress.XtraLayout.LayoutControlItem lciEditStyleDetailTitle;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem lciOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup grpStyles;
        private DevExpress.XtraLayout.LayoutControlGroup grpItems;

        /// <summary>
        /// In-memory copy of the styles file, created anew on every EnterDialog call and written to
        /// disk only on OK.
        /// </summary>
        DataSet m_oWordArtStylesDataset = null;
        /// <summary>
        /// Parent table with columns id and Name; its row order defines the order of lbStyles
        /// entries.
        /// </summary>
        DataTable m_oStylesTable = null;
        /// <summary>
        /// Child table of style details, linked to a style through StyleId. It holds the per-detail
        /// XML strings and the Effect byte.
        /// </summary>
        DataTable m_oStylesDetailsTable = null;
        /// <summary>
        /// Set while code fills or selects list entries itself; while it is true,
        /// lbStyles_SelectedIndexChanged returns without rebuilding the detail list.
        /// </summary>
        bool m_bInternalSelectionChange = false;

        public Frm_ManageWordArtStyles()
        {
            InitializeComponent();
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
        /// Builds the layout: a left group with the style list and its new, delete and rename
        /// buttons, a right group with the detail list and its four buttons, and OK and Cancel
        /// buttons whose DialogResult values close the modal dialog. It also wires the click,
        /// double-click and selection events to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ManageWordArtStyles));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditStyleDetailTitle = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditStyleDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewStyleDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditStyleName = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteStyle = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewStyle = new DevExpress.XtraEditors.SimpleButton();
            this.lbItems = new DevExpress.XtraEditors.ListBoxControl();
            this.lbStyles = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grpStyles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciStyles = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditStyleName = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpItems = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewStyleDetail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditStyleDetail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditStyleDetailTitle = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStyles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditStyleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewStyleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditStyleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditStyleDetailTitle)).BeginInit();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.btnEditStyleDetailTitle);
            this.layoutControl1.Controls.Add(this.btnDeleteItem);
            this.layoutControl1.Controls.Add(this.btnEditStyleDetail);
            this.layoutControl1.Controls.Add(this.btnNewStyleDetail);
            this.layoutControl1.Controls.Add(this.btnEditStyleName);
            this.layoutControl1.Controls.Add(this.btnDeleteStyle);
            this.layoutControl1.Controls.Add(this.btnNewStyle);
            this.layoutControl1.Controls.Add(this.lbItems);
            this.layoutControl1.Controls.Add(this.lbStyles);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(367, 251, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(638, 339);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);

            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(552, 305);
            this.btnCancel.Name = StringResources.GetString(6344);
            this.btnCancel.Size = new System.Drawing.Size(74, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = StringResources.GetString(6363);

            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(473, 305);
            this.btnOK.Name = StringResources.GetString(6376);
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = StringResources.GetString(6387);

            this.btnEditStyleDetailTitle.Location = new System.Drawing.Point(529, 266);
            this.btnEditStyleDetailTitle.Name = StringResources.GetString(87146);
            this.btnEditStyleDetailTitle.Size = new System.Drawing.Size(84, 22);
            this.btnEditStyleDetailTitle.StyleController = this.layoutControl1;
            this.btnEditStyleDetailTitle.TabIndex = 14;
            this.btnEditStyleDetailTitle.Text = StringResources.GetString(87175);
            this.btnEditStyleDetailTitle.Click += new System.EventHandler(this.btnEditStyleDetailTitle_Click);

            this.btnDeleteItem.Location = new System.Drawing.Point(456, 266);
            this.btnDeleteItem.Name = StringResources.GetString(87202);
            this.btnDeleteItem.Size = new System.Drawing.Size(69, 22);
            this.btnDeleteItem.StyleController = this.layoutControl1;
            this.btnDeleteItem.TabIndex = 10;
            this.btnDeleteItem.Text = StringResources.GetString(87231);
            this.btnDeleteItem.Click += new System.EventHandler(this.DeleteItem_Click);

            this.btnEditStyleDetail.Location = new System.Drawing.Point(396, 266);
            this.btnEditStyleDetail.Name = StringResources.GetString(87256);
            this.btnEditStyleDetail.Size = new System.Drawing.Size(56, 22);
            this.btnEditStyleDetail.StyleController = this.layoutControl1;
            this.btnEditStyleDetail.TabIndex = 15;
            this.btnEditStyleDetail.Text = StringResources.GetString(6483);
            this.btnEditStyleDetail.Click += new System.EventHandler(this.btnEditStyleDetail_Click);

            this.btnNewStyleDetail.Location = new System.Drawing.Point(310, 266);
            this.btnNewStyleDetail.Name = StringResources.GetString(87271);
            this.btnNewStyleDetail.Size = new System.Drawing.Size(82, 22);
            this.btnNewStyleDetail.StyleController = this.layoutControl1;
            this.btnNewStyleDetail.TabIndex = 9;
            this.btnNewStyleDetail.Text = StringResources.GetString(87294);
            this.btnNewStyleDetail.Click += new System.EventHandler(this.btnNewStyleDetail_Click);

            this.btnEditStyleName.Location = new System.Drawing.Point(191, 266);
            this.btnEditStyleName.Name = StringResources.GetString(34317);
            this.btnEditStyleName.Size = new System.Drawing.Size(89, 22);
            this.btnEditStyleName.StyleController = this.layoutControl1;
            this.btnEditStyleName.TabIndex = 13;
            this.btnEditStyleName.Text = StringResources.GetString(87313);
            this.btnEditStyleName.Click += new System.EventHandler(this.btnEditStyleName_Click);

            this.btnDeleteStyle.Location = new System.Drawing.Point(98, 266);
            this.btnDeleteStyle.Name = StringResources.GetString(87340);
            this.btnDeleteStyle.Size = new System.Drawing.Size(89, 22);
            this.btnDeleteStyle.StyleController = this.layoutControl1;
            this.btnDeleteStyle.TabIndex = 8;
            this.btnDeleteStyle.Text = StringResources.GetString(87369);
            this.btnDeleteStyle.Click += new System.EventHandler(this.btnDeleteStyle_Click);

            this.btnNewStyle.Location = new System.Drawing.Point(25, 266);
            this.btnNewStyle.Name = StringResources.GetString(87396);
            this.btnNewStyle.Size = new System.Drawing.Size(69, 22);
            this.btnNewStyle.StyleController = this.layoutControl1;
            this.btnNewStyle.TabIndex = 7;
            this.btnNewStyle.Text = StringResources.GetString(87419);
            this.btnNewStyle.Click += new System.EventHandler(this.btnNewStyle_Click);

            this.lbItems.Location = new System.Drawing.Point(310, 61);
            this.lbItems.Name = StringResources.GetString(87440);
            this.lbItems.Size = new System.Drawing.Size(303, 201);
            this.lbItems.StyleController = this.layoutControl1;
            this.lbItems.TabIndex = 6;
            this.lbItems.DoubleClick += new System.EventHandler(this.lbItems_DoubleClick);

            this.lbStyles.Location = new System.Drawing.Point(25, 61);
            this.lbStyles.Name = StringResources.GetString(87457);
            this.lbStyles.Size = new System.Drawing.Size(255, 201);
            this.lbStyles.StyleController = this.layoutControl1;
            this.lbStyles.TabIndex = 5;
            this.lbStyles.SelectedIndexChanged += new System.EventHandler(this.lbStyles_SelectedIndexChanged);

            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciOK,
                this.lciCancel,
                this.emptySpaceItem1,
                this.grpStyles,
                this.grpItems});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(638, 339);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;

            this.lciOK.Control = this.btnOK;
            this.lciOK.CustomizationFormText = StringResources.GetString(35448);
            this.lciOK.Location = new System.Drawing.Point(461, 293);
            this.lciOK.MaxSize = new System.Drawing.Size(79, 26);
            this.lciOK.MinSize = new System.Drawing.Size(79, 26);
            this.lciOK.Name = StringResources.GetString(35448);
            this.lciOK.Size = new System.Drawing.Size(79, 26);
            this.lciOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOK.Text = StringResources.GetString(35448);
            this.lciOK.TextSize = new System.Drawing.Size(0, 0);
            this.lciOK.TextToControlDistance = 0;
            this.lciOK.TextVisible = false;

            this.lciCancel.Control = this.btnCancel;
            this.lciCancel.CustomizationFormText = StringResources.GetString(35691);
            this.lciCancel.Location = new System.Drawing.Point(540, 293);
            this.lciCancel.MaxSize = new System.Drawing.Size(78, 26);
            this.lciCancel.MinSize = new System.Drawing.Size(78, 26);
            this.lciCancel.Name = StringResources.GetString(35691);
            this.lciCancel.Size = new System.Drawing.Size(78, 26);
            this.lciCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCancel.Text = StringResources.GetString(35691);
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;

            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 293);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(461, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);

            this.grpStyles.CustomizationFormText = StringResources.GetString(87474);
            this.grpStyles.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciStyles,
                this.lciNewStyle,
                this.lciDeleteStyle,
                this.lciEditStyleName});
            this.grpStyles.Location = new System.Drawing.Point(0, 0);
            this.grpStyles.Name = StringResources.GetString(5869);
            this.grpStyles.Size = new System.Drawing.Size(285, 293);
            this.grpStyles.Text = StringResources.GetString(87474);

            this.lciStyles.Control = this.lbStyles;
            this.lciStyles.CustomizationFormText = StringResources.GetString(87503);
            this.lciStyles.Location = new System.Drawing.Point(0, 0);
            this.lciStyles.Name = StringResources.GetString(5784);
            this.lciStyles.Size = new System.Drawing.Size(259, 221);
            this.lciStyles.Text = StringResources.GetString(87536);
            this.lciStyles.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciStyles.TextSize = new System.Drawing.Size(67, 13);

            this.lciNewStyle.Control = this.btnNewStyle;
            this.lciNewStyle.CustomizationFormText = StringResources.GetString(5679);
            this.lciNewStyle.Location = new System.Drawing.Point(0, 221);
            this.lciNewStyle.Name = StringResources.GetString(5679);
            this.lciNewStyle.Size = new System.Drawing.Size(73, 26);
            this.lciNewStyle.Text = StringResources.GetString(5679);
            this.lciNewStyle.TextSize = new System.Drawing.Size(0, 0);
            this.lciNewStyle.TextToControlDistance = 0;
            this.lciNewStyle.TextVisible = false;

            this.lciDeleteStyle.Control = this.btnDeleteStyle;
            this.lciDeleteStyle.CustomizationFormText = StringResources.GetString(5716);
            this.lciDeleteStyle.Location = new System.Drawing.Point(73, 221);
            this.lciDeleteStyle.Name = StringResources.GetString(5716);
            this.lciDeleteStyle.Size = new System.Drawing.Size(93, 26);
            this.lciDeleteStyle.Text = StringResources.GetString(5716);
            this.lciDeleteStyle.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeleteStyle.TextToControlDistance = 0;
            this.lciDeleteStyle.TextVisible = false;

            this.lciEditStyleName.Control = this.btnEditStyleName;
            this.lciEditStyleName.CustomizationFormText = StringResources.GetString(5939);
            this.lciEditStyleName.Location = new System.Drawing.Point(166, 221);
            this.lciEditStyleName.Name = StringResources.GetString(5939);
            this.lciEditStyleName.Size = new System.Drawing.Size(93, 26);
            this.lciEditStyleName.Text = StringResources.GetString(5939);
            this.lciEditStyleName.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditStyleName.TextToControlDistance = 0;
            this.lciEditStyleName.TextVisible = false;

            this.grpItems.CustomizationFormText = StringResources.GetString(87561);
            this.grpItems.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciItems,
                this.lciNewStyleDetail,
                this.lciEditStyleDetail,
                this.lciDeleteItem,
                this.lciEditStyleDetailTitle});
            this.grpItems.Location = new System.Drawing.Point(285, 0);
            this.grpItems.Name = StringResources.GetString(6034);
            this.grpItems.Size = new System.Drawing.Size(333, 293);
            this.grpItems.Text = StringResources.GetString(87561);

            this.lciItems.Control = this.lbItems;
            this.lciItems.CustomizationFormText = StringResources.GetString(87636);
            this.lciItems.Location = new System.Drawing.Point(0, 0);
            this.lciItems.Name = StringResources.GetString(5589);
            this.lciItems.Size = new System.Drawing.Size(307, 221);
            this.lciItems.Text = StringResources.GetString(87715);
            this.lciItems.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciItems.TextSize = new System.Drawing.Size(67, 13);

            this.lciNewStyleDetail.Control = this.btnNewStyleDetail;
            this.lciNewStyleDetail.CustomizationFormText = StringResources.GetString(6092);
            this.lciNewStyleDetail.Location = new System.Drawing.Point(0, 221);
            this.lciNewStyleDetail.Name = StringResources.GetString(6092);
            this.lciNewStyleDetail.Size = new System.Drawing.Size(86, 26);
            this.lciNewStyleDetail.Text = StringResources.GetString(6092);
            this.lciNewStyleDetail.TextSize = new System.Drawing.Size(0, 0);
            this.lciNewStyleDetail.TextToControlDistance = 0;
            this.lciNewStyleDetail.TextVisible = false;

            this.lciEditStyleDetail.Control = this.btnEditStyleDetail;
            this.lciEditStyleDetail.CustomizationFormText = StringResources.GetString(6175);
            this.lciEditStyleDetail.Location = new System.Drawing.Point(86, 221);
            this.lciEditStyleDetail.Name = StringResources.GetString(6175);
            this.lciEditStyleDetail.Size = new System.Drawing.Size(60, 26);
            this.lciEditStyleDetail.Text = StringResources.GetString(6175);
            this.lciEditStyleDetail.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditStyleDetail.TextToControlDistance = 0;
            this.lciEditStyleDetail.TextVisible = false;

            this.lciDeleteItem.Control = this.btnDeleteItem;
            this.lciDeleteItem.CustomizationFormText = StringResources.GetString(35039);
            this.lciDeleteItem.Location = new System.Drawing.Point(146, 221);
            this.lciDeleteItem.Name = StringResources.GetString(35039);
            this.lciDeleteItem.Size = new System.Drawing.Size(73, 26);
            this.lciDeleteItem.Text = StringResources.GetString(35039);
            this.lciDeleteItem.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeleteItem.TextToControlDistance = 0;
            this.lciDeleteItem.TextVisible = false;

            this.lciEditStyleDetailTitle.Control = this.btnEditStyleDetailTitle;
            this.lciEditStyleDetailTitle.CustomizationFormText = StringResources.GetString(35526);
            this.lciEditStyleDetailTitle.Location = new System.Drawing.Point(219, 221);
            this.lciEditStyleDetailTitle.Name = StringResources.GetString(35526);
            this.lciEditStyleDetailTitle.Size = new System.Drawing.Size(88, 26);
            this.lciEditStyleDetailTitle.Text = StringResources.GetString(35526);
            this.lciEditStyleDetailTitle.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditStyleDetailTitle.TextToControlDistance = 0;
            this.lciEditStyleDetailTitle.TextVisible = false;

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(638, 339);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(87744);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(87791);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStyles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditStyleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewStyleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditStyleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditStyleDetailTitle)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the dialog result; the file on disk is rewritten only when that result is OK.
        /// </summary>
        public DialogResult EnterDialog()
        {
            //Load Styles from XML
            m_oWordArtStylesDataset = new DataSet("MediaStylesData");
            // The same path is used for loading, for the initial empty file and for the final
            // save.
            string sFilePath = Path.Combine(EditorSession.LastMessage, StringResources.GetString(87820));
            if (System.IO.File.Exists(sFilePath))
            {
                // ReadSchema takes column types, keys and relations from the schema stored in the
                // file, so the tables are then looked up by name. An indexer miss returns null, so
                // the file must contain both named tables.
                XmlReadMode eReadMode = m_oWordArtStylesDataset.ReadXml(sFilePath, XmlReadMode.ReadSchema);
                this.m_oStylesTable = m_oWordArtStylesDataset.Tables["Styles"];
                this.m_oStylesDetailsTable = m_oWordArtStylesDataset.Tables["MediaStylesData"];
            }
            else
            {
                // No file yet: build both tables, the relation and the schema in code.
                DataColumn oColumn;
                // Create new DataTable.
                m_oStylesTable = new DataTable("Styles");

                // Create new DataColumn, set DataType, ColumnName and add to DataTable.    
                oColumn = new DataColumn("id", typeof(System.Int32));
                oColumn.AllowDBNull = false;
                // Auto-increment gives each NewRow an id without the code assigning one; the first
                // style added to an empty table gets 1, the next 2.
                oColumn.AutoIncrement = true;
                oColumn.AutoIncrementSeed = 1;
                oColumn.AutoIncrementStep = 1;
                oColumn.Caption = "id";
                m_oStylesTable.Columns.Add(oColumn);

                // Create second column.
                oColumn = new DataColumn("Name", typeof(System.String));

                oColumn.Caption = "Name";
                m_oStylesTable.Columns.Add(oColumn);

                // id is the key that detail rows point at through StyleId.
                m_oStylesTable.PrimaryKey = new DataColumn[] { m_oStylesTable.Columns["id"] };
                // Add the new DataTable to the DataSet.
                m_oWordArtStylesDataset.Tables.Add(m_oStylesTable);

                m_oStylesDetailsTable = new DataTable("MediaStylesData");
                oColumn = new DataColumn("id", typeof(System.Int32));
                oColumn.AllowDBNull = false;
                oColumn.AutoIncrement = true;
                oColumn.AutoIncrementSeed = 1;
                oColumn.AutoIncrementStep = 1;
                m_oStylesDetailsTable.Columns.Add(oColumn);

                // Holds the parent style's id; btnNewStyleDetail_Click copies it from the selected
                // style row.
                oColumn = new DataColumn("StyleId", typeof(System.Int32));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                oColumn = new DataColumn("Name", typeof(System.String));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                oColumn = new DataColumn("BrushStyle", typeof(System.String));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                oColumn = new DataColumn("PenStyle", typeof(System.String));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                oColumn = new DataColumn("FontStyle", typeof(System.String));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                // Stored as a byte and cast to OutlineEffect when a detail is edited.
                oColumn = new DataColumn("Effect", typeof(System.Byte));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                oColumn = new DataColumn("GlowStyle", typeof(System.String));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                oColumn = new DataColumn("DropShadowStyle", typeof(System.String));
                m_oStylesDetailsTable.Columns.Add(oColumn);

                m_oStylesDetailsTable.PrimaryKey = new DataColumn[] { m_oStylesDetailsTable.Columns["id"] };

                m_oWordArtStylesDataset.Tables.Add(m_oStylesDetailsTable);

                // This overload also adds constraints, so a non-null StyleId must match an
                // existing style id. GetChildRows uses this relation to list a style's details.
                DataRelation relation = m_oWordArtStylesDataset.Relations.Add(
                    m_oStylesTable.Columns["id"],
                    m_oStylesDetailsTable.Columns["StyleId"]);
                // Most handlers look the relation up by this name, so a file loaded with
                // ReadSchema must carry a relation of the same name.
                relation.RelationName = "KidsToParent";
                // Writes the empty schema at once, so later calls take the ReadXml branch. This
                // write happens even if the dialog is then cancelled.
                m_oWordArtStylesDataset.WriteXml(sFilePath, XmlWriteMode.WriteSchema);
            }

            // Fills lbStyles in table row order, which keeps list index and row index equal.
            LoadStyles();
            if (lbStyles.Items.Count > 0)
            {
                // Selecting the first style also raises SelectedIndexChanged, which fills the
                // detail list for it.
                lbStyles.SelectedIndex = 0;
                UpdateStylesDetailesSection();
            }
            DialogResult oDialogResult = ShowDialog();
            // Cancel or any other result returns without saving; every edit made since loading is
            // lost with the dataset.
            if (oDialogResult != System.Windows.Forms.DialogResult.OK)
                return oDialogResult;
            // Overwrites the whole file, schema included, with the current state of both tables.
            m_oWordArtStylesDataset.WriteXml(sFilePath, XmlWriteMode.WriteSchema);

            return oDialogResult;
        }

        /// <summary>
        /// Appends one entry per style row in row order without clearing the list first, so it runs
        /// once per load. A DBNull name becomes an empty string through Convert.ToString.
        /// </summary>
        void LoadStyles()
        {
            foreach (DataRow oStyleRow in m_oStylesTable.Rows)
            {
                int index = lbStyles.Items.Add(Convert.ToString(oStyleRow["Name"]));
            }
        }

        /// <summary>
        /// Deletes the selected style together with all of its detail rows.
        /// </summary>
        private void btnDeleteStyle_Click(object sender, EventArgs e)
        {
            if (lbStyles.SelectedIndex < 0)
                return;

            int iStyleIndex = lbStyles.SelectedIndex;
            // The list index doubles as the row index; this relies on the row and list orders
            // being equal.
            DataRow oCurrStyleRow = m_oStylesTable.Rows[iStyleIndex];

            DataRelation relation = m_oWordArtStylesDataset.Relations["KidsToParent"];
            // Detail rows are removed first, so no detail remains pointing at the id being
            // removed.
            DataRow[] childCustomerRows = oCurrStyleRow.GetChildRows(relation);
            foreach (DataRow childRow in childCustomerRows)
            {
                m_oStylesDetailsTable.Rows.Remove(childRow);
            }

            // RemoveAt drops the row from the collection, so later rows shift down just as the
            // list entries do on the next line. For example, deleting index 1 of 3 makes the
            // former row 2 become row 1 in both.
            m_oStylesTable.Rows.RemoveAt(iStyleIndex);
            lbStyles.Items.RemoveAt(iStyleIndex);
        }

        /// <summary>
        /// Asks for a name, then appends a style row and a matching list entry at the end, which
        /// keeps both orders aligned.
        /// </summary>
        private void btnNewStyle_Click(object sender, EventArgs e)
        {
            Frm_AddGroup oAddGroupForm = new Frm_AddGroup();
            string sGroupName = oAddGroupForm.EnterDialog(string.Empty);
            // A cancelled or empty name shows a message and adds nothing.
            if (string.IsNullOrEmpty(sGroupName))
            {
                DialogResult eDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }
            // The id is filled in by auto-increment when the row is created.
            DataRow oNewStyleRow = m_oStylesTable.NewRow();
            oNewStyleRow["Name"] = sGroupName;
            m_oStylesTable.Rows.Add(oNewStyleRow);
            int index = lbStyles.Items.Add(sGroupName);
            // Selecting the new last entry raises SelectedIndexChanged, which shows its
            // still-empty detail list.
            lbStyles.SelectedIndex = lbStyles.Items.Count - 1;
        }

        /// <summary>
        /// Rebuilds the detail list on user selection, but not while the code is filling or
        /// selecting entries itself.
        /// </summary>
        private void lbStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bInternalSelectionChange)
                return;
            UpdateStylesDetailesSection();
        }

        /// <summary>
        /// Rebuilds lbItems from the selected style's child rows in GetChildRows order. The detail
        /// handlers fetch the child rows the same way and index them by lbItems.SelectedIndex, so
        /// they depend on this order.
        /// </summary>
        void UpdateStylesDetailesSection()
        {
            // Cleared before the check, so with no style selected the detail list is left empty.
            lbItems.Items.Clear();
            if (lbStyles.SelectedIndex < 0 || lbStyles.SelectedIndex < 0)
                return;

            DataRow oCurrStyleRow = m_oStylesTable.Rows[lbStyles.SelectedIndex];
            // Takes the first relation by position instead of by name; that is the style-to-detail
            // relation as long as it is the only one.
            DataRelation relation = m_oWordArtStylesDataset.Relations[0];
            DataRow[] childCustomerRows = oCurrStyleRow.GetChildRows(relation);
            m_bInternalSelectionChange = true;
            // BeginUpdate and EndUpdate batch the redraw while the entries are added.
            lbItems.BeginUpdate();
            lbItems.Items.Clear();
            foreach (DataRow oStyleDetailRow in childCustomerRows)
            {
                lbItems.Items.Add(oStyleDetailRow["Name"]);
            }
            lbItems.EndUpdate();
            m_bInternalSelectionChange = false;
        }

        /// <summary>
        /// Removes the selected detail of the selected style, in both the table and the list.
        /// </summary>
        private void DeleteItem_Click(object sender, EventArgs e)
        {
            if (lbItems.SelectedIndex < 0 || lbStyles.SelectedIndex < 0)
                return;

            int iStyleIndex = lbStyles.SelectedIndex;

            DataRow oCurrStyleRow = m_oStylesTable.Rows[iStyleIndex];
            DataRelation relation = m_oWordArtStylesDataset.Relations["KidsToParent"];

            DataRow[] childCustomerRows = oCurrStyleRow.GetChildRows(relation);
            // The row is removed before the list entry because both steps read
            // lbItems.SelectedIndex, which changes once the list entry is gone.
            m_oStylesDetailsTable.Rows.Remove(childCustomerRows[lbItems.SelectedIndex]);
            lbItems.Items.RemoveAt(lbItems.SelectedIndex);
        }

        /// <summary>
        /// Adds a named detail under the selected style, then opens the style editor on it at once.
        /// </summary>
        private void btnNewStyleDetail_Click(object sender, EventArgs e)
        {
            // A detail needs a parent style, so with nothing selected this shows a message and
            // stops.
            if (lbStyles.SelectedIndex < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(88084));
                return;
            }
   
            Frm_AddGroup oAddGroupForm = new Frm_AddGroup();
            string sGroupName = oAddGroupForm.EnterDialog(string.Empty);
            if (string.IsNullOrEmpty(sGroupName))
            {
                DialogResult eDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }
            DataRow oStyleRow = m_oStylesTable.Rows[lbStyles.SelectedIndex];
            DataRow oNewStyleDetailRow = m_oStylesDetailsTable.NewRow();
            // Links the detail to its style; the value is the parent's auto-increment id.
            oNewStyleDetailRow["StyleId"] = oStyleRow["id"];
            oNewStyleDetailRow["Name"] = sGroupName;
            // All style columns start as DBNull, which editStyleDetail reads as default objects
            // and an effect of 0.
            oNewStyleDetailRow["BrushStyle"] = DBNull.Value;
            oNewStyleDetailRow["PenStyle"] = DBNull.Value;
            oNewStyleDetailRow["Effect"] = DBNull.Value;
            oNewStyleDetailRow["FontStyle"] = DBNull.Value;
            oNewStyleDetailRow["GlowStyle"] = DBNull.Value;
            oNewStyleDetailRow["DropShadowStyle"] = DBNull.Value;
            m_oStylesDetailsTable.Rows.Add(oNewStyleDetailRow);

            // The new entry is selected so editStyleDetail acts on it. This assumes the new row
            // comes last in GetChildRows, matching the last list index.
            m_bInternalSelectionChange = true;
            int index = lbItems.Items.Add(sGroupName);
            lbItems.SelectedIndex = lbItems.Items.Count - 1;
            m_bInternalSelectionChange = false;
            // If the editor is cancelled, the detail stays with its null style columns.
            editStyleDetail();
        }

        /// <summary>
        /// Resolves the selected detail row, turns its XML columns into style objects, shows
        /// Frm_EditWordArtStyle, and on OK writes the effect and the font, glow and drop-shadow XML
        /// back into the row.
        /// </summary>
        void editStyleDetail()
        {
            if (lbItems.SelectedIndex < 0 || lbStyles.SelectedIndex < 0)
                return;
            int iStyleIndex = lbStyles.SelectedIndex;
            DataRow oCurrStyleRow = m_oStylesTable.Rows[iStyleIndex];
            DataRelation relation = m_oWordArtStylesDataset.Relations["KidsToParent"];

            DataRow[] childCustomerRows = oCurrStyleRow.GetChildRows(relation);
            // The detail list index is used as an index into the child rows; both follow
            // GetChildRows order.
            DataRow oDetailsRow = childCustomerRows[lbItems.SelectedIndex];

            BrushStyle oBrushStyle = new BrushStyle();
            // DBNull or an empty string skips parsing and leaves a default BrushStyle.
            string sTempXml = !Convert.IsDBNull(oDetailsRow["BrushStyle"]) ? (string)oDetailsRow["BrushStyle"] : string.Empty;
            if (!string.IsNullOrEmpty(sTempXml))
            {
                XmlReaderSettings oSettings = new XmlReaderSettings();
                oSettings.IgnoreComments = true;
                oSettings.IgnoreWhitespace = true;
                oSettings.CloseInput = true;
                StringReader oStringReader = new StringReader(sTempXml);
                XmlTextReader oTextReader = new XmlTextReader(oStringReader);
                // With no resolver set, the parser does not resolve external references.
                oTextReader.XmlResolver = null;
                XmlReader oReader = System.Xml.XmlReader.Create(oTextReader, oSettings);
                // MoveToContent places the reader on the root element (Root, as written below),
                // and Read then walks its descendants. Any element whose name matches
                // case-insensitively is passed to LoadFromXml, and the walk continues from
                // wherever that call leaves the reader.
                oReader.MoveToContent();
                while (oReader.Read())
                {
                    switch (oReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (string.Compare(oReader.LocalName, "BrushStyle", true) == 0)
                            {
                                oBrushStyle.LoadFromXml(oReader, "BrushStyle");
                            }
                            break;
                        case XmlNodeType.Text:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            break;
                    }
                }
            }
            // Same parse pattern for the PenStyle column.
            PenStyle oPenStyle = new PenStyle();
            sTempXml = !Convert.IsDBNull(oDetailsRow["PenStyle"]) ? (string)oDetailsRow["PenStyle"] : string.Empty;
            if (!string.IsNullOrEmpty(sTempXml))
            {
                XmlReaderSettings oSettings = new XmlReaderSettings();
                oSettings.IgnoreComments = true;
                oSettings.IgnoreWhitespace = true;
                oSettings.CloseInput = true;
                StringReader oStringReader = new StringReader(sTempXml);
                XmlTextReader oTextReader = new XmlTextReader(oStringReader);
                oTextReader.XmlResolver = null;
                XmlReader oReader = System.Xml.XmlReader.Create(oTextReader, oSettings);
                oReader.MoveToContent();
                while (oReader.Read())
                {
                    switch (oReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (string.Compare(oReader.LocalName, "PenStyle", true) == 0)
                            {
                                oPenStyle.LoadFromXml(oReader, "PenStyle");
                            }
                            break;
                        case XmlNodeType.Text:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            break;
                    }
                }
            }
            // DBNull gives effect 0; otherwise the stored byte is cast to the enum.
            VideoTimeline.MediaDraw.Shapes.OutlineEffect oEffect = (VideoTimeline.MediaDraw.Shapes.OutlineEffect)(Convert.IsDBNull(oDetailsRow["Effect"]) ? 0 : ((byte)oDetailsRow["Effect"]));
            // Same parse pattern for the FontStyle column.
            FontStyle oFontStyle = new FontStyle();
            sTempXml = !Convert.IsDBNull(oDetailsRow["FontStyle"]) ? (string)oDetailsRow["FontStyle"] : string.Empty;
            if (!string.IsNullOrEmpty(sTempXml))
            {
                XmlReaderSettings oSettings = new XmlReaderSettings();
                oSettings.IgnoreComments = true;
                oSettings.IgnoreWhitespace = true;
                oSettings.CloseInput = true;
                StringReader oStringReader = new StringReader(sTempXml);
                XmlTextReader oTextReader = new XmlTextReader(oStringReader);
                oTextReader.XmlResolver = null;
                XmlReader oReader = System.Xml.XmlReader.Create(oTextReader, oSettings);
                oReader.MoveToContent();
                while (oReader.Read())
                {
                    switch (oReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (string.Compare(oReader.LocalName, "FontStyle", true) == 0)
                            {
                                oFontStyle.LoadFromXml(oReader, "FontStyle");
                            }
                            break;
                        case XmlNodeType.Text:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            break;
                    }
                }
            }
            // Same parse pattern; the glow is stored under the element name GlowStyle.
            TextGlow oTextGlow = new TextGlow();
            sTempXml = !Convert.IsDBNull(oDetailsRow["GlowStyle"]) ? (string)oDetailsRow["GlowStyle"] : string.Empty;
            if (!string.IsNullOrEmpty(sTempXml))
            {
                XmlReaderSettings oSettings = new XmlReaderSettings();
                oSettings.IgnoreComments = true;
                oSettings.IgnoreWhitespace = true;
                oSettings.CloseInput = true;
                StringReader oStringReader = new StringReader(sTempXml);
                XmlTextReader oTextReader = new XmlTextReader(oStringReader);
                oTextReader.XmlResolver = null;
                XmlReader oReader = System.Xml.XmlReader.Create(oTextReader, oSettings);
                oReader.MoveToContent();
                while (oReader.Read())
                {
                    switch (oReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (string.Compare(oReader.LocalName, "GlowStyle", true) == 0)
                            {
                                oTextGlow.LoadFromXml(oReader, "GlowStyle");
                            }
                            break;
                        case XmlNodeType.Text:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            break;
                    }
                }
            }
            // Same parse pattern; the drop shadow is stored under DropShadowStyle.
            TextDropShadow oTextDropShadow = new TextDropShadow();
            sTempXml = !Convert.IsDBNull(oDetailsRow["DropShadowStyle"]) ? (string)oDetailsRow["DropShadowStyle"] : string.Empty;
            if (!string.IsNullOrEmpty(sTempXml))
            {
                XmlReaderSettings oSettings = new XmlReaderSettings();
                oSettings.IgnoreComments = true;
                oSettings.IgnoreWhitespace = true;
                oSettings.CloseInput = true;
                StringReader oStringReader = new StringReader(sTempXml);
                XmlTextReader oTextReader = new XmlTextReader(oStringReader);
                oTextReader.XmlResolver = null;
                XmlReader oReader = System.Xml.XmlReader.Create(oTextReader, oSettings);
                oReader.MoveToContent();
                while (oReader.Read())
                {
                    switch (oReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (string.Compare(oReader.LocalName, "DropShadowStyle", true) == 0)
                            {
                                oTextDropShadow.LoadFromXml(oReader, "DropShadowStyle");
                            }
                            break;
                        case XmlNodeType.Text:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        default:
                            break;
                    }
                }
            }

            // The effect and the font, glow and drop-shadow objects are handed to the editor, and
            // these same instances are serialized after OK.
            using (Frm_EditWordArtStyle oForm = new Frm_EditWordArtStyle())
            {
                DialogResult oDialogResult = oForm.EnterDialog(oEffect, oFontStyle, oTextGlow, oTextDropShadow);

                // On cancel the row is left as it was.
                if (oDialogResult != DialogResult.OK)
                    return;
                // The effect comes back from the form's property and is stored as a byte, matching
                // the column type.
                oDetailsRow["Effect"] = (byte)oForm.Effect;
                XmlWriterSettings oSettings = null;
                System.Text.StringBuilder oStringBuilder = null;
                XmlWriter oXmlWriter = null;

                // FontStyle
                oSettings = new XmlWriterSettings();
                // Indented output using the platform newline and four spaces per level.
                oSettings.NewLineChars = Environment.NewLine;
                oSettings.Indent = true;
                oSettings.IndentChars = new string(' ', 4);
                oSettings.Encoding = new UTF8Encoding(false);
                oStringBuilder = new System.Text.StringBuilder();
                oXmlWriter = XmlWriter.Create(oStringBuilder, oSettings);
                oXmlWriter.WriteStartDocument();
                // The Root wrapper is what the reader's MoveToContent lands on before it searches
                // for the named child element.
                oXmlWriter.WriteStartElement("Root");
                oFontStyle.SaveToXml(oXmlWriter, "FontStyle");
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
                // The row keeps the XML text, and the file stores it as a plain string column.
                oDetailsRow["FontStyle"] = oStringBuilder.ToString();

                // TextGlow
                oSettings = new XmlWriterSettings();
                oSettings.NewLineChars = Environment.NewLine;
                oSettings.Indent = true;
                oSettings.IndentChars = new string(' ', 4);
                oSettings.Encoding = new UTF8Encoding(false);
                oStringBuilder = new System.Text.StringBuilder();
                oXmlWriter = XmlWriter.Create(oStringBuilder, oSettings);
                oXmlWriter.WriteStartDocument();
                oXmlWriter.WriteStartElement("Root");
                oTextGlow.SaveToXml(oXmlWriter, "GlowStyle");
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
                oDetailsRow["GlowStyle"] = oStringBuilder.ToString();

                // DropShadow
                oSettings = new XmlWriterSettings();
                oSettings.NewLineChars = Environment.NewLine;
                oSettings.Indent = true;
                oSettings.IndentChars = new string(' ', 4);
                oSettings.Encoding = new UTF8Encoding(false);
                oStringBuilder = new System.Text.StringBuilder();
                oXmlWriter = XmlWriter.Create(oStringBuilder, oSettings);
                oXmlWriter.WriteStartDocument();
                oXmlWriter.WriteStartElement("Root");
                oTextDropShadow.SaveToXml(oXmlWriter, "DropShadowStyle");
                oXmlWriter.WriteEndElement();
                oXmlWriter.WriteEndDocument();
                oXmlWriter.Flush();
                oXmlWriter.Close();
                oDetailsRow["DropShadowStyle"] = oStringBuilder.ToString();
            }
        }

        private void btnEditStyleDetail_Click(object sender, EventArgs e)
        {
            // Same action as double-clicking a detail.
            editStyleDetail();
        }

        /// <summary>
        /// Renames the selected style, with the current name pre-filled in the prompt.
        /// </summary>
        private void btnEditStyleName_Click(object sender, EventArgs e)
        {
            if (lbStyles.SelectedIndex < 0)
                return;
            int iStyleIndex = lbStyles.SelectedIndex;
            DataRow oCurrStyleRow = m_oStylesTable.Rows[iStyleIndex];
            
            Frm_AddGroup oAddGroupForm = new Frm_AddGroup();
            string sGroupName = oAddGroupForm.EnterDialog(Convert.ToString(oCurrStyleRow["Name"]));
            // An empty result aborts with a message, so a style name is never set to empty here.
            if (string.IsNullOrEmpty(sGroupName))
            {
                DialogResult eDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }
            oCurrStyleRow["Name"] = sGroupName;
            // Replacing the entry in place keeps the list position and the row index aligned.
            lbStyles.Items[lbStyles.SelectedIndex] = sGroupName;
        }

        /// <summary>
        /// Renames the selected detail. Only the detail selection is checked, since lbItems holds
        /// entries only while a style is selected.
        /// </summary>
        private void btnEditStyleDetailTitle_Click(object sender, EventArgs e)
        {
            if (lbItems.SelectedIndex < 0)
                return;
            int iStyleIndex = lbStyles.SelectedIndex;
            DataRow oCurrStyleRow = m_oStylesTable.Rows[iStyleIndex];
            DataRelation relation = m_oWordArtStylesDataset.Relations["KidsToParent"];
            DataRow[] childCustomerRows = oCurrStyleRow.GetChildRows(relation);
            // The same position mapping as editStyleDetail, from list index to child row.
            DataRow oDetailsRow = childCustomerRows[lbItems.SelectedIndex];

            Frm_AddGroup oAddGroupForm = new Frm_AddGroup();
            string sGroupName = oAddGroupForm.EnterDialog(Convert.ToString(oDetailsRow["Name"]));
            if (string.IsNullOrEmpty(sGroupName))
            {
                DialogResult eDialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(88039));
                return;
            }
            oDetailsRow["Name"] = sGroupName;
            // Replaced in place, so the detail's position in the list does not change.
            lbItems.Items[lbItems.SelectedIndex] = sGroupName;
        }

        /// <summary>
        /// Double-clicking a detail opens the same editor as the edit button.
        /// </summary>
        private void lbItems_DoubleClick(object sender, EventArgs e)
        {
            editStyleDetail();
        }
    }
}
