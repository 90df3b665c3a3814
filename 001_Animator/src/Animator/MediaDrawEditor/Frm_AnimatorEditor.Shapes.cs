/*
 * Ribbon handlers for the animator's draw editor, sharing the drawEditor control, the
 * MediaCommander and the ActiveDataSource. They restyle the text of selected shapes, pan the view
 * from the scrollbars, and start tools that add preset shapes. They also write the current drawing
 * to a template file and merge one back in. Each restyle loads a selected shape by its oid,
 * changes it, writes it back with UpdateShape and repaints once at the end. The scroll handlers
 * keep the last thumb position in lastVerticalScroll and lastHorizontalScroll. SaveAsTemplate and
 * LoadTemplate must keep the same field order in the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using DevExpress.XtraEditors;

using Licensing;

using Lorbefen.MediaGis.WinForms;

using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;
using VideoTimeline;
using VideoTimeline.MemCad;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;

using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace Animator.MediaDrawEditor
{
    using DevExpress.XtraBars;

    public partial class Frm_AnimatorEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
    {
        #region Events and common member functions

        /// <summary>
        /// Turns off the outline effect on the text part of every selected shape that has one.
        /// </summary>
        private void ClearTextOutlines(object sender, ItemClickEventArgs e)
        {
              // The casts assume Selection is a List<SelectionLayer> and SelectedOids a List<int>;
              // any other runtime type raises InvalidCastException. An empty selection returns
              // before any load or repaint.
              if (((List<SelectionLayer>)drawEditor.Selection).Count == 0)
                     return;

              bool changed = false;

              foreach (Lorbefen.MediaGis.Core.SelectionLayer selectionLayer in (((List<SelectionLayer>)drawEditor.Selection)))
            {
                foreach (int i in (List<int>)selectionLayer.SelectedOids)
                {
                    // The oid from the selection is the key for both LoadShape here and
                    // UpdateShape below.
                    Lorbefen.MediaGis.Core.BaseShape  shape = selectionLayer.Layer.LoadShape(i);

                    if (shape != null)
                    {
                        bool update = false;

                        // GetTextExShape gives the text part of the shape, or null if there is
                        // none; only then is the outline changed.
                        VideoTimeline.MediaDraw.Shapes.MediaTextExShape tShape = VideoTimeline.MediaDraw.MediaDrawUtils.GetTextExShape(shape);

                        if (tShape != null)
                        {
                              tShape.OutlineEffect = VideoTimeline.MediaDraw.Shapes.OutlineEffect.None;
                        }

                        // Every non-null shape loaded is written back, so changed becomes true as
                        // soon as the selection holds one loadable shape, text or not.
                        update = true;

                        if (update)
                        {
                            selectionLayer.Layer.UpdateShape(i, shape);
                            changed = true;
                        }
                    }
                }
            }

            // One repaint covers all updated shapes across every selection layer.
            if (changed)
                drawEditor.Repaint();
        }

        /// <summary>
        /// Sets drop shadow visibility on selected text shapes from the ribbon check box, and
        /// applies a fixed shadow style when it is checked.
        /// </summary>
        private void ApplyDropShadow(object sender, ItemClickEventArgs e)
        {
            if (((List<SelectionLayer>)drawEditor.Selection).Count == 0)
                return;

            bool changed = false;

            foreach (Lorbefen.MediaGis.Core.SelectionLayer selectionLayer in (((List<SelectionLayer>)drawEditor.Selection)))
            {
                foreach (int i in (List<int>)selectionLayer.SelectedOids)
                {
                    Lorbefen.MediaGis.Core.BaseShape shape = selectionLayer.Layer.LoadShape(i);

                    if (shape != null)
                    {
                        bool update = false;

                        VideoTimeline.MediaDraw.Shapes.MediaTextExShape tShape = VideoTimeline.MediaDraw.MediaDrawUtils.GetTextExShape(shape);

                        if (tShape != null)
                        {
                            // When the box is unchecked only Visible is cleared; the offsets,
                            // thickness and colour already on the shape are kept.
                            tShape.DropShadow.Visible = ribbonCheckDropShadow.Checked;

                            if (ribbonCheckDropShadow.Checked)
                            {
                                // Fixed style: shadow shifted 4 units right and down, thickness 8,
                                // neither diffused nor extruded.
                                tShape.DropShadow.OffsetX = 4;
                                tShape.DropShadow.OffsetY = 4;

                                tShape.DropShadow.Thickness = 8;
                                tShape.DropShadow.Diffused = false;
                                tShape.DropShadow.Extruded = false;
                                // Alpha 128 of 255 makes the black shadow about half transparent.
                                tShape.DropShadow.Color = Color.FromArgb(128, Color.Black);
                            }
                        }

                        update = true; 
                        if (update)
                        {
                            // Written back through the layer so the change is stored, not just
                            // held on the loaded copy.
                            selectionLayer.Layer.UpdateShape(i, shape);
                            changed = true;
                        }
                    }
                }
            }

            if (changed)
                drawEditor.Repaint();
        }

        /// <summary>
        /// Pans the view vertically by the change in scroll position since the last event, measured
        /// in units of the visible window height.
        /// </summary>
        private void OnVerticalScroll(object sender, ScrollEventArgs e)
        {
             // EndScroll notifications are ignored; only movement notifications pan the view.
             if (e.Type == ScrollEventType.EndScroll)
                 return;

             // Cancels any asynchronous repaint before the view parameters change; a fresh Repaint
             // is issued at the end.
             drawEditor.RepaintAsyncCancel();

             double oldCenter = drawEditor.Grapher.CurrentParams.MidPoint.Y;

             int delta = e.NewValue - lastVerticalScroll;

             lastVerticalScroll = e.NewValue;
             
             // The divisor is half the scrollbar range in integer arithmetic. Example: range
             // 0..1000 gives 500; a visible height of 10 and a delta of 50 move MidPoint.Y down by
             // 50*10/500 = 1. The vertical handler subtracts, the horizontal one adds.
             drawEditor.Grapher.CurrentParams.MidPoint.Y -= delta * (drawEditor.Grapher.CurrentParams.VisualWindow.Emax.Y - drawEditor.Grapher.CurrentParams.VisualWindow.Emin.Y) / ((verticalScrollBar.Maximum - verticalScrollBar.Minimum) / 2);

             // Emin and Emax move by the same amount as the midpoint, so the window keeps its
             // height and only slides.
             drawEditor.Grapher.CurrentParams.VisualWindow.Emin.Y -= (oldCenter - drawEditor.Grapher.CurrentParams.MidPoint.Y);
             drawEditor.Grapher.CurrentParams.VisualWindow.Emax.Y -= (oldCenter - drawEditor.Grapher.CurrentParams.MidPoint.Y);

             // Tells the grapher its parameters changed before the view is redrawn.
             drawEditor.Grapher.OnChange();

             // When the thumb hits the minimum or the last page, writing e.NewValue moves it back
             // to the middle of the range. Scrolling can then go on without limit.
             // lastVerticalScroll is reset so the next delta is measured from the centre.
             if (e.NewValue == verticalScrollBar.Minimum || e.NewValue >= verticalScrollBar.Maximum - verticalScrollBar.LargeChange)
                {
                    e.NewValue = (verticalScrollBar.Minimum + verticalScrollBar.Maximum) / 2;
                    lastVerticalScroll = e.NewValue;
                }

             drawEditor.Repaint();
        }

        /// <summary>
        /// Horizontal counterpart of OnVerticalScroll, using lastHorizontalScroll and the
        /// horizontal scrollbar's range.
        /// </summary>
        private void OnHorizontalScroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
                return;

            drawEditor.RepaintAsyncCancel();

            double oldCenter = drawEditor.Grapher.CurrentParams.MidPoint.X;

            int delta = e.NewValue - lastHorizontalScroll;

            lastHorizontalScroll = e.NewValue;
            // Same scaling as the vertical case, with a positive sign: with range 0..1000, visible
            // width 20 and delta 25, MidPoint.X grows by 25*20/500 = 1.
            drawEditor.Grapher.CurrentParams.MidPoint.X += delta * (drawEditor.Grapher.CurrentParams.VisualWindow.Emax.X - drawEditor.Grapher.CurrentParams.VisualWindow.Emin.X) / ((horizontalScrollBar.Maximum - horizontalScrollBar.Minimum) / 2);

            drawEditor.Grapher.CurrentParams.VisualWindow.Emin.X -= (oldCenter - drawEditor.Grapher.CurrentParams.MidPoint.X);
            drawEditor.Grapher.CurrentParams.VisualWindow.Emax.X -= (oldCenter - drawEditor.Grapher.CurrentParams.MidPoint.X);

            drawEditor.Grapher.OnChange();

            // Recentres the thumb at either end so horizontal panning is not capped by the
            // scrollbar range.
            if (e.NewValue == horizontalScrollBar.Minimum || e.NewValue >= horizontalScrollBar.Maximum - horizontalScrollBar.LargeChange)
            {
                e.NewValue = (horizontalScrollBar.Minimum + horizontalScrollBar.Maximum) / 2;
                lastHorizontalScroll = e.NewValue;
            }

            drawEditor.Repaint();
        }

        /// <summary>
        /// Each Add*Shape handler calls StopAll first, then builds an AddShapeAction holding a
        /// preset shape and pushes it to MediaCommander with a resource string.
        /// </summary>
        private void AddTriangleShape(object sender, ItemClickEventArgs e)
        {
            StopAll();

            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = new MediaTriangleShape();

            ((MediaTriangleShape)((Lorbefen.MediaGis.WinForms.Actions.AddShapeAction)action).Shape).TextShape.FontHeightInPoints = 12;

            // The second argument is true and the last is an empty string, as in every other
            // Add*Shape handler here.
            MediaCommander.Push(action, true, StringResources.GetString(7736), string.Empty);
        }

        /// <summary>
        /// Arrow preset; as with the triangle, the shape's text part starts at 12 points.
        /// </summary>
        private void AddArrowShape(object sender, ItemClickEventArgs e)
        {
            StopAll();

            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = new MediaArrowShape();

            ((MediaArrowShape)((Lorbefen.MediaGis.WinForms.Actions.AddShapeAction)action).Shape).TextShape.FontHeightInPoints = 12;

            MediaCommander.Push(action, true, StringResources.GetString(7753), string.Empty);
        }

        /// <summary>
        /// Rectangular callout preset with 12 point text.
        /// </summary>
        private void AddRectCalloutShape(object sender, ItemClickEventArgs e)
        {
            StopAll();

            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = new MediaRectCalloutShape();
            ((MediaRectCalloutShape)((Lorbefen.MediaGis.WinForms.Actions.AddShapeAction)action).Shape).TextShape.FontHeightInPoints = 12;

            MediaCommander.Push(action, true, StringResources.GetString(7764), string.Empty);
        }

        /// <summary>
        /// Double arrow preset with 12 point text.
        /// </summary>
        private void AddDoubleArrowShape(object sender, ItemClickEventArgs e)
        {
            StopAll();
            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = new MediaDoubleArrowShape();
            ((MediaDoubleArrowShape)((Lorbefen.MediaGis.WinForms.Actions.AddShapeAction)action).Shape).TextShape.FontHeightInPoints = 12;

            MediaCommander.Push(action, true, StringResources.GetString(7787), string.Empty);

        }

        /// <summary>
        /// Diamond preset with 12 point text.
        /// </summary>
        private void AddDiamondShape(object sender, ItemClickEventArgs e)
        {
            StopAll();

            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = new MediaDiamondShape();
            ((MediaDiamondShape)((Lorbefen.MediaGis.WinForms.Actions.AddShapeAction)action).Shape).TextShape.FontHeightInPoints = 12;

            MediaCommander.Push(action, true, StringResources.GetString(7810), string.Empty);

        }

        /// <summary>
        /// Rounded-rectangle callout preset with 12 point text.
        /// </summary>
        private void AddRoundRectCalloutShape(object sender, ItemClickEventArgs e)
        {
            StopAll();
            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = new MediaRoundRectCalloutShape();
            ((MediaRoundRectCalloutShape)((Lorbefen.MediaGis.WinForms.Actions.AddShapeAction)action).Shape).TextShape.FontHeightInPoints = 12;

            MediaCommander.Push(action, true, StringResources.GetString(7825), string.Empty);

        }

        /// <summary>
        /// Rounded rectangle preset; this one sets a corner radius instead of a font height.
        /// </summary>
        private void AddRoundRectangleShape(object sender, ItemClickEventArgs e)
        {
            StopAll();
            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();

            MediaRoundRectangleShape roundRectangle = new MediaRoundRectangleShape();

            // Corner radius 8.
            roundRectangle.Radius = 8;

            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = roundRectangle;
            MediaCommander.Push(action, true, StringResources.GetString(6913), string.Empty);
        }

        /// <summary>
        /// Shape with rounded diagonal corners: the upper right corner gets radius 8 and the upper
        /// left stays square at 0.
        /// </summary>
        private void AddDiagonalRoundRectShape(object sender, ItemClickEventArgs e)
        {
            StopAll();

            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();

            MediaDiagonalRoundRectShape diagonalRoundRectShape = new MediaDiagonalRoundRectShape();

            diagonalRoundRectShape.UpperRightRadius = 8;
            diagonalRoundRectShape.UpperLeftRadius = 0;

            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = diagonalRoundRectShape;
            MediaCommander.Push(action, true, StringResources.GetString(7858), string.Empty);
        }

        /// <summary>
        /// The star presets only pick the shape type; they set no radius or font height.
        /// </summary>
        private void AddFourPointStarShape(object sender, ItemClickEventArgs e)
        {
            StopAll();

            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();

            MediaFourPointStarShape four = new MediaFourPointStarShape();
            
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = four;
            MediaCommander.Push(action, true, StringResources.GetString(7893), string.Empty);
        }

        private void AddFivePointStarShape(object sender, ItemClickEventArgs e)
        {
            StopAll();
            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();

            MediaFivePointStarShape five = new MediaFivePointStarShape();

            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = five;
            MediaCommander.Push(action, true, StringResources.GetString(7920), string.Empty);
        }

        private void AddSixPointStarShape(object sender, ItemClickEventArgs e)
        {

            StopAll();

            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();

            MediaSixPointStarShape six = new MediaSixPointStarShape();

            
            (action as Lorbefen.MediaGis.WinForms.Actions.AddShapeAction).Shape = six;
            MediaCommander.Push(action, true, StringResources.GetString(7947), string.Empty);
           
        }

        /// <summary>
        /// Asks for a template name and writes the active drawing to the templates folder as a
        /// binary file.
        /// </summary>
        private void SaveAsTemplate(object sender, ItemClickEventArgs e)
        {
            using (Frm_SaveAsTemplate dialog = new Frm_SaveAsTemplate())
            {
                string name = dialog.EnterDialog();

                // A null or empty name means the dialog was cancelled or left blank, so nothing is
                // written.
                if (string.IsNullOrEmpty(name))
                    return;

                // The extension comes from a resource string, and ChangeExtension replaces any
                // extension the user typed.
                string path = Path.Combine(TimelineGlobals.Preferences.TemplatesPath, Path.ChangeExtension(name, StringResources.GetString(7972)));

                if (System.IO.File.Exists(path))
                {
                    // Asks before replacing an existing template; any answer other than Yes leaves
                    // the file as it is.
                    DialogResult res = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(7979),
                    StringResources.GetString(8104), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (res != DialogResult.Yes)
                        return;
                }
            
                MemoryCad mCad = ActiveDataSource;

                // FileMode.Create truncates an existing file, which is why the overwrite question
                // comes first.
                Stream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);

                BinaryWriter outStream = new BinaryWriter(fileStream);

                try
                {
                    // Pushes pending table changes into the MemoryCad before its data is
                    // serialised.
                    mCad.UpdateDataTables();

                    TracksSource trSource = this.TracksSource;

                    // Format number written first; LoadTemplate reads it as a UInt16.
                    UInt16 v = 100;

                    outStream.Write(v);

                    // Header after the format number: duration in milliseconds as a double, track
                    // width, track height, then one byte for PreserveAspectRatio. LoadTemplate
                    // reads these in this same order.
                    double duration = this.animatorTrackItem.Duration.TotalMilliseconds;
                        outStream.Write(duration);
                        outStream.Write(trSource.Width);
                        outStream.Write(trSource.Height);

                        byte flag = MediaCommander.FocusedMapControl.Grapher.PreserveAspectRatio ? (byte)1 : (byte)0;
                    outStream.Write(flag);

                    // Map-wide data comes before the layer count so the reader can restore it
                    // first.
                    mCad.MapData.SaveToStream(outStream);

                    // The count covers every layer, named or not, and the loop below writes
                    // exactly that many entries.
                    int cnt = mCad.MemoryLayers.Count;

                    outStream.Write(cnt);

                    foreach (MemoryLayer layerSource in mCad.MemoryLayers.Values)
                    {
                        // Each layer entry is a name flag byte, a length-prefixed name string only
                        // when the flag is 1, then the layer's own data.
                        flag = !string.IsNullOrEmpty(layerSource.Header.Name) ? (byte)1 : (byte)0;

                        outStream.Write(flag);

                        if (flag != 0)
                            outStream.Write(layerSource.Header.Name);

                        layerSource.SaveToStream(outStream);
                    }
                }
                finally
                {
                    // Runs even if a write throws, so the file handle is released and a partial
                    // file may remain.
                    fileStream.Close();
                    outStream.Close();
                }
            }

        }

        

        /// <summary>
        /// Загрузка шаблона работы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadTemplate(object sender, ItemClickEventArgs e)
        {
            // Lets the user pick a template and merges its shapes into the active data source,
            // layer by layer by name.
            OpenFileDialog od = new OpenFileDialog();

            od.Title = StringResources.GetString(8119);

            od.DefaultExt = StringResources.GetString(7972);


            od.Filter = StringResources.GetString(8146);

            od.InitialDirectory = TimelineGlobals.Preferences.TemplatesPath;

            if (od.ShowDialog() != DialogResult.OK)
                return;
                            
            // From here on the reads must follow the exact order that SaveAsTemplate writes.
            Stream fileStream = new FileStream(od.FileName, FileMode.Open, FileAccess.Read);

            BinaryReader inStream = new BinaryReader(fileStream);

            try
            {
                TracksSource trSource = this.TracksSource;

                MemoryCad mCad = new MemoryCad();

                // The format number, the duration, the track width and height, and the aspect flag
                // are read only to move past them. None of them changes the editor.
                UInt16 ver = inStream.ReadUInt16();

                inStream.ReadDouble();
                inStream.ReadInt32();
                inStream.ReadInt32();

                byte flag = inStream.ReadByte();

                // The file's data goes into a separate MemoryCad first, not into the active
                // source.
                mCad.MapData.LoadFromStream(inStream);
            
                int cnt = inStream.ReadInt32();

                for (int i = 0; i < cnt; i++)
                {
                    // Every layer entry is read to keep the stream in step, but only entries with
                    // a name are added below; unnamed ones are dropped.
                    string name = (inStream.ReadByte() != 0) ? inStream.ReadString() : string.Empty;

                    MemoryLayer memoryLayer = new MemoryLayer();

                    memoryLayer.LoadFromStream(inStream);

                    if (!string.IsNullOrEmpty(name))
                    {
                        mCad.MemoryLayers.Add(name, memoryLayer);
                    }
                }

                // The filled MemoryCad is opened before its Layers collection is walked.
                mCad.IsOpened = false;
                mCad.DoOpen();

                foreach (Layer layerSource in mCad.Layers)
                {
                    // Copies the source layer's column schema so that a missing target layer can
                    // be created with the same columns.
                    Lorbefen.MediaGis.Core.DBColumnCollection columns = new Lorbefen.MediaGis.Core.DBColumnCollection();

                    columns.Clear();

                    foreach (Lorbefen.MediaGis.Core.DBColumn column in layerSource.Columns)
                    {
                        columns.Add(column.ColumnName, column.DataType, column.Size);
                    }

                    Lorbefen.MediaGis.Core.IShapeEnumerator iSenum = layerSource.GetEnumerator();

                    iSenum.Reset();

                    while (iSenum.MoveNext())
                    {
                        // Records marked deleted in the template are skipped.
                        if (!iSenum.IsDeleted)
                        {
                            Lorbefen.MediaGis.Core.BaseShape tShape = iSenum.LoadShape();

                            if (tShape != null)
                            {
                                // Shapes join the active layer with the same name; the layer is
                                // created from the copied columns only when none exists.
                                Lorbefen.MediaGis.Core.Layer memoryLayer = this.ActiveDataSource.Layers[layerSource.Name];

                                if (memoryLayer == null)
                                    memoryLayer = this.ActiveDataSource.Layers[this.ActiveDataSource.AddLayer(layerSource.Name,columns)];

                                // Bounds are recomputed against the editor's grapher before the
                                // shape is added.
                                tShape.UpdateBounds(drawEditor.Grapher);

                                int oid = memoryLayer.AddShape(tShape, columns);

                                // Moves to the new record so that CurrentRow below refers to the
                                // shape just added.
                                memoryLayer.Go(oid);

                                foreach (Lorbefen.MediaGis.Core.DBColumn column in layerSource.Columns)
                                {
                                    // Only columns that exist in the target layer get values; the
                                    // rest of the template's columns are left out.
                                    if (memoryLayer.Columns[column.ColumnName] != null)
                                    {
                                        memoryLayer.CurrentRow[column.ColumnName] = iSenum[column.ColumnName];

                                        memoryLayer.CurrentRow.SaveDBColumnsChanges();
                                    }
                                }

                                // Clears any filter left on the target layer after each added
                                // shape.
                                memoryLayer.CancelFilter();
                            }
                        }
                    }
                }

            }
            finally
            {
                fileStream.Close();
                inStream.Close();
            }

            // Repaints once, after the whole template has been merged.
            drawEditor.Repaint();
        }

        /// <summary>
        /// Hands cropping of the current selection to ShapeEditHelpers.
        /// </summary>
        private void OnCropToImageClick(object sender, ItemClickEventArgs e)
        {
            ShapeEditHelpers.CropSelectionToImage();
        }

        private void OnAddPolygonGuideClick(object sender, ItemClickEventArgs e)
        {
            // Like the shape tools, stops the running tools before the polygon guide tool starts.
            StopAll();
            ShapeEditHelpers.StartAddPolygonGuideTool();
        }

        /// <summary>
        /// Clears MediaCommander and then runs the command named by a resource string; the next
        /// handler does the same with a different string.
        /// </summary>
        private void ClearAndRunFirstCommand(object sender, ItemClickEventArgs e)
        {
            MediaCommander.Clear();
            MediaCommander.DoCommand(StringResources.GetString(8211));
        }

        private void ClearAndRunSecondCommand(object sender, ItemClickEventArgs e)
        {
            MediaCommander.Clear();
            MediaCommander.DoCommand(StringResources.GetString(8230));
        }

        #endregion
    }
}
