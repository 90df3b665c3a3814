/*
 * Builds the rows of a DevExpress vertical property grid for one shape, picking categories by
 * comparing an integer shape index with Globals.GetShapeIndex for each shape type. The grid's
 * repository items are cleared first and editors are then registered in a fixed order, so many
 * rows find their editor by its position in vg.RepositoryItems and the order of Add calls decides
 * what each index means. Shape-specific categories come first, then a shared Layout category, then
 * Font, Pen, Brush and Symbol categories when baseShape carries those style objects, then Drop
 * Shadow and Glow, and last an embedded-text tree for rectangle-like, ellipse, arc and polygon
 * shapes. Each row's starting Value is read from a property of this partial class.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;
using VideoTimeline.ImageFilter;
using VideoTimeline.MediaDraw.Shapes;
using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
	public partial class ShapeEditor 	
	{		
		/// <summary>
		/// Appends category rows to vg for the shape identified by shapeIndex. Rows are only added,
		/// never removed, so rows already in vg stay where they are. An area guide shape gets a
		/// short list and returns early. For every other index, execution falls through all the
		/// later checks in turn, so the matching shape-specific blocks add their categories and
		/// then the shared categories follow in a fixed order. In current-frame mode, rows such as
		/// Name, Visible, image sources and text content are left out.
		/// </summary>
		public virtual void AddRows(int shapeIndex,VGridControlBase vg,bool isCurrentFrameEditor,Grapher grapher)
		{
            // The three arguments are kept on the instance; the rest of this method reads the
            // parameters directly rather than these fields.
            this.vg = vg;
            this.isCurrentFrameEditor = isCurrentFrameEditor;
            this.grapher = grapher;

            // ausfüllen des grids
            vg.CloseEditor();
            // The open in-place editor is closed just above, and then every repository item is
            // dropped, so all index arithmetic below starts from zero. Once the cursor combo below
            // is added, the count is 1.
            vg.RepositoryItems.Clear();
            // Scratch variables reused for every category and row. Each category is fully built
            // and handed to vg.Rows.Add before the variable is pointed at a new instance, so the
            // reuse does not change rows that were already added.
            CategoryRow tmpCategoryRow;
            EditorRow tmpEditorRow;
            // repositoryItems anlegen
            RepositoryItemComboBox comboXCursor=new RepositoryItemComboBox();
            // The Standard text edit style lets the user type a value as well as pick one from the
            // list, unlike the HideTextEditor combos further down.
            comboXCursor.TextEditStyle = TextEditStyles.Standard;

            // The same name list backs both the area-guide Cursor row and the Layout Cursor row,
            // so both offer identical choices.
            string[] cursorNames = new string[] {"Default","Arrow","Cross","Hand","Help","IBeam","No","Size","SizeAll",
            "SizeNESW","SizeNS","SizeNWSE","SizeWE","WaitCursor", "ReadOnlyHand", "DragHand", "CaptureHand"};
            comboXCursor.Items.AddRange(cursorNames);
            // After the Clear this is the first item, at position 0, but rows refer to it by
            // object rather than by index.
            vg.RepositoryItems.Add(comboXCursor);
			// An area guide shape gets only Name, Cursor, Rotation Angle and Visible, and then the
			// method returns. These Name and Visible rows appear even in current-frame mode,
			// unlike the Layout versions further down.
			if (shapeIndex ==Globals.GetShapeIndex(typeof(MediaAreaGuideShape)))
			{

                tmpCategoryRow = new CategoryRow("Area Guide Shape");
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = "Name";
                tmpEditorRow.Properties.FieldName = "Name";
                // Rows built with the parameterless constructor get their field name through
                // Properties.FieldName. Rows built with EditorRow(string) receive it through the
                // constructor. Both forms are mixed throughout the method.
                tmpEditorRow.Properties.Value = Name;// nach der Logik hat jede zugeordnete Elemente doch einen Namen ?!
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                // Cursor
                tmpEditorRow = new EditorRow("Cursor");
                tmpEditorRow.Properties.Caption = "Cursor";
                tmpEditorRow.Properties.Value = Cursor;
                // The cursor combo is attached by object, so this row does not depend on
                // repository positions.
                tmpEditorRow.Properties.RowEdit = comboXCursor;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);


                // Rotangle
                tmpEditorRow = new EditorRow("Rotangle");
                tmpEditorRow.Properties.Caption = "Rotation Angle";
                tmpEditorRow.Properties.Value = Rotangle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);


                // visible
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = "Visible";
                tmpEditorRow.Properties.FieldName = "Visible";
                tmpEditorRow.Properties.Value = Visible;// sollte doch jedes Element eins "Sichtbar" Flag haben
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);


                vg.Rows.Add(tmpCategoryRow);

                // Returning here skips everything below, including the color and outline editors,
                // so an area guide's grid holds only the cursor combo item.
                return;
			}

            // The count taken before adding ricEdit is ricEdit's position. After the Clear and the
            // single cursor combo it is 1. The movie background, pen color and brush color rows
            // find the color editor through indx. The font, drop-shadow and inner-text color rows
            // use ri, the value this Add returns. The outer glow rows take ricEdit directly.
            int indx = vg.RepositoryItems.Count;
            RepositoryItemColorEdit ricEdit = new RepositoryItemColorEdit();

            // A Close-style button with the given caption is added to the color edit's buttons.
            // Clicks on the item's buttons go to buttonClick, and that handler is shared by every
            // color row that uses this one item.
            EditorButton eb = new EditorButton(ButtonPredefines.Close, "Cleared");

            ricEdit.Buttons.Add(eb);
            ricEdit.ButtonClick +=
            new ButtonPressedEventHandler(this.buttonClick);
            int ri = vg.RepositoryItems.Add(ricEdit);

            // The combo lists the OutlineEffect enum names. HideTextEditor limits input to picking
            // a listed entry. The outer Outline Effect row attaches it by object, and the
            // embedded-text outline row finds it through ri2.
            RepositoryItemComboBox comboOutlineEffect = new RepositoryItemComboBox();
            comboOutlineEffect.Items.AddRange(Enum.GetNames(typeof(OutlineEffect)));
            comboOutlineEffect.TextEditStyle = TextEditStyles.HideTextEditor;
            int ri2 = vg.RepositoryItems.Add(comboOutlineEffect);

			// The animator shape adds Layout with movie width, height, aspect flag and background.
			// The shared section later adds another category captioned Layout, so this shape shows
			// two categories with the same caption.
			if (shapeIndex ==Globals.GetShapeIndex(typeof(MediaAnimatorShape)))
			{
                // ContainerRow --------------------------------------------------
                tmpCategoryRow = new CategoryRow("Layout");

                //MovieWidth---------------------------------------------------
                tmpEditorRow = new EditorRow("MovieWidth");
                tmpEditorRow.Properties.Caption = "Width";
                tmpEditorRow.Properties.Value = MovieWidth;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //MovieHeight----------------------------------------------------
                tmpEditorRow = new EditorRow("MovieHeight");
                tmpEditorRow.Properties.Caption = "Height";
                tmpEditorRow.Properties.Value = MovieHeight;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //PreserveAspectRatio------------------------------------------
                tmpEditorRow = new EditorRow(StringResources.GetString(187481));
                // The caption is a literal, but the field name comes from a string-resource
                // lookup. The same split appears on several rows below.
                tmpEditorRow.Properties.Caption = "PreserveAspectRatio";
                tmpEditorRow.Properties.Value = PreserveAspectRatio;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //Background-------------------------------------------
                tmpEditorRow = new EditorRow("MovieBackColor");
                tmpEditorRow.Properties.Caption = "Background";
                tmpEditorRow.Properties.Value = MovieBackColor;
                // The background is edited with the color editor at position indx, which is
                // ricEdit.
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[indx];
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);
			}

			// The round rectangle gets its own category holding the radius and rotation angle.
			if (shapeIndex ==Globals.GetShapeIndex(typeof(MediaRoundRectangleShape)))
			{

                tmpCategoryRow = new CategoryRow("Round Rectangle Shape");

                //Radius--------
                tmpEditorRow = new EditorRow("Radius");
                tmpEditorRow.Properties.Caption = "Radius";
                // Radius is stored in the row as a float here. The arc section stores Radius
                // without a cast, so the two rows can hold values of different types.
                tmpEditorRow.Properties.Value = (float)Radius;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                // Rotangle
                tmpEditorRow = new EditorRow("Rotangle");
                tmpEditorRow.Properties.Caption = "Rotation Angle";
                tmpEditorRow.Properties.Value = Rotangle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);
			}

			// The arc shape needs its own ArcStyle combo, which is registered before the category
			// is built.
			if (shapeIndex ==Globals.GetShapeIndex(typeof(MediaArcShape)))
			{

                // wir brauchen für das ArcStyle eine eigene ComboBox
                int indxItem = vg.RepositoryItems.Count;
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                // InitValuesItemComboBox fills the combo with the enum names. The "as" cast would
                // yield null only if the item at indxItem were not a combo, and that item is the
                // combo added just above.
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[indxItem] as RepositoryItemComboBox, Enum.GetNames(typeof(ArcStyle)));
                // zuerst rechts die Werte, dann links die EigenschaftsNamen
                tmpCategoryRow = new CategoryRow("Arc Shape");
                // CenterX       

                tmpEditorRow = new EditorRow(StringResources.GetString(187644));
                // Center X, Center Y and NumPointsInCurve take their field names from
                // string-resource lookups and their captions from literals.
                tmpEditorRow.Properties.Caption = "Center X";
                tmpEditorRow.Properties.Value = CenterX;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //CenterY---------            
                tmpEditorRow = new EditorRow(StringResources.GetString(187676));
                tmpEditorRow.Properties.Caption = "Center Y";
                tmpEditorRow.Properties.Value = CenterY;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //Radius------
                tmpEditorRow = new EditorRow("Radius");
                tmpEditorRow.Properties.Caption = "Radius";
                tmpEditorRow.Properties.Value = Radius;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                // NumPointsInCurve----------
                tmpEditorRow = new EditorRow(StringResources.GetString(187708));
                tmpEditorRow.Properties.Caption = "NumPointsInCurve";
                tmpEditorRow.Properties.Value = NumPointsInCurve;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //ArcStyle------
                tmpEditorRow = new EditorRow(StringResources.GetString(159602));
                tmpEditorRow.Properties.Caption = "ArcStyle";
                // The ArcStyle row points at the combo registered at indxItem, which was filled
                // with the ArcStyle names.
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[indxItem];
                tmpEditorRow.Properties.Value = ArcStyle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);

			}

            // The ellipse gets rotation angle and curve point count only. Its outline and fill
            // come from the shared sections below.
            if (shapeIndex == Globals.GetShapeIndex(typeof(MediaEllipseShape)))
            {

                tmpCategoryRow = new CategoryRow("Ellipse Shape");
                // Rotangle
                tmpEditorRow = new EditorRow("Rotangle");
                tmpEditorRow.Properties.Caption = "Rotation Angle";
                tmpEditorRow.Properties.Value = Rotangle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                // NumPointsInCurve----------
                tmpEditorRow = new EditorRow(StringResources.GetString(187708));
                tmpEditorRow.Properties.Caption = "NumPointsInCurve";
                tmpEditorRow.Properties.Value = NumPointsInCurve;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);

            }

            // Five media types share one block. The block registers their editors, fills a single
            // category named after the type, and for four of them adds a Chromakey category.
            if (shapeIndex == Globals.GetShapeIndex(typeof(MediaImageShape))
               || shapeIndex == Globals.GetShapeIndex(typeof(MediaAnimatedGifShape))
               || shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoShape))
               || shapeIndex == Globals.GetShapeIndex(typeof(MediaImageWarpShape))
               || shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoWarpShape))
             )
            {

                int indxItem = vg.RepositoryItems.Count;

                // The button edit for the Image row routes button clicks to ric_11_ButtonClick.
                RepositoryItemButtonEdit ripb = new RepositoryItemButtonEdit();
                ripb.TextEditStyle = TextEditStyles.Standard;
                ripb.ButtonClick +=
                new ButtonPressedEventHandler(this.ric_11_ButtonClick);
                int i1 = vg.RepositoryItems.Add(ripb);

                // A second button edit, for the ImageUrl row, routes clicks to ric_12_ButtonClick.
                RepositoryItemButtonEdit ripb2 = new RepositoryItemButtonEdit();
                ripb2.TextEditStyle = TextEditStyles.Standard;
                ripb2.ButtonClick +=
                new ButtonPressedEventHandler(this.ric_12_ButtonClick);
                int i2 = vg.RepositoryItems.Add(ripb);

                // The field-name combo is registered empty and only gets entries in the
                // non-current-frame branch below.
                RepositoryItemComboBox comboField = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(comboField);

                // The chroma-type combo is filled with the ChromaKeyType names and serves the
                // ChromaType row.
                RepositoryItemComboBox comboChromaType = new RepositoryItemComboBox();
                ComboBoxFiller.InitValuesItemComboBox(comboChromaType, Enum.GetNames(typeof(ChromaKeyType)));

                vg.RepositoryItems.Add(comboChromaType);

                // The row is reset to null, and exactly one of the five branches then assigns a
                // category captioned with the type name. The outer condition guarantees that one
                // branch matches, so the ChildRows.Add calls below always have a row.
                tmpCategoryRow = null;
                if (shapeIndex == Globals.GetShapeIndex(typeof(MediaImageShape)))
                {
                    tmpCategoryRow = new CategoryRow("MediaImageShape Shape");
                }
                else if (shapeIndex == Globals.GetShapeIndex(typeof(MediaAnimatedGifShape)))
                {
                    tmpCategoryRow = new CategoryRow("MediaAnimatedGifShape Shape");
                }
                else if (shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoShape)))
                {
                    tmpCategoryRow = new CategoryRow("MediaVideoShape Shape");
                }
                else if (shapeIndex == Globals.GetShapeIndex(typeof(MediaImageWarpShape)))
                {
                    tmpCategoryRow = new CategoryRow("MediaImageWarpShape Shape");
                }
                else if (shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoWarpShape)))
                {
                    tmpCategoryRow = new CategoryRow("MediaVideoWarpShape Shape");
                }



                // Image source rows are shown only outside current-frame mode. In current-frame
                // mode the category starts with Opacity.
                if (!isCurrentFrameEditor)
                {
                    // Bild
                    tmpEditorRow = new EditorRow("ImageName");
                    tmpEditorRow.Properties.Caption = "Image";
                    tmpEditorRow.Properties.RowEdit = ripb;
                    tmpEditorRow.Properties.Value = ImageName;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    // An animated GIF gets the Image row but no ImageUrl row.
                    if (shapeIndex != Globals.GetShapeIndex(typeof(MediaAnimatedGifShape)))
                    {
                        tmpEditorRow = new EditorRow("ImageUrl");
                        tmpEditorRow.Properties.Caption = "ImageUrl";
                        tmpEditorRow.Properties.RowEdit = ripb2;
                        tmpEditorRow.Properties.Value = ImageUrl;
                        tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                    }

                    // AsDataUrl is offered only for the still image and the image warp shape.
                    if (shapeIndex == Globals.GetShapeIndex(typeof(MediaImageShape))
                        || shapeIndex == Globals.GetShapeIndex(typeof(MediaImageWarpShape)))
                    {
                        tmpEditorRow = new EditorRow("AsDataUrl");
                        tmpEditorRow.Properties.Caption = "AsDataUrl:";
                        tmpEditorRow.Properties.Value = AsDataUrl;
                        tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                    }
                    // The field list is rebuilt from Licensing.Program.FieldSettings.ImageFields
                    // on every call. If that list is empty, the combo stays empty, but the
                    // FieldName row is still added with the current FieldName value.
                    comboField.Items.Clear();
                    foreach(string field in Licensing.Program.FieldSettings.ImageFields)
                    {
                        comboField.Items.Add(field);
                    }

                    tmpEditorRow = new EditorRow("FieldName");
                    tmpEditorRow.Properties.Caption = "FieldName:";
                    tmpEditorRow.Properties.RowEdit = comboField;
                    tmpEditorRow.Properties.Value = FieldName;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                }

                //Opacity------
                tmpEditorRow = new EditorRow("Opacity");
                // Opacity and rotation angle appear for all five media types in both modes.
                tmpEditorRow.Properties.Caption = "Opacity";
                tmpEditorRow.Properties.Value = Opacity;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                // Rotangle
                tmpEditorRow = new EditorRow("Rotangle");
                tmpEditorRow.Properties.Caption = "Rotation Angle";
                tmpEditorRow.Properties.Value = Rotangle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                // MaxReflectionLength is added only for the plain image shape.
                if (shapeIndex == Globals.GetShapeIndex(typeof(MediaImageShape)))
                {
                    //MaxReflectionLength-----
                    tmpEditorRow = new EditorRow("MaxReflectionLength");
                    tmpEditorRow.Properties.Caption = "MaxReflectionLength";
                    tmpEditorRow.Properties.Value = MaxReflectionLength;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                }

                // Speed factor and reverse appear only for the video and video warp shapes. The
                // speed factor's field name comes from a string-resource lookup.
                if (shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoShape))
                    || shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoWarpShape)))
                {
                    //SpeedFactor-----
                    tmpEditorRow = new EditorRow(StringResources.GetString(188188));
                    tmpEditorRow.Properties.Caption = "SpeedFactor";
                    tmpEditorRow.Properties.Value = SpeedFactor;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    // Reverse
                    tmpEditorRow = new EditorRow("Reverse");
                    tmpEditorRow.Properties.Caption = "Reverse";
                    tmpEditorRow.Properties.Value = Reverse;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                }
                // The media category is added before the Chromakey category, so Chromakey appears
                // below it.
                vg.Rows.Add(tmpCategoryRow);

                // Chromakey rows are added for the image, video, image warp and video warp shapes.
                // The animated GIF gets none.
                if (shapeIndex == Globals.GetShapeIndex(typeof(MediaImageShape))
                    || shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoShape))
                    || shapeIndex == Globals.GetShapeIndex(typeof(MediaImageWarpShape))
                    || shapeIndex == Globals.GetShapeIndex(typeof(MediaVideoWarpShape))
                  )
                {
                    tmpCategoryRow = new CategoryRow("Chromakey");

                    // ChromaType
                    tmpEditorRow = new EditorRow("ChromaType");
                    tmpEditorRow.Properties.Caption = "ChromaType";
                    tmpEditorRow.Properties.RowEdit = comboChromaType;
                    tmpEditorRow.Properties.Value = ChromaType;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    //Chromakey-AlphaFunction_LowBound----
                    tmpEditorRow = new EditorRow("AlphaFunction_LowBound");
                    tmpEditorRow.Properties.Caption = "AlphaFunction_LowBound";
                    tmpEditorRow.Properties.Value = AlphaFunction_LowBound;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    //Chromakey-AlphaFunction_UpperBound----
                    tmpEditorRow = new EditorRow("AlphaFunction_UpperBound");
                    tmpEditorRow.Properties.Caption = "AlphaFunction_UpperBound";
                    tmpEditorRow.Properties.Value = AlphaFunction_UpperBound;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    //Chromakey-SoftenGreen----
                    tmpEditorRow = new EditorRow("SoftenGreen");
                    tmpEditorRow.Properties.Caption = "SoftenGreen";
                    tmpEditorRow.Properties.Value = SoftenGreen;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    vg.Rows.Add(tmpCategoryRow);
                }

            }

            // The spline gets its order and curve point count.
            if (shapeIndex == Globals.GetShapeIndex(typeof(MediaSplineShape)))
            {

                tmpCategoryRow = new CategoryRow("Spline Shape");
                // Order
                tmpEditorRow = new EditorRow("Order");
                tmpEditorRow.Properties.Caption = "Spline Order";
                tmpEditorRow.Properties.Value = Order;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                // NumPointsInCurve----------
                tmpEditorRow = new EditorRow(StringResources.GetString(187708));
                tmpEditorRow.Properties.Caption = "NumPointsInCurve";
                tmpEditorRow.Properties.Value = NumPointsInCurve;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                vg.Rows.Add(tmpCategoryRow);

            }

            // The group shape gets a combo listing its child shapes.
            if (shapeIndex == Globals.GetShapeIndex(typeof(MediaGroupShape)))
            {

                // kleine Combo Box für Shapes der Gruppe
                int comboIndex = vg.RepositoryItems.Count;
                // A fresh combo is created on each call, with HideTextEditor and a
                // SelectedIndexChanged subscription to comboBoxGroupShapes_SelectedIndexChanged.
                // No previous combo is reused.
                RepositoryItemComboBox comboBoxGroupShapes = new RepositoryItemComboBox();
                comboBoxGroupShapes.TextEditStyle = TextEditStyles.HideTextEditor;
                comboBoxGroupShapes.SelectedIndexChanged += new EventHandler(comboBoxGroupShapes_SelectedIndexChanged);
                vg.RepositoryItems.Add(comboBoxGroupShapes);



                tmpCategoryRow = new CategoryRow("Group Shape");

                // The cast assumes that Shape is a GroupShape whenever the index is the group
                // index. Any other runtime type throws InvalidCastException here.
                GroupShape gs = (GroupShape)this.Shape;// Editor ist jetzt immer Shape, brauche es für die Liste der eingelassenen

                // RepositoryItems der Reihe nach mit allen enthaltenen Shapes füllen
                comboBoxGroupShapes.BeginUpdate();
                string s;

                // One entry is added per child, in list order, with the child's position in
                // brackets. For example, the third child (i = 2) becomes "<name>: [2]".
                // Substring(12) drops the first 12 characters of the full type name. A
                // 12-character name leaves an empty string, and a shorter one throws
                // ArgumentOutOfRangeException.
                for (int i = 0; i < gs.Shapes.Count; i++)
                {
                    s = gs.Shapes[i].GetType().ToString().Substring(12);
                    comboBoxGroupShapes.Items.Add(String.Format("{0}: [{1}]", s, i));
                }

                comboBoxGroupShapes.EndUpdate();
                // editorRow zu diesem Repository hinzufügen
                tmpEditorRow = new EditorRow("Element Anzeige");
                tmpEditorRow.Properties.Caption = "Element Anzeige";
                tmpEditorRow.Properties.RowEdit = comboBoxGroupShapes;
                // The initial value is built with the same format and index 0, so it equals the
                // first list entry. An empty group leaves the row without a value.
                if (comboBoxGroupShapes.Items.Count > 0)
                {
                    s = gs.Shapes[0].GetType().ToString().Substring(12);
                    tmpEditorRow.Properties.Value = String.Format("{0}: [{1}]", s, 0 );         
                }

                tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                // categorie forhinzufügen
                vg.Rows.Add(tmpCategoryRow);

            }

            // The text shape registers its memo and alignment editors, builds a Text category, and
            // later registers the fill and gradient combos.
            if (shapeIndex == Globals.GetShapeIndex(typeof(MediaTextExShape)))
            {
                // jj marks the memo. jj + 1 and jj + 2 are the two alignment combos, and jj + 3 is
                // the checked combo. For example, if the count is 6 here, the memo is at 6 and the
                // alignments are at 7 and 8.
                int jj = vg.RepositoryItems.Count;
                RepositoryItemMemoExEdit ricMemo = new RepositoryItemMemoExEdit();
                // The memo has a Close-style button routed to ricMemo_ButtonClick, a 400 by 50
                // popup with a vertical scroll bar, and no icon.
                EditorButton ebu1 = new EditorButton(ButtonPredefines.Close);
                ricMemo.Buttons.Add(ebu1);
                ricMemo.ButtonClick +=
                   new ButtonPressedEventHandler(this.ricMemo_ButtonClick);
                ricMemo.ShowIcon = false;
                ricMemo.ScrollBars = ScrollBars.Vertical;
                ricMemo.PopupFormSize = new Size(400, 50);
                vg.RepositoryItems.Add(ricMemo);

                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                vg.RepositoryItems.Add(new RepositoryItemComboBox());


                RepositoryItemCheckedComboBoxEdit cbt = new RepositoryItemCheckedComboBoxEdit();
                vg.RepositoryItems.Add(cbt);
                // Both alignment combos get the StringAlignment names. They are separate items
                // because the Alignment and LineAlignment rows each need their own editor.
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[jj + 1] as RepositoryItemComboBox,
                    Enum.GetNames(typeof(StringAlignment)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[jj + 2] as RepositoryItemComboBox,
                    Enum.GetNames(typeof(StringAlignment)));          

                tmpCategoryRow = null;
                // zuerst rechts die Werte, dann links die EigenschaftsNamen
                tmpCategoryRow = new CategoryRow("Text");
                // Text and BindingText share the memo editor at jj and are hidden in current-frame
                // mode.
                if (!isCurrentFrameEditor)
                {
                    //Caption-----
                    tmpEditorRow = new EditorRow("Text");
                    tmpEditorRow.Properties.Caption = "Text";
                    tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[jj];
                    tmpEditorRow.Properties.Value = Text;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    //BindingText-----
                    tmpEditorRow = new EditorRow("BindingText");
                    tmpEditorRow.Properties.Caption = "BindingText";
                    tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[jj];
                    tmpEditorRow.Properties.Value = BindingText;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                }
                EditorRow erTmp;
                // Fonthöhe
                erTmp = new EditorRow("FontHeight");
                erTmp.Properties.Caption = "FontHeight";
                erTmp.Properties.Value = FontHeight;
                tmpCategoryRow.ChildRows.Add(erTmp);


                // ComboBox
                int comboIndex = vg.RepositoryItems.Count;
                vg.RepositoryItems.Add(new RepositoryItemComboBox());

                RepositoryItemComboBox comboLinearDirection = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(comboLinearDirection);

                RepositoryItemButtonEdit rButtonEdit = new RepositoryItemButtonEdit();
                vg.RepositoryItems.Add(rButtonEdit);

                RepositoryItemComboBox repoComboRadialCenter = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(repoComboRadialCenter);
                RepositoryItemComboBox repoComboGradientStyle = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(repoComboGradientStyle);
                RepositoryItemComboBox repoAutoSize = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(repoAutoSize);


                // The fill calls address items by offset, so they rely on the Add order above.
                // Inserting an item between those Adds would shift every later offset.
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(FillStyle)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 1] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(QuickGradientLinearDirection)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 3] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(QuickGradientRadialPosition)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 4] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(GradientStyle)));
                // AutoSizeMode is written with its namespace because System.Windows.Forms, which
                // is also imported, has a type of the same name.
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 5] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(VideoTimeline.MediaDraw.Shapes.AutoSizeMode)));

                //Fontstyle-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font fill";
                erTmp.Properties.FieldName = "FontFillStyle";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex];
                erTmp.Properties.Value = FontFillStyle;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //Fontcolor-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Color";
                erTmp.Properties.FieldName = "FontColor";
                // Font color and font gradient-to color both use the shared color editor through
                // ri.
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri];
                erTmp.Properties.Value = FontColor;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //Gradientstyle-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Gradient Style";
                erTmp.Properties.FieldName = "FontGradientStyle";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex + 4];
                erTmp.Properties.Value = FontGradientStyle;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //LinearGradientDirection-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Linear Gradient Direction";
                erTmp.Properties.FieldName = "FontLinearGradientDirection";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex + 1];
                erTmp.Properties.Value = FontLinearGradientDirection;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //RadialGradientOrigin-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Radial Center";
                erTmp.Properties.FieldName = "FontRadialGradientOrigin";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex + 3];
                erTmp.Properties.Value = FontRadialGradientOrigin;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //LinearGradientColor-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Linear Gradient Color";
                erTmp.Properties.FieldName = "FontGradientToColor";
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri];
                erTmp.Properties.Value = FontGradientToColor;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //Angle-----
                erTmp = new EditorRow("Angle");
                erTmp.Properties.Caption = "Angle";
                erTmp.Properties.Value = Angle;
                tmpCategoryRow.ChildRows.Add(erTmp);


                // Alignment
                EditorRow eRow3 = new EditorRow("Alignment");
                // Alignment uses the combo at jj + 1 and LineAlignment uses the one at jj + 2.
                eRow3.Properties.Caption = "Alignment";
                eRow3.Properties.RowEdit = vg.RepositoryItems[jj + 1];
                eRow3.Properties.Value = Alignment;
                tmpCategoryRow.ChildRows.Add(eRow3);

                // LineAlignment
                EditorRow eRow4 = new EditorRow("LineAlignment");
                eRow4.Properties.Caption = "LineAlignment";
                eRow4.Properties.RowEdit = vg.RepositoryItems[jj + 2];
                eRow4.Properties.Value = LineAlignment;
                tmpCategoryRow.ChildRows.Add(eRow4);

                // The text-format flags go into their own sub-category, which is nested inside the
                // Text category.
                CategoryRow ctr = new CategoryRow("TextFormatFlags");
                // FormatFlags_DirectionRightToLeft-----
                erTmp = new EditorRow("FormatFlags_DirectionRightToLeft");
                erTmp.Properties.Caption = "FormatFlags_DirectionRightToLeft";
                erTmp.Properties.Value = FormatFlags_DirectionRightToLeft;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_DirectionVertical-----
                erTmp = new EditorRow("FormatFlags_DirectionVertical");
                erTmp.Properties.Caption = "FormatFlags_DirectionVertical";
                erTmp.Properties.Value = FormatFlags_DirectionVertical;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_FitBlackBox-----
                erTmp = new EditorRow("FormatFlags_FitBlackBox");
                erTmp.Properties.Caption = "FormatFlags_FitBlackBox";
                erTmp.Properties.Value = FormatFlags_FitBlackBox;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_DisplayFormatControl-----
                erTmp = new EditorRow("FormatFlags_DisplayFormatControl");
                erTmp.Properties.Caption = "FormatFlags_DisplayFormatControl";
                erTmp.Properties.Value = FormatFlags_DisplayFormatControl;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_NoFontFallback-----
                erTmp = new EditorRow("FormatFlags_NoFontFallback");
                erTmp.Properties.Caption = "FormatFlags_NoFontFallback";
                erTmp.Properties.Value = FormatFlags_NoFontFallback;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_MeasureTrailingSpaces-----
                erTmp = new EditorRow("FormatFlags_MeasureTrailingSpaces");
                erTmp.Properties.Caption = "FormatFlags_MeasureTrailingSpaces";
                erTmp.Properties.Value = FormatFlags_MeasureTrailingSpaces;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_NoWrap-----
                erTmp = new EditorRow("FormatFlags_NoWrap");
                erTmp.Properties.Caption = "FormatFlags_NoWrap";
                erTmp.Properties.Value = FormatFlags_NoWrap;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_LineLimit-----
                erTmp = new EditorRow("FormatFlags_LineLimit");
                erTmp.Properties.Caption = "FormatFlags_LineLimit";
                erTmp.Properties.Value = FormatFlags_LineLimit;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_NoClip-----
                erTmp = new EditorRow("FormatFlags_NoClip");
                erTmp.Properties.Caption = "FormatFlags_NoClip";
                erTmp.Properties.Value = FormatFlags_NoClip;
                ctr.ChildRows.Add(erTmp);

                // The flags sub-category is attached before the auto-size row, so auto-size
                // appears after it.
                tmpCategoryRow.ChildRows.Add(ctr);

                erTmp = new EditorRow("TextAutoSizeMode");
                erTmp.Properties.Caption = "Auto size mode";
                // The auto-size row uses the combo at comboIndex + 5, which was filled with the
                // AutoSizeMode names.
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex + 5];
                erTmp.Properties.Value = TextAutoSizeMode;
                tmpCategoryRow.ChildRows.Add(erTmp);

                vg.Rows.Add(tmpCategoryRow);

            }

            // Everything from here on runs for every shape except the area guide. comboIndex1
            // marks the memo used by the Bounds row.
            int comboIndex1 = vg.RepositoryItems.Count;
            RepositoryItemMemoExEdit ricMemo1 = new RepositoryItemMemoExEdit();
            // The memo popup is 400 by 200 with a vertical scroll bar and no icon.
            ricMemo1.PopupFormSize = new Size(400, 200);
            ricMemo1.ScrollBars = ScrollBars.Vertical;
            ricMemo1.ShowIcon = false;
            vg.RepositoryItems.Add(ricMemo1);

            RepositoryItemComboBox ripb1 = new RepositoryItemComboBox();
            ripb1.BeginUpdate();
            // The combo gets the System.Drawing.Drawing2D SmoothingMode names. BeginUpdate and
            // EndUpdate batch the item changes.
            ComboBoxFiller.InitValuesItemComboBox(ripb1, Enum.GetNames(typeof(SmoothingMode)));
            ripb1.EndUpdate();
            ripb1.TextEditStyle = TextEditStyles.HideTextEditor;
            vg.RepositoryItems.Add(ripb1);

            RepositoryItemComboBox repoCombcolorcompositing = new RepositoryItemComboBox();
            repoCombcolorcompositing.BeginUpdate();
            // The compositing combo's entries come from DialogHelpers.PopulateComboItems.
            DialogHelpers.PopulateComboItems(repoCombcolorcompositing);
            repoCombcolorcompositing.EndUpdate();
            repoCombcolorcompositing.TextEditStyle = TextEditStyles.HideTextEditor;
            vg.RepositoryItems.Add(repoCombcolorcompositing);

            // This second Layout category holds the properties shared by all remaining shapes.
            tmpCategoryRow = new CategoryRow("Layout");

            // Name and Visible are shown only outside current-frame mode, through two separate
            // checks of the same flag.
            if (!isCurrentFrameEditor)
            {
                //Name-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = "Name";
                tmpEditorRow.Properties.FieldName = "Name";
                tmpEditorRow.Properties.Value = Name;// nach der Logik hat jede zugeordnete Elemente doch einen Namen ?!
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);
            }
            if (!isCurrentFrameEditor)
            {
                //Visible-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = "Visible";
                tmpEditorRow.Properties.FieldName = "Visible";
                tmpEditorRow.Properties.Value = Visible;// sollte doch jedes Element eins "Sichtbar" Flag haben
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);
            }
            // Compositing Operation
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "CompositeOperation";
            // The compositing row's field name comes from a string-resource lookup, and its editor
            // is the compositing combo.
            tmpEditorRow.Properties.FieldName = StringResources.GetString(190025);
            tmpEditorRow.Properties.RowEdit = repoCombcolorcompositing;
            tmpEditorRow.Properties.Value = CompositeOperation;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //Cursor-----
            tmpEditorRow = new EditorRow("Cursor");
            tmpEditorRow.Properties.Caption = "Cursor";
            tmpEditorRow.Properties.Value = Cursor;
            // The cursor combo registered first is reused here, so this row offers the same list
            // as the area guide's row.
            tmpEditorRow.Properties.RowEdit = comboXCursor;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            // Outline
            tmpEditorRow = new EditorRow(StringResources.GetString(87939));
            // The outline effect row attaches comboOutlineEffect by object.
            tmpEditorRow.Properties.Caption = "Outline Effect";
            tmpEditorRow.Properties.RowEdit = comboOutlineEffect;
            tmpEditorRow.Properties.Value = OutlineEffect;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            // Geteilt smoothingmode und compositingmode
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "SmoothingMode";
            tmpEditorRow.Properties.FieldName = "SmoothingMode";
            tmpEditorRow.Properties.RowEdit = ripb1;
            tmpEditorRow.Properties.Value = SmoothingMode;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            int indx6 = vg.RepositoryItems.Count;
            // The spin editor is limited to 0 through 255. That range applies to every row it
            // serves: drop-shadow thickness and transparency, glow thicknesses, and the inner-text
            // equivalents.
            RepositoryItemSpinEdit ripse = new RepositoryItemSpinEdit();
            ripse.MinValue = 0;
            ripse.MaxValue = 255;
            vg.RepositoryItems.Add(ripse);

            //Bounds-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "Bounds";
            tmpEditorRow.Properties.FieldName = "Bounds";
            // Bounds is edited through the memo registered at comboIndex1.
            tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[comboIndex1];
            tmpEditorRow.Properties.Value = Bounds;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            // Layout is added after any shape-specific categories, so it appears below them.
            vg.Rows.Add(tmpCategoryRow);

            // Font
            if (baseShape.FontStyle != null)
            {
                // fontIndex marks the font-name combo, and fontIndex + 1 is one check edit shared
                // by the Bold, Italic, Underline and Strikeout rows.
                int fontIndex = vg.RepositoryItems.Count;
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                vg.RepositoryItems.Add(new RepositoryItemCheckEdit());
                RepositoryItemComboBox comboFontName = vg.RepositoryItems[fontIndex] as RepositoryItemComboBox;
                comboFontName.TextEditStyle = TextEditStyles.HideTextEditor;
                // FontFamily.Families lists the font families installed on the machine, and the
                // names are added in that order.
                FontFamily[] families = FontFamily.Families;
                comboFontName.BeginUpdate();
                for (int f = 0; f < families.Length; f++)
                {
                    comboFontName.Items.Add(families[f].Name);
                }
                comboFontName.EndUpdate();

                // The Font category's caption, row names and captions all come from
                // string-resource lookups.
                tmpCategoryRow = new CategoryRow(StringResources.GetString(190160));
                //FontName-----
                tmpEditorRow = new EditorRow(StringResources.GetString(142786));
                tmpEditorRow.Properties.Caption = StringResources.GetString(190181);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[fontIndex];
                tmpEditorRow.Properties.Value = FontName;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //Bold-----
                tmpEditorRow = new EditorRow(StringResources.GetString(25669));
                // The caption and the field name use the same lookup key, so they show the same
                // text.
                tmpEditorRow.Properties.Caption = StringResources.GetString(25669);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[fontIndex + 1];
                tmpEditorRow.Properties.Value = Bold;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //Italic-----
                tmpEditorRow = new EditorRow(StringResources.GetString(25703));
                tmpEditorRow.Properties.Caption = StringResources.GetString(25703);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[fontIndex + 1];
                tmpEditorRow.Properties.Value = Italic;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //Underline-----
                tmpEditorRow = new EditorRow(StringResources.GetString(25745));
                tmpEditorRow.Properties.Caption = StringResources.GetString(25745);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[fontIndex + 1];
                tmpEditorRow.Properties.Value = Underline;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //Strikeout-----
                tmpEditorRow = new EditorRow(StringResources.GetString(25799));
                tmpEditorRow.Properties.Caption = StringResources.GetString(25799);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[fontIndex + 1];
                tmpEditorRow.Properties.Value = Strikeout;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);
            }

            // Pen
            if (baseShape.PenStyle != null
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaImageShape))
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaAnimatedGifShape))
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaImageWarpShape))
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaVideoWarpShape)))
            {
                // penIndex holds the LineStyle combo, and penIndex + 1 holds the
                // System.Drawing.Drawing2D DashStyle combo.
                int penIndex = vg.RepositoryItems.Count;
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[penIndex] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(LineStyle)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[penIndex + 1] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(System.Drawing.Drawing2D.DashStyle)));

                tmpCategoryRow = new CategoryRow(StringResources.GetString(76646));
                //PenStyle-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(190200);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(87903);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[penIndex];
                tmpEditorRow.Properties.Value = PenStyle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //PenColor-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(190225);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190250);
                // Pen color uses the color editor at indx.
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[indx];
                tmpEditorRow.Properties.Value = PenColor;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //DashStyle-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(143217);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(143238);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[penIndex + 1];
                tmpEditorRow.Properties.Value = DashStyle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //PenThickness-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(190267);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190296);
                // Pen thickness has no RowEdit, so the grid uses its default editor for that row.
                tmpEditorRow.Properties.Value = PenThickness;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);
            }

            // Brush
            if (baseShape.BrushStyle != null
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaImageShape))
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaAnimatedGifShape))
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaImageWarpShape))
                && shapeIndex != Globals.GetShapeIndex(typeof(MediaVideoWarpShape)))
            {
                // The brush items follow the same layout as the font fill items: FillStyle at +0,
                // linear direction at +1, a button edit at +2, radial position at +3 and gradient
                // style at +4. The fill calls skip +2.
                int brushIndex = vg.RepositoryItems.Count;
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                RepositoryItemComboBox repoBrushLinearDirection = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(repoBrushLinearDirection);
                RepositoryItemButtonEdit repoBrushButtonEdit = new RepositoryItemButtonEdit();
                vg.RepositoryItems.Add(repoBrushButtonEdit);
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[brushIndex] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(FillStyle)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[brushIndex + 1] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(QuickGradientLinearDirection)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[brushIndex + 3] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(QuickGradientRadialPosition)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[brushIndex + 4] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(GradientStyle)));

                tmpCategoryRow = new CategoryRow(StringResources.GetString(78442));
                //FillStyle-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(143006);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(87884);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[brushIndex];
                tmpEditorRow.Properties.Value = FillStyle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //Color-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(184749);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(142824);
                // Fill color and gradient-to color both use the color editor at indx.
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[indx];
                tmpEditorRow.Properties.Value = Color;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //GradientStyle-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(190321);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190360);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[brushIndex + 4];
                tmpEditorRow.Properties.Value = GradientStyle;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //LinearGradientDirection-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(190387);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190448);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[brushIndex + 1];
                tmpEditorRow.Properties.Value = LinearGradientDirection;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //RadialGradientOrigin-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(190495);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190550);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[brushIndex + 3];
                tmpEditorRow.Properties.Value = RadialGradientOrigin;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //GradientToColor-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(184979);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190591);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[indx];
                tmpEditorRow.Properties.Value = GradientToColor;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);
            }

            // Symbol
            if (baseShape.SymbolStyle != null)
            {
                // symbolIndex holds a button edit, and symbolIndex + 1 holds the symbol combo.
                int symbolIndex = vg.RepositoryItems.Count;
                vg.RepositoryItems.Add(new RepositoryItemButtonEdit());
                vg.RepositoryItems.Add(new RepositoryItemComboBox());

                tmpCategoryRow = new CategoryRow(StringResources.GetString(142904));
                //SymbolIndex-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(143143);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190622);
                tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[symbolIndex + 1];
                // The combo is filled after it is set as RowEdit. Both refer to the same object,
                // so the row sees the entries either way.
                ComboBoxFiller.InitSymbolItemComboBox(vg.RepositoryItems[symbolIndex + 1] as RepositoryItemComboBox);
                tmpEditorRow.Properties.Value = SymbolIndex;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                //SymbolHeight-----
                tmpEditorRow = new EditorRow();
                tmpEditorRow.Properties.Caption = StringResources.GetString(190645);
                tmpEditorRow.Properties.FieldName = StringResources.GetString(190672);
                tmpEditorRow.Properties.Value = SymbolHeight;
                tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                vg.Rows.Add(tmpCategoryRow);
            }

            // Drop Shadow 
            tmpCategoryRow = new CategoryRow("Drop Shadow");
            // DropShadowVisible-----
            tmpEditorRow = new EditorRow();
            // Drop Shadow is added for every shape except the area guide, whatever style objects
            // baseShape has.
            tmpEditorRow.Properties.Caption = "DropShadowVisible";
            tmpEditorRow.Properties.FieldName = "DropShadowVisible";
            tmpEditorRow.Properties.Value = DropShadowVisible;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //DropShadowOffsetX-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "DropShadowOffsetX";
            tmpEditorRow.Properties.FieldName = "DropShadowOffsetX";
            tmpEditorRow.Properties.Value = DropShadowOffsetX;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //DropShadowOffsetY-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "DropShadowOffsetY";
            tmpEditorRow.Properties.FieldName = "DropShadowOffsetY";
            tmpEditorRow.Properties.Value = DropShadowOffsetY;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "DropShadowThickness";
            tmpEditorRow.Properties.FieldName = "DropShadowThickness";
            // Thickness and transparency both use the 0 to 255 spin editor.
            tmpEditorRow.Properties.RowEdit = ripse;
            tmpEditorRow.Properties.Value = DropShadowThickness;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //DropShadowExtruded-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "DropShadowExtruded";
            tmpEditorRow.Properties.FieldName = "DropShadowExtruded";
            tmpEditorRow.Properties.Value = DropShadowExtruded;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //DropShadowDiffused-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "DropShadowDiffused";
            tmpEditorRow.Properties.FieldName = "DropShadowDiffused";
            tmpEditorRow.Properties.Value = DropShadowDiffused;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //DropShadowColor-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "DropShadowColor";
            tmpEditorRow.Properties.FieldName = "DropShadowColor";
            // The shadow color uses the shared color editor through ri.
            tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[ri];
            tmpEditorRow.Properties.Value = DropShadowColor;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //DropShadowTransparency-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "DropShadowTransparency";
            tmpEditorRow.Properties.FieldName = "DropShadowTransparency";
            tmpEditorRow.Properties.ReadOnly = false;
            tmpEditorRow.Properties.RowEdit = ripse;
            tmpEditorRow.Properties.Value = DropShadowTransparency;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            vg.Rows.Add(tmpCategoryRow);

            // Glow
            tmpCategoryRow = new CategoryRow(StringResources.GetString(191313));
            //GlowVisible-----
            tmpEditorRow = new EditorRow();
            // The glow captions are literals, and the field names come from string-resource
            // lookups.
            tmpEditorRow.Properties.Caption = "GlowVisible";
            tmpEditorRow.Properties.FieldName = StringResources.GetString(191347);
            tmpEditorRow.Properties.Value = GlowVisible;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //GlowColor1-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "GlowOutlineColor1";
            tmpEditorRow.Properties.FieldName = StringResources.GetString(191411);
            // The glow colors attach ricEdit by object, which is the same editor other rows reach
            // through indx.
            tmpEditorRow.Properties.RowEdit = ricEdit;
            tmpEditorRow.Properties.Value = GlowOutlineColor1;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //GlowColor2-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "GlowOutlineColor2";
            tmpEditorRow.Properties.FieldName = StringResources.GetString(191487);
            tmpEditorRow.Properties.RowEdit = ricEdit;
            tmpEditorRow.Properties.Value = GlowOutlineColor2;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //GlowThickness1-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "GlowThickness1";
            tmpEditorRow.Properties.FieldName = StringResources.GetString(191555);
            tmpEditorRow.Properties.RowEdit = ripse;
            tmpEditorRow.Properties.Value = GlowThickness1;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            //GlowThickness2-----
            tmpEditorRow = new EditorRow();
            tmpEditorRow.Properties.Caption = "GlowThickness2";
            tmpEditorRow.Properties.FieldName = StringResources.GetString(191617);
            tmpEditorRow.Properties.RowEdit = ripse;
            tmpEditorRow.Properties.Value = GlowThickness2;
            tmpCategoryRow.ChildRows.Add(tmpEditorRow);

            // Glow is the last category shared by all non-guide shapes.
            vg.Rows.Add(tmpCategoryRow);

			// die vg appended alles an Shape eigenschaften
			if  (baseShape is VideoTimeline.MediaDraw.Shapes.MoreShapes.MediaBaseRectShape 
                || baseShape is MediaEllipseShape 
                || baseShape is MediaArcShape 
                || baseShape is VideoTimeline.MediaDraw.Shapes.MediaPolygonShape 
                || baseShape is MediaRoundRectangleShape 
                || baseShape is VideoTimeline.MediaDraw.Shapes.MoreShapes.MediaDiagonalRoundRectShape)
			{
				// This block runs only when baseShape's runtime type matches one of the six listed
				// types, and "is" also accepts subclasses. The embedded text shape is looked up
				// from baseShape.
				VideoTimeline.MediaDraw.Shapes.MediaTextExShape textShape = MediaDrawUtils.GetTextExShape(baseShape);

                // Without an embedded text shape, the method returns here. This is the last block,
                // so only the text rows are skipped.
                if (textShape == null)
                    return;
                // The outer Text category holds three sub-categories: Text, Text Drop Shadow and
                // Text Glow. Only the outer category is added to vg.
                CategoryRow textCategoryRow = new CategoryRow("Text");

                // jj marks the memo, and jj + 1 and jj + 2 are the alignment combos. The combo
                // returned by the third Add sits at jj + 3.
                int jj = vg.RepositoryItems.Count;
                RepositoryItemMemoExEdit ricMemo = new RepositoryItemMemoExEdit();
                EditorButton ebu1 = new EditorButton(ButtonPredefines.Close);
                ricMemo.Buttons.Add(ebu1);
                ricMemo.ButtonClick +=
                   new ButtonPressedEventHandler(this.ricMemo_ButtonClick);
                ricMemo.ShowIcon = false;
                ricMemo.ScrollBars = ScrollBars.Vertical;
                ricMemo.PopupFormSize = new Size(400, 50);
                vg.RepositoryItems.Add(ricMemo);

                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                vg.RepositoryItems.Add(new RepositoryItemComboBox());
                int indx3 = vg.RepositoryItems.Add(new RepositoryItemComboBox());

                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[jj + 1] as RepositoryItemComboBox,
                    Enum.GetNames(typeof(StringAlignment)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[jj + 2] as RepositoryItemComboBox,
                    Enum.GetNames(typeof(StringAlignment)));

                // zuerst rechts die Werte, dann links die EigenschaftsNamen
                tmpCategoryRow = new CategoryRow("Text");
                if (!isCurrentFrameEditor)
                {
                    //Caption-----
                    tmpEditorRow = new EditorRow("Text");
                    tmpEditorRow.Properties.Caption = "Text";
                    tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[jj];
                    tmpEditorRow.Properties.Value = Text;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);

                    //BindingText-----
                    tmpEditorRow = new EditorRow("BindingText");
                    tmpEditorRow.Properties.Caption = "BindingText";
                    tmpEditorRow.Properties.RowEdit = vg.RepositoryItems[jj];
                    tmpEditorRow.Properties.Value = BindingText;
                    tmpCategoryRow.ChildRows.Add(tmpEditorRow);
                }

                EditorRow erTmp = new EditorRow("InsideTextOutlineEffect");
                erTmp.Properties.Caption = "Outline Effect";
                // The embedded-text outline row finds comboOutlineEffect through ri2.
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri2];
                erTmp.Properties.Value = InsideTextOutlineEffect;
                tmpCategoryRow.ChildRows.Add(erTmp);

                // Fonthöhe
                erTmp = new EditorRow("FontHeight");
                erTmp.Properties.Caption = "FontHeight";
                erTmp.Properties.Value = FontHeight;
                tmpCategoryRow.ChildRows.Add(erTmp);
                // ComboBox
                int comboIndex = vg.RepositoryItems.Count;
                vg.RepositoryItems.Add(new RepositoryItemComboBox());

                RepositoryItemComboBox comboLinearDirection = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(comboLinearDirection);

                RepositoryItemButtonEdit rButtonEdit = new RepositoryItemButtonEdit();
                vg.RepositoryItems.Add(rButtonEdit);

                RepositoryItemComboBox repoComboRadialCenter = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(repoComboRadialCenter);
                RepositoryItemComboBox repoComboGradientStyle = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(repoComboGradientStyle);
                RepositoryItemComboBox repoAutoSize = new RepositoryItemComboBox();
                vg.RepositoryItems.Add(repoAutoSize);

                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(FillStyle)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 1] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(QuickGradientLinearDirection)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 3] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(QuickGradientRadialPosition)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 4] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(GradientStyle)));
                ComboBoxFiller.InitValuesItemComboBox(vg.RepositoryItems[comboIndex + 5] as RepositoryItemComboBox,
                     Enum.GetNames(typeof(VideoTimeline.MediaDraw.Shapes.AutoSizeMode)));

                //Fontstyle-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font fill";
                erTmp.Properties.FieldName = "FontFillStyle";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex];
                erTmp.Properties.Value = FontFillStyle;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //Fontcolor-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Color";
                erTmp.Properties.FieldName = "FontColor";
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri];
                erTmp.Properties.Value = FontColor;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //Gradientstyle-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Gradient Style";
                erTmp.Properties.FieldName = "FontGradientStyle";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex + 4];
                erTmp.Properties.Value = FontGradientStyle;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //LinearGradientDirection-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Linear Gradient Direction";
                erTmp.Properties.FieldName = "FontLinearGradientDirection";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex + 1];
                erTmp.Properties.Value = FontLinearGradientDirection;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //RadialGradientOrigin-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Radial Center";
                erTmp.Properties.FieldName = "FontRadialGradientOrigin";
                erTmp.Properties.RowEdit = vg.RepositoryItems[comboIndex + 3];
                erTmp.Properties.Value = FontRadialGradientOrigin;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //LinearGradientColor-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "Font Linear Gradient Color";
                erTmp.Properties.FieldName = "FontGradientToColor";
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri];
                erTmp.Properties.Value = FontGradientToColor;
                tmpCategoryRow.ChildRows.Add(erTmp);


                // Alignment
                EditorRow eRow3 = new EditorRow("Alignment");
                eRow3.Properties.Caption = "Alignment";
                eRow3.Properties.RowEdit = vg.RepositoryItems[jj + 1];
                eRow3.Properties.Value = Alignment;
                tmpCategoryRow.ChildRows.Add(eRow3);

                // LineAlignment
                EditorRow eRow4 = new EditorRow("LineAlignment");
                eRow4.Properties.Caption = "LineAlignment";
                eRow4.Properties.RowEdit = vg.RepositoryItems[jj + 2];
                eRow4.Properties.Value = LineAlignment;
                tmpCategoryRow.ChildRows.Add(eRow4);

                // The format flags are nested inside the inner Text category, as in the text-shape
                // section.
                CategoryRow ctr = new CategoryRow("TextFormatFlags");
                // FormatFlags_DirectionRightToLeft-----
                erTmp = new EditorRow("FormatFlags_DirectionRightToLeft");
                erTmp.Properties.Caption = "FormatFlags_DirectionRightToLeft";
                erTmp.Properties.Value = FormatFlags_DirectionRightToLeft;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_DirectionVertical-----
                erTmp = new EditorRow("FormatFlags_DirectionVertical");
                erTmp.Properties.Caption = "FormatFlags_DirectionVertical";
                erTmp.Properties.Value = FormatFlags_DirectionVertical;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_FitBlackBox-----
                erTmp = new EditorRow("FormatFlags_FitBlackBox");
                erTmp.Properties.Caption = "FormatFlags_FitBlackBox";
                erTmp.Properties.Value = FormatFlags_FitBlackBox;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_DisplayFormatControl-----
                erTmp = new EditorRow("FormatFlags_DisplayFormatControl");
                erTmp.Properties.Caption = "FormatFlags_DisplayFormatControl";
                erTmp.Properties.Value = FormatFlags_DisplayFormatControl;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_NoFontFallback-----
                erTmp = new EditorRow("FormatFlags_NoFontFallback");
                erTmp.Properties.Caption = "FormatFlags_NoFontFallback";
                erTmp.Properties.Value = FormatFlags_NoFontFallback;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_MeasureTrailingSpaces-----
                erTmp = new EditorRow("FormatFlags_MeasureTrailingSpaces");
                erTmp.Properties.Caption = "FormatFlags_MeasureTrailingSpaces";
                erTmp.Properties.Value = FormatFlags_MeasureTrailingSpaces;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_NoWrap-----
                erTmp = new EditorRow("FormatFlags_NoWrap");
                erTmp.Properties.Caption = "FormatFlags_NoWrap";
                erTmp.Properties.Value = FormatFlags_NoWrap;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_LineLimit-----
                erTmp = new EditorRow("FormatFlags_LineLimit");
                erTmp.Properties.Caption = "FormatFlags_LineLimit";
                erTmp.Properties.Value = FormatFlags_LineLimit;
                ctr.ChildRows.Add(erTmp);

                //FormatFlags_NoClip-----
                erTmp = new EditorRow("FormatFlags_NoClip");
                erTmp.Properties.Caption = "FormatFlags_NoClip";
                erTmp.Properties.Value = FormatFlags_NoClip;
                ctr.ChildRows.Add(erTmp);

                tmpCategoryRow.ChildRows.Add(ctr);

                // The finished inner Text category goes into the outer one.
                textCategoryRow.ChildRows.Add(tmpCategoryRow);

                /*******************************************************************
                * Text Drop Shadow
                * ************************************************************************/

              
                tmpCategoryRow = new CategoryRow("Text Drop Shadow");
                //DropShadowVisible-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowVisible";
                // The captions repeat the outer Drop Shadow captions, but the field names carry an
                // InsideText prefix, which keeps these rows apart from the shape's own shadow
                // rows.
                erTmp.Properties.FieldName = "InsideTextDropShadowVisible";
                erTmp.Properties.Value = InsideTextDropShadowVisible;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //DropShadowOffsetX-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowOffsetX";
                erTmp.Properties.FieldName = "InsideTextDropShadowOffsetX";
                erTmp.Properties.Value = InsideTextDropShadowOffsetX;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //DropShadowOffsetY-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowOffsetY";
                erTmp.Properties.FieldName = "InsideTextDropShadowOffsetY";
                erTmp.Properties.Value = InsideTextDropShadowOffsetY;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //DropShadowThickness-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowThickness";
                erTmp.Properties.FieldName = "InsideTextDropShadowThickness";
                // Thickness and transparency reuse the 0 to 255 spin editor.
                erTmp.Properties.RowEdit = ripse;
                erTmp.Properties.Value = InsideTextDropShadowThickness;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //DropShadowExtruded-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowExtruded";
                erTmp.Properties.FieldName = "InsideTextDropShadowExtruded";
                erTmp.Properties.Value = InsideTextDropShadowExtruded;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //DropShadowDiffused-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowDiffused";
                erTmp.Properties.FieldName = "InsideTextDropShadowDiffused";
                erTmp.Properties.Value = InsideTextDropShadowDiffused;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //DropShadowColor-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowColor";
                erTmp.Properties.FieldName = "InsideTextDropShadowColor";
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri];
                erTmp.Properties.Value = InsideTextDropShadowColor;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //DropShadowTransparency-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "DropShadowTransparency";
                erTmp.Properties.FieldName = "InsideTextDropShadowTransparency";
                erTmp.Properties.ReadOnly = false;
                erTmp.Properties.RowEdit = ripse;
                erTmp.Properties.Value = InsideTextDropShadowTransparency;
                tmpCategoryRow.ChildRows.Add(erTmp);

                textCategoryRow.ChildRows.Add(tmpCategoryRow);

                /*******************************************************************
                * TextGlow
                * ************************************************************************/

                tmpCategoryRow = new CategoryRow("Text Glow");
                //GlowVisible-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "GlowVisible";
                erTmp.Properties.FieldName = "InsideTextGlowVisible";
                erTmp.Properties.Value = InsideTextGlowVisible;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //GlowColor1-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "GlowOutlineColor1";
                erTmp.Properties.FieldName = "InsideTextGlowOutlineColor1";
                // The inner glow colors use ri, while the outer glow rows use ricEdit directly.
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri];
                erTmp.Properties.Value = InsideTextGlowOutlineColor1;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //GlowColor2-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "GlowOutlineColor2";
                erTmp.Properties.FieldName = "InsideTextGlowOutlineColor2";
                erTmp.Properties.RowEdit = vg.RepositoryItems[ri];
                erTmp.Properties.Value = InsideTextGlowOutlineColor2;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //GlowThickness1-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "GlowThickness1";
                erTmp.Properties.FieldName = "InsideTextGlowThickness1";
                erTmp.Properties.RowEdit = ripse;
                erTmp.Properties.Value = InsideTextGlowThickness1;
                tmpCategoryRow.ChildRows.Add(erTmp);

                //InsideTextGlowThickness2-----
                erTmp = new EditorRow();
                erTmp.Properties.Caption = "GlowThickness2";
                erTmp.Properties.FieldName = "InsideTextGlowThickness2";
                erTmp.Properties.RowEdit = ripse;
                erTmp.Properties.Value = InsideTextGlowThickness2;
                tmpCategoryRow.ChildRows.Add(erTmp);
                
                
                textCategoryRow.ChildRows.Add(tmpCategoryRow);
                // The outer Text tree is added last, after Glow.
                vg.Rows.Add(textCategoryRow);
			}
		} 


    }
}
