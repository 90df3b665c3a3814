/*
 * Lets the user choose the kind of zone held by a TweenToZoneInfo and edit that zone. EnterControl
 * lists each type name from UCMultiZone.ZoneTypes in array order and selects the stored zone's
 * type. The combo handler maps the selected index back to a type through the same array, replaces
 * the zone only if its type differs, and has UCMultiZone.ShowZoneEditor show the zone's editor in
 * panelZone.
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
    /// Editor of the TweenToZone action: the zone the particles move into over their life.
    /// </summary>
    public class UCActionTweenToZone : XtraUserControl
    {
        TweenToZoneInfo mTweenToZone;

        private IContainer components = null;
        private ComboBoxEdit comboZoneType;
        private PanelControl panelZone;

        public UCActionTweenToZone()
        {
            InitializeComponent();
        }

        public void EnterControl(TweenToZoneInfo info)
        {
            mTweenToZone = info;
            // Combo positions match ZoneTypes positions, which the handler relies on to turn an
            // index back into a type.
            foreach (Type type in UCMultiZone.ZoneTypes)
                comboZoneType.Properties.Items.Add(type.Name);

            // Selecting the kind of the stored zone shows its editor.
            comboZoneType.SelectedIndex = mTweenToZone.Zone == null ? -1 : Array.IndexOf(UCMultiZone.ZoneTypes, mTweenToZone.Zone.GetType());
        }

        /// <summary>
        /// A kind other than the stored zone's replaces the zone with a new one of that kind.
        /// </summary>
        private void comboZoneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 comes from a null zone or a type missing from ZoneTypes. In that case
            // no zone is created and no editor is shown.
            if (comboZoneType.SelectedIndex < 0)
                return;
            Type type = UCMultiZone.ZoneTypes[comboZoneType.SelectedIndex];
            // Choosing the kind the zone already has keeps the existing zone and its settings.
            if (mTweenToZone.Zone == null || mTweenToZone.Zone.GetType() != type)
                mTweenToZone.Zone = (ZoneInfo)Activator.CreateInstance(type);
            UCMultiZone.ShowZoneEditor(panelZone, mTweenToZone.Zone, true);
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
            // UCActionTweenToZone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelZone);
            this.Controls.Add(this.comboZoneType);

            this.Name = "UCActionTweenToZone";
            this.Size = new Size(259, 300);
            this.ResumeLayout(false);
        }
    }
}
