/*
 * Deletes guides from the data source of the focused map control. RunAction stores the commander,
 * fills both lists and shows the control in the action container. A delete removes the guide at
 * the chosen index, rebuilds the lists and refreshes through the commander. Each list mirrors its
 * guide collection in order, so a list index is also the collection index.
 */
using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

using Animator.MediaDrawEditor.Miscel;

namespace Animator.MediaDrawEditor.UserControls
{
    /// <summary>
    /// Lists the horizontal and vertical guides of the drawing in the action container; the
    /// delete button removes the guide chosen in either list.
    /// </summary>
    public class UserControl_DeleteGuideline : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.ListBoxControl listHorizontal;
        private DevExpress.XtraEditors.ListBoxControl listVertical;
        private DevExpress.XtraEditors.SimpleButton buttonDelete;
        /// <summary>
        /// Set by RunAction and read by Source and the delete handler, so RunAction must run before
        /// either.
        /// </summary>
        private Commander m_commander;

        public UserControl_DeleteGuideline()
        {
            InitializeComponent();
        }

        public void RunAction(Frm_ActionContainer container, Commander commander)
        {
            m_commander = commander;
            FillLists();
            container.ShowControl(this, Name);
        }

        private DataSource Source
        {
            // Null when no map control has focus. In that case FillLists leaves both lists empty
            // and a delete does nothing.
            get { return m_commander.FocusedMapControl == null ? null : m_commander.FocusedMapControl.DataSource; }
        }

        private void FillLists()
        {
            listHorizontal.Items.Clear();
            listVertical.Items.Clear();
            if (Source == null)
                return;
            foreach (double y in Source.HorizontalGuides)
                listHorizontal.Items.Add(y);
            foreach (double x in Source.VerticalGuides)
                listVertical.Items.Add(x);
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (Source == null)
                return;
            if (listHorizontal.SelectedIndex >= 0)
                Source.HorizontalGuides.RemoveAt(listHorizontal.SelectedIndex);
            else if (listVertical.SelectedIndex >= 0)
                Source.VerticalGuides.RemoveAt(listVertical.SelectedIndex);
            else
                return;
            // The lists are rebuilt after each removal so their indices stay aligned with the
            // shortened collections.
            FillLists();
            m_commander.RefreshAll();
        }

        private void OnHorizontalSelected(object sender, EventArgs e)
        {
            // one guide at a time: choosing in one list clears the other
            if (listHorizontal.SelectedIndex >= 0)
                listVertical.SelectedIndex = -1;
        }

        private void OnVerticalSelected(object sender, EventArgs e)
        {
            // Clearing the other list fires that list's own handler with index -1, which its check
            // ignores, so the two handlers do not loop.
            if (listVertical.SelectedIndex >= 0)
                listHorizontal.SelectedIndex = -1;
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.listHorizontal = new DevExpress.XtraEditors.ListBoxControl();
            this.listVertical = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listHorizontal
            // 
            this.listHorizontal.Dock = System.Windows.Forms.DockStyle.Left;
            this.listHorizontal.Name = "listHorizontal";
            this.listHorizontal.Size = new System.Drawing.Size(105, 190);
            this.listHorizontal.TabIndex = 0;
            this.listHorizontal.SelectedIndexChanged += new System.EventHandler(this.OnHorizontalSelected);
            // 
            // listVertical
            // 
            this.listVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listVertical.Name = "listVertical";
            this.listVertical.TabIndex = 1;
            this.listVertical.SelectedIndexChanged += new System.EventHandler(this.OnVerticalSelected);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // UserControl_DeleteGuideline
            // 
            this.Controls.Add(this.listVertical);
            this.Controls.Add(this.listHorizontal);
            this.Controls.Add(this.buttonDelete);
            this.Name = "UserControl_DeleteGuideline";
            this.Size = new System.Drawing.Size(220, 220);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
