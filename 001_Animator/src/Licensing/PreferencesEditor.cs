/*
 * Exposes the application-wide preference values held in Globals.Preferences as typed properties
 * and shows them in a DevExpress vertical property grid. Each setter writes straight through to
 * Globals.Preferences and then raises SettingsChanged, so this class keeps no copy of any setting.
 * PopulateGrid rebuilds the grid from scratch: it registers four shared repository editors at
 * fixed offsets, then builds category rows whose editor rows take the current property values and
 * one of those shared editors. A Close-kind button on the shared color editor opens a color dialog
 * through ColorEdit_ButtonClick. Row values are copies taken when PopulateGrid runs, so calling it
 * again refreshes the grid after preferences change elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Animator.MediaDrawEditor.GlobalEditors;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;

namespace Licensing
{
    /// <summary>
    /// Holds no setting state of its own besides the event, so every instance reads and writes the
    /// same Globals.Preferences values, while each instance keeps its own list of SettingsChanged
    /// subscribers.
    /// </summary>
    internal class PreferencesEditor
    {
        #region events
        /// <summary>
        /// Raised by OnSettingsChanged after each property setter has stored its value, with this
        /// instance as sender and an empty EventArgs, so handlers already see the new value when
        /// they read it back.
        /// </summary>
        public event EventHandler SettingsChanged;

        #endregion

        #region properties

        /// <summary>
        /// Every property in this region follows one pattern: the getter reads Globals.Preferences
        /// at call time, and the setter stores the value there before calling OnSettingsChanged.
        /// This class adds no range check, and the event fires on every assignment, even one that
        /// stores the value already held.
        /// </summary>
        [Description("The width of the pen for the selection.")]
        public int SelectionPenWidth
        {
            get { return Globals.Preferences.SelectionPenWidth; }
            set { Globals.Preferences.SelectionPenWidth = value; OnSettingsChanged(); }
        }
        [Description("The color for the outline of the selection")]
        public System.Drawing.Color SelectionPenColor
        {
            get { return Globals.Preferences.SelectionPenColor; }
            set { Globals.Preferences.SelectionPenColor = value; OnSettingsChanged(); }
        }
        [Description("The fill color for the selection")]
        public System.Drawing.Color SelectionBrushColor
        {
            get { return Globals.Preferences.SelectionBrushColor; }
            set { Globals.Preferences.SelectionBrushColor = value; OnSettingsChanged(); }
        }
        [Description("The size of arrow when showing direction on line segments")]
        public double DirectionArrowSize
        {
            get { return Globals.Preferences.DirectionArrowSize; }
            set { Globals.Preferences.DirectionArrowSize = value; OnSettingsChanged(); }
        }
        [Description("The maximum number of views history that can be restored")]
        public int MaxSavedViews
        {
            get { return Globals.Preferences.MaxSavedViews; }
            set { Globals.Preferences.MaxSavedViews = value; OnSettingsChanged(); }
        }
        [Description("True to calculate the centroid of shapes as the center of gravity instead of the average sum of coordinates.")]
        public bool CentroidAsCG
        {
            get { return Globals.Preferences.CentroidAsCG; }
            set { Globals.Preferences.CentroidAsCG = value; OnSettingsChanged(); }
        }
        [Description("Defines if buffers are created rounded")]
        public bool RoundedBuffers
        {
            get { return Globals.Preferences.RoundedBuffers; }
            set { Globals.Preferences.RoundedBuffers = value; OnSettingsChanged(); }
        }
        [Description("Defines the widht of point entities in nth of an inch")]
        public int PointWidth
        {
            get { return Globals.Preferences.PointWidth; }
            set { Globals.Preferences.PointWidth = value; OnSettingsChanged(); }
        }
        [Description("Defines the size of control points in pixels")]
        public int ControlPointsWidth
        {
            get { return Globals.Preferences.ControlPointsWidth; }
            set { Globals.Preferences.ControlPointsWidth = value; OnSettingsChanged(); }
        }
        [Description("Defines the aperture or limit for considering an entity is picked/selected")]
        public int ApertureWidth
        {
            get { return Globals.Preferences.ApertureWidth; }
            set { Globals.Preferences.ApertureWidth = value; OnSettingsChanged(); }
        }
        [Description("Aperture for considering a point is completely inside a closed entityand does not touch the outline")]
        public double TouchLimit
        {
            get { return Globals.Preferences.TouchLimit; }
            set { Globals.Preferences.TouchLimit = value; OnSettingsChanged(); }
        }
        [Description("Entities whose size on the draw box are less than this limit are discarded from drawing")]
        public int MinDrawLimit
        {
            get { return Globals.Preferences.MinDrawLimit; }
            set { Globals.Preferences.MinDrawLimit = value; OnSettingsChanged(); }
        }
        [Description("Minimum draw limit for aerial views")]
        public int AerialMinDrawLimit
        {
            get { return Globals.Preferences.AerialMinDrawLimit; }
            set { Globals.Preferences.AerialMinDrawLimit = value; OnSettingsChanged(); }
        }
        [Description("Defines if text entities are rendered or not")]
        public bool ShowText
        {
            get { return Globals.Preferences.ShowText; }
            set { Globals.Preferences.ShowText = value; OnSettingsChanged(); }
        }
        [Description("Determines if a closed entity is selected when clicked inside")]
        public bool SelectPickingInside
        {
            get { return Globals.Preferences.SelectPickingInside; }
            set { Globals.Preferences.SelectPickingInside = value; OnSettingsChanged(); }
        }
        [Description("The number of segments a spline curve is split")]
        public int SplineSegs
        {
            get { return Globals.Preferences.SplineSegs; }
            set { Globals.Preferences.SplineSegs = value; OnSettingsChanged(); }
        }
        [Description("The number of segments an arc curve is split")]
        public int ArcSegs
        {
            get { return Globals.Preferences.ArcSegs; }
            set { Globals.Preferences.ArcSegs = value; OnSettingsChanged(); }
        }
        [Description("The number of segments a polyline/polygon curve is split")]
        public int SegmentCurvePoints
        {
            get { return Globals.Preferences.SegmentCurvePoints; }
            set { Globals.Preferences.SegmentCurvePoints = value; OnSettingsChanged(); }
        }
        [Description("The number of segments an ellipse curve is split")]
        public int EllipseSegs
        {
            get { return Globals.Preferences.EllipseSegs; }
            set { Globals.Preferences.EllipseSegs = value; OnSettingsChanged(); }
        }
        /// <summary>
        /// The enum is exposed as its name string so the grid combo box, filled in PopulateGrid
        /// with Enum.GetNames of the same enum type, can show the current value and hand a chosen
        /// name straight back.
        /// </summary>
        [Description("Style of arc for new arcs")]
        public string ArcStyle
        {
            get { return Globals.Preferences.ArcStyle.ToString(); }
            // Enum.Parse runs before either assignment, so an unknown name throws
            // ArgumentException and leaves both the preference and the event untouched. Parsing
            // ignores case, so a lower-case spelling of a member name selects that member. A
            // numeric string parses to that underlying value whether or not a member defines it.
            set { Globals.Preferences.ArcStyle = (Lorbefen.MediaGis.Core.ArcStyle)Enum.Parse(typeof(Lorbefen.MediaGis.Core.ArcStyle), value, true); OnSettingsChanged(); }
        }

        /// <summary>
        /// Changes only the Operation of the PolyClipTool object held by Globals.Preferences, not
        /// the tool reference itself, and parses its string with the same case-insensitive rules as
        /// ArcStyle.
        /// </summary>
        public string PolyClipTool
        {
            get { return Globals.Preferences.PolyClipTool.Operation.ToString(); }
            set { Globals.Preferences.PolyClipTool.Operation = (PolygonClipOperation)Enum.Parse(typeof(PolygonClipOperation), value, true); OnSettingsChanged(); }
        }
        [Description("Size of pen when rubber banding in pixels")]
        public float RubberPenWeight
        {
            get { return Globals.Preferences.RubberPenWeight; }
            set { Globals.Preferences.RubberPenWeight = value; OnSettingsChanged(); }
        }
        [Description("Color of pen when rubber banding")]
        public Color RubberColor
        {
            get { return Globals.Preferences.RubberColor; }
            set { Globals.Preferences.RubberColor = value; OnSettingsChanged(); }
        }
        [Description("Fill Color of entities when rubber banding")]
        public Color RubberFillColor
        {
            get { return Globals.Preferences.RubberFillColor; }
            set { Globals.Preferences.RubberFillColor = value; OnSettingsChanged(); }
        }
        [Description("Fill color for rubber banding entities")]
        public Color RubberFillColorRotate
        {
            get { return Globals.Preferences.RubberFillColorRotate; }
            set { Globals.Preferences.RubberFillColorRotate = value; OnSettingsChanged(); }
        }
        [Description("Rubber pen color when selecting by intersection")]
        public Color RubberCrossFrameColor
        {
            get { return Globals.Preferences.RubberCrossFrameColor; }
            set { Globals.Preferences.RubberCrossFrameColor = value; OnSettingsChanged(); }
        }
        [Description("Rubber pen color for auxiliary lines on entities")]
        public Color RubberColorAuxLines
        {
            get { return Globals.Preferences.RubberColorAuxLines; }
            set { Globals.Preferences.RubberColorAuxLines = value; OnSettingsChanged(); }
        }
        [Description("Color of full screen cursor")]
        public Color FullViewCursorColor
        {
            get { return Globals.Preferences.FullViewCursorColor; }
            set { Globals.Preferences.FullViewCursorColor = value; OnSettingsChanged(); }
        }
        [Description("Pen color of control points")]
        public Color ControlPointsPenColor
        {
            get { return Globals.Preferences.ControlPointsPenColor; }
            set { Globals.Preferences.ControlPointsPenColor = value; OnSettingsChanged(); }
        }
        [Description("Pen color of control points")]
        public Color ControlPointRotateStartFillColor
        {
            get { return Globals.Preferences.ControlPointRotateStartFillColor; }
            set { Globals.Preferences.ControlPointRotateStartFillColor = value; OnSettingsChanged(); }
        }
        [Description("Pen color of control points")]
        public Color ControlPointRotateEndFillColor
        {
            get { return Globals.Preferences.ControlPointRotateEndFillColor; }
            set { Globals.Preferences.ControlPointRotateEndFillColor = value; OnSettingsChanged(); }
        }
        [Description("Pen color of control points")]
        public Color ControlPointNodeStartFillColor
        {
            get { return Globals.Preferences.ControlPointNodeStartFillColor; }
            set { Globals.Preferences.ControlPointNodeStartFillColor = value; OnSettingsChanged(); }
        }
        [Description("Pen color of control points")]
        public Color ControlPointNodeEndFillColor
        {
            get { return Globals.Preferences.ControlPointNodeEndFillColor; }
            set { Globals.Preferences.ControlPointNodeEndFillColor = value; OnSettingsChanged(); }
        }
        [Description("Pen color of disabled control points")]
        public Color ControlPointsDisabledColor
        {
            get { return Globals.Preferences.ControlPointsDisabledColor; }
            set { Globals.Preferences.ControlPointsDisabledColor = value; OnSettingsChanged(); }
        }
        [Description("Fill color of disabled control points")]
        public Color ControlPointsDisabledFillColor
        {
            get { return Globals.Preferences.ControlPointsDisabledFillColor; }
            set { Globals.Preferences.ControlPointsDisabledFillColor = value; OnSettingsChanged(); }
        }
        [Description("Defines if control points number are displayed")]
        public bool ControlPointsShowNumber
        {
            get { return Globals.Preferences.ControlPointsShowNumber; }
            set { Globals.Preferences.ControlPointsShowNumber = value; OnSettingsChanged(); }
        }
        [Description("Number of decimals to show in floating point values")]
        public int NumDecimals
        {
            get { return Globals.Preferences.NumDecimals; }
            set { Globals.Preferences.NumDecimals = value; OnSettingsChanged(); }
        }
        /// <summary>
        /// Stored as a short. Its grid row in PopulateGrid uses the combo box that ComboBoxFiller
        /// fills, not a plain numeric editor.
        /// </summary>
        [Description("Symbol to use for the map markers")]
        public short SymbolMarker
        {
            get { return Globals.Preferences.SymbolMarker; }
            set { Globals.Preferences.SymbolMarker = value; OnSettingsChanged(); }
        }
        [Description("Color for line segments on blinking shapes")]
        public Color BlinkLineColor
        {
            get { return Globals.Preferences.BlinkLineColor; }
            set { Globals.Preferences.BlinkLineColor = value; OnSettingsChanged(); }
        }
        [Description("Line width (in pixels) for blinking shapes.")]
        public float BlinkLineWeight
        {
            get { return Globals.Preferences.BlinkLineWeight; }
            set { Globals.Preferences.BlinkLineWeight = value; OnSettingsChanged(); }
        }
        [Description("The fill color for blinking shapes")]
        public System.Drawing.Color BlinkFillColor
        {
            get { return Globals.Preferences.BlinkFillColor; }
            set { Globals.Preferences.BlinkFillColor = value; OnSettingsChanged(); }
        }
        #endregion
        #region methods
        /// <summary>
        /// Handles button clicks for the shared RepositoryItemColorEdit from PopulateGrid, so a
        /// single handler serves every color row, and the sender identifies which in-place editor
        /// was clicked.
        /// </summary>
        void ColorEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Any other kind of button on the editor, such as its built-in drop-down, falls
            // through here and keeps its default behavior.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
                return;

            // The sender is the active in-place ColorEdit created from the repository item, not
            // the repository item itself, which is why EditValue can be read and written on it.
            ColorEdit ed = (ColorEdit)sender;
            Color c;
            // PopulateGrid stores Color structs as the row values, so this cast unboxes the color
            // currently shown in the row and hands it to the dialog as its starting value.
            c = (Color)ed.EditValue;
            // The using block disposes the dialog form as soon as EnterDialog returns, and the
            // chosen color is kept in the local variable c.
            using (Frm_ColorEditor f = new Frm_ColorEditor())
            {
                // EnterDialog takes the current color and returns the result, which replaces c
                // even when nothing was picked; the test below tells the two cases apart.
                c = f.EnterDialog(c);
            }
            // Only an exact Color.Empty counts as no choice. A transparent color built from ARGB
            // values compares unequal to Color.Empty, because Color equality also compares state
            // and name, so it would still be stored.
            if (c != System.Drawing.Color.Empty)
                ed.EditValue = c;
        }
        /// <summary>
        /// Clears and refills the grid on every call, so it can be called again to refresh values.
        /// Each call creates new repository editors and subscribes ColorEdit_ButtonClick on the new
        /// color item, so handler subscriptions do not pile up on one item.
        /// </summary>
        public void PopulateGrid(VGridControlBase grid)
        {
            // Closes any open in-place editor first, so no editor stays active on a row that is
            // about to be removed.
            grid.CloseEditor();

            // Rows are cleared before the repository items because rows hold RowEdit references to
            // the items removed next.
            grid.Rows.Clear();
            grid.RepositoryItems.Clear();

            // Offsets below are relative to this count, so they match the positions that the next
            // four Add calls produce.
            int iStartRI = grid.RepositoryItems.Count;
            // Created here but added third, so its index is iStartRI + 2, not the first slot.
            var colorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            var colorButton = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, StringResources.GetString(158491));
            // The handler tells this button apart by its Close kind, not by its position.
            colorEdit.Buttons.Add(colorButton);
            // Subscribed on the repository item, so every in-place color editor created from it
            // reports clicks to the same handler.
            colorEdit.ButtonClick += ColorEdit_ButtonClick;
            // The order of these four Add calls defines the indices. Starting from a count of 0,
            // they give arc-style combo 0, check edit 1, color edit 2 and the second combo 3.
            // Reordering them without changing the offsets below would make the as casts return
            // null or attach the wrong editor to rows.
            grid.RepositoryItems.Add(new DevExpress.XtraEditors.Repository.RepositoryItemComboBox());
            grid.RepositoryItems.Add(new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit());
            grid.RepositoryItems.Add(colorEdit);
            grid.RepositoryItems.Add(new DevExpress.XtraEditors.Repository.RepositoryItemComboBox());

            // These names map each shared editor to its offset. iBoolCombo points at the check
            // edit, not a combo box, and iArcPolyCombo is the combo used by the symbol marker row.
            int iArcStyleCombo = iStartRI;
            int iBoolCombo = iStartRI + 1;
            int iColorCombo = iStartRI + 2;
            int iArcPolyCombo = iStartRI + 3;

            // The as cast relies on iArcStyleCombo pointing at a RepositoryItemComboBox. If it
            // pointed elsewhere the result would be null and the next line would throw
            // NullReferenceException.
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboEditorArcStyle = grid.RepositoryItems[iArcStyleCombo] as DevExpress.XtraEditors.Repository.RepositoryItemComboBox;
            // HideTextEditor turns off free typing, so the user can only pick listed items and the
            // ArcStyle setter receives names that Enum.Parse accepts.
            comboEditorArcStyle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // The items are the enum names, so ArcStyle.ToString(), used as the row value, matches
            // one of them exactly.
            comboEditorArcStyle.Items.AddRange(Enum.GetNames(typeof(Lorbefen.MediaGis.Core.ArcStyle)));

            // No items are added to this combo here. It is filled by ComboBoxFiller.Fill when the
            // symbol marker row is built below.
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboArcPoly = grid.RepositoryItems[iArcPolyCombo] as DevExpress.XtraEditors.Repository.RepositoryItemComboBox;
            comboArcPoly.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // Each category is built in full, its child rows are added, and then it goes into
            // grid.Rows. The grid shows categories and rows in the order of these Add calls.
            CategoryRow category = new CategoryRow(StringResources.GetString(30535));
            // The constructor argument is the row's field name, and the visible caption is set on
            // the next line. Both come from numeric-id StringResources lookups.
            EditorRow row = new EditorRow(StringResources.GetString(158538));
            row.Properties.Caption = StringResources.GetString(158573);
            // The value is copied from the property at this moment. Later changes to
            // Globals.Preferences do not appear in the row until PopulateGrid runs again.
            row.Properties.Value = SelectionPenWidth;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(158612));
            row.Properties.Caption = StringResources.GetString(158647);
            // All color rows share this one RepositoryItemColorEdit instance, so its Close button
            // and ColorEdit_ButtonClick apply to every one of them.
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = SelectionPenColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(158686));
            row.Properties.Caption = StringResources.GetString(158725);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = SelectionBrushColor;
            category.ChildRows.Add(row);

            // The first category holds only the selection pen width and the two selection colors.
            grid.Rows.Add(category);

            #region Options
            // The second category collects the numeric and boolean drawing options, the arc style
            // and the symbol marker.
            category = new CategoryRow(StringResources.GetString(86320));

            row = new EditorRow(StringResources.GetString(158768));
            row.Properties.Caption = StringResources.GetString(158795);
            row.Properties.Value = MaxSavedViews;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(158834));
            row.Properties.Caption = StringResources.GetString(158885);
            // Boolean rows share the RepositoryItemCheckEdit at iBoolCombo, so they show a check
            // box instead of a text field.
            row.Properties.RowEdit = grid.RepositoryItems[iBoolCombo];
            row.Properties.Value = CentroidAsCG;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(158944));
            row.Properties.Caption = StringResources.GetString(158981);
            row.Properties.Value = ControlPointsWidth;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159040));
            row.Properties.Caption = StringResources.GetString(159067);
            row.Properties.Value = ApertureWidth;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159114));
            row.Properties.Caption = StringResources.GetString(159135);
            row.Properties.Value = TouchLimit;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159182));
            row.Properties.Caption = StringResources.GetString(159215);
            row.Properties.Value = MinDrawLimit;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159270));
            row.Properties.Caption = StringResources.GetString(159309);
            row.Properties.RowEdit = grid.RepositoryItems[iBoolCombo];
            row.Properties.Value = SelectPickingInside;
            category.ChildRows.Add(row);


            row = new EditorRow(StringResources.GetString(159352));
            row.Properties.Caption = StringResources.GetString(159381);
            row.Properties.Value = SplineSegs;
            category.ChildRows.Add(row);


            row = new EditorRow(StringResources.GetString(159412));
            row.Properties.Caption = StringResources.GetString(159435);
            row.Properties.Value = ArcSegs;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159460));
            row.Properties.Caption = StringResources.GetString(159497);
            row.Properties.Value = SegmentCurvePoints;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159538));
            row.Properties.Caption = StringResources.GetString(159569);
            row.Properties.Value = EllipseSegs;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159602));
            row.Properties.Caption = StringResources.GetString(159619);
            row.Properties.RowEdit = grid.RepositoryItems[iArcStyleCombo];
            // The row value is the string from ArcStyle, matching one of the names loaded into the
            // combo at setup.
            row.Properties.Value = ArcStyle;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159638));
            row.Properties.Caption = StringResources.GetString(159661);
            row.Properties.Value = NumDecimals;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159700));
            row.Properties.Caption = StringResources.GetString(159725);
            row.Properties.RowEdit = grid.RepositoryItems[iArcPolyCombo];
            // Fill runs on the freshly created combo item on every PopulateGrid call, so its items
            // are not added twice across refreshes.
            ComboBoxFiller.Fill(grid.RepositoryItems[iArcPolyCombo] as DevExpress.XtraEditors.Repository.RepositoryItemComboBox);
            // The value is the short SymbolMarker. How it matches the combo items depends on what
            // ComboBoxFiller.Fill loads.
            row.Properties.Value = SymbolMarker;
            category.ChildRows.Add(row);

            grid.Rows.Add(category);

            // The third category groups the rubber-band pen weight, the rubber-band colors and the
            // full-view cursor color. Every row except the pen weight uses the shared color
            // editor.
            category = new CategoryRow(StringResources.GetString(159752));

            row = new EditorRow(StringResources.GetString(159781));
            row.Properties.Caption = StringResources.GetString(159812);
            row.Properties.Value = RubberPenWeight;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159847));
            row.Properties.Caption = StringResources.GetString(159876);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = RubberColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159909));
            row.Properties.Caption = StringResources.GetString(159940);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = RubberFillColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(159975));
            row.Properties.Caption = StringResources.GetString(160018);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = RubberFillColorRotate;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160067));
            row.Properties.Caption = StringResources.GetString(160110);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = RubberCrossFrameColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160159));
            row.Properties.Caption = StringResources.GetString(160198);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = RubberColorAuxLines;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160255));
            row.Properties.Caption = StringResources.GetString(160294);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = FullViewCursorColor;
            category.ChildRows.Add(row);

            grid.Rows.Add(category);

            // The fourth category holds the control-point colors, all using the shared color
            // editor, and ends with the boolean show-number row on the check edit.
            category = new CategoryRow(StringResources.GetString(160337));

            row = new EditorRow(StringResources.GetString(160366));
            row.Properties.Caption = StringResources.GetString(160409);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = ControlPointsPenColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160450));
            row.Properties.Caption = StringResources.GetString(160507);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = ControlPointNodeEndFillColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160556));
            row.Properties.Caption = StringResources.GetString(160617);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = ControlPointNodeStartFillColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160670));
            row.Properties.Caption = StringResources.GetString(160735);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = ControlPointRotateStartFillColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160792));
            row.Properties.Caption = StringResources.GetString(160853);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = ControlPointRotateEndFillColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(160906));
            row.Properties.Caption = StringResources.GetString(160959);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = ControlPointsDisabledColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(161018));
            row.Properties.Caption = StringResources.GetString(161079);
            row.Properties.RowEdit = grid.RepositoryItems[iColorCombo];
            row.Properties.Value = ControlPointsDisabledFillColor;
            category.ChildRows.Add(row);

            row = new EditorRow(StringResources.GetString(161148));
            row.Properties.Caption = StringResources.GetString(161195);
            row.Properties.RowEdit = grid.RepositoryItems[iBoolCombo];
            row.Properties.Value = ControlPointsShowNumber;
            category.ChildRows.Add(row);

            // This is the last category added, so it appears at the bottom of the grid.
            grid.Rows.Add(category);

            #endregion


        }


        /// <summary>
        /// Public, so code outside the setters can also raise SettingsChanged. It does nothing when
        /// no handler is subscribed. Otherwise handlers run synchronously before the setter
        /// returns, and an exception thrown by a handler propagates out of the setter after the
        /// preference is already stored.
        /// </summary>
        public void OnSettingsChanged()
        {
            if (SettingsChanged != null)
            {
                EventArgs e = new EventArgs();
                SettingsChanged(this, e);
            }
        }
        #endregion

    }
}
