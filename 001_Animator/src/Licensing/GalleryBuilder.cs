/*
 * Fills three ribbon galleries (library buttons, text effects, and brush and pen styles) and
 * applies a clicked gallery item to the editor's current selection. The button gallery reads
 * MediaGlobals.ButtonsLibrary. The two style galleries read StyleLibrary.xml from the folder in
 * EditorSession.LastMessage into a DataSet, make one group per row of the groups table, add that
 * group's child rows as items, and store each item's style id in its Tag. The matching Apply
 * methods reload the same file and look up that id. They parse the XML fragments stored in the
 * row's columns and copy the parsed styles onto each selected shape. Then they write the shape
 * back with UpdateShape and repaint once. The thumbnails come from private helpers that draw a
 * sample shape into a new bitmap, once at the normal size and once at the hover size.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.Pages;
using FontStyle = Lorbefen.MediaGis.Core.FontStyle;

namespace Licensing
{
    /// <summary>
    /// Fills the ribbon style galleries and applies the chosen gallery item to the selected shapes
    /// </summary>
    internal class GalleryBuilder
    {
        //**************************************************************************
        // Method:		PopulateButtonGallery()
        // Description:	fill the gallery with the buttons of the buttons library
        internal static void PopulateButtonGallery(RibbonGalleryBarItem aRibbonGalleryBarItem)
        {
            // Both the bar item and its gallery are put into update mode before the groups are
            // cleared and rebuilt. Each BeginUpdate here is matched by an EndUpdate at the end of
            // the method, so any early return added in between must also end both updates.
            aRibbonGalleryBarItem.BeginUpdate();
            aRibbonGalleryBarItem.Gallery.BeginUpdate();
            aRibbonGalleryBarItem.Gallery.Groups.Clear();

            // All library buttons go into one group without a caption; unlike the two style
            // galleries, there is no grouping by category.
            GalleryItemGroup aGalleryItemGroup = new GalleryItemGroup();
            aRibbonGalleryBarItem.Gallery.Groups.Add(aGalleryItemGroup);

            //add items
            foreach (MediaCanvasButton aMediaCanvasButton in MediaGlobals.ButtonsLibrary.Buttons)
            {
                GalleryItem aGalleryItem = new GalleryItem();
                aGalleryItemGroup.Items.Add(aGalleryItem);

                //set up items
                aGalleryItem.Caption = aMediaCanvasButton.Name;
                // Each button is rendered twice, at 80 by 30 for the gallery and at 90 by 40 for
                // hover. These sizes agree with the ImageSize and HoverImageSize set after the
                // loop.
                aGalleryItem.Image = GetButtonShapeItem(80, 30, 2, aMediaCanvasButton);
                aGalleryItem.HoverImage = GetButtonShapeItem(90, 40, 5, aMediaCanvasButton);
                aGalleryItem.Hint = aMediaCanvasButton.Name;
                // The Tag holds the button name, which ApplyButtonGalleryClick reads back; the
                // name is the only link between the item and the library button.
                aGalleryItem.Tag = aMediaCanvasButton.Name;
            }

            //set up ribbon gallery
            aRibbonGalleryBarItem.Gallery.ImageSize = new Size(80, 30);
            aRibbonGalleryBarItem.Gallery.HoverImageSize = new Size(90, 40);
            aRibbonGalleryBarItem.Gallery.EndUpdate();
            aRibbonGalleryBarItem.EndUpdate();
        }

        //**************************************************************************
        // Method:		GetButtonShapeItem()
        // Description:	create bitmap item for a button of the buttons library
        private static Bitmap GetButtonShapeItem(int aWidth, int aHeight, int aMargin, MediaCanvasButton aMediaCanvasButton)
        {
            // The bitmap is handed to the caller undisposed because it becomes the gallery item's
            // image; only the Graphics is disposed by the using block.
            Bitmap aBmp = new Bitmap(aWidth, aHeight);
            using (Graphics aGraphics = Graphics.FromImage(aBmp))
            {
                // The Grapher takes its DPI from the Graphics object of the bitmap it draws on.
                Grapher aGrapher = new Grapher(aGraphics.DpiX, aGraphics.DpiY);

                Rectangle aRect = new Rectangle(0, 0, aWidth, aHeight);
                // Inflate with -2 pulls each side in by two pixels. For the 80 by 30 image the
                // button is drawn into (2, 2, 76, 26), and for the 90 by 40 hover image into (2,
                // 2, 86, 36).
                aRect.Inflate(-2, -2);

                // The button is drawn in its normal state with an empty caption on the window
                // background colour, into the inset rectangle.
                MediaCanvasButton.DrawButtonToSurface(CurrentButtonStatus.Normal, string.Empty, 0, aGrapher, aGraphics, aMediaCanvasButton
                    , aRect, false, Color.FromKnownColor(KnownColor.Window), true, false);
            }
            return aBmp;
        }

        //**************************************************************************
        // Method:		ApplyButtonGalleryClick
        // Description:	change the selected buttons or insert a new button
        internal static void ApplyButtonGalleryClick(GalleryItemClickEventArgs e)
        {
            // A click means one of two things. With a selection, it renames the selected button
            // shapes. With no selection, it inserts a new button in the middle of the visible
            // area.
            if (EditorSession.Host.DrawEditorControl.Selection.Count > 0)
            {
                // The Tag was set to the button name in PopulateButtonGallery; Convert.ToString
                // turns a null Tag into an empty string instead of throwing.
                string aButtonName = Convert.ToString(e.Item.Tag);
                bool aUpdateShape = false;
                foreach (SelectionLayer aSelectionLayer in EditorSession.Host.DrawEditorControl.Selection)
                {
                    foreach (int aShapeID in aSelectionLayer.SelectedOids)
                    {
                        // Each selected id is loaded from its own layer, and ids that give no
                        // shape are skipped.
                        BaseShape aShape = aSelectionLayer.Layer.LoadShape(aShapeID);
                        if (aShape != null)
                        {
                            // Only button shapes take the new name and other selected shapes are
                            // left as they are. If no selected shape is a button, the click
                            // changes nothing and inserts nothing.
                            if (aShape is MediaButtonShape)
                            {
                                ((MediaButtonShape)aShape).ButtonName = aButtonName;
                                // The changed shape is written back to its layer by id before the
                                // flag for the repaint is set.
                                aSelectionLayer.Layer.UpdateShape(aShapeID, aShape);
                                aUpdateShape = true;
                            }
                        }
                    }
                }
                // One repaint after both loops covers every changed shape, and no repaint happens
                // when nothing changed.
                if (aUpdateShape)
                {
                    EditorSession.Host.DrawEditorControl.Repaint(false);
                }
            }
            else
            {
                //insert new button
                string aButtonName = Convert.ToString(e.Item.Tag);
                //find button
                MediaCanvasButton aMediaCanvasButton = null;
                // The name is matched without regard to case and the first matching library button
                // wins. If none matches, the method returns without inserting anything.
                foreach (MediaCanvasButton oTmpMediaCanvasButton in MediaGlobals.ButtonsLibrary.Buttons)
                {
                    if (string.Compare(oTmpMediaCanvasButton.Name, aButtonName, true) == 0)
                    {
                        aMediaCanvasButton = oTmpMediaCanvasButton;
                        break;
                    }
                }
                if (aMediaCanvasButton == null)
                {
                    return;
                }

                // The new button is centred in the visible window and keeps the library button's
                // size. With a window centre of (100, 50) and a 40 by 20 button, the corners
                // become (80, 40) and (120, 60).
                RectReal aVisualWindow = EditorSession.Host.DrawEditorControl.Grapher.VisualWindow;
                PointReal aPointReal = aVisualWindow.Center;
                PointReal aSourcePoint = new PointReal(aPointReal.X - aMediaCanvasButton.Bounds.Width / 2d, aPointReal.Y - aMediaCanvasButton.Bounds.Height / 2d);
                PointReal aTargetPoint = new PointReal(aPointReal.X + aMediaCanvasButton.Bounds.Width / 2d, aPointReal.Y + aMediaCanvasButton.Bounds.Height / 2d);

                // The new shape stores only the button name; the library button found above is
                // used here just for its width and height.
                BaseShape oNewShape = new MediaButtonShape(aSourcePoint, aTargetPoint, aButtonName);

                // The shape needs a target layer; without a current layer the new button is
                // dropped and nothing is repainted.
                Lorbefen.MediaGis.Core.Layer mapLayer = EditorSession.Host.SourceCad.CurrentLayer();
                if (mapLayer == null)
                    return;

                EditorSession.Host.DrawEditorControl.AddShape(mapLayer.Name, oNewShape);
                EditorSession.Host.DrawEditorControl.Repaint(false);
            }
        }

        //**************************************************************************
        // Method:		PopulateOutlineGallery()
        // Description:	fill the gallery with the text effects of the style library
        internal static void PopulateOutlineGallery(RibbonGalleryBarItem aRibbonGalleryBarItem)
        {
            // When StyleLibrary.xml is missing, the method returns before BeginUpdate, so the
            // gallery keeps the items it already had.
            string aXmlFile = Path.Combine(EditorSession.LastMessage, "StyleLibrary.xml");
            if (!File.Exists(aXmlFile))
                return;

            // The font, glow and shadow objects are created once and reused for every row, so a
            // row with an empty glow or shadow column is drawn with values loaded for an earlier
            // row. aOutlineEffect is set and used only inside the block for rows that have a font
            // value.
            OutlineEffect aOutlineEffect;
            FontStyle aFontStyle = new FontStyle();
            TextGlow aTextGlow = new TextGlow();
            TextDropShadow aTextDropShadow = new TextDropShadow();
            //disable ribbon gallery events
            aRibbonGalleryBarItem.BeginUpdate();
            aRibbonGalleryBarItem.Gallery.BeginUpdate();
            aRibbonGalleryBarItem.Gallery.Groups.Clear();
            // ReadSchema takes the tables, relations and keys from the schema inside the file. The
            // table and relation names from Resource1 must exist there, because the DataSet
            // indexers return null for unknown names.
            DataSet oDataSet = new DataSet(Resource1.StyleLibrary_XmlElement_StyleLibrary);
            oDataSet.ReadXml(aXmlFile, XmlReadMode.ReadSchema);
            DataTable oDataTableGroups = oDataSet.Tables[Resource1.StyleLibrary_XmlElement_Groups];
            // Each row of the groups table becomes one gallery group, captioned from its name
            // column.
            foreach (DataRow oDataRowGroup in oDataTableGroups.Rows)
            {
                // The owner relation links a group row to its style rows; a group with no child
                // rows gets an empty array and shows as an empty group.
                DataRelation oDataRelation = oDataSet.Relations[Resource1.StyleLibrary_OwnerGroup_Relation];
                DataRow[] oDataRows = oDataRowGroup.GetChildRows(oDataRelation);

                GalleryItemGroup aGalleryItemGroup = new GalleryItemGroup();
                aGalleryItemGroup.Caption = Convert.ToString(oDataRowGroup[Resource1.StyleLibrary_Element_Name]);
                aRibbonGalleryBarItem.Gallery.Groups.Add(aGalleryItemGroup);

                //add items
                foreach (DataRow oDataRow in oDataRows)
                {
                    GalleryItem aGalleryItem = new GalleryItem();
                    aGalleryItemGroup.Items.Add(aGalleryItem);

                    //set up items
                    aGalleryItem.Caption = Convert.ToString(oDataRow[Resource1.StyleLibrary_Element_Name]);
                    // A row with a null font column still gets an item with a caption. It gets no
                    // image, hint or tag, because all three are set only inside this block.
                    if (!Convert.IsDBNull(oDataRow[Resource1.StyleLibrary_Font_Column]))
                    {
                        // The outline column is unboxed directly to byte, so the DataSet must hold
                        // a byte there. ApplyTextEffects reads the same column with Convert.ToByte
                        // instead.
                        aOutlineEffect = (OutlineEffect)((byte)oDataRow[Resource1.StyleLibrary_Outline_Column]);
                        // A direct string cast is used here because the DBNull case was excluded
                        // just above; the glow and shadow columns below use as casts.
                        string aFontXml = (string)oDataRow[Resource1.StyleLibrary_Font_Column];
                        if (!string.IsNullOrEmpty(aFontXml))
                        {
                            // Each XML fragment is parsed the same way: comments and whitespace
                            // are skipped, and a null XmlResolver keeps the reader from fetching
                            // external resources named in the fragment.
                            XmlReaderSettings aSettings = new XmlReaderSettings();
                            aSettings.IgnoreComments = true;
                            aSettings.IgnoreWhitespace = true;
                            aSettings.CloseInput = true;
                            StringReader aStringReader = new StringReader(aFontXml);
                            XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                            aXmlTextReader.XmlResolver = null;
                            XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                            // MoveToContent places the reader on the root element and the first
                            // Read moves past it. After that, each element is compared with the
                            // column name without regard to case.
                            reader.MoveToContent();
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Font_Column, true) == 0)
                                            {
                                                // LoadFromXml receives the reader positioned on the
                                                // matching element and fills the shared font object
                                                // from it.
                                                aFontStyle.LoadFromXml(reader, Resource1.StyleLibrary_Font_Column);
                                            }
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        break;
                                }
                            }
                        }

                        // Glow and shadow columns are read with as casts, so a null value in
                        // either column reads as a null string and that part is skipped.
                        string aGlowXml = oDataRow[Resource1.StyleLibrary_Glow_Column] as string;
                        if (!string.IsNullOrEmpty(aGlowXml))
                        {
                            XmlReaderSettings aSettings = new XmlReaderSettings();
                            aSettings.IgnoreComments = true;
                            aSettings.IgnoreWhitespace = true;
                            aSettings.CloseInput = true;
                            StringReader aStringReader = new StringReader(aGlowXml);
                            XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                            aXmlTextReader.XmlResolver = null;
                            XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                            reader.MoveToContent();
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Glow_Column, true) == 0)
                                            {
                                                aTextGlow.LoadFromXml(reader, Resource1.StyleLibrary_Glow_Column);
                                            }
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        break;
                                }
                            }
                        }
                        string aShadowXml = oDataRow[Resource1.StyleLibrary_Shadow_Column] as string;
                        if (!string.IsNullOrEmpty(aShadowXml))
                        {
                            XmlReaderSettings aSettings = new XmlReaderSettings();
                            aSettings.IgnoreComments = true;
                            aSettings.IgnoreWhitespace = true;
                            aSettings.CloseInput = true;
                            StringReader aStringReader = new StringReader(aShadowXml);
                            XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                            aXmlTextReader.XmlResolver = null;
                            XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                            reader.MoveToContent();
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Shadow_Column, true) == 0)
                                            {
                                                aTextDropShadow.LoadFromXml(reader, Resource1.StyleLibrary_Shadow_Column);
                                            }
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        break;
                                }
                            }
                        }

                        // The sample text is drawn at 50 by 50 and at 80 by 80 for hover, matching
                        // the gallery sizes set after the loops.
                        aGalleryItem.Image = GetGalleryEffectsItem(50, 50, 2, aOutlineEffect, aFontStyle, aTextGlow, aTextDropShadow);
                        aGalleryItem.HoverImage = GetGalleryEffectsItem(80, 80, 5, aOutlineEffect, aFontStyle, aTextGlow, aTextDropShadow);
                        aGalleryItem.Hint = Convert.ToString(oDataRow[Resource1.StyleLibrary_Element_Name]);
                        // The Tag keeps the raw style id from the row; ApplyTextEffects converts
                        // it with Convert.ToInt32 to find the same row again.
                        aGalleryItem.Tag = oDataRow[Resource1.StyleLibrary_Element_StyleID];
                    }
                }
            }

            //set up ribbon gallery
            aRibbonGalleryBarItem.Gallery.ImageSize = new Size(50, 50);
            aRibbonGalleryBarItem.Gallery.HoverImageSize = new Size(80, 80);
            aRibbonGalleryBarItem.Gallery.EndUpdate();
            aRibbonGalleryBarItem.EndUpdate();
        }

        //**************************************************************************
        // Method:		GetGalleryEffectsItem()
        // Description:	create bitmap item for a text effect
        private static Bitmap GetGalleryEffectsItem(int aWidth, int aHeight, int aMargin, OutlineEffect aOutlineEffect, FontStyle aFontStyle, TextGlow aTextGlow, TextDropShadow aTextDropShadow)
        {
            // As with the button thumbnails, only the Graphics is disposed and the bitmap goes to
            // the caller.
            Bitmap aBmp = new Bitmap(aWidth, aHeight);
            using (Graphics aGraphics = Graphics.FromImage(aBmp))
            {
                Grapher aGrapher = new Grapher(aGraphics.DpiX, aGraphics.DpiY);
                // With aspect ratio off, both the viewport and the window span the bitmap's width
                // and height, so the world coordinates line up with the bitmap's pixels.
                aGrapher.PreserveAspectRatio = false;
                aGrapher.SetViewPort(new Rectangle(0, 0, aWidth, aHeight));
                aGrapher.SetWindow(0.0, aWidth, 0.0, aHeight);

                RectReal aRect = new RectReal(0, 0, aWidth, aHeight);
                RectReal aRealRect = aRect;
                // The inner rectangle is inflated by minus a tenth of each dimension, which is -5
                // both ways for a 50 by 50 image and -8 for 80 by 80. This leaves a border around
                // the sample text.
                aRealRect.Inflate(-((double)aWidth) * 0.1, -((double)aHeight) * 0.1);

                // The sample is a localised title string anchored at the Xmin, Ymax corner of the
                // inner rectangle. Its size is the inner height converted to points, so the text
                // grows with the thumbnail.
                MediaTextShape aMediaTextShape = new MediaTextShape(new PointReal(aRealRect.Xmin, aRealRect.Ymax),
                                                            Lorbefen.MediaGis.StringManager.StringManager.GetString("StringId_TextTitle"),
                                                            aGrapher.RealToPointsY(aRealRect.Height),
                                                            0);
                // Bounds are computed with this Grapher before the outline, font, glow and shadow
                // are copied onto the sample.
                aMediaTextShape.UpdateBounds(aGrapher);
                aMediaTextShape.OutlineEffect = aOutlineEffect;
                aMediaTextShape.FontStyle.CopyFrom(aFontStyle);
                aMediaTextShape.Glow.CopyFrom(aTextGlow);
                aMediaTextShape.DropShadow.CopyFrom(aTextDropShadow);
                Bitmap aDrawBmp = null;
                // Draw gets a ref bitmap that starts as null, draws through aGraphics, and
                // receives the full bitmap rectangle as its area.
                aMediaTextShape.Draw(aGrapher, ref aDrawBmp, aGraphics, aRect, null, ShapeDrawMode.Normal);
            }
            return aBmp;
        }

        //**************************************************************************
        // Method:		ApplyTextEffects
        // Description:	apply the chosen text effect to the selected text shapes
        internal static void ApplyTextEffects(BaseMapControl aMapControl, GalleryItemClickEventArgs e, out bool aCancelEvent)
        {
            //reset cancel event flag
            aCancelEvent = false;

            // An empty selection ends the call at once; unlike the button gallery, this gallery
            // has no insert path.
            if (aMapControl.Selection.Count == 0)
                return;

            string aXmlFile = Path.Combine(EditorSession.LastMessage, "StyleLibrary.xml");
            if (!File.Exists(aXmlFile))
                return;

            // The Tag set in PopulateOutlineGallery carries the style id; Convert.ToInt32 of a
            // null Tag gives 0.
            int aStyleID = Convert.ToInt32(e.Item.Tag);
            DataSet oDataSet = new DataSet(Resource1.StyleLibrary_XmlElement_StyleLibrary);
            oDataSet.ReadXml(aXmlFile, XmlReadMode.ReadSchema);
            DataTable aDataTable = oDataSet.Tables[Resource1.StyleLibrary_XmlElement_StyleLibrary];
            // Rows.Find looks the id up through the table's primary key, which comes from the
            // schema in the file; an id with no row makes the click do nothing.
            DataRow aDataRow = aDataTable.Rows.Find(aStyleID);
            if (aDataRow == null)
                return;

            // Convert.ToByte accepts any numeric value from 0 to 255 in the outline column,
            // whereas the gallery code needs an actual byte there.
            OutlineEffect aOutlineEffect = (OutlineEffect)Convert.ToByte(aDataRow[Resource1.StyleLibrary_Outline_Column]);
            // Each part stays null unless its column holds XML with a matching element. A fresh
            // object is created only when that element is found, so nothing leaks between clicks.
            FontStyle aFontStyle = null;
            TextGlow aTextGlow = null;
            TextDropShadow aTextDropShadow = null;

            // A null font, glow or shadow column reads as a null string, so its part stays null.
            string aFontXml = aDataRow[Resource1.StyleLibrary_Font_Column] as string;
            if (!string.IsNullOrEmpty(aFontXml))
            {
                XmlReaderSettings aSettings = new XmlReaderSettings();
                aSettings.IgnoreComments = true;
                aSettings.IgnoreWhitespace = true;
                aSettings.CloseInput = true;
                StringReader aStringReader = new StringReader(aFontXml);
                XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                aXmlTextReader.XmlResolver = null;
                XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                reader.MoveToContent();
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Font_Column, true) == 0)
                                {
                                    aFontStyle = new FontStyle();
                                    aFontStyle.LoadFromXml(reader, Resource1.StyleLibrary_Font_Column);
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            break;
                    }
                }
            }

            string aGlowXml = aDataRow[Resource1.StyleLibrary_Glow_Column] as string;
            if (!string.IsNullOrEmpty(aGlowXml))
            {
                XmlReaderSettings aSettings = new XmlReaderSettings();
                aSettings.IgnoreComments = true;
                aSettings.IgnoreWhitespace = true;
                aSettings.CloseInput = true;
                StringReader aStringReader = new StringReader(aGlowXml);
                XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                aXmlTextReader.XmlResolver = null;
                XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                reader.MoveToContent();
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Glow_Column, true) == 0)
                                {
                                    aTextGlow = new TextGlow();
                                    aTextGlow.LoadFromXml(reader, Resource1.StyleLibrary_Glow_Column);
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            break;
                    }
                }
            }
            string aShadowXml = aDataRow[Resource1.StyleLibrary_Shadow_Column] as string;
            if (!string.IsNullOrEmpty(aShadowXml))
            {
                XmlReaderSettings aSettings = new XmlReaderSettings();
                aSettings.IgnoreComments = true;
                aSettings.IgnoreWhitespace = true;
                aSettings.CloseInput = true;
                StringReader aStringReader = new StringReader(aShadowXml);
                XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                aXmlTextReader.XmlResolver = null;
                XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                reader.MoveToContent();
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Shadow_Column, true) == 0)
                                {
                                    aTextDropShadow = new TextDropShadow();
                                    aTextDropShadow.LoadFromXml(reader, Resource1.StyleLibrary_Shadow_Column);
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            break;
                    }
                }
            }

            bool aRepaintMap = false;
            // Every id in every selection layer is visited, and shapes that fail to load are
            // skipped.
            foreach (SelectionLayer aSelectionLayer in aMapControl.Selection)
            {
                foreach (int aShapeID in aSelectionLayer.SelectedOids)
                {
                    BaseShape aShape = aSelectionLayer.Layer.LoadShape(aShapeID);
                    if (aShape != null)
                    {
                        bool aUpdateShape = false;

                        //update effects if supported
                        MediaTextExShape aMediaTextExShape = MediaDrawUtils.GetTextExShape(aShape);
                        if (aMediaTextExShape != null)
                        {
                            // Outline, font, glow and shadow are all copied, including any part
                            // that stayed null because its column was empty.
                            aMediaTextExShape.OutlineEffect = aOutlineEffect;
                            aMediaTextExShape.FontStyle.CopyFrom(aFontStyle);
                            aMediaTextExShape.Glow.CopyFrom(aTextGlow);
                            aMediaTextExShape.DropShadow.CopyFrom(aTextDropShadow);
                            aUpdateShape = true;
                        }

                        if (aUpdateShape)
                        {
                            // aShape itself, not the object returned by GetTextExShape, is passed
                            // to UpdateShape.
                            aSelectionLayer.Layer.UpdateShape(aShapeID, aShape);
                            aRepaintMap = true;

                            //set cancel event flag
                            aCancelEvent = true;
                        }
                    }
                }
            }
            // A single repaint after both loops covers all updated shapes.
            if (aRepaintMap)
                aMapControl.Repaint();

        }

        //**************************************************************************
        // Method:		PopulateBrushPenGallery()
        // Description:	fill the gallery with the brush and pen styles of the style library
        internal static void PopulateBrushPenGallery(RibbonGalleryBarItem aRibbonGalleryBarItem)
        {
            // A missing StyleLibrary.xml leaves the gallery untouched, because the check comes
            // before BeginUpdate.
            string aXmlFile = Path.Combine(EditorSession.LastMessage, "StyleLibrary.xml");
            if (!File.Exists(aXmlFile))
                return;

            // Brush and pen objects are reused across rows. A row with a null brush column resets
            // both to new defaults, but a row whose brush or pen XML is an empty string keeps the
            // values from an earlier row.
            BrushStyle aBrushStyle = new BrushStyle();
            PenStyle aPenStyle = new PenStyle();

            //disable ribbon gallery events
            aRibbonGalleryBarItem.BeginUpdate();
            aRibbonGalleryBarItem.Gallery.BeginUpdate();
            aRibbonGalleryBarItem.Gallery.Groups.Clear();

            DataSet oDataSet = new DataSet(Resource1.StyleLibrary_XmlElement_StyleLibrary);
            oDataSet.ReadXml(aXmlFile, XmlReadMode.ReadSchema);
            DataTable oDataTableGroups = oDataSet.Tables[Resource1.StyleLibrary_XmlElement_Groups];
            foreach (DataRow oDataRowGroup in oDataTableGroups.Rows)
            {
                // The owner relation is fetched again for each group row; its child rows become
                // the items of this group.
                DataRelation oDataRelation = oDataSet.Relations[Resource1.StyleLibrary_OwnerGroup_Relation];
                DataRow[] oDataRows = oDataRowGroup.GetChildRows(oDataRelation);

                GalleryItemGroup aGalleryItemGroup = new GalleryItemGroup();
                aGalleryItemGroup.Caption = Convert.ToString(oDataRowGroup[Resource1.StyleLibrary_Element_Name]);
                aRibbonGalleryBarItem.Gallery.Groups.Add(aGalleryItemGroup);

                //add items
                foreach (DataRow oDataRow in oDataRows)
                {
                    GalleryItem aGalleryItem = new GalleryItem();
                    aGalleryItemGroup.Items.Add(aGalleryItem);

                    //set up items
                    aGalleryItem.Caption = Convert.ToString(oDataRow[Resource1.StyleLibrary_Element_Name]);
                    // The brush and pen XML are parsed only when the brush column is not DBNull.
                    // The pen column itself is read with an as cast and is skipped when null.
                    if (!Convert.IsDBNull(oDataRow[Resource1.StyleLibrary_Brush_Column]))
                    {
                        string aBrushXml = (string)oDataRow[Resource1.StyleLibrary_Brush_Column];
                        if (!string.IsNullOrEmpty(aBrushXml))
                        {
                            XmlReaderSettings aSettings = new XmlReaderSettings();
                            aSettings.IgnoreComments = true;
                            aSettings.IgnoreWhitespace = true;
                            aSettings.CloseInput = true;
                            StringReader aStringReader = new StringReader(aBrushXml);
                            XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                            aXmlTextReader.XmlResolver = null;
                            XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                            reader.MoveToContent();
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Brush_Column, true) == 0)
                                            {
                                                aBrushStyle.LoadFromXml(reader, Resource1.StyleLibrary_Brush_Column);
                                            }
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        break;
                                }
                            }
                        }

                        // A null pen column reads as a null string, so the pen part is skipped.
                        string aPenXml = oDataRow[Resource1.StyleLibrary_Pen_Column] as string;
                        if (!string.IsNullOrEmpty(aPenXml))
                        {
                            XmlReaderSettings aSettings = new XmlReaderSettings();
                            aSettings.IgnoreComments = true;
                            aSettings.IgnoreWhitespace = true;
                            aSettings.CloseInput = true;
                            StringReader aStringReader = new StringReader(aPenXml);
                            XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                            aXmlTextReader.XmlResolver = null;
                            XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                            reader.MoveToContent();
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        {
                                            if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Pen_Column, true) == 0)
                                            {
                                                aPenStyle.LoadFromXml(reader, Resource1.StyleLibrary_Pen_Column);
                                            }
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        aBrushStyle = new BrushStyle();
                        aPenStyle = new PenStyle();
                    }

                    // Unlike the text effect gallery, every row gets an image, hint and tag, with
                    // default styles when the brush column is null. The thumbnails are 30 by 15
                    // and 60 by 30, matching the sizes set after the loops.
                    aGalleryItem.Image = GetFillColorsItem(30, 15, 2, aBrushStyle, aPenStyle);
                    aGalleryItem.HoverImage = GetFillColorsItem(60, 30, 5, aBrushStyle, aPenStyle);
                    aGalleryItem.Hint = Convert.ToString(oDataRow[Resource1.StyleLibrary_Element_Name]);
                    aGalleryItem.Tag = oDataRow[Resource1.StyleLibrary_Element_StyleID];
                }
            }

            //set up ribbon gallery
            aRibbonGalleryBarItem.Gallery.ImageSize = new Size(30, 15);
            aRibbonGalleryBarItem.Gallery.HoverImageSize = new Size(60, 30);
            aRibbonGalleryBarItem.Gallery.EndUpdate();
            aRibbonGalleryBarItem.EndUpdate();
        }

        //**************************************************************************
        // Method:		GetFillColorsItem()
        // Description:	create bitmap item for a brush and pen style
        private static Bitmap GetFillColorsItem(int aWidth, int aHeight, int aMargin, BrushStyle aBrushStyle, PenStyle aPenStyle)
        {
            // The bitmap goes to the caller and only the Graphics is disposed. The window spans
            // the bitmap size as in the effects thumbnail, but PreserveAspectRatio is not changed
            // here.
            Bitmap aBmp = new Bitmap(aWidth, aHeight);
            using (Graphics aGraphics = Graphics.FromImage(aBmp))
            {
                Grapher aGrapher = new Grapher(aGraphics.DpiX, aGraphics.DpiY);
                aGrapher.SetViewPort(new Rectangle(0, 0, aWidth, aHeight));
                aGrapher.SetWindow(0.0, aWidth, 0.0, aHeight);

                RectReal aRect = new RectReal(0, 0, aWidth, aHeight);
                RectReal aRealRect = aRect;
                // For the 30 by 15 image the inflate amounts are -3 and -1.5, and for 60 by 30
                // they are -6 and -3. The rectangle shape is built from the inner rectangle's Emin
                // and Emax corners.
                aRealRect.Inflate(-((double)aWidth) * 0.1, -((double)aHeight) * 0.1);
                RectangleShape aRectangleShape = new RectangleShape(aRealRect.Emin, aRealRect.Emax);
                // The sample rectangle gets copies of the row's brush and pen, so the gallery
                // shows exactly the style a click would apply.
                aRectangleShape.BrushStyle.CopyFrom(aBrushStyle);
                aRectangleShape.PenStyle.CopyFrom(aPenStyle);

                Bitmap aDrawBmp = null;
                aRectangleShape.Draw(aGrapher, ref aDrawBmp, aGraphics, aRect, null, ShapeDrawMode.Normal);
            }
            return aBmp;
        }

        //**************************************************************************
        // Method:		ApplyBrushPenStyle
        // Description:	apply the chosen brush and pen style to the selected shapes
        internal static void ApplyBrushPenStyle(BaseMapControl aMapControl, GalleryItemClickEventArgs e)
        {
            // The method returns without changes or a repaint when the selection is empty, the
            // style file is missing, or the id has no row.
            if (aMapControl.Selection.Count == 0)
                return;

            string aXmlFile = Path.Combine(EditorSession.LastMessage, "StyleLibrary.xml");
            if (!File.Exists(aXmlFile))
                return;

            int aStyleID = Convert.ToInt32(e.Item.Tag);
            DataSet oDataSet = new DataSet(Resource1.StyleLibrary_XmlElement_StyleLibrary);
            oDataSet.ReadXml(aXmlFile, XmlReadMode.ReadSchema);
            DataTable aDataTable = oDataSet.Tables[Resource1.StyleLibrary_XmlElement_StyleLibrary];
            DataRow aDataRow = aDataTable.Rows.Find(aStyleID);
            if (aDataRow == null)
                return;

            // Brush and pen stay null when their column is empty or holds no matching element.
            // Ordinary shapes below skip any part that is null.
            BrushStyle aBrushStyle = null;
            PenStyle aPenStyle = null;

            string aBrushXml = aDataRow[Resource1.StyleLibrary_Brush_Column] as string;
            if (!string.IsNullOrEmpty(aBrushXml))
            {
                XmlReaderSettings aSettings = new XmlReaderSettings();
                aSettings.IgnoreComments = true;
                aSettings.IgnoreWhitespace = true;
                aSettings.CloseInput = true;
                StringReader aStringReader = new StringReader(aBrushXml);
                XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                aXmlTextReader.XmlResolver = null;
                XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                reader.MoveToContent();
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Brush_Column, true) == 0)
                                {
                                    aBrushStyle = new BrushStyle();
                                    aBrushStyle.LoadFromXml(reader, Resource1.StyleLibrary_Brush_Column);
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            break;
                    }
                }
            }

            string aPenXml = aDataRow[Resource1.StyleLibrary_Pen_Column] as string;
            if (!string.IsNullOrEmpty(aPenXml))
            {
                XmlReaderSettings aSettings = new XmlReaderSettings();
                aSettings.IgnoreComments = true;
                aSettings.IgnoreWhitespace = true;
                aSettings.CloseInput = true;
                StringReader aStringReader = new StringReader(aPenXml);
                XmlTextReader aXmlTextReader = new XmlTextReader(aStringReader);
                aXmlTextReader.XmlResolver = null;
                XmlReader reader = XmlReader.Create(aXmlTextReader, aSettings);
                reader.MoveToContent();
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                if (String.Compare(reader.LocalName, Resource1.StyleLibrary_Pen_Column, true) == 0)
                                {
                                    aPenStyle = new PenStyle();
                                    aPenStyle.LoadFromXml(reader, Resource1.StyleLibrary_Pen_Column);
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            break;
                    }
                }
            }

            bool aRepaintMap = false;
            foreach (SelectionLayer aSelectionLayer in aMapControl.Selection)
            {
                foreach (int aShapeID in aSelectionLayer.SelectedOids)
                {
                    BaseShape aShape = aSelectionLayer.Layer.LoadShape(aShapeID);
                    if (aShape != null)
                    {
                        bool aUpdateShape = false;
                        // A text shape with no outline effect takes the style here only when the
                        // brush fill is Solid or NonTransparent. In that case brush and pen are
                        // copied together and the generic path below is skipped.
                        if (aShape is MediaTextExShape)
                        {
                            if (((MediaTextExShape)aShape).OutlineEffect == OutlineEffect.None)
                            {
                                if (aBrushStyle != null && (aBrushStyle.Style == FillStyle.Solid || aBrushStyle.Style == FillStyle.NonTransparent))
                                {
                                    ((MediaTextExShape)aShape).BrushStyle.CopyFrom(aBrushStyle);
                                    ((MediaTextExShape)aShape).PenStyle.CopyFrom(aPenStyle);
                                    aUpdateShape = true;
                                }
                            }
                        }
                        // Every other shape, including text shapes that did not match above, takes
                        // brush and pen separately. Each part is copied only when both the shape's
                        // own style and the parsed style exist, so a row with only a brush changes
                        // just the fill.
                        if (!aUpdateShape)
                        {
                            if (aShape.BrushStyle != null && aBrushStyle != null)
                            {
                                aShape.BrushStyle.CopyFrom(aBrushStyle);
                                aUpdateShape = true;
                            }
                            if (aShape.PenStyle != null && aPenStyle != null)
                            {
                                aShape.PenStyle.CopyFrom(aPenStyle);
                                aUpdateShape = true;
                            }
                        }
                        if (aUpdateShape)
                        {
                            // Each changed shape is written back to its layer by id, and the map
                            // is repainted once after both loops.
                            aSelectionLayer.Layer.UpdateShape(aShapeID, aShape);
                            aRepaintMap = true;
                        }

                    }
                }
            }
            if (aRepaintMap)
            {
                aMapControl.Repaint();
            }
        }
    }
}
