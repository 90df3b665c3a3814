/*
 * Lets the user pick the spawn zone shape for a particle position and shows a matching editor for
 * that zone. EnterControl stores the PositionInfo, fills the list with the ZoneId names and
 * selects the entry matching the zone's runtime type. That selection raises SelectedIndexChanged,
 * which runs ZoneChooser_Callback. The callback makes sure Zone is an instance of the chosen type,
 * then swaps a fresh editor bound to that zone object into the panel.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.CustomParticles;

#endregion

namespace Animator.MediaDrawEditor.BuildParticles
{
    public class UCInitializerPosition : XtraUserControl
    {
        #region Fields (12) 

        /// <summary>
        /// The object being edited, set by EnterControl; ZoneChooser_Callback may replace its Zone
        /// with a new instance of the chosen type.
        /// </summary>
        private PositionInfo _Position;
        private IContainer components;

        // Private Members

        private bool ignoreCallbacks = false;

        // Windows Controls
        private DevExpress.XtraLayout.LayoutControl _layLayoutControl;
        /// <summary>
        /// Holds at most one zone editor, kept at index 0 and disposed when a different list entry
        /// is selected.
        /// </summary>
        private PanelControl _panelContainer;
        /// <summary>
        /// Items are the ZoneId names as text, so the selected item parses straight back to a
        /// ZoneId.
        /// </summary>
        private ListBoxControl _lstZones;
        private LabelControl _lblHeader;
        private DevExpress.XtraLayout.LayoutControlGroup _layRoot;
        private DevExpress.XtraLayout.LayoutControlItem _layTitle;
        private DevExpress.XtraLayout.LayoutControlItem _layZones;
        private DevExpress.XtraLayout.LayoutControlItem _layContainer;
        private DevExpress.XtraLayout.SplitterItem _layVerticalSplitter;

        #endregion Fields 

        #region Constructors (1) 

        public UCInitializerPosition()
        {
            // Also hooks the list's SelectedIndexChanged event to ZoneChooser_Callback.
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (2) 

        // Public Methods (1) 

        public void EnterControl(PositionInfo position)
        {
            this._Position = position;
            // Keeps the handler from building editors while the list is being filled.
            this.ignoreCallbacks = true;
            this._lstZones.Items.AddRange(Enum.GetNames(typeof(ZoneId)));

            // A null Zone or an unlisted type falls through to Point; the callback then swaps in a
            // new PointZoneInfo because Zone is not already one.
            ZoneId z = ZoneId.Point;
            if (this._Position.Zone is DiscZoneInfo)
            {
                z = ZoneId.Disc;
            }
            else if (this._Position.Zone is DiscSectorZoneInfo)
            {
                z = ZoneId.DiscSector;
            }
            else if (this._Position.Zone is LineZoneInfo)
            {
                z = ZoneId.Line;
            }
            else if (this._Position.Zone is LinearRectangleZoneInfo)
            {
                z = ZoneId.LinearRectangle;
            }
            else if (this._Position.Zone is MultiZoneInfo)
            {
                z = ZoneId.MultiZone;
            }
            else if (this._Position.Zone is PointZoneInfo)
            {
                z = ZoneId.Point;
            }
            else if (this._Position.Zone is RectangleZoneInfo)
            {
                z = ZoneId.Rectangle;
            }

            // Cleared before the selection below so that the resulting SelectedIndexChanged
            // actually builds the editor.
            this.ignoreCallbacks = false;
            // For example, a LineZoneInfo gives z = Line, so the "Line" entry is selected.
            this._lstZones.SelectedIndex = this._lstZones.Items.IndexOf(z.ToString());
        }

        // Private Methods (1) 

        private void ZoneChooser_Callback(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, so there is no name to parse.
            if (ignoreCallbacks || this._lstZones.SelectedIndex < 0)
                return;

            // The third argument makes the name match ignore case.
            ZoneId zoneId = (ZoneId)Enum.Parse(typeof(ZoneId), this._lstZones.SelectedItem.ToString(), true);

            Control control = null;

            // The old editor is removed from the panel before it is disposed so that only the new
            // one is left in the panel.
            if (_panelContainer.Controls.Count > 0)
            {
                control = _panelContainer.Controls[0];
                _panelContainer.Controls.Clear();
                control.Dispose();
                control = null;
            }

            switch (zoneId)
            {
                case ZoneId.Disc:
                    // Picking a different shape discards the old zone's settings, since Zone
                    // becomes a fresh default. Reselecting the same shape keeps the existing
                    // object.
                    if (!(this._Position.Zone is DiscZoneInfo))
                        this._Position.Zone = new DiscZoneInfo();

                    // The editor gets the very zone object held by _Position, so its edits change
                    // the position directly.
                    control = new BuildParticles.UCDiscZone();
                    ((UCDiscZone)control).EnterControl((DiscZoneInfo)this._Position.Zone, true);
                    break;

                case ZoneId.DiscSector:
                    if (!(this._Position.Zone is DiscSectorZoneInfo))
                        this._Position.Zone = new DiscSectorZoneInfo();

                    control = new BuildParticles.UCDiscSectorZone();
                    ((UCDiscSectorZone)control).EnterControl((DiscSectorZoneInfo)this._Position.Zone, true);
                    break;
                case ZoneId.Line:
                    if (!(this._Position.Zone is LineZoneInfo))
                        this._Position.Zone = new LineZoneInfo();

                    control = new BuildParticles.UCLineZone();
                    ((UCLineZone)control).EnterControl((LineZoneInfo)this._Position.Zone, true);
                    break;
                case ZoneId.LinearRectangle:
                    if (!(this._Position.Zone is LinearRectangleZoneInfo))
                        this._Position.Zone = new LinearRectangleZoneInfo();

                    control = new BuildParticles.UCLinearRectangleZone();
                    ((UCLinearRectangleZone)control).EnterControl((LinearRectangleZoneInfo)this._Position.Zone, true);
                    break;
                case ZoneId.MultiZone:
                    if (!(this._Position.Zone is MultiZoneInfo))
                        this._Position.Zone = new MultiZoneInfo();

                    control = new BuildParticles.UCMultiZone();
                    ((UCMultiZone)control).EnterControl((MultiZoneInfo)this._Position.Zone, true);
                    break;
                case ZoneId.Point:
                    if (!(this._Position.Zone is PointZoneInfo))
                        this._Position.Zone = new PointZoneInfo();

                    control = new BuildParticles.UCPointZone();
                    ((UCPointZone)control).EnterControl((PointZoneInfo)this._Position.Zone, true);
                    break;
                case ZoneId.Rectangle:
                    if (!(this._Position.Zone is RectangleZoneInfo))
                        this._Position.Zone = new RectangleZoneInfo();

                    control = new BuildParticles.UCRectangleZone();
                    ((UCRectangleZone)control).EnterControl((RectangleZoneInfo)this._Position.Zone, true);
                    break;
            }

            // Every case assigns Zone, so this returns only when zoneId matched none of them and
            // Zone was already null.
            if (this._Position.Zone == null)
                return;

            this._panelContainer.Controls.Add(control);
            // Fill is set after the editor is added, so it takes up the whole panel.
            control.Dock = DockStyle.Fill;
        }
        
        #endregion Methods 

        #region Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods 

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCInitializerPosition));
            this._layLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._panelContainer = new DevExpress.XtraEditors.PanelControl();
            this._lstZones = new DevExpress.XtraEditors.ListBoxControl();
            this._lblHeader = new DevExpress.XtraEditors.LabelControl();
            this._layRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this._layZones = new DevExpress.XtraLayout.LayoutControlItem();
            this._layContainer = new DevExpress.XtraLayout.LayoutControlItem();
            this._layVerticalSplitter = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this._layLayoutControl)).BeginInit();
            this._layLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panelContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lstZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layVerticalSplitter)).BeginInit();
            this.SuspendLayout();
            // 
            // _layLayoutControl
            // 
            this._layLayoutControl.Controls.Add(this._panelContainer);
            this._layLayoutControl.Controls.Add(this._lstZones);
            this._layLayoutControl.Controls.Add(this._lblHeader);
            this._layLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._layLayoutControl.Name = "_layLayoutControl";
            this._layLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(391, 146, 250, 350);
            this._layLayoutControl.Root = this._layRoot;
            this._layLayoutControl.Size = new System.Drawing.Size(338, 295);
            this._layLayoutControl.TabIndex = 1;
            this._layLayoutControl.Text = "_layLayoutControl";
            // 
            // _panelContainer
            // 
            this._panelContainer.Location = new System.Drawing.Point(126, 97);
            this._panelContainer.Name = "_panelContainer";
            this._panelContainer.Size = new System.Drawing.Size(200, 186);
            this._panelContainer.TabIndex = 7;
            // 
            // _lstZones
            // 
            this._lstZones.Location = new System.Drawing.Point(12, 97);
            this._lstZones.Name = "_lstZones";
            this._lstZones.Size = new System.Drawing.Size(104, 186);
            this._lstZones.StyleController = this._layLayoutControl;
            this._lstZones.TabIndex = 6;
            this._lstZones.ToolTip = "Select radial shape\'s attribute to draw";
            this._lstZones.SelectedIndexChanged += new System.EventHandler(this.ZoneChooser_Callback);
            // 
            // _lblHeader
            // 
            this._lblHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._lblHeader.Location = new System.Drawing.Point(12, 12);
            this._lblHeader.Name = "_lblHeader";
            this._lblHeader.Size = new System.Drawing.Size(314, 65);
            this._lblHeader.StyleController = this._layLayoutControl;
            this._lblHeader.TabIndex = 5;
            this._lblHeader.Text = resources.GetString("_lblHeader.Text");
            // 
            // _layRoot
            // 
            this._layRoot.CustomizationFormText = "_layRoot";
            this._layRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._layRoot.GroupBordersVisible = false;
            this._layRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layTitle,
            this._layZones,
            this._layContainer,
            this._layVerticalSplitter});
            this._layRoot.Location = new System.Drawing.Point(0, 0);
            this._layRoot.Name = "_layRoot";
            this._layRoot.Size = new System.Drawing.Size(338, 295);
            this._layRoot.Text = "_layRoot";
            this._layRoot.TextVisible = false;
            // 
            // _layTitle
            // 
            this._layTitle.Control = this._lblHeader;
            this._layTitle.CustomizationFormText = "_layTitle";
            this._layTitle.Location = new System.Drawing.Point(0, 0);
            this._layTitle.Name = "_layTitle";
            this._layTitle.Size = new System.Drawing.Size(318, 69);
            this._layTitle.Text = "_layTitle";
            this._layTitle.TextSize = new System.Drawing.Size(0, 0);
            this._layTitle.TextToControlDistance = 0;
            this._layTitle.TextVisible = false;
            // 
            // _layZones
            // 
            this._layZones.Control = this._lstZones;
            this._layZones.CustomizationFormText = "Zones";
            this._layZones.Location = new System.Drawing.Point(0, 69);
            this._layZones.Name = "_layZones";
            this._layZones.Size = new System.Drawing.Size(108, 206);
            this._layZones.Text = "Zones";
            this._layZones.TextLocation = DevExpress.Utils.Locations.Top;
            this._layZones.TextSize = new System.Drawing.Size(95, 13);
            // 
            // _layContainer
            // 
            this._layContainer.Control = this._panelContainer;
            this._layContainer.CustomizationFormText = "Container";
            this._layContainer.Location = new System.Drawing.Point(114, 69);
            this._layContainer.Name = "_layContainer";
            this._layContainer.Size = new System.Drawing.Size(204, 206);
            this._layContainer.Text = "Container";
            this._layContainer.TextLocation = DevExpress.Utils.Locations.Top;
            this._layContainer.TextSize = new System.Drawing.Size(95, 13);
            // 
            // _layVerticalSplitter
            // 
            this._layVerticalSplitter.AllowHotTrack = true;
            this._layVerticalSplitter.CustomizationFormText = "_layVerticalSplitter";
            this._layVerticalSplitter.Location = new System.Drawing.Point(108, 69);
            this._layVerticalSplitter.Name = "_layVerticalSplitter";
            this._layVerticalSplitter.Size = new System.Drawing.Size(6, 206);
            // 
            // UCInitializerPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._layLayoutControl);
            this.Name = "UCInitializerPosition";
            this.Size = new System.Drawing.Size(338, 295);
            ((System.ComponentModel.ISupportInitialize)(this._layLayoutControl)).EndInit();
            this._layLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._panelContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lstZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layVerticalSplitter)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
      
    }
}
