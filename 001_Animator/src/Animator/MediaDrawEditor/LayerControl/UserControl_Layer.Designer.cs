namespace Animator.MediaDrawEditor.LayerControl
{
    /// <summary>
    /// Μια φόρμα στην οποία γίνεται η διαχείριση των layers.
    /// Παρουσιάζονται όλα τα layers της τρέχουσας βάσης τα οποία μπορείς να τα εμφανίσεις ή να τα
    /// κρύψεις  χωρίς να τα αλλάξεις τιμές στις αντίστοιχες παραμέτρους τους.
    /// Τα layers αποτελούν τους συλλόγους στους οποίους αποθηκεύονται τα edit σχεδια.
    /// Υπάρχει δυνατότητα προσθήκης νέων layers μέσω της ειδικής εντολής, τα οποία
    /// μετά την προσθήκη τους προστίθενται στη λίστα των layers.
    /// Επίσης υπάρχει και δυνατότητα
    /// διαγραφής layers. Με αυτό τον τρόπο προσδιορίσε τη σειρά εμφάνισης των γραφικών
    /// στοιχείων ενός layer έναντι των άλλων. Τα επάνω layers εμφανίζονται πιο μέπροστα.
    /// </summary>
    partial class UserControl_Layer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_Layer));
            this.iLayerImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layersVisibility1 = new Animator.MediaDrawEditor.LayerControl.UserControl_LayersVisibility();
            this.myListBoxControl_Layer = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layersVisibilityItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.mainMenuBar = new DevExpress.XtraBars.Bar();
            this.myBarButtonItem_NewCadLayer = new DevExpress.XtraBars.BarButtonItem();
            this.myBarButtonItem_RemoveLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barStatic_Title = new DevExpress.XtraBars.Bar();
            this.barStaticItem_CurrentLayer = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.iLayerImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myListBoxControl_Layer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layersVisibilityItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // iLayerImageCollection
            // 
            this.iLayerImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("iLayerImageCollection.ImageStream")));
            this.iLayerImageCollection.Images.SetKeyName(0, "AddLayer");
            this.iLayerImageCollection.Images.SetKeyName(1, "RemoveLayer");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.layersVisibility1);
            this.layoutControl1.Controls.Add(this.myListBoxControl_Layer);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 24);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(346, 290);
            this.layoutControl1.TabIndex = 10;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layersVisibility1
            // 
            this.layersVisibility1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.layersVisibility1.ListBoxControl = null;
            this.layersVisibility1.Location = new System.Drawing.Point(12, 12);
            this.layersVisibility1.Name = "layersVisibility1";
            this.layersVisibility1.Size = new System.Drawing.Size(39, 266);
            this.layersVisibility1.TabIndex = 5;
            // 
            // myListBoxControl_Layer
            // 
            this.myListBoxControl_Layer.AllowDrop = true;
            this.myListBoxControl_Layer.ItemHeight = 32;
            this.myListBoxControl_Layer.Location = new System.Drawing.Point(55, 12);
            this.myListBoxControl_Layer.Name = "myListBoxControl_Layer";
            this.myListBoxControl_Layer.Size = new System.Drawing.Size(279, 266);
            this.myListBoxControl_Layer.StyleController = this.layoutControl1;
            this.myListBoxControl_Layer.TabIndex = 4;
            this.myListBoxControl_Layer.SelectedIndexChanged += new System.EventHandler(this.myListBoxControl_Layer_SelectedIndexChanged);
            this.myListBoxControl_Layer.DragDrop += new System.Windows.Forms.DragEventHandler(this.myListBoxControl_Layer_DragDrop);
            this.myListBoxControl_Layer.DragOver += new System.Windows.Forms.DragEventHandler(this.myListBoxControl_Layer_DragOver);
            this.myListBoxControl_Layer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBoxControl_Layer_MouseDown);
            this.myListBoxControl_Layer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListBoxControl_Layer_MouseMove);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layersVisibilityItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(346, 290);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.myListBoxControl_Layer;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(43, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(283, 270);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layersVisibilityItem
            // 
            this.layersVisibilityItem.Control = this.layersVisibility1;
            this.layersVisibilityItem.CustomizationFormText = "layoutControlItem4";
            this.layersVisibilityItem.Location = new System.Drawing.Point(0, 0);
            this.layersVisibilityItem.MaxSize = new System.Drawing.Size(43, 0);
            this.layersVisibilityItem.MinSize = new System.Drawing.Size(43, 1);
            this.layersVisibilityItem.Name = "layoutControlItem4";
            this.layersVisibilityItem.Size = new System.Drawing.Size(43, 270);
            this.layersVisibilityItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layersVisibilityItem.Text = "layoutControlItem4";
            this.layersVisibilityItem.TextSize = new System.Drawing.Size(0, 0);
            this.layersVisibilityItem.TextToControlDistance = 0;
            this.layersVisibilityItem.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainMenuBar,
            this.barStatic_Title});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.iLayerImageCollection;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.myBarButtonItem_NewCadLayer,
            this.myBarButtonItem_RemoveLayer,
            this.barStaticItem_CurrentLayer});
            this.barManager1.MainMenu = this.mainMenuBar;
            this.barManager1.MaxItemId = 3;
            this.barManager1.StatusBar = this.barStatic_Title;
            // 
            // mainMenuBar
            // 
            this.mainMenuBar.BarName = "Main menu";
            this.mainMenuBar.DockCol = 0;
            this.mainMenuBar.DockRow = 0;
            this.mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.myBarButtonItem_NewCadLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.myBarButtonItem_RemoveLayer)});
            this.mainMenuBar.OptionsBar.AllowQuickCustomization = false;
            this.mainMenuBar.OptionsBar.DrawDragBorder = false;
            this.mainMenuBar.OptionsBar.MultiLine = true;
            this.mainMenuBar.OptionsBar.UseWholeRow = true;
            this.mainMenuBar.Text = "Main menu";
            // 
            // myBarButtonItem_NewCadLayer
            // 
            this.myBarButtonItem_NewCadLayer.Caption = "Add new CAD Layer";
            this.myBarButtonItem_NewCadLayer.Hint = "Adds a new CAD Layer";
            this.myBarButtonItem_NewCadLayer.Id = 0;
            this.myBarButtonItem_NewCadLayer.ImageIndex = 0;
            this.myBarButtonItem_NewCadLayer.Name = "myBarButtonItem_NewCadLayer";
            this.myBarButtonItem_NewCadLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.myBarButtonItem_NewCadLayer_ItemClick);
            // 
            // myBarButtonItem_RemoveLayer
            // 
            this.myBarButtonItem_RemoveLayer.Caption = "Remove layer";
            this.myBarButtonItem_RemoveLayer.Hint = "Removes a layer from database";
            this.myBarButtonItem_RemoveLayer.Id = 1;
            this.myBarButtonItem_RemoveLayer.ImageIndex = 1;
            this.myBarButtonItem_RemoveLayer.Name = "myBarButtonItem_RemoveLayer";
            this.myBarButtonItem_RemoveLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.myBarButtonItem_RemoveLayer_ItemClick);
            // 
            // barStatic_Title
            // 
            this.barStatic_Title.BarName = "Status bar";
            this.barStatic_Title.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatic_Title.DockCol = 0;
            this.barStatic_Title.DockRow = 0;
            this.barStatic_Title.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatic_Title.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_CurrentLayer)});
            this.barStatic_Title.OptionsBar.AllowQuickCustomization = false;
            this.barStatic_Title.OptionsBar.DrawDragBorder = false;
            this.barStatic_Title.OptionsBar.UseWholeRow = true;
            this.barStatic_Title.Text = "Status bar";
            // 
            // barStaticItem_CurrentLayer
            // 
            this.barStaticItem_CurrentLayer.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem_CurrentLayer.Caption = "Current Layer";
            this.barStaticItem_CurrentLayer.Id = 2;
            this.barStaticItem_CurrentLayer.Name = "barStaticItem_CurrentLayer";
            this.barStaticItem_CurrentLayer.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem_CurrentLayer.Width = 32;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(346, 24);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 314);
            this.barDockControl2.Size = new System.Drawing.Size(346, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 290);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(346, 24);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 290);
            // 
            // UserControl_Layer
            // 
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "UserControl_Layer";
            this.Size = new System.Drawing.Size(346, 340);
            ((System.ComponentModel.ISupportInitialize)(this.iLayerImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myListBoxControl_Layer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layersVisibilityItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The images that corresponding to the buttons-menu of this form.
        /// </summary>
        private DevExpress.Utils.ImageCollection iLayerImageCollection;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ListBoxControl myListBoxControl_Layer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        internal DevExpress.XtraBars.Bar mainMenuBar;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem myBarButtonItem_NewCadLayer;
        private DevExpress.XtraBars.BarButtonItem myBarButtonItem_RemoveLayer;
        private DevExpress.XtraBars.Bar barStatic_Title;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_CurrentLayer;
        private UserControl_LayersVisibility layersVisibility1;
        internal DevExpress.XtraLayout.LayoutControlItem layersVisibilityItem;
    }
}
