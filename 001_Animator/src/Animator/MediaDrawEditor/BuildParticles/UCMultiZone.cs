/*
 * Edits the list of zones held by a MultiZoneInfo. A list box shows the zones, a combo box and two
 * buttons add a new zone of the chosen kind or remove the selected one, and a panel below shows
 * the editor of the selected zone. Every change to the list rebuilds it from mMultiZone.Zones, so
 * the list index and the Zones index stay equal. CreateZoneEditor builds the editors and
 * ShowZoneEditor places them, clearing the panel before each add. A nested MultiZoneInfo gets its
 * own UCMultiZone, so multi zones can be edited inside each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Editor of a multi zone: the list of its zones, each added by kind and edited below the
    /// list with the editor of its kind.
    /// </summary>
    public class UCMultiZone : XtraUserControl
    {
        /// <summary>
        /// The zone kinds a zone can be chosen from, in the order they are offered.
        /// </summary>
        internal static readonly Type[] ZoneTypes = {
            typeof(PointZoneInfo), typeof(LineZoneInfo), typeof(RectangleZoneInfo), typeof(LinearRectangleZoneInfo),
            typeof(DiscZoneInfo), typeof(DiscSectorZoneInfo), typeof(MultiZoneInfo) };

        MultiZoneInfo mMultiZone;
        /// <summary>
        /// Passed on to every zone editor this control creates, including nested multi zone
        /// editors.
        /// </summary>
        bool mUseGuide;

        private IContainer components = null;
        private ListBoxControl listZones;
        private ComboBoxEdit comboZoneType;
        private SimpleButton buttonAdd;
        private SimpleButton buttonRemove;
        private PanelControl panelTools;
        private PanelControl panelZone;

        public UCMultiZone()
        {
            InitializeComponent();
        }

        public void EnterControl(MultiZoneInfo multiZone, bool useguide)
        {
            mMultiZone = multiZone;
            mUseGuide = useguide;
            // Names are added in ZoneTypes order, so a combo index picks the ZoneTypes entry with
            // the same index.
            foreach (Type type in ZoneTypes)
                comboZoneType.Properties.Items.Add(type.Name);
            comboZoneType.SelectedIndex = 0;
            PopulateZones();
        }

        /// <summary>
        /// Builds the editor of a zone's kind, bound to the zone.
        /// </summary>
        internal static Control CreateZoneEditor(ZoneInfo zone, bool useguide)
        {
            // The checks run in order and the first match wins. Any other kind returns null and
            // leaves the panel empty.
            if (zone is PointZoneInfo)
            {
                UCPointZone editor = new UCPointZone();
                editor.EnterControl((PointZoneInfo)zone, useguide);
                return editor;
            }
            if (zone is LineZoneInfo)
            {
                UCLineZone editor = new UCLineZone();
                editor.EnterControl((LineZoneInfo)zone, useguide);
                return editor;
            }
            if (zone is RectangleZoneInfo)
            {
                UCRectangleZone editor = new UCRectangleZone();
                editor.EnterControl((RectangleZoneInfo)zone, useguide);
                return editor;
            }
            if (zone is LinearRectangleZoneInfo)
            {
                UCLinearRectangleZone editor = new UCLinearRectangleZone();
                editor.EnterControl((LinearRectangleZoneInfo)zone, useguide);
                return editor;
            }
            if (zone is DiscZoneInfo)
            {
                UCDiscZone editor = new UCDiscZone();
                editor.EnterControl((DiscZoneInfo)zone, useguide);
                return editor;
            }
            if (zone is DiscSectorZoneInfo)
            {
                UCDiscSectorZone editor = new UCDiscSectorZone();
                editor.EnterControl((DiscSectorZoneInfo)zone, useguide);
                return editor;
            }
            if (zone is MultiZoneInfo)
            {
                UCMultiZone editor = new UCMultiZone();
                editor.EnterControl((MultiZoneInfo)zone, useguide);
                return editor;
            }
            return null;
        }

        /// <summary>
        /// Puts the editor of the zone into the panel, disposing the one there before.
        /// </summary>
        internal static void ShowZoneEditor(PanelControl panel, ZoneInfo zone, bool useguide)
        {
            // Only the first child is taken out and disposed, and this method adds at most one
            // child per call after clearing.
            if (panel.Controls.Count > 0)
            {
                Control old = panel.Controls[0];
                // Clearing before disposing detaches the editor from the panel first.
                panel.Controls.Clear();
                old.Dispose();
            }
            Control editor = zone == null ? null : CreateZoneEditor(zone, useguide);
            if (editor == null)
                return;
            panel.Controls.Add(editor);
            editor.Dock = DockStyle.Fill;
        }

        void PopulateZones()
        {
            // The items are the ZoneInfo objects themselves, so the list shows their ToString
            // text. The editor panel is emptied afterwards because the old selection no longer
            // applies.
            listZones.Items.Clear();
            foreach (ZoneInfo zone in mMultiZone.Zones)
                listZones.Items.Add(zone);
            ShowZoneEditor(panelZone, null, mUseGuide);
        }

        private void listZones_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowZoneEditor(panelZone, listZones.SelectedItem as ZoneInfo, mUseGuide);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (comboZoneType.SelectedIndex < 0)
                return;
            // Needs a public parameterless constructor on the chosen ZoneTypes entry; for example,
            // combo index 4 creates a DiscZoneInfo.
            mMultiZone.Zones.Add((ZoneInfo)Activator.CreateInstance(ZoneTypes[comboZoneType.SelectedIndex]));
            PopulateZones();
            // Selecting the new last item raises SelectedIndexChanged, which shows the new zone's
            // editor.
            listZones.SelectedIndex = listZones.Items.Count - 1;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listZones.SelectedIndex < 0)
                return;
            // The list was filled from Zones in order, so its index is the zone's index in Zones.
            mMultiZone.Zones.RemoveAt(listZones.SelectedIndex);
            PopulateZones();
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
        /// Docking is laid out from the last-added control back, so listZones takes the top,
        /// panelTools sits below it and panelZone fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.listZones = new ListBoxControl();
            this.comboZoneType = new ComboBoxEdit();
            this.buttonAdd = new SimpleButton();
            this.buttonRemove = new SimpleButton();
            this.panelTools = new PanelControl();
            this.panelZone = new PanelControl();
            this.panelTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // listZones
            // 
            this.listZones.Dock = DockStyle.Top;
            this.listZones.Size = new Size(259, 80);
            this.listZones.TabIndex = 0;
            this.listZones.SelectedIndexChanged += new EventHandler(this.listZones_SelectedIndexChanged);
            // 
            // comboZoneType
            // 
            this.comboZoneType.Location = new Point(0, 2);
            this.comboZoneType.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboZoneType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboZoneType.Size = new Size(150, 20);
            this.comboZoneType.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(154, 1);
            this.buttonAdd.Size = new Size(48, 22);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "+";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new Point(206, 1);
            this.buttonRemove.Size = new Size(48, 22);
            this.buttonRemove.TabIndex = 3;
            this.buttonRemove.Text = "-";
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // panelTools
            // 
            this.panelTools.BorderStyle = BorderStyles.NoBorder;
            this.panelTools.Controls.Add(this.comboZoneType);
            this.panelTools.Controls.Add(this.buttonAdd);
            this.panelTools.Controls.Add(this.buttonRemove);
            this.panelTools.Dock = DockStyle.Top;
            this.panelTools.Size = new Size(259, 26);
            // 
            // panelZone
            // 
            this.panelZone.BorderStyle = BorderStyles.NoBorder;
            this.panelZone.Dock = DockStyle.Fill;
            // 
            // UCMultiZone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelZone);
            this.Controls.Add(this.panelTools);
            this.Controls.Add(this.listZones);
            this.Name = "UCMultiZone";
            this.Size = new Size(259, 300);
            this.panelTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
