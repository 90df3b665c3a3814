/*
 * A form section for a particle position setting. It lets the user pick a zone shape from a list
 * and edit that shape's settings in a panel beside the list. EnterControl binds a
 * PositionAbsoluteInfo, fills the list with the ZoneId names and selects the entry that matches
 * the current zone. The selection handler then keeps or replaces the zone object and docks the
 * matching zone editor into the parameter panel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors;
using Animator.MediaDrawEditor.BuildParticles;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// The zone editors shown here are child controls of panelControlParams, so they are disposed
    /// either when the selection changes or together with this control.
    /// </summary>
    public class UCInitializerPositionAbsolute : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private PanelControl panelControlParams;
        private ListBoxControl listBoxControlZone;
        private LabelControl labelControlInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemZone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParams;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;

        public UCInitializerPositionAbsolute()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only the designer container is disposed here; the current zone editor goes with the
        /// control tree in base.Dispose.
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
        /// Lays out the info label across the top, with the zone list on the left and the parameter
        /// panel on the right, separated by a movable splitter. It also wires the list's selection
        /// event to the handler below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCInitializerPositionAbsolute));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControlParams = new PanelControl();
            this.listBoxControlZone = new ListBoxControl();
            this.labelControlInfo = new LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemZone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemParams = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControlParams);
            this.layoutControl1.Controls.Add(this.listBoxControlZone);
            this.layoutControl1.Controls.Add(this.labelControlInfo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(391, 146, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(349, 355);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // panelControlParams
            // 
            this.panelControlParams.Location = new System.Drawing.Point(130, 136);
            this.panelControlParams.Name = Licensing.StringResources.GetString(54978);
            this.panelControlParams.Size = new System.Drawing.Size(207, 207);
            this.panelControlParams.TabIndex = 7;
            // 
            // listBoxControlZone
            // 
            this.listBoxControlZone.Location = new System.Drawing.Point(12, 136);
            this.listBoxControlZone.Name = Licensing.StringResources.GetString(54997);
            this.listBoxControlZone.Size = new System.Drawing.Size(108, 207);
            this.listBoxControlZone.StyleController = this.layoutControl1;
            this.listBoxControlZone.TabIndex = 6;
            this.listBoxControlZone.ToolTip = Licensing.StringResources.GetString(130034);
            this.listBoxControlZone.SelectedIndexChanged += new System.EventHandler(this.listBoxControlZone_SelectedIndexChanged);
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControlInfo.Location = new System.Drawing.Point(12, 12);
            this.labelControlInfo.Name = Licensing.StringResources.GetString(38066);
            this.labelControlInfo.Size = new System.Drawing.Size(325, 104);
            this.labelControlInfo.StyleController = this.layoutControl1;
            this.labelControlInfo.TabIndex = 5;
            this.labelControlInfo.Text = resources.GetString(Licensing.StringResources.GetString(42672));
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemInfo,
            this.layoutControlItemZone,
            this.layoutControlItemParams,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(349, 355);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemInfo
            // 
            this.layoutControlItemInfo.Control = this.labelControlInfo;
            this.layoutControlItemInfo.CustomizationFormText = Licensing.StringResources.GetString(5784);
            this.layoutControlItemInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemInfo.Name = Licensing.StringResources.GetString(5784);
            this.layoutControlItemInfo.Size = new System.Drawing.Size(329, 108);
            this.layoutControlItemInfo.Text = Licensing.StringResources.GetString(5784);
            this.layoutControlItemInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInfo.TextToControlDistance = 0;
            this.layoutControlItemInfo.TextVisible = false;
            // 
            // layoutControlItemZone
            // 
            this.layoutControlItemZone.Control = this.listBoxControlZone;
            this.layoutControlItemZone.CustomizationFormText = Licensing.StringResources.GetString(55085);
            this.layoutControlItemZone.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItemZone.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItemZone.Size = new System.Drawing.Size(112, 227);
            this.layoutControlItemZone.Text = Licensing.StringResources.GetString(55085);
            this.layoutControlItemZone.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemZone.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemParams
            // 
            this.layoutControlItemParams.Control = this.panelControlParams;
            this.layoutControlItemParams.CustomizationFormText = Licensing.StringResources.GetString(55122);
            this.layoutControlItemParams.Location = new System.Drawing.Point(118, 108);
            this.layoutControlItemParams.Name = Licensing.StringResources.GetString(5679);
            this.layoutControlItemParams.Size = new System.Drawing.Size(211, 227);
            this.layoutControlItemParams.Text = Licensing.StringResources.GetString(55122);
            this.layoutControlItemParams.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemParams.TextSize = new System.Drawing.Size(95, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = Licensing.StringResources.GetString(53175);
            this.splitterItem1.Location = new System.Drawing.Point(112, 108);
            this.splitterItem1.Name = Licensing.StringResources.GetString(53175);
            this.splitterItem1.Size = new System.Drawing.Size(6, 227);
            // 
            // UCInitializerPositionAbsolute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = Licensing.StringResources.GetString(130105);
            this.Size = new System.Drawing.Size(349, 355);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The object being edited; zone changes are written straight into it, so there is no
        /// separate apply step.
        /// </summary>
        private VideoTimeline.MediaDraw.CustomParticles.PositionAbsoluteInfo m_PositionAbsolute = null;
        /// <summary>
        /// While true, the selection handler ignores list events, so filling the list cannot
        /// rebuild the editor or replace the zone.
        /// </summary>
        private bool InternalChange = false;
        /// <summary>
        /// Must run before the user touches the list, because the handler dereferences
        /// m_PositionAbsolute without a null check.
        /// </summary>
        public void EnterControl(PositionAbsoluteInfo positionAbsolute)
        {
            m_PositionAbsolute = positionAbsolute;
            InternalChange = true;
            listBoxControlZone.Items.AddRange(Enum.GetNames(typeof(ZoneId)));
            // A zone that matches none of the checks below (including a null zone) falls back to
            // Point.
            ZoneId zoneType = ZoneId.Point;
            if (m_PositionAbsolute.Zone is DiscZoneInfo) zoneType = ZoneId.Disc;
            else if (m_PositionAbsolute.Zone is DiscSectorZoneInfo) zoneType = ZoneId.DiscSector;
            else if (m_PositionAbsolute.Zone is LineZoneInfo) zoneType = ZoneId.Line;
            else if (m_PositionAbsolute.Zone is LinearRectangleZoneInfo) zoneType = ZoneId.LinearRectangle;
            else if (m_PositionAbsolute.Zone is MultiZoneInfo) zoneType = ZoneId.MultiZone;
            else if (m_PositionAbsolute.Zone is PointZoneInfo) zoneType = ZoneId.Point;
            else if (m_PositionAbsolute.Zone is RectangleZoneInfo) zoneType = ZoneId.Rectangle;

            // The flag is cleared before setting SelectedIndex so that this assignment does run
            // the handler and build the first editor. For example, a RectangleZoneInfo zone
            // selects "Rectangle", and the handler then keeps that object and shows
            // UCRectangleZone for it.
            InternalChange = false;
            listBoxControlZone.SelectedIndex = listBoxControlZone.Items.IndexOf(zoneType.ToString());
        }
        private void listBoxControlZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InternalChange || listBoxControlZone.SelectedIndex<0) return;
            // The list holds the enum names, so the selected text parses back to its ZoneId; the
            // parse ignores case.
            ZoneId zoneId = (ZoneId)Enum.Parse(typeof(ZoneId), listBoxControlZone.SelectedItem.ToString(), true);
            System.Windows.Forms.Control updateCtrl = null;
            // Only one editor lives in the panel at a time, so the old one is removed and disposed
            // before a new one is created.
            if (panelControlParams.Controls.Count > 0)
            {
                updateCtrl = panelControlParams.Controls[0];
                panelControlParams.Controls.Clear();
                updateCtrl.Dispose();
                updateCtrl = null;
            }
            switch (zoneId)
            { 
                case ZoneId.Disc:
                    // The existing zone is kept when it already has the chosen type, so
                    // reselecting the same shape keeps its settings. Picking another shape
                    // replaces it with a new default zone and drops the old values.
                    if (!(m_PositionAbsolute.Zone is DiscZoneInfo)) m_PositionAbsolute.Zone = new DiscZoneInfo();
                    updateCtrl = new UCDiscZone();
                    ((UCDiscZone)updateCtrl).EnterControl((DiscZoneInfo)m_PositionAbsolute.Zone,true);
                    break;
                case ZoneId.DiscSector:
                    if (!(m_PositionAbsolute.Zone is DiscSectorZoneInfo)) m_PositionAbsolute.Zone = new DiscSectorZoneInfo();
                    updateCtrl = new UCDiscSectorZone();
                    ((UCDiscSectorZone)updateCtrl).EnterControl((DiscSectorZoneInfo)m_PositionAbsolute.Zone, true);
                    break;
                case ZoneId.Line:
                    if (!(m_PositionAbsolute.Zone is LineZoneInfo)) m_PositionAbsolute.Zone = new LineZoneInfo();
                    updateCtrl = new UCLineZone();
                    ((UCLineZone)updateCtrl).EnterControl((LineZoneInfo)m_PositionAbsolute.Zone, true);
                    break;
                case ZoneId.LinearRectangle:
                    if (!(m_PositionAbsolute.Zone is LinearRectangleZoneInfo)) m_PositionAbsolute.Zone = new LinearRectangleZoneInfo();
                    updateCtrl = new UCLinearRectangleZone();
                    ((UCLinearRectangleZone)updateCtrl).EnterControl((LinearRectangleZoneInfo)m_PositionAbsolute.Zone, true);
                    break;
                case ZoneId.MultiZone:
                    if (!(m_PositionAbsolute.Zone is MultiZoneInfo)) m_PositionAbsolute.Zone = new MultiZoneInfo();
                    updateCtrl = new UCMultiZone();
                    ((UCMultiZone)updateCtrl).EnterControl((MultiZoneInfo)m_PositionAbsolute.Zone, true);
                    break;
                case ZoneId.Point:
                    if (!(m_PositionAbsolute.Zone is PointZoneInfo)) m_PositionAbsolute.Zone = new PointZoneInfo();
                    updateCtrl = new UCPointZone();
                    ((UCPointZone)updateCtrl).EnterControl((PointZoneInfo)m_PositionAbsolute.Zone, true);
                    break;
                case ZoneId.Rectangle:
                    if (!(m_PositionAbsolute.Zone is RectangleZoneInfo)) m_PositionAbsolute.Zone = new RectangleZoneInfo();
                    updateCtrl = new UCRectangleZone();
                    ((UCRectangleZone)updateCtrl).EnterControl((RectangleZoneInfo)m_PositionAbsolute.Zone, true);
                    break;
            }
            // If the zone is still null, nothing is placed in the panel.
            if (m_PositionAbsolute.Zone == null) return;
            panelControlParams.Controls.Add(updateCtrl);
            // Fill docking makes the editor follow the panel's size as the splitter moves.
            updateCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }
}
