/*
 * A two-row panel that edits the X and Y deltas of a commander's AccuDraw. The designer wires each
 * text box and each lock check to a handler here. Each handler writes to the commander only after
 * Init has supplied one, and only while InUpdate is false. Code that refreshes the panel therefore
 * sets InUpdate around its writes, so those writes do not echo back into the commander.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Lorbefen.MediaGis.WinForms;

namespace Animator.MediaDrawEditor.AccuDraw
{
    /// <summary>
    /// The AccuDraw panel: the two coordinates of the current AccuDraw frame, each with a lock.
    /// A value typed by the user locks that coordinate in the commander's AccuDraw; values written
    /// by code (InUpdate set) change only the panel.
    /// </summary>
    public partial class UserControl_AccuDraw : DevExpress.XtraEditors.XtraUserControl
    {
        private Commander m_commander;
        /// <summary>
        /// Guard flag read by all four handlers; nothing here resets it, so whoever sets it true
        /// must clear it again.
        /// </summary>
        private bool m_inUpdate;

        public UserControl_AccuDraw()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this is called, every handler returns early and FrameStyle reports AlwaysHide.
        /// </summary>
        public void Init(Commander commander)
        {
            m_commander = commander;
        }

        #region Properties
        public bool InUpdate
        {
            get { return m_inUpdate; }
            set { m_inUpdate = value; }
        }

        public string LabelX
        {
            get { return labelX.Text; }
            set { labelX.Text = value; }
        }

        public string LabelY
        {
            get { return labelY.Text; }
            set { labelY.Text = value; }
        }

        public string X
        {
            get { return textX.Text; }
            set { textX.Text = value; }
        }

        public string Y
        {
            get { return textY.Text; }
            set { textY.Text = value; }
        }

        public bool DeltaXLocked
        {
            get { return checkLockX.Checked; }
            set { checkLockX.Checked = value; }
        }

        public bool DeltaYLocked
        {
            get { return checkLockY.Checked; }
            set { checkLockY.Checked = value; }
        }

        /// <summary>
        /// The frame of the commander's AccuDraw; AlwaysHide before Init.
        /// </summary>
        public Lorbefen.MediaGis.WinForms.FrameStyle FrameStyle
        {
            get { return m_commander == null ? Lorbefen.MediaGis.WinForms.FrameStyle.AlwaysHide : m_commander.AccuDraw.FrameStyle; }
        }
        #endregion

        #region Handlers
        private void OnXChanged(object sender, EventArgs e)
        {
            double value;
            // Text that does not parse under the current culture, such as a half-typed "-", leaves
            // the commander untouched; "1,5" parses as 1.5 where the comma is the decimal
            // separator.
            if (m_inUpdate || m_commander == null || !double.TryParse(textX.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return;
            m_commander.AccuDraw.DeltaX = value;
            m_commander.AccuDraw.DeltaXLocked = true;
            // The commander is already locked, so the CheckedChanged handler this triggers only
            // writes the same true value again.
            DeltaXLocked = true;
        }

        private void OnYChanged(object sender, EventArgs e)
        {
            double value;
            if (m_inUpdate || m_commander == null || !double.TryParse(textY.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return;
            m_commander.AccuDraw.DeltaY = value;
            m_commander.AccuDraw.DeltaYLocked = true;
            DeltaYLocked = true;
        }

        private void OnLockXChanged(object sender, EventArgs e)
        {
            // Unticking a lock releases it in the commander; ticks set by code under InUpdate stay
            // local to the panel.
            if (!m_inUpdate && m_commander != null)
                m_commander.AccuDraw.DeltaXLocked = checkLockX.Checked;
        }

        private void OnLockYChanged(object sender, EventArgs e)
        {
            if (!m_inUpdate && m_commander != null)
                m_commander.AccuDraw.DeltaYLocked = checkLockY.Checked;
        }
        #endregion
    }
}
