/*
 * Editor helpers that work on the layered shape store of a drawing document: they list shapes by a
 * layer-and-shape label, rename shapes and remove links to them, convert, clip, copy and crop
 * selected shapes, and start the interactive shape tools. Most methods walk each layer with a
 * shape enumerator (Reset, then MoveNext, skipping deleted rows), and several call CancelFilter on
 * the layer once the walk is done. The shared editor state comes from EditorSession.Host: its draw
 * editor control, its selection, its commander and its source document. Shape labels are built
 * from one format resource holding layer name and shape name, so the list-filling methods and the
 * event-reference cleanup produce the same text for the same shape. Brush style lists are written
 * to and read from a small binary file with a fixed header.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;

using VideoTimeline;
using VideoTimeline.MemCad;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.TrackItems;
using VideoTimeline.Engine;

using Globals = Lorbefen.MediaGis.Core.Globals;
using FrameStyle = Lorbefen.MediaGis.WinForms.FrameStyle;

namespace Licensing
{

#region Specific ShapeEditHelpers functions

/// <summary>
/// Static helper set with no instance state; every method reads or changes the document, selection
/// and commander it is given or finds through EditorSession.Host.
/// </summary>
internal class ShapeEditHelpers
{
    /// <summary>
    /// Window style value, declared next to SetParent for callers that re-parent native windows.
    /// </summary>
    public const int WsChild = 0x40000000;
    public const int StyleNone = 0;

    /// <summary>
    /// Win32 SetParent import; gives hWndChild the new parent window hWndNewParent.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetParent")]
    public static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

    /// <summary>
    /// GDI CreateDIBSection import, taking a BitmapInfoHeader by reference as the bitmap
    /// description; the pixel pointer comes back through bits.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "CreateDIBSection")]
    private static extern IntPtr CreateDIBSection(IntPtr hdc, [In] ref BitmapInfoHeader bmi, uint usage, ref IntPtr bits, IntPtr section, uint offset);

    /// <summary>
    /// GDI DeleteObject import, which frees a GDI handle such as one returned by CreateDIBSection.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    private static extern bool DeleteObject(IntPtr hObject);

#region shape combo and list box populator functions

    /// <summary>
    /// populate a combo box with all the shapes of the source
    /// </summary>
    internal static int FillComboWithShapes(DataSource source, RepositoryItemComboBox comboBox, string selItemName, params Type[] shapeTypes)
    {
        // Stays -1 unless an added item matches selItemName ignoring case; only the first match is
        // kept, because a later match fails the selectedIndex >= 0 test.
        int selectedIndex = -1;
        foreach (Layer layer in source.Layers)
        {
            IShapeEnumerator shapes = layer.GetEnumerator();
            shapes.Reset();
            while (shapes.MoveNext())
            {
                if (shapes.IsDeleted)
                    continue;

                BaseShape shape = shapes.LoadShape();
                // An empty shapeTypes array means no type filter, so each non-deleted shape is
                // listed.
                if (shapeTypes.Length > 0)
                {
                    // check if the current shape fits to any of the given shapeTypes
                    foreach (Type shapetype in shapeTypes)
                    {
                        // Only an exact runtime type match counts; a subclass of a listed type is
                        // not added.
                        if (shape.GetType().Equals(shapetype))
                        {
                            string stShape = string.Format(StringResources.GetString(33740), layer.Name, shape.Name);
                            comboBox.Items.Add(stShape);

                            // Every matching shape is added, but the selection index is set only
                            // when a non-empty selItemName equals the label ignoring case and no
                            // earlier item was picked.
                            if (string.IsNullOrEmpty(selItemName) || (selectedIndex >= 0) || string.Compare(stShape, selItemName, true) != 0)
                                break;

                            // The index is taken from the combo's full item count, so items the
                            // combo held before the call shift it; for example with 3 existing
                            // items the first new one is at index 3.
                            selectedIndex = comboBox.Items.Count - 1;
                            break;
                        }
                    }
                }
                else
                {
                    string stShape = string.Format(StringResources.GetString(33740), layer.Name, shape.Name);
                    comboBox.Items.Add(stShape);

                    if (string.IsNullOrEmpty(selItemName) || (selectedIndex >= 0) || string.Compare(stShape, selItemName, true) != 0)
                        continue;

                    selectedIndex = comboBox.Items.Count - 1;
                }
            }

            // Run after the enumeration of each layer finishes, before the next layer is walked.
            layer.CancelFilter();
        }
        return selectedIndex;
    }

    /// <summary>
    /// populate a list box with all the shapes of the source
    /// </summary>
    internal static int FillListBoxWithShapes(DataSource source, ListBoxControl lb, string selItemName, params Type[] shapeTypes)
    {
        // Same rules as the combo version: -1 unless a label matches selItemName ignoring case,
        // and only the first match counts.
        int selectedIndex = -1;
        foreach (Layer layer in source.Layers)
        {
            IShapeEnumerator shapes = layer.GetEnumerator();
            shapes.Reset();
            while (shapes.MoveNext())
            {
                if (shapes.IsDeleted)
                    continue;

                BaseShape shape = shapes.LoadShape();
                // No types given means no filter; otherwise a shape is listed only if its exact
                // type is in shapeTypes.
                if (shapeTypes.Length > 0)
                {
                    // check if the current shape fits to any of the given shapeTypes
                    foreach (Type shapetype in shapeTypes)
                    {
                        if (shape.GetType().Equals(shapetype))
                        {
                            string stShape = string.Format(StringResources.GetString(33740), layer.Name, shape.Name);
                            lb.Items.Add(stShape);

                            if (string.IsNullOrEmpty(selItemName) || (selectedIndex >= 0) || string.Compare(stShape, selItemName, true) != 0)
                                break;

                            // Items the list box already held are counted, so the returned index
                            // points at the right entry in the whole list.
                            selectedIndex = lb.Items.Count - 1;
                            break;
                        }
                    }
                }
                else
                {
                    string stShape = string.Format(StringResources.GetString(33740), layer.Name, shape.Name);
                    lb.Items.Add(stShape);

                    if (string.IsNullOrEmpty(selItemName) || (selectedIndex >= 0) || string.Compare(stShape, selItemName, true) != 0)
                        continue;

                    selectedIndex = lb.Items.Count - 1;
                }
            }
            
            layer.CancelFilter();
        }
        return selectedIndex;
    }

    /// <summary>
    /// Change Shape name in shape collection
    /// </summary>
    public static void RenameShape(Cad cad, string old_name, string new_name)
    {
        // Names that differ only in case count as equal here, so a rename that changes only letter
        // case does nothing.
        if (String.Compare(old_name, new_name, true) == 0)
            return;

        // test for unique shapename in whole shapecollection
        foreach (Layer layer in cad.Layers)
        {
            // First pass: if any non-deleted shape in any layer already has new_name (ignoring
            // case), an ArgumentException is thrown before anything is changed, even when old_name
            // is not found.
            IShapeEnumerator shapes = layer.GetEnumerator();
            shapes.Reset();
            while (shapes.MoveNext())
            {
                if (shapes.IsDeleted)
                    continue;

                BaseShape currShape = shapes.LoadShape();

                if (String.Compare(currShape.Name, new_name, true) == 0)
                    throw new ArgumentException(string.Format(StringResources.GetString(94000), new_name));
            }
        }

        // Second pass records where old_name lives; on several matches the last one found across
        // the layers is the one renamed.
        Layer oldLayer = null;
        Int32 oldShapeOID = -1;

        foreach (Layer layer in cad.Layers)
        {
            IShapeEnumerator shapes = layer.GetEnumerator();
            shapes.Reset();
            while (shapes.MoveNext())
            {
                if (shapes.IsDeleted)
                    continue;

                BaseShape currShape = shapes.LoadShape();

                if (String.Compare(currShape.Name, old_name, true) == 0)
                {
                    oldLayer = layer;
                    oldShapeOID = shapes.Oid;
                }
            }
        }

        // When no shape carries old_name the method returns without change or error.
        if (oldLayer != null)
        {
            // The shape is loaded again by its oid, given the new name and written back with
            // UpdateShape so the stored row changes.
            BaseShape oldShape = oldLayer.LoadShape(oldShapeOID);
            oldShape.Name = new_name;
            oldLayer.UpdateShape(oldShapeOID, oldShape);
        }
    }

    /// <summary>
    ///  Remove all event links of other shapes that refer to the given shape
    /// </summary>
    public static void RemoveShapeEventReferences(MemoryCad memCad, Layer layer, Int32 oid)
    {
        // A null shape for the oid ends the call with nothing changed.
        BaseShape shape = layer.LoadShape(oid);
        if (shape == null)
            return;

        // Built with the same format resource used for the combo and list labels; HasReference
        // compares event links against this label.
        string linkedName = string.Format(StringResources.GetString(33740), layer.Name, shape.Name);

        //find all shapes in all layers whitch are connected to current shape and erase their links
        foreach (Layer aLayer in memCad.Layers)
        {
            IShapeEnumerator sh = aLayer.GetEnumerator();
            sh.Reset();
            while (sh.MoveNext())
            {
                if (sh.IsDeleted)
                    continue;

                // The target shape itself is skipped; only links held by other shapes are removed.
                if (aLayer == layer && sh.Oid == oid)
                    continue;

                List<EventBase> shapeEvents = AnimatorTrackItem.LoadShapeEvents(aLayer, sh);

                bool changed = false;
                // Walks the event list from the end so RemoveAt does not shift entries not yet
                // checked; with events [a, b, c] where b and c match, c is removed at index 2,
                // then b at 1, leaving [a].
                for (Int32 evIdx = shapeEvents.Count - 1; evIdx >= 0; evIdx--)
                {
                    EventBase shEvent = shapeEvents[evIdx];
                    if (shEvent.HasReference(linkedName))
                    {
                        shapeEvents.RemoveAt(evIdx);
                        changed = true;
                    }
                }

                // The events are written back only when at least one was removed, so untouched
                // shapes are not rewritten.
                if (changed)
                    AnimatorTrackItem.SaveShapeEvents(aLayer, shapeEvents, sh);

            }
        }
        return;
    }

    /// <summary>
    /// populate a combo box with all the shapes of the source which are not paths
    /// </summary>
    public static void FillComboWithNonPathShapes(ComboBoxEdit comboBox)
    {
        //iterate through all shapes in the memcad source
        foreach (Layer layer in EditorSession.Host.SourceCad.Layers)
        {
            IShapeEnumerator shapes = layer.GetEnumerator();
            shapes.Reset();
            while (shapes.MoveNext())
            {
                if (shapes.IsDeleted)
                    continue;

                BaseShape shape = shapes.LoadShape();

                // Only the exact MediaAnimationPathShape type is left out; all other non-deleted
                // shapes are appended to the existing combo items.
                if (shape.GetType().Equals(typeof(MediaAnimationPathShape)))
                    continue;

                comboBox.Properties.Items.Add(string.Format(StringResources.GetString(33740), layer.Name, shape.Name));
            }
            layer.CancelFilter();
        }
    }

    /// <summary>
    /// populate a list box with all the shapes of the source which are not paths
    /// </summary>
    public static void FillListBoxWithNonPathShapes(ListBoxControl listbox)
    {
        //iterate through all shapes in the memcad source
        foreach (Layer layer in EditorSession.Host.SourceCad.Layers)
        {
            IShapeEnumerator shapes = layer.GetEnumerator();
            shapes.Reset();
            while (shapes.MoveNext())
            {
                if (shapes.IsDeleted)
                    continue;

                BaseShape shape = shapes.LoadShape();

                // Same exclusion as the combo version: animation path shapes are skipped and every
                // other non-deleted shape is appended.
                if (shape.GetType().Equals(typeof(MediaAnimationPathShape)))
                    continue;

                listbox.Items.Add(string.Format(StringResources.GetString(33740), layer.Name, shape.Name));
            }
            layer.CancelFilter();
        }
    }
#endregion

    /// <summary>
    /// draw a text shape as a polygon set
    /// </summary>
    public static void ConvertTextToPolygons()
    {
        BaseMapControl mapControl = EditorSession.Host.DrawEditorControl;

        // Requires exactly one selected shape; the two checks show different messages for no
        // selection and for more than one.
        if (mapControl.Selection.Count == 0)
		{
			XtraMessageBox.Show(StringResources.GetString(94049));
            return;
		}

        if (mapControl.Selection.SelectedCount != 1)
		{
			XtraMessageBox.Show(StringResources.GetString(94092));
            return;
		}

        // Loads the single selected shape from the first selection layer.
        BaseShape shape = mapControl.Selection[0].Layer.LoadShape(mapControl.Selection[0].SelectedOids[0]);
        // Only the exact MediaTextExShape type is converted; any other shape shows a message and
        // stops.
        if (!shape.GetType().Equals(typeof(MediaTextExShape)))
        {
            XtraMessageBox.Show(StringResources.GetString(94169));
            return;
        }

        DataSource modSource = mapControl.DataSource;
        // The new polygons go to the current layer, so a current layer name is required.
        if (String.IsNullOrEmpty(modSource.CurrentLayerName))
        {
            XtraMessageBox.Show(StringResources.GetString(94236));
            return;
        }

        // The wait cursor is set here and the previous cursor is restored in the finally block,
        // also when conversion throws.
        Cursor saveCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;

        try
        {
            MediaTextExShape textShape = shape as MediaTextExShape;

            // The font takes the text shape's name and style with a fixed size of 100; AddString
            // below uses an em size of 120 for the outline.
            using (Font biggerFont = new Font(textShape.FontStyle.Name, 100, textShape.FontStyle.Style))
            {
                using (Graphics g = Graphics.FromImage(mapControl.DoubleBuffer))
                {
	                using (GraphicsPath path = new GraphicsPath())
	                {
	                    string text = textShape.Text;
	                    path.AddString(text, biggerFont.FontFamily, (int)biggerFont.Style, 120, new Point(1, 1), null);

	                    // Draws the outline into the control's double buffer bitmap.
	                    g.DrawPath(Pens.Black, path);

	                    // Flatten turns curve segments into straight line segments, so the point
	                    // walk below can build polygons from Start and Line points alone.
	                    path.Flatten();

	                    Lorbefen.MediaGis.Core.Vector vector = new Lorbefen.MediaGis.Core.Vector(500);
	                    ShapeList dstShapes = new ShapeList();
	                    // Vertical extent of the whole outline, truncated to integers, used to
	                    // flip the text upright.
	                    Int32 yMinimum = Int32.MaxValue;
	                    Int32 yMaximum = -Int32.MaxValue;

	                    for (Int32 idx = 0; idx < path.PathPoints.Length; idx++)
	                    {
	                        yMinimum = Math.Min(yMinimum, (Int32)path.PathPoints[idx].Y);
	                        yMaximum = Math.Max(yMaximum, (Int32)path.PathPoints[idx].Y);
	                    }

	                    // Each Start point ends the figure collected so far and begins a new one;
	                    // Line points extend the current figure; any other point type is skipped.
	                    for (Int32 idx = 0; idx < path.PathPoints.Length; idx++)
	                    {
	                        switch (path.PathTypes[idx] & (Int32)PathPointType.PathTypeMask)
	                        {
	                            case (Int32)PathPointType.Start:
	                                // A figure becomes a polygon only with at least three points;
	                                // shorter figures are dropped.
	                                if (vector.Count > 2)
	                                {
	                                    shape = new MediaPolygonShape(vector.Count);
	                                    shape.Points.CopyFrom(vector);
	                                    dstShapes.Add(shape);
	                                }
	                                vector.Clear();
	                                // yMinimum + (yMaximum - yMinimum) - y reduces to yMaximum -
	                                // y, which mirrors the outline vertically; with yMinimum 20
	                                // and yMaximum 120, y 20 maps to 100 and y 120 maps to 0.
	                                vector.Add(path.PathPoints[idx].X, yMinimum + (yMaximum - yMinimum) - path.PathPoints[idx].Y);
	                                break;
	                            case (Int32)PathPointType.Line:
	                                vector.Add(path.PathPoints[idx].X, yMinimum + (yMaximum - yMinimum) - path.PathPoints[idx].Y);
	                                break;
	                            default:
	                                continue;
	                        }
	                    }

	                    // The last figure has no Start after it, so it is closed here under the
	                    // same three-point rule.
	                    if (vector.Count > 2)
	                    {
	                        shape = new MediaPolygonShape(vector.Count);
	                        shape.Points.CopyFrom(vector);
	                        dstShapes.Add(shape);
	                    }

	                    // Polygons are added one by one to the current layer of the control's data
	                    // source.
	                    foreach (BaseShape shp in dstShapes)
	                    {
	                        mapControl.AddShape(modSource.CurrentLayerName, shp);
	                    }
	                }
	            }
            }
            mapControl.Repaint();
        }
        finally
        {
            Cursor.Current = saveCursor;
        }
    }

    /// <summary>
    /// copy the map control content to the clipboard as a metafile
    /// </summary>
    public static void CopyMapAsMetafile(BaseMapControl mapControl)
    {
        // The control's device context is only the reference for the metafile; shapes are painted
        // into the metafile itself.
        using (Graphics g = mapControl.CreateGraphics())
        {
            IntPtr hdc = g.GetHdc();
            // The metafile frame is the control's pixel size, starting at the origin.
            using (Metafile mf = new Metafile(hdc, new Rectangle(0, 0, mapControl.Width, mapControl.Height)))
            {
                using (Graphics g2 = Graphics.FromImage(mf))
                {
                    RectReal visualWindow = mapControl.Grapher.CurrentParams.VisualWindow;
                    // Paints the data source for the current visual window in print-window mode,
                    // including the current selection argument.
                    mapControl.GraphicMaster.PaintShapes(visualWindow, mapControl.DataSource, g2,  mapControl.Grapher, mapControl.Selection, PrintMode.MODE_PRINT_WINDOW, null);
                }
                // Passing true to SetDataObject keeps the data on the clipboard after the
                // application exits.
                Clipboard.SetDataObject(mf, true);
            }
            // The device context is released only after the metafile and its graphics are
            // disposed, since the metafile was created against it.
            g.ReleaseHdc(hdc);
        }
    }

    /// <summary>
    /// get the localized string of a resource id
    /// </summary>
    public static String Translate(String resourceID)
    {
        // Looks up resourceID in the session's localized resources using the calling thread's
        // current UI culture.
        return EditorSession.LocalizedResources.GetString(resourceID, System.Threading.Thread.CurrentThread.CurrentUICulture);
    }

    /// <summary>
    /// find the form that contains the control
    /// </summary>
    public static Form FindParentForm(Control cntrl)
    {
        // Walks up the Parent chain from the control itself; returns the control when it is a
        // Form, and null when no form is found or the control is null.
        Control cntrlTest = cntrl;

        while (!(cntrlTest is Form) && (cntrlTest != null))
            cntrlTest = cntrlTest.Parent;

        return (Form)cntrlTest;
    }

    internal static void ClearAllSelections()
    {
        // Pending asynchronous repaints are cancelled before the commander is cleared.
        EditorSession.Host.Commander.RepaintAsyncCancelAll();
        EditorSession.Host.Commander.Clear();

        // take this occasion to clear selection in all maps
        for (Int32 cnt = 0; cnt < EditorSession.Host.Commander.MapControls.Count; ++cnt)
        {
            EditorSession.Host.Commander.MapControls[cnt].MapControl.Selection.Clear();
        }
    }

    internal static void InitializeDataSource(Cad memCad)
    {
        // Sets the defaults of a new document: window background color, grid spacing 10 by 10 with
        // snap 5 by 5, metric units in millimetres, zero grid offset, invalid bounds and no aerial
        // view layer.
        memCad.MapControlColor = System.Drawing.Color.FromKnownColor(KnownColor.Window);
        memCad.GridSeparation = new PointReal(10, 10);
        memCad.GridSnap = new PointReal(5, 5);
        memCad.CoordSystem = CoordSystem.CoordSystemMetric;
        memCad.CoordUnits = CoordUnits.mm;
        memCad.GridOffset = new Lorbefen.MediaGis.Core.PointReal(0.0, 0.0);
        memCad.Bounds = RectReal.Invalid;
        memCad.AerialViewLayerName = String.Empty;

        // The single starting layer gets one column of type byte array; both names come from
        // resources.
        DBColumnCollection columnsDef2 = new DBColumnCollection();
        columnsDef2.Add(StringResources.GetString(94295), typeof(Byte[]), 0);
        memCad.AddLayer(StringResources.GetString(94308), columnsDef2);

        // The new layer becomes current so later AddShape calls on the current layer have a
        // target.
        memCad.CurrentLayerName = StringResources.GetString(94308);
    }

    public static void CenterViewport(TracksSource source, BaseMapControl mapControl )
    {
        RectReal bounds = RectReal.Empty;
        // The viewport is set to the current client size first, so the window set below maps onto
        // the whole control.
        mapControl.Grapher.SetViewPort(mapControl.ClientSize);

        if (mapControl is Animator.MediaDrawEditor.DrawEditorControl)
        {
            // Centers the source area in the control with half the spare space on each side; for
            // an 800 by 600 client and a 640 by 480 source, dx is 80 and dy is 60, giving bounds
            // from (-80, -60) to (720, 540).
            Double dx = (mapControl.ClientSize.Width - source.Width) / 2.0;
            Double dy = (mapControl.ClientSize.Height - source.Height) / 2.0;
            bounds = new RectReal(0 - dx, 0 - dy, source.Width + dx, source.Height + dy);
        }
        else if (mapControl is Animator.ButtonEditor.ButtonEditorControl)
        {
            // For the button editor the view is centered on the origin: a 400 by 300 client gives
            // bounds from (-200, -150) to (200, 150).
            Double dx = (mapControl.ClientSize.Width - 0 ) / 2.0;
            Double dy = (mapControl.ClientSize.Height - 0) / 2.0;
            bounds = new RectReal(0 - dx, 0 - dy, 0 + dx, 0 + dy);
        }

        // Any other control type keeps RectReal.Empty, which is then passed to SetWindow and
        // SetViewTo unchanged.
        mapControl.Grapher.SetWindow(bounds);
        mapControl.Grapher.SetViewTo(bounds);
        mapControl.Repaint();
    }

    internal static void UpdateRibbonCaption(bool refreshLayers)
    {
        // The document caption shows only the file name of the host source, without its folder.
        EditorSession.Host.RibbonControl.ApplicationCaption = StringResources.GetString(94321);
        EditorSession.Host.RibbonControl.ApplicationDocumentCaption = Path.GetFileName(EditorSession.Host.Source.FileName);

        // The layer panel is rebuilt only when the caller asks for it.
        if (refreshLayers)
        {
            EditorSession.Host.LayerUserControl.PopulateLayers();
        }
    }

    internal static void ResizeFormToRectangle(Form f1, Rectangle bounds)
    {
        Rectangle rect = f1.ClientRectangle;

        Int32 dx, dy;

        // dx and dy are the border and title sizes, the form's outer size minus its client size.
        dx = (f1.Bounds.Width) - rect.Width;
        dy = (f1.Bounds.Height) - rect.Height;

        // Sets the outer size so the client area becomes the requested size; with an outer width
        // of 816 and a client width of 800, a requested width of 640 gives 656.
        f1.Width = bounds.Width + dx;
        f1.Height = bounds.Height + dy;
    }

    internal static void ShowSelectLayerFilter()
    {
        // Does nothing when the host has no draw editor control.
        if (EditorSession.Host.DrawEditorControl == null)
            return;

        Animator.MediaDrawEditor.GlobalEditors.Frm_SelectLayerFilter dlg = new Animator.MediaDrawEditor.GlobalEditors.Frm_SelectLayerFilter();
        dlg.EnterDialog();
    }

    internal static void CopySelectedShapesToLayer()
    {

        BaseMapControl mapControl = EditorSession.Host.DrawEditorControl;

        // Returns early when there is no editor or nothing is selected, and again when the layer
        // dialog is cancelled and returns null.
        if (mapControl == null || mapControl.Selection.Count == 0)
            return;

        Layer dstLayer = Animator.MediaDrawEditor.Miscel.Frm_LayerSelect.GetLayerFromDialog(mapControl.DataSource, null);
        if (dstLayer == null)
            return;

        Cursor.Current = Cursors.WaitCursor;
        try
        {
            // create prototype shapes from registered shapes in an array (creation is usually expensiv, but cloning is much faster)
            BaseShape[] protoTypes = new BaseShape[Globals.RegisteredShapes.Count];
            for (Int32 idx = 0; idx < Globals.RegisteredShapes.Count; idx++)
                protoTypes[idx] = Globals.CreateShape(idx, 4 /* 4 points to create in each shape */);

            DataSource source = mapControl.DataSource;
            for (Int32 layerIndex = 0; layerIndex < source.Layers.Count; layerIndex++)
            {
                Layer layer = source.Layers[layerIndex];
                // Layers with no selected shapes, and the destination layer itself, are skipped.
                Int32 selectedIndex = mapControl.Selection.IndexOf(layer); // -1 if not found
	            if (selectedIndex < 0 || layer == dstLayer)
		            continue;

                Int32 rowCount = layer.GetRowCount();
                // Hidden layers and layers with no rows are skipped as well.
                if (layer.Visible == false || rowCount == 0)
                    continue;

                // Progress runs from 1 to the layer's row count; deleted rows still advance the
                // counter, so the bar reaches the end.
                source.StartProgress(String.Format(StringResources.GetString(94432), layer.Name), 1, rowCount);

                int cnt = 0;
                IShapeEnumerator shapes = layer.GetEnumerator();
                shapes.Reset();
                while (shapes.MoveNext())
                {
                    cnt++;
                    source.UpdateProgress(cnt);

                    if (shapes.IsDeleted)
                        continue;

                    int oid = shapes.Oid;
                    int shapeIndex = shapes.ShapeIndex;
                    BaseShape protoType = protoTypes[shapeIndex];
                    // Fills the shared prototype with this row's shape; the prototype instance is
                    // reused for later rows of the same type.
                    shapes.LoadShape(protoType);

	                if (mapControl.Selection[selectedIndex].IsSelected(oid))
	                {
                        // The copy is added to the destination layer, and Go moves to the new row
                        // so CurrentRow below refers to it.
                        Int32 newOID = dstLayer.AddShape(protoType);
                        dstLayer.Go(newOID);

		                // also copy all db column values
                        Int32 columnCount = dstLayer.Columns.Count;
		                for (Int32 columnIdx = 0; columnIdx < columnCount; columnIdx++)
		                {
                            DBColumn column = dstLayer.Columns[columnIdx];
                            string columnName = column.ColumnName;
                            // Columns are matched by name; a destination column with no source
                            // column of the same name keeps its value.
                            DBColumn srcColumn = layer.Columns[columnName];
                            DBColumn dstColumn = dstLayer.Columns[columnName];

			                if (srcColumn != null && dstColumn != null)
				                dstLayer.CurrentRow[columnName] = shapes[columnName];
		                }

                        // save the changes of db-columns
                        dstLayer.CurrentRow.SaveDBColumnsChanges();
                        // Filter is cancelled on the destination layer after each copied shape.
                        dstLayer.CancelFilter();
	                }
                }

                source.EndProgress();

            }
        }
        finally
        {
            // The cursor is reset to the default arrow, not to the cursor shown before the call.
            Cursor.Current = Cursors.Default;
        }
    }

    internal static void StartAddPolylineTool()
    {
        // No tool is started unless EnsureLayerVisible succeeds.
        if (!MediaDrawCommands.EnsureLayerVisible(EditorSession.Host.Commander))
            return;

        //  if command is already set to poly line, return here
        if (EditorSession.AddPolyShapeForm != null && EditorSession.AddPolyShapeForm.ShapeType.IsAssignableFrom(typeof(MediaPolylineShape)))
            return;

        // The commander is cleared before the new add form is created and entered for the polyline
        // type.
        EditorSession.Host.Commander.Clear();
        EditorSession.AddPolyShapeForm = new Animator.MediaDrawEditor.Actions.Frm_AddPolyShape();
        EditorSession.AddPolyShapeForm.EnterDialog(EditorSession.Host.Commander, typeof(MediaPolylineShape));
    }

    internal static void StartAddPolygonTool()
    {
	    if (!MediaDrawCommands.EnsureLayerVisible(EditorSession.Host.Commander))
            return;

        //  if command is already set to polygon, return here
        if (EditorSession.AddPolyShapeForm != null && EditorSession.AddPolyShapeForm.ShapeType.IsAssignableFrom(typeof(MediaPolygonShape)))
            return;

        EditorSession.Host.Commander.Clear();
		EditorSession.AddPolyShapeForm = new Animator.MediaDrawEditor.Actions.Frm_AddPolyShape();
        EditorSession.AddPolyShapeForm.EnterDialog(EditorSession.Host.Commander, typeof(MediaPolygonShape));
    }

    internal static void StartAddAnimationPathTool()
    {
        if (!MediaDrawCommands.EnsureLayerVisible(EditorSession.Host.Commander))
            return;

        //  if command is already set to animation path, return here
        if (EditorSession.AddPolyShapeForm != null && EditorSession.AddPolyShapeForm.ShapeType == typeof(MediaAnimationPathShape))
            return;

        EditorSession.Host.Commander.Clear();
        EditorSession.AddPolyShapeForm = new Animator.MediaDrawEditor.Actions.Frm_AddPolyShape();
        EditorSession.AddPolyShapeForm.EnterDialog(EditorSession.Host.Commander, typeof(MediaAnimationPathShape));
    }

    internal static void StartAddPolygonGuideTool()
    {
        if (!MediaDrawCommands.EnsureLayerVisible(EditorSession.Host.Commander))
            return;

        //  if command is already set to poly guide, return here
        if (EditorSession.AddPolyShapeForm != null && EditorSession.AddPolyShapeForm.ShapeType.IsAssignableFrom(typeof(MediaPolygonGuideShape)))
            return;

        EditorSession.Host.Commander.Clear();
		EditorSession.AddPolyShapeForm = new Animator.MediaDrawEditor.Actions.Frm_AddPolyShape();
		EditorSession.AddPolyShapeForm.EnterDialog(EditorSession.Host.Commander, typeof (MediaPolygonGuideShape));
    }

    internal static void AddEllipseGuideShape()
    {
        // The ellipse guide is added through an AddShapeAction pushed to the commander, not
        // through an add form.
        AddShapeAction action = new AddShapeAction();
        action.Shape = new MediaEllipseGuideShape();
        
        EditorSession.Host.Commander.Push(action, true, StringResources.GetString(94467), string.Empty);
    }

    internal static void StartAddPolylineGuideTool()
    {
	    if (!MediaDrawCommands.EnsureLayerVisible(EditorSession.Host.Commander))
            return;

        //  if command is already set to poly guide, return here
        if (EditorSession.AddPolyShapeForm != null && EditorSession.AddPolyShapeForm.ShapeType.IsAssignableFrom(typeof(MediaPolylineGuideShape)))
            return;

        EditorSession.Host.Commander.Clear();
		EditorSession.AddPolyShapeForm = new Animator.MediaDrawEditor.Actions.Frm_AddPolyShape();
		EditorSession.AddPolyShapeForm.EnterDialog(EditorSession.Host.Commander, typeof (MediaPolylineGuideShape));
    }

    internal static void StartAddPolylineAnimationPathTool()
    {
	    if (!MediaDrawCommands.EnsureLayerVisible(EditorSession.Host.Commander))
            return;

        //  if command is already set to animation path, return here
        if (EditorSession.AddPolyShapeForm != null && EditorSession.AddPolyShapeForm.ShapeType == typeof(MediaAnimationPathShape))
            return;

        EditorSession.Host.Commander.Clear();
		EditorSession.AddPolyShapeForm = new Animator.MediaDrawEditor.Actions.Frm_AddPolyShape();
		EditorSession.AddPolyShapeForm.EnterDialog(EditorSession.Host.Commander, typeof(MediaAnimationPathShape));
    }

    public static void SaveBrushStyles(System.Collections.ArrayList brushStyles, String filename, int fillModeSelectedIndex, int OptionTInvertedIndex )
    {
        // FileMode.Create replaces an existing file of that name.
        BinaryWriter binWriter = new BinaryWriter(new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write));
        try
        {
            // Header is magic, version, the two index values and the style count, all Int32;
            // LoadBrushStyles reads these in the same order and requires the same magic and
            // version.
            Int32 version = 100;
            Int32 magic = 8800; 
            binWriter.Write(magic);
            binWriter.Write(version);
            binWriter.Write(fillModeSelectedIndex);
            binWriter.Write(OptionTInvertedIndex);

            Int32 count = brushStyles.Count;
            binWriter.Write(count);
	        for (Int32 idx = 0; idx < count; idx++)
	        {
                // Each style is preceded by a type byte written as 0; LoadBrushStyles reads this
                // byte and ignores it.
                Byte brushType = 0; // we store brushStyle type only for compatibility purpose, but do not use it, as it new member of brushStyle
		        binWriter.Write(brushType);
                BrushStyle brushStyle = (BrushStyle)brushStyles[idx];
		        brushStyle.SaveToStream(binWriter);
	        }
        }
        finally
        {
            // Both streams are closed in the finally block, also when a style fails to save.
            binWriter.BaseStream.Close();
            binWriter.Close();
        }
    }

    public static void LoadBrushStyles(System.Collections.ArrayList brushStyles, String fileName, bool append, ref int fillModeSelectedIndex, ref int OptionTInvertedIndex)
    {
	    // A missing file returns with the list and both ref values unchanged.
	    if (File.Exists(fileName) == false)
		    return;

        // Clearing happens before the header is checked, so with append false a file with the
        // wrong magic or version leaves the list empty.
        if (append == false)
		    brushStyles.Clear();

        BinaryReader binReader = new BinaryReader(new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
        try
        {
            // A header that does not match the values written by SaveBrushStyles ends the load
            // without error and leaves both ref values unchanged.
            Int32 magic = binReader.ReadInt32();
            if (magic != 8800)
                return;

            Int32 version = binReader.ReadInt32();
            if (version != 100)
                return;

            fillModeSelectedIndex = binReader.ReadInt32();
            OptionTInvertedIndex = binReader.ReadInt32();

		    Int32 count = binReader.ReadInt32();
		    for (Int32 idx = 0; idx < count; idx++)
		    {
                // Read to keep the stream position in step with the saved layout; its value is not
                // used.
                Byte brushType = binReader.ReadByte();
			    BrushStyle brushStyle = new BrushStyle();
			    brushStyle.LoadFromStream(binReader);
			    brushStyles.Add(brushStyle);
		    }
        }
        finally
        {
            binReader.BaseStream.Close();
            binReader.Close();
        }
    }

    public static void ClipSelectedPolygons()
    {
        // no selection present nothing to clip
	    if (EditorSession.Host.DrawEditorControl.Selection.Count == 0 || EditorSession.Host.DrawEditorControl.Selection.SelectedCount < 2)
		{
			XtraMessageBox.Show(StringResources.GetString(94492));
            return;
		}

        Animator.MediaDrawEditor.Miscel.Frm_ChoosePolygonClipEdge dlg = new Animator.MediaDrawEditor.Miscel.Frm_ChoosePolygonClipEdge();
        if (dlg.EnterDialog() != DialogResult.OK)
            return;

        // The dialog supplies the operation, the clipping shape by layer and oid, and whether the
        // originals are kept.
        PolygonClipOperation op = dlg.PolygonClipOperation;
        Layer scrLayer = dlg.Layer;
        Int32 scrOID = dlg.Oid;
        BaseShape scrShape = scrLayer.LoadShape(scrOID);
        Boolean keepOriginal = dlg.KeepOriginal;

        ShapeList srcList = new ShapeList();
        ShapeList clpList = new ShapeList();
        ShapeList dstList = new ShapeList();
        ArrayList layersWithChanges = new ArrayList();

        Layer firstLayer = null;
        Int32 firstOID = 0;

        // iterate over all selected shapes
	    for (Int32 selIdx = 0; selIdx < EditorSession.Host.DrawEditorControl.Selection.Count; selIdx++)
	    {
		    SelectionLayer selLayer = EditorSession.Host.DrawEditorControl.Selection[selIdx];
		    for (Int32 oidIdx = 0; oidIdx < selLayer.SelectedOids.Count; oidIdx++)
		    {
			    Int32 oid = selLayer.SelectedOids[oidIdx];

			    BaseShape sh = selLayer.Layer.LoadShape(oid);

				// Round rectangles and ellipses are replaced by a polygon built from their drawn
				// points, with bounds updated, before clipping.
				if (sh.ShapeIndex == Globals.GetShapeIndex(typeof(MediaRoundRectangleShape)) ||
					sh.ShapeIndex == Globals.GetShapeIndex(typeof(MediaEllipseShape)))
			    {
				    // clipping is supported for polygons only. For other shapes we have to convert and clip the approximated polygon
				    MediaPolygonShape poly = new MediaPolygonShape(sh.DrawPoints);
				    poly.UpdateBounds();
				    sh = poly;
			    }

			    srcList.Add(sh);
			    // One layer entry is added per shape, not per layer, so the check below compares
			    // each shape's layer with the first one.
			    layersWithChanges.Add(selLayer.Layer);

			    // The first selected shape is the source of db column values for every result
			    // shape.
			    if (firstLayer == null)
			    {
				    firstLayer = selLayer.Layer;
				    firstOID = oid;
			    }
		    }
	    }

	    // db column values are copied only when all source shapes belong to one layer
	    Boolean allOwnedByOneLayer = true;
	    for (Int32 idx = 1; idx < layersWithChanges.Count; ++idx)
	    {
		    if ((Layer)layersWithChanges[idx] != (Layer)layersWithChanges[0])
		    {
				allOwnedByOneLayer = false;
				break;
		    }
	    }

        // determine the clipping limit
        clpList.Add(scrShape);
        // A symmetric difference is done in two passes: first the Out operation of the sources
        // against the clip shape.
        PolygonClipOperation op1 = op;

        if (op == PolygonClipOperation.Symdif)
            op1 = PolygonClipOperation.Out;

        ClipPolygon.PolygonClip(op1, srcList, clpList, dstList, null);

        for (Int32 idx = 0; idx < dstList.Count; idx++)
	    {
		    BaseShape shape = dstList[idx];
            // Results go to the current layer; db columns are copied only when AddShape returns an
            // oid above 0 and all sources shared one layer.
            Int32 newOid = EditorSession.Host.DrawEditorControl.AddShape(EditorSession.Host.DrawEditorControl.DataSource.CurrentLayerName, shape);
		    if (newOid > 0)
		    {
			    if (allOwnedByOneLayer)
				    firstLayer.CopyDBColumnsValues(firstOID, newOid);
		    }
	    }

	    // Second pass for the symmetric difference: PolygonClip runs with operation In and the two
	    // lists swapped, and its results are added the same way.
	    if (op == PolygonClipOperation.Symdif)
	    {
		    dstList = new ShapeList();
		    ClipPolygon.PolygonClip(PolygonClipOperation.In, clpList, srcList, dstList, null);
            for (Int32 idx = 0; idx < dstList.Count; idx++)
		    {
			    BaseShape shape = dstList[idx];
                Int32 newOid = EditorSession.Host.DrawEditorControl.AddShape(EditorSession.Host.DrawEditorControl.DataSource.CurrentLayerName, shape);
			    if (newOid > 0)
			    {
				    if (allOwnedByOneLayer)
					    firstLayer.CopyDBColumnsValues(firstOID, newOid);
			    }
		    }
	    }

        // in case keep Original is FALSE clear all entities, which were involved in clipping
        if (keepOriginal == false)
	        EditorSession.Host.DrawEditorControl.DeleteSelection();

        EditorSession.Host.DrawEditorControl.Repaint();

    }

    internal static void UpdateAccuDrawPanel(Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw userControlDraw, Commander commander)
    {
        // InUpdate is true for the whole refresh and is reset in the finally block, also when a
        // step throws.
        userControlDraw.InUpdate = true;
		try
		{
			// The axis labels follow the frame style; for any other style the labels keep their
			// previous text.
			switch (commander.AccuDraw.FrameStyle)
			{
				case FrameStyle.FrameCartesian:
					{
						userControlDraw.LabelX = StringResources.GetString(51345);
						userControlDraw.LabelY = StringResources.GetString(51364);
						break;
					}

				case FrameStyle.FrameCylindric:
					{
						userControlDraw.LabelX = StringResources.GetString(94581);
						userControlDraw.LabelY = StringResources.GetString(63627);
						break;
					}

				case FrameStyle.FrameOblique:
					{
						userControlDraw.LabelX = StringResources.GetString(20522);
						userControlDraw.LabelY = StringResources.GetString(20669);
						break;
					}
			}

			Double x = 0, y = 0;

			// The oblique frame shows the AccuDraw origin; other frames show the current
			// dimensions.
			if (commander.AccuDraw.FrameStyle == FrameStyle.FrameOblique)
			{
				PointReal oblique_origin = commander.AccuDraw.AccuOrigin;
				x = oblique_origin.X;
				y = oblique_origin.Y;
			}
			else
			{
				commander.AccuDraw.CurrentDimensions(ref x, ref y);
			}

			if (!commander.AccuDraw.DeltaXLocked)
				userControlDraw.X = String.Format(StringResources.GetString(63356) + Globals.Preferences.NumDecimals.ToString() + StringResources.GetString(63365), x);

			// In the cylindric frame the y value is converted from radians to degrees, so π/2 is
			// shown as 90.
			if (commander.AccuDraw.FrameStyle == FrameStyle.FrameCylindric)
				y *= 180.0 / Math.PI;
			if (!commander.AccuDraw.DeltaYLocked)
				userControlDraw.Y = String.Format(StringResources.GetString(63356) + Globals.Preferences.NumDecimals.ToString() + StringResources.GetString(63365), y);

			// The oblique frame locks both deltas in AccuDraw and in the panel; other frames copy
			// AccuDraw's lock state to the panel.
			if (commander.AccuDraw.FrameStyle == FrameStyle.FrameOblique)
			{
				commander.AccuDraw.DeltaXLocked = true;
				commander.AccuDraw.DeltaYLocked = true;
				userControlDraw.DeltaXLocked = true;
				userControlDraw.DeltaYLocked = true;
			}
			else
			{
				userControlDraw.DeltaXLocked = commander.AccuDraw.DeltaXLocked;
				userControlDraw.DeltaYLocked = commander.AccuDraw.DeltaYLocked;
			}
        }
		finally
		{
			userControlDraw.InUpdate = false;
		}
    }

    internal static void CheckLayerZoomRange(BeforeCommandEventArgs e)
    {
        Layer layer = EditorSession.Host.SourceCad.CurrentLayer();
        Grapher g = EditorSession.Host.DrawEditorControl.Grapher;

        // The command is rejected when there is no current layer or when the layer or its
        // thematics are out of zoom range for the editor's grapher.
        if (layer == null || layer.IsInZoomRange(g) == false || layer.Thematics.IsInZoomRange(g) == false)
        {
        	XtraMessageBox.Show(StringResources.GetString(94602));
            e.Accept = false;
            // Error text is set to null because the message box has already told the user.
            e.ErrorMessage = null;
            return;
        }

        e.Accept = true;
    }

    internal static void ConvertSelectedToGuides()
    {
	    Selection selection = EditorSession.Host.DrawEditorControl.Selection;
	    if (selection.Count == 0)
		{
			XtraMessageBox.Show(StringResources.GetString(94782));
            return;
		}

	    for (Int32 selIdx = 0; selIdx < selection.Count; selIdx++)
	    {
		    SelectionLayer selLayer = selection[selIdx];
		    Layer layer = selLayer.Layer;
		    // Oids of converted shapes are collected so the originals are deleted only after every
		    // new shape has been added.
		    List<Int32> goalOids = new List<Int32>();

		    for (Int32 oidIdx = 0; oidIdx < selLayer.SelectedOids.Count; oidIdx++)
		    {
			    Int32 oid = selLayer.SelectedOids[oidIdx];
			    BaseShape shape = layer.LoadShape(oid);
			    if (shape != null)
                {
                    // Only these six shape kinds are converted; other selected shapes stay as they
                    // are.
                    if (shape.ShapeIndex == Globals.GetShapeIndex(typeof(MediaPolygonShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof (MediaPolylineShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof (MediaRoundRectangleShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof (MediaEllipseShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof (MediaArcShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof (MediaSplineShape)))
				    {
					    // The guide takes the shape's drawn points, is normalized with
					    // NormalizePolygon, and is added to the same layer as the original.
					    BaseShape newShape = new MediaPolygonGuideShape(shape.DrawPoints);
                        Globals.NormalizePolygon(newShape);
					    layer.AddShape(newShape);
					    goalOids.Add(oid);
				    }
			    }
		    }

		    // delete old shapes
		    for (Int32 idx = goalOids.Count - 1; idx >= 0; idx--)
                layer.DeleteShape(goalOids[idx]);
	    }
	    // The selection is cleared because the selected oids now point at deleted shapes.
	    EditorSession.Host.DrawEditorControl.Selection.Clear();
	    EditorSession.Host.DrawEditorControl.Repaint();
    }

    internal static void ConvertSelectedToAnimationPaths()
    {
	    if (EditorSession.Host.DrawEditorControl.Selection.Count == 0)
		{
			XtraMessageBox.Show(StringResources.GetString(94782));
            return;
		}

	    for (Int32 selIdx = 0; selIdx < EditorSession.Host.DrawEditorControl.Selection.Count; selIdx++)
	    {
		    SelectionLayer selLayer = EditorSession.Host.DrawEditorControl.Selection[selIdx];
		    Layer layer = selLayer.Layer;
		    List<Int32> goalOids = new List<Int32>();

		    for (Int32 oidIdx = 0; oidIdx < selLayer.SelectedOids.Count; oidIdx++)
		    {
			    Int32 oid = selLayer.SelectedOids[oidIdx];
                BaseShape shape = layer.LoadShape(oid);
			    if (shape != null)
                {
                    // The same six shape kinds as the guide conversion are accepted here.
                    if (shape.ShapeIndex == Globals.GetShapeIndex(typeof(MediaPolygonShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof(MediaPolylineShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof(MediaRoundRectangleShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof(MediaEllipseShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof(MediaArcShape)) ||
                        shape.ShapeIndex == Globals.GetShapeIndex(typeof(MediaSplineShape)))
				    {
					    // The path takes the drawn points directly, with no normalization step,
					    // and is added to the original's layer.
					    BaseShape newShape = new MediaAnimationPathShape(shape.DrawPoints);
					    layer.AddShape(newShape);
					    goalOids.Add(oid);
				    }
			    }
		    }

		    // delete old shapes
		    for (Int32 idx = goalOids.Count - 1; idx >= 0; idx--)
                layer.DeleteShape(goalOids[idx]);
	    }
	    // Selection is cleared since the converted originals have been deleted.
	    EditorSession.Host.DrawEditorControl.Selection.Clear();
	    EditorSession.Host.DrawEditorControl.Repaint();
    }

    /// <summary>
    /// Sets flags[j] to true for each entry of files that an image shape uses; flags needs at least
    /// as many entries as files, and entries that are not found keep their value.
    /// </summary>
    private static void UpdateImageShapeFlags(Cad memCad, String[] files, List<Boolean> flags)
    {

        string fileName;
            foreach (Layer layer in memCad.Layers)
	        {
		        IShapeEnumerator shapes = layer.GetEnumerator();
		        shapes.Reset();
		        while (shapes.MoveNext())
		        {
                    if (shapes.IsDeleted)
                        continue;

                    BaseShape currShape = shapes.LoadShape();

			        if (currShape is MediaImageShape)
                    { 
				        // The image path is the preferences images folder joined with the shape's
				        // image name.
				        fileName = Path.Combine(Globals.Preferences.ImagesPath, ((ImageShape)currShape).ImageName);

                        // Only images that exist on disk are compared against files, using a
                        // case-insensitive comparison of full paths.
                        if (File.Exists(fileName))
                        {
                            for (Int32 j = 0; j < files.Length; j++)
                            {
                                if (String.Compare(fileName, files[j], true) == 0)
                                {
                                    flags[j] = true;
                                    break;
                                }
                            }
                        }
			        }		
		        }
                layer.CancelFilter();
	        }
    }

    internal static void CopyMatchingFiles(string from, string to, string[] filter)
    {
        StringBuilder sb = new StringBuilder();
        // Lists files in the source folder using a search pattern from a resource, after removing
        // the folder's trailing slash.
        string[] files = Directory.GetFiles(Globals.RemoveSlash(from), StringResources.GetString(94825));
        foreach (string fileOld in files)
        {
	        string fileNew = Path.GetFileName(fileOld);
            string ext = Path.GetExtension(fileNew);
	        bool found = false;

	        foreach (string filt in filter)
	        {
		        // The extension from Path.GetExtension includes the leading dot, so filter entries
		        // must too; the comparison ignores case.
		        if (String.Compare(ext, filt, true) == 0)
		        {
			        found = true;
			        break;
		        }
	        }
	        if (found)
	        {
		        string fileA = Path.Combine(to, fileNew);
		        // Files already present in the target folder are not overwritten and are left out
		        // of the report.
		        if (!File.Exists(fileA))
		        {
			        File.Copy(fileOld, fileA);
			        sb.Append(String.Format(StringResources.GetString(94832), fileNew) + Environment.NewLine);
                }
	        }
        }
		String notifyCopied = sb.ToString();
        // One message names each copied file; if nothing was copied, a different resource message
        // is shown instead.
        if (notifyCopied.Length == 0)
		{
			XtraMessageBox.Show(StringResources.GetString(94875));
            return;
		}
		XtraMessageBox.Show(notifyCopied);
		return;
    }

    internal static void CropSelectionToImage()
    {
        BaseMapControl mapControl = EditorSession.Host.DrawEditorControl;
        Selection selection = mapControl.Selection;

        if (selection.Count == 0)
        {
            XtraMessageBox.Show(StringResources.GetString(94782));
            return;
        }

        // The clone gives a canvas the same size as the editor's buffer; it is cleared to
        // transparent so only the selected shapes end up on it.
        using (Bitmap canvas = mapControl.DoubleBuffer.Clone() as Bitmap)
        {
            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.Transparent);

                // draw the selected shapes onto the empty canvas and remove them from their layers
                for (Int32 selIdx = 0; selIdx < selection.Count; selIdx++)
                {
                    SelectionLayer selLayer = selection[selIdx];
                    Layer layer = selLayer.Layer;
                    List<Int32> drawnOids = new List<Int32>();

                    for (Int32 oidIdx = 0; oidIdx < selLayer.SelectedOids.Count; oidIdx++)
                    {
                        Int32 oid = selLayer.SelectedOids[oidIdx];
                        BaseShape shape = layer.LoadShape(oid);
                        if (shape != null)
                        {
                            // Each selected shape is drawn in the default draw mode; its oid is
                            // recorded so it can be deleted once its layer's drawing is done.
                            mapControl.DrawShape(g, shape, default(ShapeDrawMode));
                            drawnOids.Add(oid);
                        }
                    }

                    foreach (Int32 oid in drawnOids)
                        layer.DeleteShape(oid);
                }

                Point topLeft, bottomRight;
                // The crop returns the trimmed bitmap and its top-left and bottom-right pixel
                // corners within the canvas.
                using (Bitmap cropped = VideoTimeline.Engine.Utils.CropBitmap(canvas, out topLeft, out bottomRight))
                {
                    // Pixel corners are converted to document coordinates and normalized, so Emin
                    // and Emax are ordered even if the screen and document y axes point opposite
                    // ways.
                    PointReal realTopLeft = mapControl.Grapher.PointToReal(topLeft);
                    PointReal realBottomRight = mapControl.Grapher.PointToReal(bottomRight);
                    RectReal bounds = new RectReal(realTopLeft, realBottomRight);
                    bounds.Normalize();

                    // The file name joins the name part of a new temp file name with a formatted
                    // current time and a resource suffix, and is placed in the media folder.
                    string fileName = Path.Combine(TimelineGlobals.Preferences.MediaPath, Path.GetFileName(Path.ChangeExtension(Path.GetTempFileName(), null) + string.Format(StringResources.GetString(86360), DateTime.Now) + StringResources.GetString(62908)));
                    cropped.Save(fileName, ImageFormat.Png);

                    // The image shape stores only the file name, not the full path, and spans the
                    // cropped area.
                    MediaImageShape imageShape = new MediaImageShape(bounds.Emin, bounds.Emax, Path.GetFileName(fileName));
                    imageShape.UpdateBounds(mapControl.Grapher);
                    mapControl.AddShape(mapControl.DataSource.CurrentLayerName, imageShape);
                }

                // Selection is cleared because the selected shapes were deleted above.
                selection.Clear();
                mapControl.Repaint();
            }
        }
    }

    /// <summary>
    /// Field order and sizes follow the Win32 BITMAPINFOHEADER layout, since it is passed by
    /// reference to CreateDIBSection.
    /// </summary>
    private struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int SizeImage;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }
}
#endregion

}
