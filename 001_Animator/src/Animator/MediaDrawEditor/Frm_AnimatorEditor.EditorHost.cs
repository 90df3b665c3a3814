/*
 * Hosts the animator draw editor behind the IDrawEditorHost interface and handles its ribbon
 * commands. The host members forward to the timeline ruler, the media commander, the ribbon and
 * the draw editor, so callers holding the interface reach this form's live objects. Filter and
 * database commands open a modal dialog for a single selected object; otherwise each toggles a
 * modeless form kept in a field. Opening an animator file reads a binary template into a new
 * MemoryCad and adds the shape through the commander. The delete, edit and gradient commands all
 * start from the draw editor's current selection.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline;
using VideoTimeline.MemCad;
using VideoTimeline.MediaDraw.Shapes;
using Animator;
using VideoTimeline.Engine;
using Animator.MediaDrawEditor.GlobalEditors;
using Animator.ButtonEditor;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Animator.MediaDrawEditor.LayerControl;
using VideoTimeline.MediaDraw;
using Licensing;

namespace Animator.MediaDrawEditor
{
    public partial class Frm_AnimatorEditor : DevExpress.XtraBars.Ribbon.RibbonForm, Licensing.IDrawEditorHost
    {
        public TimelineRuler TimelineRuler { get { return timelineRuler; } }
        public TracksSource Source
        {
            // Reached through the ruler's track control, so it returns whatever tracks source that
            // control holds at the time of the call.
            get { return this.TimelineRuler.TrackControl.TracksSource; }
        }
        /// <summary>
        /// Returns the same commander that the handlers below clear and push actions into.
        /// </summary>
        public Lorbefen.MediaGis.WinForms.Commander Commander
        {
            get
            {
                return MediaCommander;
            }
        }

        public Form Form
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Explicit interface members like this one are visible only through an IDrawEditorHost
        /// reference, not on the form itself.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl IDrawEditorHost.RibbonControl
        {
            get
            {
                return this.MainRibbon;
            }
        }

        MemoryCad IDrawEditorHost.SourceCad
        {
            get { return this.ActiveDataSource; }
        }

        /// <summary>
        /// Both the getter and the setter forward to the draw editor, so the form keeps no editing
        /// mode of its own.
        /// </summary>
        public EditingMode EditingMode
        {
            get
            {
                return drawEditor.EditingMode;
            }
            set
            {
                drawEditor.EditingMode = value;
            }
        }

        UserControl_Layer IDrawEditorHost.LayerUserControl
        {
            // Any caller that reads this member through the interface gets NotSupportedException.
            get { throw new NotSupportedException(); }
        }
        //---------------------------------
        void OnButtonEditorClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Animator.ButtonEditor.Frm_ButtonEditor f = new Animator.ButtonEditor.Frm_ButtonEditor())
            {
                DialogResult dlgResult = f.EnterDialog(this.TracksSource);

                // After the dialog returns, the session host is pointed back at this form.
                EditorSession.Host = this;
            }

            // Runs after the dialog is disposed, whatever result it returned, so the gallery is
            // rebuilt from the state the editor left behind.
            GalleryBuilder.PopulateButtonGallery(this.galleryItem);
        }

        void OnButtonGalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            GalleryBuilder.ApplyButtonGalleryClick(e);
        }
        //---------------------------------
        private void OnImageFilterClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With exactly one selected object, the filter applies to the first selection entry's
            // layer and its first selected OID. The session's enabled flag is saved, turned off
            // for the dialog and then restored to its earlier value rather than forced on.
            if (drawEditor.Selection.SelectedCount == 1)
            {
                bool recRes = EditorSession.IsEnabled;
                EditorSession.IsEnabled = false;
                Frm_ImageFilter f = new global::Animator.MediaDrawEditor.GlobalEditors.Frm_ImageFilter();
                DialogResult dlgResult = f.EnterDialog(this.MediaCommander, drawEditor.Selection[0].Layer, drawEditor.Selection[0].SelectedOids[0]);
                EditorSession.IsEnabled = recRes;
                return;
            }

            // The busy flag blocks only the modeless path; the single-object path above runs even
            // while busy.
            if (this.isBusy)
                return;

            MediaCommander.Clear();

            // The button toggles the form. When the field is null, a form is created and shown;
            // otherwise the open form is closed. The Closing handler clears the field, so the next
            // click builds a fresh form, whether the form was closed here or by the user.
            if (this.FormImageFilter == null)
            {
                this.FormImageFilter = new global::Animator.MediaDrawEditor.GlobalEditors.Frm_ImageFilter();
                this.FormImageFilter.Closing += (o, ev) =>
                {
                    this.FormImageFilter = null;
                };
                this.FormImageFilter.EnterDialog(this, this.MediaCommander, string.Empty);
            }
            else
            {
                this.FormImageFilter.Close();
            }
        }
        //---------------------------------
        void OnConnectDatabaseClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The modal path needs both one selection entry and one selected object; any other
            // selection falls through to the modeless toggle.
            if (drawEditor.Selection.Count == 1)
            {
                if (drawEditor.Selection.SelectedCount == 1)
                {
                    bool recRes = EditorSession.IsEnabled;
                    EditorSession.IsEnabled = false;
                    Frm_ConnectToDatabase f = new Frm_ConnectToDatabase();
                    f.EnterDialog(this.MediaCommander,
                        drawEditor.Selection[0].Layer, drawEditor.Selection[0].SelectedOids[0]);
                    EditorSession.IsEnabled = recRes;
                    return;
                }
            }

            if (this.isBusy)
                return;

            MediaCommander.Clear();

            if (this.FormConnectToDatabase == null)
            {
                this.FormConnectToDatabase = new Frm_ConnectToDatabase();
                this.FormConnectToDatabase.Closing += (o, ev) =>
                {
                    this.FormConnectToDatabase = null;
                };
                // The modeless form gets a null third argument because no single object is its
                // target.
                this.FormConnectToDatabase.EnterDialog(this, this.MediaCommander, null, string.Empty);
            }
            else
            {
                this.FormConnectToDatabase.Close();
            }
        }
        //---------------------------------
        void OnShowNumbersClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The preference is taken from the show-numbers check item's state, and the canvas is
            // refreshed so control point numbers redraw at once.
            Globals.Preferences.ControlPointsShowNumber = this.ribbonCheckShowNumbers.Checked;
            this.drawEditor.Refresh();
        }
        //---------------------------------
        void OnConvertToGuidesClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShapeEditHelpers.ConvertSelectedToGuides();
        }
        //---------------------------------
        private void OnAddPolylineGuideClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // StopAll runs before the guide tool starts, as it does in the other tool-starting
            // handlers.
            StopAll();
            ShapeEditHelpers.StartAddPolylineGuideTool();
        }
        //--------------FileOpen
        private void OnOpenAnimatorClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StopAll();

            // The shape is created before the dialog appears; if the dialog is cancelled, the
            // method returns and the shape is never used.
            MediaAnimatorShape mediaAnimatorShape = new MediaAnimatorShape();

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = StringResources.GetString(8249);
            dlg.DefaultExt = StringResources.GetString(7972);
            dlg.Filter = StringResources.GetString(8266);
            dlg.InitialDirectory = TimelineGlobals.Preferences.TemplatesPath;
            if (dlg.ShowDialog() != DialogResult.OK)
                return;


            // The finally block closes the reader and stream even when a read throws. The
            // exception still propagates, so no add action is pushed.
            Stream stream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(stream);
            try
            {
                if (mediaAnimatorShape.Cad != null)
                {
                    mediaAnimatorShape.Cad.Close();
                    mediaAnimatorShape.Cad.Dispose();
                    mediaAnimatorShape.Cad = null;
                }

                mediaAnimatorShape.Cad = new MemoryCad();

                // скипаем EcadVersion
                short vvv = br.ReadInt16();

                // After the version field, the header is read in this order: duration as a double,
                // width and height as Int32, then an aspect flag byte where any nonzero value
                // means true. Map data and the layer count follow.
                double duration = br.ReadDouble();
                mediaAnimatorShape.Duration = duration;
                mediaAnimatorShape.MovieWidth = br.ReadInt32();
                mediaAnimatorShape.MovieHeight = br.ReadInt32();
                mediaAnimatorShape.PreserveAspectRatio = br.ReadByte() != 0;
                // The back color comes from the current tracks source, not from the file.
                mediaAnimatorShape.BackColor = this.TracksSource.BackColor;

                mediaAnimatorShape.Cad.MapData.LoadFromStream(br);

                int cntOfLayers = br.ReadInt32();
                for (int i = 0; i < cntOfLayers; i++)
                {
                    // Each layer record starts with a flag byte; a zero flag means no path string
                    // follows. The layer body always follows and is read, but only a layer with a
                    // path is added.
                    string path = br.ReadByte() != 0 ? br.ReadString() : string.Empty;
                    MemoryLayer layer = new MemoryLayer();
                    layer.LoadFromStream(br);
                    if (!string.IsNullOrEmpty(path))
                    {
                        mediaAnimatorShape.Cad.MemoryLayers.Add(path, layer);
                    }
                }

                // The cad is marked not opened and then opened only after all layers have been
                // added.
                mediaAnimatorShape.Cad.IsOpened = false;
                mediaAnimatorShape.Cad.DoOpen();
            }
            finally
            {
                br.Close();
                stream.Dispose();
            }

            // The shape goes in through an AddShapeAction pushed onto the commander, so the
            // addition is recorded as a command and not added straight to a layer.
            global::Lorbefen.MediaGis.WinForms.Actions.AddShapeAction action = new global::Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            action.Shape = mediaAnimatorShape;
            MediaCommander.Push(action, true, StringResources.GetString(8323), string.Empty);

        }
        //-----------------Close
        private void OnExitClick(object sender, EventArgs e)
        {
            this.Close();
        }
        //--------------Delete
        private void OnDeleteSelectionClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty selection leaves everything unchanged, including the undo and clipboard
            // buttons.
            if (drawEditor.Selection.Count == 0)
            {
                return;
            }

            ShapeEditHelpers.CopySelectedShapesToLayer();

            // The bounds are read before DeleteSelection removes the shapes they come from; only
            // this rectangle is repainted afterwards.
            RectReal rectWorld = drawEditor.Selection.GetBounds();

            // The undo record is built from the selection while the selected shapes still exist.
            drawEditor.Undo.UndeleteFromSelection();
            drawEditor.DeleteSelection();

            drawEditor.RepaintRect(rectWorld);

            UpdateClipboardButtons();
            UpdateUndoButtons();
        }
        //-----------------Properties
        void OnEditAnimatorClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (drawEditor.Selection.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(8340));
                return;
            }

            string layerName;
            int oid;
            BaseShape shape = drawEditor.GetCurrentOneSelectedShape(out layerName, out oid);

            // A non-animator shape gets the same message as an empty selection.
            if (shape is MediaAnimatorShape == false)
            {
                DialogResult ddd = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(8340));
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            using (Frm_AnimatorEditor f = new Frm_AnimatorEditor())
            {
                // This form's error handler is detached while the nested editor runs and is
                // attached again afterwards.
                Globals.Preferences.GeneralError -= new GeneralErrorEventHandler(Preferences_GeneralError);
                global::Lorbefen.MediaGis.Core.Layer layer = drawEditor.DataSource.Layers[layerName];
                // A nested instance of this same form edits the shape, using the layer and OID
                // returned by GetCurrentOneSelectedShape.
                DialogResult res = f.EnterDialog(this.TimelineRuler, layer, oid, (MediaAnimatorShape)shape);
                Globals.Preferences.GeneralError += new GeneralErrorEventHandler(Preferences_GeneralError);

                if (res == DialogResult.OK)
                {
                    // The canvas is repainted only when the nested editor returns OK.
                    drawEditor.Repaint();
                }
            }
        }
        //-----------------EditTimeline:
        private void OnEditTimelineClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Changes are saved before the timeline editor opens, and that editor receives this
            // whole form.
            this.SaveChanges();

            using (Frm_EditTimeline f = new Frm_EditTimeline())
            {
                f.EnterDialog(this);
            }
        }

        void OnAddEllipseGuideClick(object sender, ItemClickEventArgs e)
        {
            StopAll();
            ShapeEditHelpers.AddEllipseGuideShape();
        }

        void OnDoCommandClick(object sender, ItemClickEventArgs e)
        {
            StopAll();
            // The commander is cleared before the resource-named command is issued.
            MediaCommander.Clear();
            MediaCommander.DoCommand(StringResources.GetString(8447));
        }

        void OnGradientEditorClick(object sender, ItemClickEventArgs e)
        {
            // The gradient editor gets the whole draw editor, but only when something is selected.
            if (drawEditor.Selection.Count == 0)
            {
                return;
            }

            using (Frm_GradientEditor f = new Frm_GradientEditor())
            {
                f.EnterDialog(drawEditor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit dispose; the base class runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
