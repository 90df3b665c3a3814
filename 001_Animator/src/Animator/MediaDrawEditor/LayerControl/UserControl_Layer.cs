/*
 * Lists the layers of the host's open CAD document in a list box, keeps the document's current
 * layer in step with the selected row, and shows its name in the status bar. The list order
 * depends on the host's editor type: for a DrawEditorControl the rows run from the highest layer
 * index down, and for a ButtonEditorControl they run in index order. Every drag-over and drop
 * converts list rows into layer indices, and that conversion must use the same rule as
 * PopulateLayers. Adding, removing and reordering change the document through EditorSession.Host
 * and then ask the host to refresh its own layer list and repaint.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.Core;


using VideoTimeline.MemCad;

using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using Animator.ButtonEditor;
using Licensing;

namespace Animator.MediaDrawEditor.LayerControl
{
    /// <summary>
    /// Μια φόρμα στην οποία γίνεται η διαχείριση των layers.
    /// Παρουσιάζονται όλα τα layers της τρέχουσας βάσης τα οποία μπορείς να τα εμφανίσεις ή να τα
    /// κρύψεις  χωρίς να τα αλλάξεις τιμές στις αντίστοιχες παραμέτρους τους.
    /// Τα layers αποτελούν τους συλλόγους στους οποίους αποθηκεύονται τα edit σχεδια.
    /// Υπάρχει δυνατότητα προσθήκης νέων layers μέσω της ειδικής εντολής, τα οποία
    /// μετά την προσθήκη τους προστίθενται στη λίστα των layers.
    /// Επίσης υπάρχει και δυνατότητα
    /// διαγραφής layers. Με αυτό τον τρόπο προσδιορίσε τη σειρά εμφάνισης των γραφικών
    /// στοιχείων ενός layer έναντι των άλλων. Τα επάνω layers εμφανίζονται πιο μέπροστα.
    /// </summary>
    public partial class UserControl_Layer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Called with IntPtr.Zero in DragOver to get a device context for the whole screen, so the
        /// drop marker is drawn in screen coordinates.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern IntPtr GetDC(IntPtr hwnd);
        [DllImport("User32.dll")]
        public static extern void ReleaseDC(IntPtr dc);
        [DllImport("User32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr dc);

        Bitmap img_tick;
        Bitmap img_cancel;

        /// <summary>
        /// Handed to every LayerItem so that toggling a layer's visibility reaches
        /// On_LayerVisibilityChanged.
        /// </summary>
        LayerVisibilityChanged layerVisibilityChanged2;

        /// <summary>
        /// Set on mouse-down; the vertical distance from this point decides when a drag starts.
        /// </summary>
        Point dragStartPoint;
        /// <summary>
        /// Set only by a mouse-down on a selected row, and cleared when the drag starts, so one
        /// press starts at most one DoDragDrop.
        /// </summary>
        bool isValidDragDrop = false;

        public UserControl_Layer()
        {
            InitializeComponent();
        }

        #region Delegates and Events

        public event EventHandler<EventArgs> CurrentLayerChanged;

        #endregion

        #region Public Initializations

        /// <summary>
        /// Must run before the control is used: the visibility delegate has to exist before
        /// PopulateLayers passes it to each LayerItem, and the visibility strip is attached only
        /// after the list is filled.
        /// </summary>
        public void Initialize()
        {
            img_tick =(Bitmap) ImageResources.TickIcon16;
            img_cancel = (Bitmap)ImageResources.CrossIcon16;
            layerVisibilityChanged2 = new LayerVisibilityChanged(On_LayerVisibilityChanged);
            PopulateLayers();
            layersVisibility1.EnterControl(myListBoxControl_Layer);
        }

        #endregion

        #region Privates Initialize and Drawing

        /// <summary>
        /// Rebuilds the list from the host's document and sets the status caption to the current
        /// layer. If no document is open, the list stays empty. If the editor is neither type, no
        /// rows are added and the caption shows the "none" title. EndUpdate is called on every exit
        /// path to balance BeginUpdate.
        /// </summary>
        public void PopulateLayers()
        {
            myListBoxControl_Layer.BeginUpdate();
            myListBoxControl_Layer.Items.Clear();

            if (EditorSession.Host == null || EditorSession.Host.SourceCad == null || !EditorSession.Host.SourceCad.IsOpened)
            {
                myListBoxControl_Layer.EndUpdate();
                return;
            }

            try
            {
                // Holds a layer index in the document, not a row number, because SwitchLayer
                // indexes SourceCad.Layers.
                int currentLayerIndex = -1;

                if (EditorSession.Host.DrawEditorControl is DrawEditorControl)
                {
                    // Reverse order puts the highest layer index in row 0. With 4 layers, row 0 is
                    // layer 3 and row 3 is layer 0.
                    for (int i = EditorSession.Host.SourceCad.Layers.Count - 1; i >= 0; i--)
                    {
                        Layer l = EditorSession.Host.SourceCad.Layers[i];
                        int dummy= myListBoxControl_Layer.Items.Add(
                            new LayerItem(l, layerVisibilityChanged2));

                        // The first layer whose name matches CurrentLayerName, ignoring case,
                        // wins; an empty current name leaves the index at -1.
                        if (currentLayerIndex < 0)
                        {
                            if (!string.IsNullOrEmpty(EditorSession.Host.SourceCad.CurrentLayerName))
                            {
                                if (string.Compare(EditorSession.Host.SourceCad.CurrentLayerName, l.Name, true) == 0)
                                {
                                    currentLayerIndex = l.Index;
                                }

                            }
                        }
                    }
                }
                else if (EditorSession.Host.DrawEditorControl is Animator.ButtonEditor.ButtonEditorControl)
                {
                    for (int i = 0; i < EditorSession.Host.SourceCad.Layers.Count; i++)
                    {
                        Layer l = EditorSession.Host.SourceCad.Layers[i];
                        int dummy = myListBoxControl_Layer.Items.Add( new LayerItem(l, layerVisibilityChanged2));

                        if (currentLayerIndex < 0)
                        {
                            if (!string.IsNullOrEmpty(EditorSession.Host.SourceCad.CurrentLayerName))
                            {
                                if (string.Compare(EditorSession.Host.SourceCad.CurrentLayerName, l.Name, true) == 0)
                                {
                                    currentLayerIndex = l.Index;
                                }

                            }
                        }
                    }
                }

                

                myListBoxControl_Layer.EndUpdate();

                SwitchLayer(currentLayerIndex);
            }
            catch (Exception ex)
            {
                // Any failure while reading layers is shown to the user as a message, and the list
                // keeps whatever rows were already added.
                myListBoxControl_Layer.EndUpdate();
                DialogResult dlgRes = XtraMessageBox.Show(ex.Message);
                return;
            }
        }

        
        private void On_LayerVisibilityChanged(Layer layer)
        {
            EditorSession.Host.RepaintMapControls(true);
        }

        /// <summary>
        /// index is a position in SourceCad.Layers; a negative value shows the "none" title instead
        /// of a layer name.
        /// </summary>
        private void SwitchLayer(int index)
        {
            barStaticItem_CurrentLayer.Caption = string.Format(LayerRes.Layer_Current_Title,
                (index < 0)? LayerRes.Layer_None_Title : EditorSession.Host.SourceCad.Layers[index].Name);
        }
        #endregion
        
        #region Button Clicks
     

        /// <summary>
        /// Proposes a free default name, lets the user edit it, validates it, then adds the layer
        /// and makes it current.
        /// </summary>
        private void myBarButtonItem_NewCadLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MemoryCad cad = EditorSession.Host.SourceCad;
            string tempName = LayerRes.Layer_New_Name_Prefix;
            // Numbering starts one past the layer count and climbs until the formatted name is not
            // taken. With 3 layers it tries 4, then 5 if 4 exists, and so on.
            int num = cad.Layers.Count +1;
            string layerName = string.Empty;
            for (; ; )
            {
                 tempName =     string.Format( LayerRes.Layer_New_Name_Prefix, num  );
                if (cad.Layers[tempName] == null)
                {
                    layerName = tempName;
                    break;
                }
                num++;
            }
            Frm_NewLayer frmLayer = new Frm_NewLayer();
            if (frmLayer.EnterDialog(layerName) != DialogResult.OK)
            {
                return;
            }
            if (string.IsNullOrEmpty(frmLayer.LayerName))
            {
                DialogResult dlgRes = XtraMessageBox.Show(LayerRes.Layer_New_Error_NullTitle);
                return;
            }
            // The dialog's name is checked in order: not empty, not already used, and no dot or
            // space.
            if (cad.Layers.IndexOf(frmLayer.LayerName) >= 0)
            {
                DialogResult dlgRes = XtraMessageBox.Show(LayerRes.Layer_New_Error_AlreadyExists);
                return;
            }
            if (frmLayer.LayerName.IndexOf('.') >= 0 || frmLayer.LayerName.IndexOf(' ') >= 0)
            {
                DialogResult dlgRes = XtraMessageBox.Show(LayerRes.Layer_New_Error_DotAndSpace );
                return;
            }

            DBColumnCollection newColCollection = new DBColumnCollection();
            // The new layer gets a single shape column that holds byte arrays.
            newColCollection.Add( StaticData.COL_NAME_SHAPE , typeof(byte[]), 0);
            cad.AddLayer( frmLayer.LayerName, newColCollection);

            cad.CurrentLayerName = frmLayer.LayerName;
            EditorSession.Host.PopulateComboLayerList();

            frmLayer.Dispose();

            
            
            // Setting the selected row raises SelectedIndexChanged if the row changes, and that
            // handler sets the current layer from the row's item.
            myListBoxControl_Layer.SelectedIndex = 0;
            SwitchLayer( myListBoxControl_Layer.Items.Count - 1);

        }

        /// <summary>
        /// Deletes the selected layer after a Yes/No confirmation; nothing happens if no row is
        /// selected.
        /// </summary>
        private void myBarButtonItem_RemoveLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (myListBoxControl_Layer.SelectedIndex < 0)
                return;
            MemoryCad mCad = EditorSession.Host.SourceCad;
            // Pending asynchronous repaints are cancelled before the document's layers change.
            mCad.RepaintAsyncCancelAll();

            LayerItem myItem =
                myListBoxControl_Layer.SelectedItem as LayerItem;
            DialogResult dlgResult = XtraMessageBox.Show(
                string.Format(
                LayerRes.Layer_Delete_Ask,myItem.Layer.Name),
                
                CommonRes.TitleConfirmation,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dlgResult != System.Windows.Forms.DialogResult.Yes)
                return;

            string deletedLayerName = myItem.Layer.Name;
            // Checked before deletion because the layer's name is no longer in the document
            // afterwards.
            bool layerIsCurrent = 
                (string.Compare(mCad.CurrentLayerName, deletedLayerName,true)==0);

            mCad.DeleteLayer(myItem.Layer.Name);

            // If the deleted layer was current, the layer at index 0 becomes current, provided any
            // layer remains.
            if (layerIsCurrent)
            {
                if (mCad.Layers.Count > 0)
                {
                    mCad.CurrentLayerName = mCad.Layers[0].Name;
                }
            }

            // With no layers left, the document's bounds are reset to the invalid extent and no
            // layer is current.
            if (mCad.Layers.Count == 0)
            {
                mCad.Bounds = Lorbefen.MediaGis.Core.Globals.INVALID_EXTENSION;
                mCad.CurrentLayerName = string.Empty;
            }
            EditorSession.Host.PopulateComboLayerList();
            EditorSession.Host.Commander.RepaintAll(false);
        }
        #endregion

        #region Mouse events

        /// <summary>
        /// Makes the selected row's layer the document's current layer, updates the caption with
        /// its layer index, and notifies CurrentLayerChanged subscribers.
        /// </summary>
        private void myListBoxControl_Layer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myListBoxControl_Layer.SelectedIndex < 0)
                return;

            LayerItem myItem = myListBoxControl_Layer.SelectedItem as LayerItem;
            if (myItem == null)
                return;

            EditorSession.Host.SourceCad.CurrentLayerName = myItem.Layer.Name;
            SwitchLayer( myItem.Layer.Index);


            if (CurrentLayerChanged != null)
                CurrentLayerChanged(this, EventArgs.Empty);
        }


        /// <summary>
        /// Arms a drag only when a row is selected, because MouseMove drags SelectedItem.
        /// </summary>
        private void ListBoxControl_Layer_MouseDown(object sender, MouseEventArgs e)
        {
            if (myListBoxControl_Layer.SelectedItem == null)
                return;

            isValidDragDrop = true;
            dragStartPoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Allows a move only for LayerItem data, and draws a black frame around the row under the
        /// cursor as the drop marker.
        /// </summary>
        private void myListBoxControl_Layer_DragOver(object sender, DragEventArgs e)
        {

            e.Effect = DragDropEffects.Move;

            Point pt = myListBoxControl_Layer.PointToClient(new Point(e.X, e.Y));
            int index = myListBoxControl_Layer.IndexFromPoint(pt);
            if (index < 0)
            {
                // A point below the last row, where IndexFromPoint returns a negative value,
                // counts as the last row.
                index = myListBoxControl_Layer.Items.Count - 1;
            }
            LayerItem itemInfo = e.Data.GetData(typeof(LayerItem)) as LayerItem;
            if (itemInfo == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            int sourceIndex = itemInfo.Layer.Index;
            // Converts the row into a layer index with the same rule as PopulateLayers. In
            // reversed order with 5 rows, row 1 maps to layer 5 - 1 - 1 = 3.
            int targetIndex = (EditorSession.Host.DrawEditorControl is ButtonEditorControl) ? index :
                myListBoxControl_Layer.Items.Count - index - 1;
            // Nothing is redrawn when the drop would not move the layer, or when the marker is
            // already on this row, which avoids flicker on every mouse move.
            if (sourceIndex == targetIndex ||
                    lastDrawLineIndex == index)
                return;

            Rectangle rc = myListBoxControl_Layer.GetItemRectangle(index);
            if (rc.IsEmpty)
                return;
            // Refresh repaints the list and erases the previous marker, because the frame is drawn
            // on the screen and not by the control.
            myListBoxControl_Layer.Refresh();

            Point ptScreen = myListBoxControl_Layer.PointToScreen(rc.Location);
            IntPtr dc = GetDC(IntPtr.Zero);
            try
            {
                using (Graphics g = Graphics.FromHdc(dc))
                {
                    using (Pen pen = new Pen(Color.Black, 2f))
                    {
                        g.DrawRectangle(pen, new Rectangle(ptScreen.X, ptScreen.Y, rc.Width, rc.Height));
                    }
                }
                lastDrawLineIndex = index;
            }
            finally
            {
                // Releases the screen device context even if drawing throws.
                ReleaseDC(IntPtr.Zero, dc);
            }
        }

        /// <summary>
        /// Row of the marker drawn last; -1 means no marker is drawn yet, so the first DragOver of
        /// a drag always draws.
        /// </summary>
        int lastDrawLineIndex = -1;

        /// <summary>
        /// Moves the dragged layer to the drop position in the document, then reselects the row
        /// that now shows it.
        /// </summary>
        private void myListBoxControl_Layer_DragDrop(object sender, DragEventArgs e)
        {
            Point pt = myListBoxControl_Layer.PointToClient(new Point(e.X, e.Y));
            int index = myListBoxControl_Layer.IndexFromPoint(pt);
            if (index < 0)
            {
                index = myListBoxControl_Layer.Items.Count - 1;
            }
            LayerItem itemInfo = e.Data.GetData(typeof(LayerItem)) as LayerItem;
            if (itemInfo == null)
                return;
            int sourceIndex = itemInfo.Layer.Index;
            bool forwardOrder = EditorSession.Host.DrawEditorControl is ButtonEditorControl;
            int targetIndex = forwardOrder ? index : myListBoxControl_Layer.Items.Count - index - 1;
            if (sourceIndex == targetIndex)
                return;

            EditorSession.Host.SourceCad.RepaintAsyncCancelAll();
            EditorSession.Host.SourceCad.Layers.ChangePosition(sourceIndex, targetIndex);

            EditorSession.Host.PopulateComboLayerList();
            EditorSession.Host.Commander.RepaintAll(false);
            // Converts the layer index back into a row. In reversed order with 5 rows, target
            // layer 3 gives row 5 - 3 - 1 = 1, the row it was dropped on.
            myListBoxControl_Layer.SelectedIndex = forwardOrder ? targetIndex : myListBoxControl_Layer.Items.Count - targetIndex - 1;
        }

        /// <summary>
        /// Starts the drag once the pointer has moved more than 5 pixels vertically from the press
        /// point; horizontal movement alone never starts a drag.
        /// </summary>
        private void ListBoxControl_Layer_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isValidDragDrop)
                return;
            int y = Math.Abs(e.Y - dragStartPoint.Y);
            if (y > 5)
            {
                isValidDragDrop = false;
                // Reset so the new drag's first DragOver draws a marker even over the row marked
                // in the previous drag.
                lastDrawLineIndex = -1;
                DragDropEffects a = myListBoxControl_Layer.DoDragDrop(myListBoxControl_Layer.SelectedItem, DragDropEffects.Move);
            }
        }


        #endregion
    } 
}
