/*
 * A WinForms user control that edits the zone of a particle velocity setting. A list of zone type
 * names sits on the left, and a panel on the right hosts the editor for the chosen zone.
 * EnterControl must be called first: it stores the VelocityInfo, fills the list and selects the
 * entry matching the current zone's runtime type. Each later selection runs
 * clbZoneType_SelectedIndexChanged, which disposes the previous editor. If the stored zone is not
 * the chosen type, the handler swaps it for a new instance, then docks a fresh editor bound to
 * that zone. The VelocityInfo and its Zone are the state shared between the two methods.
 */
namespace Animator.MediaDrawEditor.BuildParticles {
    /// <summary>
    /// Класс - контрол редактирования Ветора начальной скорости для частиц.
    /// </summary>
    public partial class UCInitializerVelocity : DevExpress.XtraEditors.XtraUserControl
    {
        // Фактическая инициализация этого контрола.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCInitializerVelocity));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.clPropertyPanel = new DevExpress.XtraEditors.PanelControl();
            this.clbZoneType = new DevExpress.XtraEditors.ListBoxControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lcgRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciZoneType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPropertyPanel = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.clPropertyPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.clbZoneType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciZoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPropertyPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.clPropertyPanel);
            this.layoutControl1.Controls.Add(this.clbZoneType);
            this.layoutControl1.Controls.Add(this.lblDescription);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(303, 161, 250, 350);
            this.layoutControl1.Root = this.lcgRoot;
            this.layoutControl1.Size = new System.Drawing.Size(327, 365);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // clPropertyPanel
            // 
            this.clPropertyPanel.Location = new System.Drawing.Point(117, 162);
            this.clPropertyPanel.Name = "clPropertyPanel";
            this.clPropertyPanel.Size = new System.Drawing.Size(198, 191);
            this.clPropertyPanel.TabIndex = 7;
            // 
            // clbZoneType
            // 
            this.clbZoneType.Location = new System.Drawing.Point(12, 162);
            this.clbZoneType.Name = "clbZoneType";
            this.clbZoneType.Size = new System.Drawing.Size(95, 191);
            this.clbZoneType.StyleController = this.layoutControl1;
            this.clbZoneType.TabIndex = 6;
            this.clbZoneType.ToolTip = "Тип зоны, выбор которого определит тип создаваемой зоны или управляющего события " +
                "зоны.";
            this.clbZoneType.SelectedIndexChanged += new System.EventHandler(this.clbZoneType_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(303, 130);
            this.lblDescription.StyleController = this.layoutControl1;
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = resources.GetString("z1f9b30da12f73dca074b06516ae40ef3");
            // 
            // lcgRoot
            // 
            this.lcgRoot.CustomizationFormText = "ЗАО \"Образец Софт\", 2021-2025. Все права защищены.";
            this.lcgRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgRoot.GroupBordersVisible = false;
            this.lcgRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDescription,
            this.lciZoneType,
            this.lciPropertyPanel,
            this.splitterItem1});
            this.lcgRoot.Location = new System.Drawing.Point(0, 0);
            this.lcgRoot.Name = "lcgRoot";
            this.lcgRoot.Size = new System.Drawing.Size(327, 365);
            this.lcgRoot.Text = "lcgRoot";
            this.lcgRoot.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.lblDescription;
            this.lciDescription.CustomizationFormText = "Выбрать тип зоны для инициализации скорости частиц.";
            this.lciDescription.Location = new System.Drawing.Point(0, 0);
            this.lciDescription.Name = "Выбрать тип зоны для инициализации скорости частиц.";
            this.lciDescription.Size = new System.Drawing.Size(307, 134);
            this.lciDescription.Text = "Выбрать тип зоны для инициализации скорости частиц.";
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextToControlDistance = 0;
            this.lciDescription.TextVisible = false;
            // 
            // lciZoneType
            // 
            this.lciZoneType.Control = this.clbZoneType;
            this.lciZoneType.CustomizationFormText = "Тип зоны";
            this.lciZoneType.Location = new System.Drawing.Point(0, 134);
            this.lciZoneType.Name = "lciZoneType";
            this.lciZoneType.Size = new System.Drawing.Size(99, 211);
            this.lciZoneType.Text = "Тип зоны";
            this.lciZoneType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciZoneType.TextSize = new System.Drawing.Size(95, 13);
            // 
            // lciPropertyPanel
            // 
            this.lciPropertyPanel.Control = this.clPropertyPanel;
            this.lciPropertyPanel.CustomizationFormText = "Состав зоны";
            this.lciPropertyPanel.Location = new System.Drawing.Point(105, 134);
            this.lciPropertyPanel.Name = "lciPropertyPanel";
            this.lciPropertyPanel.Size = new System.Drawing.Size(202, 211);
            this.lciPropertyPanel.Text = "Состав зоны";
            this.lciPropertyPanel.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciPropertyPanel.TextSize = new System.Drawing.Size(95, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(99, 134);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(6, 211);
            // 
            // UCInitializerVelocity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "DesignEditors.DoubleControl";
            this.Size = new System.Drawing.Size(327, 365);
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.clPropertyPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.clbZoneType).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciZoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPropertyPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
        }

        // Освобождаем неуправляемые ресурсы, которые выделялись на этом контроле,
        // и пересылаем освобождение родительским контролам(формам).
        protected override void Dispose(bool disposing) {
            // Only managed children are released here, and only on an explicit Dispose; the base
            // call runs in both cases.
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Holds at most one zone editor at a time, because the selection handler empties it before
        /// adding a new one.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl clPropertyPanel;
        /// <summary>
        /// Its items are the ZoneId names as text, so the selected string parses straight back into
        /// the enum.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl clbZoneType;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRoot;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciZoneType;
        private DevExpress.XtraLayout.LayoutControlItem lciPropertyPanel;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }

    public partial class UCInitializerVelocity : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Builds only the layout; the list stays empty and no zone editor exists until
        /// EnterControl supplies a VelocityInfo.
        /// </summary>
        public UCInitializerVelocity() {
            InitializeComponent();
        }

        /// <summary>
        /// Precondition: velocity must not be null, since its Zone is read right away. AddRange
        /// appends the names without clearing the list first, so the list expects one call per
        /// control instance.
        /// </summary>
        public void EnterControl(
            VideoTimeline.MediaDraw.CustomParticles.VelocityInfo velocity) {
            this.velocity = velocity;
            enterFlag = true;
            // Заполняем список типов зон.
            clbZoneType.Items.AddRange(System.Enum.GetNames(
                typeof(VideoTimeline.MediaDraw.CustomParticles.ZoneId)));
            VideoTimeline.MediaDraw.CustomParticles.ZoneId zoneId =
                VideoTimeline.MediaDraw.CustomParticles.ZoneId.Point;
            // An is test also matches derived types, so when several branches could match a zone,
            // the first one in this order decides.
            if (this.velocity.Zone is
                VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo)
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Disc;
            else if (this.velocity.Zone is
                VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo)
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.DiscSector;
            else if (this.velocity.Zone is 
                VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo)
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Line;
            else if (this.velocity.Zone is
                VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo)
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.LinearRectangle;
            else if (this.velocity.Zone is
                VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo)
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.MultiZone;
            else if (this.velocity.Zone is
                VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo)
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Point;
            else if (this.velocity.Zone is
                VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo)
                zoneId = VideoTimeline.MediaDraw.CustomParticles.ZoneId.Rectangle;
            enterFlag = false;
            // Raising enterFlag before AddRange and clearing it only here keeps
            // SelectedIndexChanged from acting while the list is filled, so the handler acts only
            // now, with the zone already decided. If the zone holds none of the known
            // types (null included), zoneId stays Point, and the handler then replaces the zone
            // with a new PointZoneInfo.
            clbZoneType.SelectedIndex = -1;
            // Setting -1 just before makes this assignment always count as a change, so the
            // handler runs even if the target index was already selected; the handler ignores the
            // -1 step itself. For example, a DiscZoneInfo zone gives ZoneId.Disc, whose ToString
            // "Disc" is one of the names from Enum.GetNames.
            clbZoneType.SelectedIndex = clbZoneType.Items.IndexOf(zoneId.ToString());
        }

        private void clbZoneType_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Skips the fill phase and the -1 reset, so the parse below always gets a real list
            // entry.
            if (enterFlag || clbZoneType.SelectedIndex < 0)
                return;
            // The list holds exact enum names, so ignoreCase only matters if the items were ever
            // given other casing.
            VideoTimeline.MediaDraw.CustomParticles.ZoneId zoneId =
                (VideoTimeline.MediaDraw.CustomParticles.ZoneId)System.Enum.Parse(
                    typeof(VideoTimeline.MediaDraw.CustomParticles.ZoneId),
                    clbZoneType.SelectedItem.ToString(), true);

            System.Windows.Forms.Control control = null;
            // The old editor is detached from the panel before it is disposed, so the panel never
            // shows a disposed control.
            if (clPropertyPanel.Controls.Count > 0)
            {
                control = clPropertyPanel.Controls[0];
                clPropertyPanel.Controls.Clear();
                control.Dispose();
                control = null;
            }

            // Each case keeps the current zone object when its runtime type already matches the
            // choice, which keeps its settings. Otherwise the case replaces the zone with a
            // default instance and drops the old one. Example: with a RectangleZoneInfo, choosing
            // Line sets Zone to a new LineZoneInfo, and choosing Rectangle again then yields a
            // fresh default rectangle. The new editor is given the same object now held in
            // velocity.Zone.
            switch (zoneId)
            {
                case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Disc:
                    if (!(this.velocity.Zone is
                        VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo))
                        this.velocity.Zone = new 
                            VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo();
                    control = new UCDiscZone();
                    ((UCDiscZone)control).EnterControl((
                        VideoTimeline.MediaDraw.CustomParticles.DiscZoneInfo)
                        this.velocity.Zone, false);
                    break;
                case VideoTimeline.MediaDraw.CustomParticles.ZoneId.DiscSector:
                    if (!(this.velocity.Zone is
                        VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo))
                        this.velocity.Zone = new
                            VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo();
                    control = new UCDiscSectorZone();
                    ((UCDiscSectorZone)control).EnterControl((
                        VideoTimeline.MediaDraw.CustomParticles.DiscSectorZoneInfo)
                        this.velocity.Zone, false);
                    break;
                case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Line:
                    if (!(this.velocity.Zone is
                        VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo))
                        this.velocity.Zone = new
                            VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo();
                    control = new UCLineZone();
                    ((UCLineZone)control).EnterControl((
                        VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo)
                        this.velocity.Zone, false);
                    break;
                case VideoTimeline.MediaDraw.CustomParticles.ZoneId.LinearRectangle:
                    if (!(this.velocity.Zone is
                        VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo))
                        this.velocity.Zone = new
                            VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo();
                    control = new UCLinearRectangleZone();
                    ((UCLinearRectangleZone)control).EnterControl((
                        VideoTimeline.MediaDraw.CustomParticles.LinearRectangleZoneInfo)
                        this.velocity.Zone, false);
                    break;
                case VideoTimeline.MediaDraw.CustomParticles.ZoneId.MultiZone:
                    if (!(this.velocity.Zone is
                        VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo))
                        this.velocity.Zone = new
                            VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo();
                    control = new UCMultiZone();
                    ((UCMultiZone)control).EnterControl((
                        VideoTimeline.MediaDraw.CustomParticles.MultiZoneInfo)
                        this.velocity.Zone, false);
                    break;
                case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Point:
                    if (!(this.velocity.Zone is
                        VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo))
                        this.velocity.Zone = new
                            VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo();
                    control = new UCPointZone();
                    ((UCPointZone)control).EnterControl((
                        VideoTimeline.MediaDraw.CustomParticles.PointZoneInfo)
                        this.velocity.Zone, false);
                    break;
                case VideoTimeline.MediaDraw.CustomParticles.ZoneId.Rectangle:
                    if (!(this.velocity.Zone is
                        VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo))
                        this.velocity.Zone = new
                            VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo();
                    control = new UCRectangleZone();
                    ((UCRectangleZone)control).EnterControl((
                        VideoTimeline.MediaDraw.CustomParticles.RectangleZoneInfo)
                        this.velocity.Zone, false);
                    break;
            }

            // Zone can be null here only when no case ran and it was null on entry; in that case
            // the panel is left empty.
            if (this.velocity.Zone == null)
                return;

            // Docking to Fill lets the editor follow the panel's size when the splitter is moved.
            clPropertyPanel.Controls.Add(control);
            control.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// The caller's object; the selection handler writes to its Zone, so replacements are seen
        /// through the caller's reference.
        /// </summary>
        private VideoTimeline.MediaDraw.CustomParticles.VelocityInfo velocity;
        /// <summary>
        /// Raised only while EnterControl fills the list and picks the zone type.
        /// </summary>
        private bool enterFlag;
    }
}
