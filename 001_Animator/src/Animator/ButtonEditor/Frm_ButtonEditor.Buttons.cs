/*
 * Exposes the editor control and track source to IDrawEditorHost and handles ribbon commands that
 * add, remove and step through buttons in MediaGlobals.ButtonsLibrary.Buttons. The shared state is
 * buttonIndex, the position of the shown button or -1 when there is none. Adding and removing
 * change buttonIndex, then call ShowCurrentButton before UpdateButtonStates, which enables ribbon
 * items and sets the caption from that index.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.WinForms;
using Licensing;
using VideoTimeline;
using VideoTimeline.MediaDraw;
using VideoTimeline.Pages;

namespace Animator.ButtonEditor
{
    public partial class Frm_ButtonEditor : RibbonForm, IDrawEditorHost
    {
        /// <summary>
        /// The cast throws InvalidCastException if buttonEditorControl does not derive from
        /// BaseMapControl.
        /// </summary>
        public BaseMapControl DrawEditorControl { get { return (BaseMapControl)buttonEditorControl; } }
        public TracksSource Source { get { return tracksSource; } }

        private void UpdateButtonStates()
        {
            // buttonIndex is the index of the shown button, or -1 when there is none.
            // Stepping back needs an index above 0, so both items are off at the first button and
            // when nothing is shown.
            barItemFirstButton.Enabled = (buttonIndex > 0);
            barItemPreviousButton.Enabled = barItemFirstButton.Enabled;

            // With 3 buttons, index 1 enables Next and Last, while index 2 or -1 disables both.
            barItemNextButton.Enabled = (buttonIndex >= 0) && (buttonIndex < MediaGlobals.ButtonsLibrary.Buttons.Count - 1);
            barItemLastButton.Enabled = barItemNextButton.Enabled;

            // This depends only on the library being non-empty, not on buttonIndex being valid.
            buttonEditorControl.Enabled = (MediaGlobals.ButtonsLibrary.Buttons.Count > 0);
            // The range check keeps the indexer from throwing; out of range, the caption falls
            // back to a text without a name.
            if (buttonIndex >= 0 && buttonIndex < MediaGlobals.ButtonsLibrary.Buttons.Count)
            {
                MediaCanvasButton B = MediaGlobals.ButtonsLibrary.Buttons[buttonIndex];
                ribbonGroupButtonNavigation.Text = string.Format(StringResources.GetString(44020), B.Name);
            }
            else ribbonGroupButtonNavigation.Text = StringResources.GetString(44051);
        }


        private void OnAddButtonClick(object sender, ItemClickEventArgs e)
        {
            // The proposed name is built from resource 44007, and the dialog may replace it.
            string newName = MediaGlobals.ButtonsLibrary.Buttons.GetNewButtonName(StringResources.GetString(44007));
            using (Frm_RenameButton dlg = new Frm_RenameButton())
            {
                newName = dlg.EnterDialog(newName);
            }

            MediaCanvasButton B = new MediaCanvasButton();
            B.Name = newName;
            MediaGlobals.ButtonsLibrary.Buttons.Add(B);
            // The new button is appended, so the last index selects it.
            buttonIndex = MediaGlobals.ButtonsLibrary.Buttons.Count - 1;

            ShowCurrentButton();
            UpdateButtonStates();
        }

        private void OnRemoveButtonClick(object sender, ItemClickEventArgs e)
        {
            if (MediaGlobals.ButtonsLibrary.Buttons.Count == 0) return;
            // Both checks ensure RemoveAt only ever receives a valid index.
            if ((buttonIndex < 0) || (buttonIndex >= MediaGlobals.ButtonsLibrary.Buttons.Count)) return;

            DialogResult res = XtraMessageBox.Show(StringResources.GetString(44070), StringResources.GetString(44161), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes) return;

            MediaGlobals.ButtonsLibrary.Buttons.RemoveAt(buttonIndex);
            // Selection jumps to the first button rather than a neighbour: removing index 2 of 4
            // leaves index 0 of 3, and emptying the library gives -1.
            buttonIndex = (MediaGlobals.ButtonsLibrary.Buttons.Count > 0 ? 0 : -1);

            ShowCurrentButton();
            UpdateButtonStates();
        }

        private void OnNoopItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Each navigation handler only forwards to its Show method.
        /// </summary>
        private void OnFirstButtonClick(object sender, ItemClickEventArgs e)
        {
            ShowFirstButton();
        }

        private void OnPreviousButtonClick(object sender, ItemClickEventArgs e)
        {
            ShowPreviousButton();
        }

        private void OnNextButtonClick(object sender, ItemClickEventArgs e)
        {
            ShowNextButton();
        }

        private void OnLastButtonClick(object sender, ItemClickEventArgs e)
        {
            ShowLastButton();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
