/*
 * Edits a JetInfo: the X and Y acceleration, the InvertZone flag and the zone the jet acts in.
 * EnterControl fills the zone-kind list from UCMultiZone.ZoneTypes and loads the spins and check
 * box under the mLoading guard. It then selects the stored zone's kind, which runs
 * comboZoneType_SelectedIndexChanged to show that zone's editor in panelZone. Edits to X, Y and
 * InvertZone go through OnValueChanged, and a change of zone kind goes through the combo handler.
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
    /// Editor of the Jet action: an acceleration (X, Y) of the particles inside the zone, or outside it with InvertZone.
    /// </summary>
    public class UCActionJet : XtraUserControl
    {
        JetInfo mJet;
        bool mLoading;

        private IContainer components = null;
        private ComboBoxEdit comboZoneType;
        private PanelControl panelZone;
        private SpinEdit spinX;
        private SpinEdit spinY;
        private CheckEdit checkInvertZone;
        public UCActionJet()
        {
            InitializeComponent();
        }

        public void EnterControl(JetInfo info)
        {
            mJet = info;
            mLoading = true;
            // Names are added in ZoneTypes order, so a combo index is also an index into
            // ZoneTypes, and the selection handler relies on this.
            foreach (Type type in UCMultiZone.ZoneTypes)
                comboZoneType.Properties.Items.Add(type.Name);
            spinX.Value = (decimal)mJet.X;
            spinY.Value = (decimal)mJet.Y;
            checkInvertZone.Checked = mJet.InvertZone;
            mLoading = false;
            // Selecting the kind of the stored zone shows its editor.
            comboZoneType.SelectedIndex = mJet.Zone == null ? -1 : Array.IndexOf(UCMultiZone.ZoneTypes, mJet.Zone.GetType());
        }

        /// <summary>
        /// A kind other than the stored zone's replaces the zone with a new one of that kind.
        /// </summary>
        private void comboZoneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboZoneType.SelectedIndex < 0)
                return;
            Type type = UCMultiZone.ZoneTypes[comboZoneType.SelectedIndex];
            if (mJet.Zone == null || mJet.Zone.GetType() != type)
                mJet.Zone = (ZoneInfo)Activator.CreateInstance(type);
            UCMultiZone.ShowZoneEditor(panelZone, mJet.Zone, true);
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (mLoading)
                return;
            // All three settings are rewritten on any one change, so the order in which the
            // editors fire does not matter.
            mJet.X = (float)spinX.Value;
            mJet.Y = (float)spinY.Value;
            mJet.InvertZone = checkInvertZone.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboZoneType = new ComboBoxEdit();
            this.panelZone = new PanelControl();
            this.spinX = new SpinEdit();
            this.spinY = new SpinEdit();
            this.checkInvertZone = new CheckEdit();
            // 
            // spinX
            // 
            this.spinX.Dock = DockStyle.Top;
            this.spinX.Properties.IsFloatValue = true;
            this.spinX.ToolTip = "X";
            this.spinX.TabIndex = 2;
            this.spinX.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // spinY
            // 
            this.spinY.Dock = DockStyle.Top;
            this.spinY.Properties.IsFloatValue = true;
            this.spinY.ToolTip = "Y";
            this.spinY.TabIndex = 3;
            this.spinY.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // checkInvertZone
            // 
            this.checkInvertZone.Dock = DockStyle.Top;
            this.checkInvertZone.Properties.Caption = "InvertZone";
            this.checkInvertZone.TabIndex = 4;
            this.checkInvertZone.CheckedChanged += new EventHandler(this.OnValueChanged);
            this.SuspendLayout();
            // 
            // comboZoneType
            // 
            this.comboZoneType.Dock = DockStyle.Top;
            this.comboZoneType.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboZoneType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboZoneType.Size = new Size(259, 20);
            this.comboZoneType.TabIndex = 1;
            this.comboZoneType.SelectedIndexChanged += new EventHandler(this.comboZoneType_SelectedIndexChanged);
            // 
            // panelZone
            // 
            this.panelZone.BorderStyle = BorderStyles.NoBorder;
            this.panelZone.Dock = DockStyle.Fill;
            // 
            // UCActionJet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelZone);
            this.Controls.Add(this.comboZoneType);
            this.Controls.Add(this.checkInvertZone);
            this.Controls.Add(this.spinY);
            this.Controls.Add(this.spinX);
            this.Name = "UCActionJet";
            this.Size = new Size(259, 300);
            this.ResumeLayout(false);
        }
    }
}
