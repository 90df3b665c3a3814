/*
 * Edits one EventScale through a modal dialog. EnterDialog copies the event's values into the
 * editors, lists every area-guide shape found in the host drawing's layers, and hides the grid
 * while the dialog is open. It restores the grid once the dialog closes. Only an OK result, from
 * the button labelled Apply, makes EnterDialog write the editor values back onto the event. The
 * trigger selection decides whether the shape box can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;

namespace Animator.MediaDrawEditor.GlobalEditors {
  /// <summary>
	/// Sets shape's scale Animation.
	/// </summary>
  public class Frm_EventScale : XtraForm {
    #region Construction

    /// <summary>
    /// Default Constructor
    /// </summary>
    public Frm_EventScale() {
      InitializeComponent();

    }

    #endregion

    #region Public Functions

    /// <summary>
    /// Enteres the dialog.
    /// </summary>
    public DialogResult EnterDialog(EventScale es) {

      _shapeComboBoxEdit.Enabled = false;
      _shapeComboBoxEdit.EditValue = es.ShapeName;
      // Items are added on every call, so the form is meant to be entered once. The enum names
      // fill the list in declaration order, and the index is cast to and from EventTrigger, so
      // list positions match values only while the members are numbered 0, 1, 2 and so on.
      _triggercomboBoxEdit.Properties.Items.AddRange(System.Enum.GetNames(typeof(EventTrigger)));
      _triggercomboBoxEdit.SelectedIndex = (byte)es.Trigger;
      _triggercomboBoxEdit.Enabled = false;

      _checkEdit.Checked = es.Enabled;
      _tbxDelay.EditValue = es.Delay;
      _tbxDuration.EditValue = es.Duration;

      //reacts to the mouse position fiercely while the events are animated. So I turn it off for this time.
      Boolean showGridValue = Globals.Preferences.GridInfo.ShowGrid;
      // The saved value is put back right after ShowDialog returns, whatever the result.
      Globals.Preferences.GridInfo.ShowGrid = false;

      _easingFunctionControl.EnterControl(es);

      // Deleted entries are skipped. Each area-guide shape is listed as a formatted string; for
      // example, layer "L1" and shape "G" give "Layer: L1 , Shape: G".
      foreach (Layer layer in EditorSession.Host.SourceCad.Layers) {
        IShapeEnumerator iter = layer.GetEnumerator();
        iter.Reset();
        while (iter.MoveNext()) {
          if (iter.IsDeleted) continue;
          BaseShape shape = iter.LoadShape();
          if (shape is MediaAreaGuideShape) {
            _tbAreaGuide.Properties.Items.Add(string.Format("Layer: {0} , Shape: {1}", layer.Name, shape.Name));
          }
        }
        layer.CancelFilter();
      }
      // IndexOf returns -1 when the stored name is not one of the formatted strings, which leaves
      // the box with no selection. A name saved by this dialog has the same format, so it matches
      // while that layer and shape still exist.
      _tbAreaGuide.SelectedIndex = _tbAreaGuide.Properties.Items.IndexOf(es.AreaGuideShapeName);

      String[] str = System.Enum.GetNames(typeof(ScaleAxis));
      for (int i = 0; i < str.Length; i++) {
        _cbScaleAxis.Properties.Items.Add(str[i]);
      }
      // Same index-to-enum mapping as the trigger list, relying on ScaleAxis members being
      // numbered from zero.
      _cbScaleAxis.SelectedIndex = (int)es.ScaleAxis;
      _tbxFrom.EditValue = es.ScaleFrom;
      _tbxTo.EditValue = es.ScaleTo;

      // Runs the handler by hand so the shape box follows the loaded trigger. Index 0 keeps it
      // disabled and any later index enables it, which overrides the Enabled = false set above.
      _triggercomboBoxEdit_SelectedIndexChanged(_triggercomboBoxEdit, EventArgs.Empty);

      DialogResult result = ShowDialog();
      Globals.Preferences.GridInfo.ShowGrid = showGridValue;

      // On Cancel or any other non-OK result the event's fields are not written here.
      if (DialogResult.OK != result) {
        return result;
      }

      es.Enabled= _checkEdit.Checked;
      // The delay and duration masks allow only digits or nothing; an empty box stores 0 and a
      // very long number overflows Int32.
      es.Delay = _tbxDelay.Text.Length == 0 ? 0 : Convert.ToInt32(_tbxDelay.EditValue);
      es.Duration = _tbxDuration.Text.Length == 0 ? 0 : Convert.ToInt32(_tbxDuration.EditValue);
      es.EasingFunction = _easingFunctionControl.SelectedEasing;
      es.ScaleAxis = (ScaleAxis)_cbScaleAxis.SelectedIndex;
      // The From and To boxes have no mask; an empty or non-numeric entry keeps the previous value.
      double scale;
      if (double.TryParse(_tbxFrom.Text, out scale)) es.ScaleFrom = scale;
      if (double.TryParse(_tbxTo.Text, out scale)) es.ScaleTo = scale;
      // A cleared selection, from the delete button or a name that was not found, stores an empty
      // string.
      es.AreaGuideShapeName = _tbAreaGuide.SelectedItem != null?_tbAreaGuide.SelectedItem.ToString():string.Empty;
      es.Trigger = (EventTrigger)_triggercomboBoxEdit.SelectedIndex;
      // If the delete button cleared the box, EditValue is null and Convert.ToString returns an
      // empty string.
      es.ShapeName = Convert.ToString(_shapeComboBoxEdit.EditValue);

      return result;
    }

    #endregion

    #region Private Functions

    private void tb_AreaGuide_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
      // Only the delete button is handled; the dropdown button keeps its default behaviour.
      if(e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete){return;}
      _tbAreaGuide.SelectedIndex = -1;
    }

    private void _shapeComboBoxEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
      if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) {
        _shapeComboBoxEdit.EditValue = null;
      }
    }

    private void _triggercomboBoxEdit_SelectedIndexChanged(object sender, EventArgs e) {
      // The shape box is usable for every trigger except the first one in the list.
      _shapeComboBoxEdit.Enabled = _triggercomboBoxEdit.SelectedIndex > 0;
    }

    #endregion

    #region CodeMannaged Functions

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (null != components)  components.Dispose();     }
      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      DevExpress.Utils.SerializableAppearanceObject buttonEditSerializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject comboBoxEditSerializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventScale));
      this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this._shapeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this._triggercomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this._checkEdit = new DevExpress.XtraEditors.CheckEdit();
      this._easingFunctionControl = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
      this._tbxTo = new DevExpress.XtraEditors.TextEdit();
      this._tbxDuration = new DevExpress.XtraEditors.TextEdit();
      this._tbxDelay = new DevExpress.XtraEditors.TextEdit();
      this._cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this._OkSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this._tbxFrom = new DevExpress.XtraEditors.TextEdit();
      this._cbScaleAxis = new DevExpress.XtraEditors.ComboBoxEdit();
      this._tbAreaGuide = new DevExpress.XtraEditors.ComboBoxEdit();
      this._rootLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._areaGuideLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._scaleAxisLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._fromLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._okLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
      this._cancelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._delayLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._durationLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._toLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._easingLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._enabledLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._triggerLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._shapeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
      this._layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._shapeComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._triggercomboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._checkEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxTo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxDuration.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxDelay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxFrom.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._cbScaleAxis.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbAreaGuide.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._areaGuideLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._scaleAxisLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._fromLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._okLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._emptySpaceItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._cancelLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._delayLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._durationLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._toLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._easingLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._enabledLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._triggerLayoutItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._shapeLayoutItem)).BeginInit();
      this.SuspendLayout();
      // 
      // _layoutControl
      // 
      this._layoutControl.Controls.Add(this._shapeComboBoxEdit);
      this._layoutControl.Controls.Add(this._triggercomboBoxEdit);
      this._layoutControl.Controls.Add(this._checkEdit);
      this._layoutControl.Controls.Add(this._easingFunctionControl);
      this._layoutControl.Controls.Add(this._tbxTo);
      this._layoutControl.Controls.Add(this._tbxDuration);
      this._layoutControl.Controls.Add(this._tbxDelay);
      this._layoutControl.Controls.Add(this._cancelSimpleButton);
      this._layoutControl.Controls.Add(this._OkSimpleButton);
      this._layoutControl.Controls.Add(this._tbxFrom);
      this._layoutControl.Controls.Add(this._cbScaleAxis);
      this._layoutControl.Controls.Add(this._tbAreaGuide);
      this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._layoutControl.Location = new System.Drawing.Point(0, 0);
      this._layoutControl.Name = "_layoutControl";
      this._layoutControl.OptionsView.AllowHotTrack = true;
      this._layoutControl.Root = this._rootLayoutGroup;
      this._layoutControl.Size = new System.Drawing.Size(488, 446);
      this._layoutControl.TabIndex = 0;
      this._layoutControl.Text = "_layoutControl";
      // 
      // _shapeComboBoxEdit
      // 
      this._shapeComboBoxEdit.Location = new System.Drawing.Point(135, 60);
      this._shapeComboBoxEdit.Name = "_shapeComboBoxEdit";
      this._shapeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonEditSerializableAppearanceObject1, "", null, null, true)});
      this._shapeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this._shapeComboBoxEdit.Size = new System.Drawing.Size(341, 20);
      this._shapeComboBoxEdit.StyleController = this._layoutControl;
      this._shapeComboBoxEdit.TabIndex = 46;
      this._shapeComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._shapeComboBoxEdit_ButtonClick);
      // 
      // _triggercomboBoxEdit
      // 
      this._triggercomboBoxEdit.Location = new System.Drawing.Point(216, 12);
      this._triggercomboBoxEdit.Name = "_triggercomboBoxEdit";
      this._triggercomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this._triggercomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this._triggercomboBoxEdit.Size = new System.Drawing.Size(260, 20);
      this._triggercomboBoxEdit.StyleController = this._layoutControl;
      this._triggercomboBoxEdit.TabIndex = 48;
      this._triggercomboBoxEdit.SelectedIndexChanged += new System.EventHandler(this._triggercomboBoxEdit_SelectedIndexChanged);
      // 
      // _checkEdit
      // 
      this._checkEdit.Location = new System.Drawing.Point(12, 12);
      this._checkEdit.Name = "_checkEdit";
      this._checkEdit.Properties.Caption = "Enabled:";
      this._checkEdit.Size = new System.Drawing.Size(77, 19);
      this._checkEdit.StyleController = this._layoutControl;
      this._checkEdit.TabIndex = 45;
      // 
      // _easingFunctionControl
      // 
      this._easingFunctionControl.Location = new System.Drawing.Point(12, 84);
      this._easingFunctionControl.Name = "_easingFunctionControl";
      this._easingFunctionControl.Size = new System.Drawing.Size(464, 245);
      this._easingFunctionControl.TabIndex = 21;
      // 
      // _tbxTo
      // 
      this._tbxTo.Location = new System.Drawing.Point(369, 381);
      this._tbxTo.Name = "_tbxTo";
      this._tbxTo.Size = new System.Drawing.Size(107, 20);
      this._tbxTo.StyleController = this._layoutControl;
      this._tbxTo.TabIndex = 16;
      // 
      // _tbxDuration
      // 
      this._tbxDuration.Location = new System.Drawing.Point(369, 36);
      this._tbxDuration.Name = "_tbxDuration";
      this._tbxDuration.Properties.Mask.EditMask = "[0-9]*";
      this._tbxDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this._tbxDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
      this._tbxDuration.Size = new System.Drawing.Size(107, 20);
      this._tbxDuration.StyleController = this._layoutControl;
      this._tbxDuration.TabIndex = 15;
      // 
      // _tbxDelay
      // 
      this._tbxDelay.Location = new System.Drawing.Point(135, 36);
      this._tbxDelay.Name = "_tbxDelay";
      this._tbxDelay.Properties.Mask.EditMask = "[0-9]*";
      this._tbxDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this._tbxDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
      this._tbxDelay.Size = new System.Drawing.Size(107, 20);
      this._tbxDelay.StyleController = this._layoutControl;
      this._tbxDelay.TabIndex = 14;
      // 
      // _cancelSimpleButton
      // 
      this._cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this._cancelSimpleButton.Location = new System.Drawing.Point(368, 405);
      this._cancelSimpleButton.Name = "_cancelSimpleButton";
      this._cancelSimpleButton.Size = new System.Drawing.Size(108, 29);
      this._cancelSimpleButton.StyleController = this._layoutControl;
      this._cancelSimpleButton.TabIndex = 13;
      this._cancelSimpleButton.Text = "Cancel";
      // 
      // _OkSimpleButton
      // 
      this._OkSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this._OkSimpleButton.Location = new System.Drawing.Point(265, 405);
      this._OkSimpleButton.Name = "_OkSimpleButton";
      this._OkSimpleButton.Size = new System.Drawing.Size(99, 29);
      this._OkSimpleButton.StyleController = this._layoutControl;
      this._OkSimpleButton.TabIndex = 12;
      this._OkSimpleButton.Text = "Apply";
      // 
      // _tbxFrom
      // 
      this._tbxFrom.Location = new System.Drawing.Point(135, 381);
      this._tbxFrom.Name = "_tbxFrom";
      this._tbxFrom.Size = new System.Drawing.Size(107, 20);
      this._tbxFrom.StyleController = this._layoutControl;
      this._tbxFrom.TabIndex = 8;
      // 
      // _cbScaleAxis
      // 
      this._cbScaleAxis.Location = new System.Drawing.Point(135, 357);
      this._cbScaleAxis.Name = "_cbScaleAxis";
      this._cbScaleAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this._cbScaleAxis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this._cbScaleAxis.Size = new System.Drawing.Size(341, 20);
      this._cbScaleAxis.StyleController = this._layoutControl;
      this._cbScaleAxis.TabIndex = 6;
      // 
      // _tbAreaGuide
      // 
      this._tbAreaGuide.Location = new System.Drawing.Point(135, 333);
      this._tbAreaGuide.Name = "_tbAreaGuide";
      this._tbAreaGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), comboBoxEditSerializableAppearanceObject1, "", null, null, true)});
      this._tbAreaGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this._tbAreaGuide.Size = new System.Drawing.Size(341, 20);
      this._tbAreaGuide.StyleController = this._layoutControl;
      this._tbAreaGuide.TabIndex = 5;
      this._tbAreaGuide.ToolTip = "Delete Data from the selection";
      this._tbAreaGuide.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tb_AreaGuide_ButtonClick);
      // 
      // _rootLayoutGroup
      // 
      this._rootLayoutGroup.CustomizationFormText = "Scale event";
      this._rootLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._areaGuideLayoutItem,
            this._scaleAxisLayoutItem,
            this._fromLayoutItem,
            this._okLayoutItem,
            this._emptySpaceItem,
            this._cancelLayoutItem,
            this._delayLayoutItem,
            this._durationLayoutItem,
            this._toLayoutItem,
            this._easingLayoutItem,
            this._enabledLayoutItem,
            this._triggerLayoutItem,
            this._shapeLayoutItem});
      this._rootLayoutGroup.Location = new System.Drawing.Point(0, 0);
      this._rootLayoutGroup.Name = "_rootLayoutGroup";
      this._rootLayoutGroup.Size = new System.Drawing.Size(488, 446);
      this._rootLayoutGroup.Text = "_rootLayoutGroup";
      this._rootLayoutGroup.TextVisible = false;
      // 
      // _areaGuideLayoutItem
      // 
      this._areaGuideLayoutItem.Control = this._tbAreaGuide;
      this._areaGuideLayoutItem.CustomizationFormText = "Track: ";
      this._areaGuideLayoutItem.Location = new System.Drawing.Point(0, 321);
      this._areaGuideLayoutItem.Name = "_areaGuideLayoutItem";
      this._areaGuideLayoutItem.Size = new System.Drawing.Size(468, 24);
      this._areaGuideLayoutItem.Text = "Track: ";
      this._areaGuideLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // _scaleAxisLayoutItem
      // 
      this._scaleAxisLayoutItem.Control = this._cbScaleAxis;
      this._scaleAxisLayoutItem.CustomizationFormText = "Scale Axis: ";
      this._scaleAxisLayoutItem.Location = new System.Drawing.Point(0, 345);
      this._scaleAxisLayoutItem.Name = "_scaleAxisLayoutItem";
      this._scaleAxisLayoutItem.Size = new System.Drawing.Size(468, 24);
      this._scaleAxisLayoutItem.Text = "Scale Axis: ";
      this._scaleAxisLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // _fromLayoutItem
      // 
      this._fromLayoutItem.Control = this._tbxFrom;
      this._fromLayoutItem.CustomizationFormText = "From:";
      this._fromLayoutItem.Location = new System.Drawing.Point(0, 369);
      this._fromLayoutItem.Name = "_fromLayoutItem";
      this._fromLayoutItem.Size = new System.Drawing.Size(234, 24);
      this._fromLayoutItem.Text = "From: ";
      this._fromLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // _okLayoutItem
      // 
      this._okLayoutItem.Control = this._OkSimpleButton;
      this._okLayoutItem.CustomizationFormText = "_okLayoutItem";
      this._okLayoutItem.Location = new System.Drawing.Point(253, 393);
      this._okLayoutItem.MaxSize = new System.Drawing.Size(103, 33);
      this._okLayoutItem.MinSize = new System.Drawing.Size(103, 33);
      this._okLayoutItem.Name = "_okLayoutItem";
      this._okLayoutItem.Size = new System.Drawing.Size(103, 33);
      this._okLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this._okLayoutItem.Text = "_okLayoutItem";
      this._okLayoutItem.TextSize = new System.Drawing.Size(0, 0);
      this._okLayoutItem.TextToControlDistance = 0;
      this._okLayoutItem.TextVisible = false;
      // 
      // _emptySpaceItem
      // 
      this._emptySpaceItem.CustomizationFormText = "_emptySpaceItem";
      this._emptySpaceItem.Location = new System.Drawing.Point(0, 393);
      this._emptySpaceItem.Name = "_emptySpaceItem";
      this._emptySpaceItem.Size = new System.Drawing.Size(253, 33);
      this._emptySpaceItem.Text = "_emptySpaceItem";
      this._emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
      // 
      // _cancelLayoutItem
      // 
      this._cancelLayoutItem.Control = this._cancelSimpleButton;
      this._cancelLayoutItem.CustomizationFormText = "_cancelLayoutItem";
      this._cancelLayoutItem.Location = new System.Drawing.Point(356, 393);
      this._cancelLayoutItem.MaxSize = new System.Drawing.Size(112, 33);
      this._cancelLayoutItem.MinSize = new System.Drawing.Size(112, 33);
      this._cancelLayoutItem.Name = "_cancelLayoutItem";
      this._cancelLayoutItem.Size = new System.Drawing.Size(112, 33);
      this._cancelLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this._cancelLayoutItem.Text = "_cancelLayoutItem";
      this._cancelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
      this._cancelLayoutItem.TextToControlDistance = 0;
      this._cancelLayoutItem.TextVisible = false;
      // 
      // _delayLayoutItem
      // 
      this._delayLayoutItem.Control = this._tbxDelay;
      this._delayLayoutItem.CustomizationFormText = "Start time: ";
      this._delayLayoutItem.Location = new System.Drawing.Point(0, 24);
      this._delayLayoutItem.Name = "_delayLayoutItem";
      this._delayLayoutItem.Size = new System.Drawing.Size(234, 24);
      this._delayLayoutItem.Text = "Start time: ";
      this._delayLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // _durationLayoutItem
      // 
      this._durationLayoutItem.Control = this._tbxDuration;
      this._durationLayoutItem.CustomizationFormText = "Duration";
      this._durationLayoutItem.Location = new System.Drawing.Point(234, 24);
      this._durationLayoutItem.Name = "_durationLayoutItem";
      this._durationLayoutItem.Size = new System.Drawing.Size(234, 24);
      this._durationLayoutItem.Text = "Duration: ";
      this._durationLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // _toLayoutItem
      // 
      this._toLayoutItem.Control = this._tbxTo;
      this._toLayoutItem.CustomizationFormText = "To:";
      this._toLayoutItem.Location = new System.Drawing.Point(234, 369);
      this._toLayoutItem.Name = "_toLayoutItem";
      this._toLayoutItem.Size = new System.Drawing.Size(234, 24);
      this._toLayoutItem.Text = "To:";
      this._toLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // _easingLayoutItem
      // 
      this._easingLayoutItem.Control = this._easingFunctionControl;
      this._easingLayoutItem.CustomizationFormText = "_easingLayoutItem";
      this._easingLayoutItem.Location = new System.Drawing.Point(0, 72);
      this._easingLayoutItem.Name = "_easingLayoutItem";
      this._easingLayoutItem.Size = new System.Drawing.Size(468, 249);
      this._easingLayoutItem.Text = "_easingLayoutItem";
      this._easingLayoutItem.TextSize = new System.Drawing.Size(0, 0);
      this._easingLayoutItem.TextToControlDistance = 0;
      this._easingLayoutItem.TextVisible = false;
      // 
      // _enabledLayoutItem
      // 
      this._enabledLayoutItem.Control = this._checkEdit;
      this._enabledLayoutItem.CustomizationFormText = "_enabledLayoutItem";
      this._enabledLayoutItem.Location = new System.Drawing.Point(0, 0);
      this._enabledLayoutItem.Name = "_enabledLayoutItem";
      this._enabledLayoutItem.Size = new System.Drawing.Size(81, 24);
      this._enabledLayoutItem.Text = "_enabledLayoutItem";
      this._enabledLayoutItem.TextSize = new System.Drawing.Size(0, 0);
      this._enabledLayoutItem.TextToControlDistance = 0;
      this._enabledLayoutItem.TextVisible = false;
      // 
      // _triggerLayoutItem
      // 
      this._triggerLayoutItem.Control = this._triggercomboBoxEdit;
      this._triggerLayoutItem.CustomizationFormText = "Trigger:";
      this._triggerLayoutItem.Location = new System.Drawing.Point(81, 0);
      this._triggerLayoutItem.Name = "_triggerLayoutItem";
      this._triggerLayoutItem.Size = new System.Drawing.Size(387, 24);
      this._triggerLayoutItem.Text = "Trigger:";
      this._triggerLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // _shapeLayoutItem
      // 
      this._shapeLayoutItem.Control = this._shapeComboBoxEdit;
      this._shapeLayoutItem.CustomizationFormText = "_shapeLayoutItem";
      this._shapeLayoutItem.Location = new System.Drawing.Point(0, 48);
      this._shapeLayoutItem.Name = "_shapeLayoutItem";
      this._shapeLayoutItem.Size = new System.Drawing.Size(468, 24);
      this._shapeLayoutItem.Text = "_shapeLayoutItem";
      this._shapeLayoutItem.TextSize = new System.Drawing.Size(119, 13);
      // 
      // Frm_EventScale
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(488, 446);
      this.Controls.Add(this._layoutControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Frm_EventScale";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Scale event";
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
      this._layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._shapeComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._triggercomboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._checkEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxTo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxDuration.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxDelay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbxFrom.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._cbScaleAxis.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._tbAreaGuide.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._areaGuideLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._scaleAxisLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._fromLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._okLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._emptySpaceItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._cancelLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._delayLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._durationLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._toLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._easingLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._enabledLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._triggerLayoutItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._shapeLayoutItem)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Private Fields

    /// <summary>
    /// Nothing in InitializeComponent assigns this, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraLayout.LayoutControl _layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutGroup;
    private DevExpress.XtraEditors.TextEdit _tbxTo;
    private DevExpress.XtraEditors.ComboBoxEdit _tbAreaGuide;
    private DevExpress.XtraEditors.ComboBoxEdit _cbScaleAxis;
    private DevExpress.XtraLayout.LayoutControlItem _areaGuideLayoutItem;
    private DevExpress.XtraLayout.LayoutControlItem _scaleAxisLayoutItem;
    private DevExpress.XtraLayout.LayoutControlItem _fromLayoutItem;
    private DevExpress.XtraEditors.SimpleButton _cancelSimpleButton;
    private DevExpress.XtraEditors.SimpleButton _OkSimpleButton;
    private DevExpress.XtraLayout.LayoutControlItem _okLayoutItem;
    private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceItem;
    private DevExpress.XtraLayout.LayoutControlItem _cancelLayoutItem;
    private DevExpress.XtraEditors.TextEdit _tbxDuration;
    private DevExpress.XtraEditors.TextEdit _tbxDelay;
    private DevExpress.XtraLayout.LayoutControlItem _delayLayoutItem;
    private DevExpress.XtraLayout.LayoutControlItem _durationLayoutItem;
    private DevExpress.XtraEditors.TextEdit _tbxFrom;
    private DevExpress.XtraLayout.LayoutControlItem _toLayoutItem;
    private UserControl_Easing _easingFunctionControl;
    private DevExpress.XtraLayout.LayoutControlItem _easingLayoutItem;
    private DevExpress.XtraEditors.CheckEdit _checkEdit;
    private DevExpress.XtraLayout.LayoutControlItem _enabledLayoutItem;
    private DevExpress.XtraEditors.ComboBoxEdit _triggercomboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlItem _triggerLayoutItem;
    private DevExpress.XtraEditors.ComboBoxEdit _shapeComboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlItem _shapeLayoutItem;

    #endregion
  }
}
