/*
 * Lists the layers of the commander's focused map in a checked list, checking those marked
 * Selectable. It then copies the checked layer names and the filter text into a rectangle, circle
 * or polygon select action whenever either one changes. RunAction has to run first. It stores the
 * action and fills the list while m_filling is set. It then writes the options once, shows the
 * control in the container and pushes the action onto the commander. Each of the three action
 * types has its own SelectedLayers and FilterExpression, so ApplyOptions and SelectedLayersOf
 * reach them by type tests.
 */
using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;

using Animator.MediaDrawEditor.Miscel;

namespace Animator.MediaDrawEditor.UserControls
{
    /// <summary>
    /// Options of a select action (rectangle, circle or polygon select), shown in the action
    /// container: the layers it selects from and a filter expression.
    /// </summary>
    public class UserControl_SelectActionUser : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.CheckedListBoxControl listLayers;
        private DevExpress.XtraEditors.TextEdit textFilter;
        /// <summary>
        /// The action the options are written to; it is null until RunAction runs, and ApplyOptions
        /// does nothing while it is null.
        /// </summary>
        private Lorbefen.MediaGis.WinForms.Action m_action;
        /// <summary>
        /// True while RunAction adds items, so check events raised by that filling do not write a
        /// half-built list into the action.
        /// </summary>
        private bool m_filling;

        public UserControl_SelectActionUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the options in container and starts action on commander.
        /// </summary>
        public void RunAction(Frm_ActionContainer container, Commander commander, Lorbefen.MediaGis.WinForms.Action action, string command, string actionID)
        {
            m_action = action;
            m_filling = true;
            // With no focused map or no data source the list stays empty, and ApplyOptions then
            // leaves the action with no selected layers.
            BaseMapControl map = commander.FocusedMapControl;
            if (map != null && map.DataSource != null)
            {
                foreach (Layer layer in map.DataSource.Layers)
                {
                    DevExpress.XtraEditors.Controls.CheckedListBoxItem item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(layer.Name, layer.Name);
                    item.CheckState = layer.Selectable ? CheckState.Checked : CheckState.Unchecked;
                    listLayers.Items.Add(item);
                }
            }
            m_filling = false;
            // Writes the options once after filling, so the action starts from the Selectable
            // flags: with two of three layers selectable, the list holds those two names.
            ApplyOptions();
            container.ShowControl(this, command);
            commander.Push(action, true, command, actionID);
        }

        /// <summary>
        /// Copies the checked layers and the filter into the action.
        /// </summary>
        private void ApplyOptions()
        {
            if (m_filling || m_action == null)
                return;
            // The action's own list is cleared and refilled in place, so it always holds exactly
            // the checked names in list order.
            StringList layers = SelectedLayersOf(m_action);
            layers.Clear();
            for (int i = 0; i < listLayers.Items.Count; i++)
            {
                if (listLayers.Items[i].CheckState == CheckState.Checked)
                    layers.Add(Convert.ToString(listLayers.Items[i].Value));
            }
            // The same text goes to whichever of the three action types this is; any other type
            // gets no filter.
            string filter = textFilter.Text;
            if (m_action is SelectAction s)
                s.FilterExpression = filter;
            else if (m_action is CircleSelectAction c)
                c.FilterExpression = filter;
            else if (m_action is PolygonSelectAction p)
                p.FilterExpression = filter;
        }

        /// <summary>
        /// Callers must pass one of the three select actions; anything that is not a SelectAction
        /// or CircleSelectAction is cast to PolygonSelectAction and throws InvalidCastException if
        /// it is not one.
        /// </summary>
        private static StringList SelectedLayersOf(Lorbefen.MediaGis.WinForms.Action action)
        {
            if (action is SelectAction s)
                return s.SelectedLayers;
            if (action is CircleSelectAction c)
                return c.SelectedLayers;
            return ((PolygonSelectAction)action).SelectedLayers;
        }

        /// <summary>
        /// Wired to the filter text edit; it rewrites both the layer list and the filter, not only
        /// the filter.
        /// </summary>
        private void OnOptionChanged(object sender, EventArgs e)
        {
            ApplyOptions();
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.listLayers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.textFilter = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            // 
            // listLayers
            // 
            this.listLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLayers.Name = "listLayers";
            this.listLayers.TabIndex = 0;
            this.listLayers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnItemCheck);
            // 
            // textFilter
            // 
            this.textFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textFilter.Name = "textFilter";
            this.textFilter.TabIndex = 1;
            this.textFilter.EditValueChanged += new System.EventHandler(this.OnOptionChanged);
            // 
            // UserControl_SelectActionUser
            // 
            this.Controls.Add(this.listLayers);
            this.Controls.Add(this.textFilter);
            this.Name = "UserControl_SelectActionUser";
            this.Size = new System.Drawing.Size(220, 220);
            this.ResumeLayout(false);
        }
        #endregion

        private void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the new state is stored, so the options are applied after it.
            if (!m_filling)
                BeginInvoke(new MethodInvoker(ApplyOptions));
        }
    }
}
