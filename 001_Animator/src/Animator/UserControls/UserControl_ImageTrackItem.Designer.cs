namespace Animator.UserControls {
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public class UserControl_ImageTrackItem : DevExpress.XtraEditors.XtraUserControl {
        
        private VideoTimeline.TracksCore.Track _mParent;
        
        private int _mTrackItemIndex;
        
        private bool _mSuppressChanges = false;
        
        private System.ComponentModel.IContainer components = null;
        
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        
        private DevExpress.XtraEditors.SpinEdit spinEdit_TrackStart;
        
        private DevExpress.XtraEditors.SpinEdit spinEdit_TrackDuration;
        
        private DevExpress.XtraEditors.SimpleButton button_Extend;
        
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ZoomMode;
        
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_ImageFile;
        
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ImageFile;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ZoomMode;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_TrackStart;
        
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Button;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DurationStart;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ExtendDuration;
        
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Advanced;
        
        private DevExpress.XtraEditors.SimpleButton button_SetToDefaultPosSize;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Reset;
        
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_fieldName;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FieldName;
        
        private DevExpress.XtraEditors.SpinEdit spinEdit_ChromaKey_SoftenGreen;
        
        private DevExpress.XtraEditors.SpinEdit spinEdit_ChromaKey_AlphaFunction_UpperBound;
        
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ChromaKeyType;
        
        private DevExpress.XtraEditors.SpinEdit spinEdit_ChromaKey_AlphaFunction_LowBound;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ChromaKeyType;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ChromaKey_AlphaLowerBound;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ChromaKey_AlphaUpperBound;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ChromaKey_SoftenGreen;
        
        private DevExpress.XtraEditors.CheckEdit checkEdit_Repatable;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Reppeatable;
        
        private DevExpress.XtraEditors.CheckEdit checkEdit_ApplyRandomTransitionAtStart;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ApplyRandomTransitionAtStart;
        
        private DevExpress.XtraEditors.CheckEdit checkEdit_ApplyRandomTransitionAtEnd;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ApplyRandomTransitionAtEnd;
        
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_ImageUrl;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ImageUrl;
        
        private DevExpress.XtraEditors.CheckEdit checkEdit_AsData;
        
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AsData;
        
        public UserControl_ImageTrackItem() {
            this.InitializeComponent();
        }
        
        public void UpdateControl(VideoTimeline.TracksCore.Track track, int oid) {
            this._mParent = track;
            this._mTrackItemIndex = oid;
            VideoTimeline.TrackItems.ImageTrackItem item = track.LoadTrackItem(oid) as VideoTimeline.TrackItems.ImageTrackItem;
            if ((item == null)) {
                return;
            }
            this.openFileDialog1.InitialDirectory = Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath;
            this._mSuppressChanges = true;
            this.buttonEdit_ImageFile.Text = ((Lorbefen.MediaGis.Core.ImageShape)(item.ImageShape)).ImageName;
            this.buttonEdit_ImageUrl.Text = item.ImageShape.ImageUrl;
            this.checkEdit_AsData.Checked = item.ImageShape.AsDataUrl;
            this.spinEdit_TrackStart.Value = Convert.ToDecimal(item.TrackStart.TotalMilliseconds);
            this.spinEdit_TrackDuration.Value = Convert.ToDecimal(item.Duration.TotalMilliseconds);
            this.comboBoxEdit_ZoomMode.SelectedIndex = ((int)(item.ZoomMode));
            this.checkEdit_ApplyRandomTransitionAtStart.Checked = item.ApplyRandomTransitionAtStart;
            this.checkEdit_ApplyRandomTransitionAtEnd.Checked = item.ApplyRandomTransitionAtEnd;
            this.checkEdit_Repatable.Checked = item.Repeatable;

            this.comboBoxEdit_fieldName.EditValue = item.FieldName;
            this.comboBoxEdit_fieldName.Properties.Items.Clear();
            foreach (string s in Licensing.Program.FieldSettings.ImageFields) {
                int idx = this.comboBoxEdit_fieldName.Properties.Items.Add(s);
            }

            this.comboBoxEdit_ChromaKeyType.Properties.Items.Clear();
            foreach (string s in System.Enum.GetNames(typeof(VideoTimeline.ImageFilter.ChromaKeyType)))
            {
                int idx = this.comboBoxEdit_ChromaKeyType.Properties.Items.Add(s);
            }
            this.comboBoxEdit_ChromaKeyType.SelectedIndex = comboBoxEdit_ChromaKeyType.Properties.Items.IndexOf(item.ImageShape.ChromaKey.ChromaType.ToString());
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.EditValue = item.ImageShape.ChromaKey.AlphaFunction_LowBound;
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.EditValue = item.ImageShape.ChromaKey.AlphaFunction_UpperBound;
            this.spinEdit_ChromaKey_SoftenGreen.EditValue = item.ImageShape.ChromaKey.SoftenGreen;

            this._mSuppressChanges = false;
        }
        
        public void UpdateTrackItem() {
            VideoTimeline.TrackItems.ImageTrackItem item = this._mParent.LoadTrackItem(this._mTrackItemIndex) as VideoTimeline.TrackItems.ImageTrackItem;
            if ((item == null)) {
                return;
            }

            System.TimeSpan newTrackStart = System.TimeSpan.FromMilliseconds(System.Convert.ToDouble(this.spinEdit_TrackStart.Value));

            item.ImageShape.ImageName = this.buttonEdit_ImageFile.Text;
            item.ImageShape.ImageUrl = this.buttonEdit_ImageUrl.Text;
            item.ImageShape.AsDataUrl = checkEdit_AsData.Checked;
            item.ZoomMode = ((VideoTimeline.TrackItems.ZoomMode)(System.Math.Max(this.comboBoxEdit_ZoomMode.SelectedIndex, 0)));
            item.TrackStart = newTrackStart;
            item.Duration = System.TimeSpan.FromMilliseconds(System.Convert.ToDouble(this.spinEdit_TrackDuration.Value));
            item.FieldName = comboBoxEdit_fieldName.Text;
            item.ApplyRandomTransitionAtStart = this.checkEdit_ApplyRandomTransitionAtStart.Checked;
            item.ApplyRandomTransitionAtEnd = this.checkEdit_ApplyRandomTransitionAtEnd.Checked;
            item.Repeatable = this.checkEdit_Repatable.Checked;

            item.ImageShape.ChromaKey.ChromaType =  (VideoTimeline.ImageFilter.ChromaKeyType)this.comboBoxEdit_ChromaKeyType.SelectedIndex;
            item.ImageShape.ChromaKey.AlphaFunction_LowBound = System.Convert.ToInt32(this.spinEdit_ChromaKey_AlphaFunction_LowBound.EditValue);
            item.ImageShape.ChromaKey.AlphaFunction_UpperBound = System.Convert.ToInt32(this.spinEdit_ChromaKey_AlphaFunction_UpperBound.EditValue);
            item.ImageShape.ChromaKey.SoftenGreen = System.Convert.ToByte(System.Math.Max(System.Math.Min(System.Convert.ToDecimal(this.spinEdit_ChromaKey_SoftenGreen.EditValue), byte.MaxValue), byte.MinValue));

            this._mParent.UpdateTrackItem(this._mTrackItemIndex, item);

            UserControl_TracksEditor tracksControl = Licensing.Program.MainWindow.TracksEditorControl;
            tracksControl.TrackControl.Repaint();
            if (tracksControl.Commander.DefaultAction is VideoTimeline.CommanderCore.TrackDefaultAction)
            {
                VideoTimeline.CommanderCore.TrackDefaultAction action = tracksControl.Commander.DefaultAction as VideoTimeline.CommanderCore.TrackDefaultAction;
                action.UpdateSizerPos();
            }

            Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
            Licensing.Program.MainWindow.CreatePreviewShapeEditor();
        }
        
        private void buttonEdit_ImageFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            this.openFileDialog1.FileName = this.buttonEdit_ImageFile.Text;
            if ((this.openFileDialog1.ShowDialog() != DialogResult.OK)) {
                return;
            }
            this.buttonEdit_ImageFile.Text = this.openFileDialog1.FileName;
        }
        
        private void simpleButton_Extend_Click(object sender, EventArgs e) {
            VideoTimeline.TrackItems.ImageTrackItem item = this._mParent.LoadTrackItem(this._mTrackItemIndex) as VideoTimeline.TrackItems.ImageTrackItem;
            if ((item == null)) {
                return;
            }

            item.ImageShape.BeginUpdate();           
            item.ImageShape.Points[0] = Lorbefen.MediaGis.Core.PointReal.Empty;
            item.ImageShape.Points[1] = Lorbefen.MediaGis.Core.PointReal.Empty;
            item.ImageShape.UpdateBounds(Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Grapher);

            item.EndUpdate();           

            this._mParent.UpdateTrackItem(this._mTrackItemIndex, item);
            Licensing.Program.MainWindow.TracksEditorControl.TrackControl.Repaint();
            Licensing.Program.MainWindow.CreatePreviewShapeEditor();
        }
        
        private void groupBox_AddImage_Enter(object sender, EventArgs e) {
            Licensing.Program.MainWindow.EditSelection();
        }
        
        private void updateOnChange(object sender, EventArgs e) {
            if (this._mSuppressChanges) {
                return;
            }
            this.UpdateTrackItem();
        }
        
        private void buttonEdit_ImageUrl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if ((e.Button.Kind != ButtonPredefines.Ellipsis)) {
                return;
            }

            using(Animator.MediaDrawEditor.GlobalEditors.Frm_ImageUrl dlg = new Animator.MediaDrawEditor.GlobalEditors.Frm_ImageUrl())
            {
                string url = dlg.EnterDialog(this.buttonEdit_ImageUrl.Text);
                if(string.IsNullOrEmpty(url)){
                    return;
                }
                this.buttonEdit_ImageUrl.Text=url;
                DevExpress.XtraEditors.ButtonEdit btn = sender as DevExpress.XtraEditors.ButtonEdit;
                btn.Text = url;
            }
        }       
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_AsData = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_ImageUrl = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEdit_ApplyRandomTransitionAtEnd = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ApplyRandomTransitionAtStart = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Repatable = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_ChromaKey_SoftenGreen = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_fieldName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_ChromaKeyType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_ChromaKey_AlphaFunction_LowBound = new DevExpress.XtraEditors.SpinEdit();
            this.button_SetToDefaultPosSize = new DevExpress.XtraEditors.SimpleButton();
            this.spinEdit_TrackStart = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_TrackDuration = new DevExpress.XtraEditors.SpinEdit();
            this.button_Extend = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_ZoomMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonEdit_ImageFile = new DevExpress.XtraEditors.ButtonEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ImageFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ZoomMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_TrackStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Button = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_DurationStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Reset = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ExtendDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Advanced = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Reppeatable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ApplyRandomTransitionAtStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ApplyRandomTransitionAtEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ChromaKey_SoftenGreen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ChromaKey_AlphaLowerBound = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ChromaKey_AlphaUpperBound = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ChromaKeyType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ImageUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_FieldName = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.layoutControlItem_AsData = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AsData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ImageUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ApplyRandomTransitionAtEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ApplyRandomTransitionAtStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Repatable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ChromaKey_SoftenGreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_fieldName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ChromaKeyType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ChromaKey_AlphaFunction_LowBound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TrackStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TrackDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ZoomMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ImageFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ImageFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ZoomMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_TrackStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DurationStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ExtendDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Advanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reppeatable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ApplyRandomTransitionAtStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ApplyRandomTransitionAtEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKey_SoftenGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKey_AlphaLowerBound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKey_AlphaUpperBound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKeyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ImageUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AsData)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_AsData);
            this.layoutControl1.Controls.Add(this.buttonEdit_ImageUrl);
            this.layoutControl1.Controls.Add(this.checkEdit_ApplyRandomTransitionAtEnd);
            this.layoutControl1.Controls.Add(this.checkEdit_ApplyRandomTransitionAtStart);
            this.layoutControl1.Controls.Add(this.checkEdit_Repatable);
            this.layoutControl1.Controls.Add(this.spinEdit_ChromaKey_SoftenGreen);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_fieldName);
            this.layoutControl1.Controls.Add(this.spinEdit_ChromaKey_AlphaFunction_UpperBound);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_ChromaKeyType);
            this.layoutControl1.Controls.Add(this.spinEdit_ChromaKey_AlphaFunction_LowBound);
            this.layoutControl1.Controls.Add(this.button_SetToDefaultPosSize);
            this.layoutControl1.Controls.Add(this.spinEdit_TrackStart);
            this.layoutControl1.Controls.Add(this.spinEdit_TrackDuration);
            this.layoutControl1.Controls.Add(this.button_Extend);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_ZoomMode);
            this.layoutControl1.Controls.Add(this.buttonEdit_ImageFile);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(412, 425);
            this.layoutControl1.TabIndex = 1;
            // 
            // checkEdit_AsData
            // 
            this.checkEdit_AsData.Location = new System.Drawing.Point(12, 60);
            this.checkEdit_AsData.Name = "checkEdit_AsData";
            this.checkEdit_AsData.Properties.Caption = "Data Url";
            this.checkEdit_AsData.Size = new System.Drawing.Size(388, 19);
            this.checkEdit_AsData.StyleController = this.layoutControl1;
            this.checkEdit_AsData.TabIndex = 32;
            this.checkEdit_AsData.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // buttonEdit_ImageUrl
            // 
            this.buttonEdit_ImageUrl.Location = new System.Drawing.Point(146, 36);
            this.buttonEdit_ImageUrl.Name = "buttonEdit_ImageUrl";
            this.buttonEdit_ImageUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_ImageUrl.Size = new System.Drawing.Size(254, 20);
            this.buttonEdit_ImageUrl.StyleController = this.layoutControl1;
            this.buttonEdit_ImageUrl.TabIndex = 31;
            this.buttonEdit_ImageUrl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ImageUrl_ButtonClick);
            this.buttonEdit_ImageUrl.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // checkEdit_ApplyRandomTransitionAtEnd
            // 
            this.checkEdit_ApplyRandomTransitionAtEnd.Location = new System.Drawing.Point(12, 225);
            this.checkEdit_ApplyRandomTransitionAtEnd.Name = "checkEdit_ApplyRandomTransitionAtEnd";
            this.checkEdit_ApplyRandomTransitionAtEnd.Properties.Caption = "Apply random transition at end";
            this.checkEdit_ApplyRandomTransitionAtEnd.Size = new System.Drawing.Size(388, 19);
            this.checkEdit_ApplyRandomTransitionAtEnd.StyleController = this.layoutControl1;
            this.checkEdit_ApplyRandomTransitionAtEnd.TabIndex = 30;
            this.checkEdit_ApplyRandomTransitionAtEnd.ToolTip = "If checked, this Track Item will end with a random Transition (will be randomly ch" +
    "osen from the Transitions folder). ";
            this.checkEdit_ApplyRandomTransitionAtEnd.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // checkEdit_ApplyRandomTransitionAtStart
            // 
            this.checkEdit_ApplyRandomTransitionAtStart.Location = new System.Drawing.Point(12, 202);
            this.checkEdit_ApplyRandomTransitionAtStart.Name = "checkEdit_ApplyRandomTransitionAtStart";
            this.checkEdit_ApplyRandomTransitionAtStart.Properties.Caption = "Apply random transition at start";
            this.checkEdit_ApplyRandomTransitionAtStart.Size = new System.Drawing.Size(388, 19);
            this.checkEdit_ApplyRandomTransitionAtStart.StyleController = this.layoutControl1;
            this.checkEdit_ApplyRandomTransitionAtStart.TabIndex = 29;
            this.checkEdit_ApplyRandomTransitionAtStart.ToolTip = "If checked, this Track Item will end with a random Transition (will be randomly ch" +
    "osen from the Transitions folder). ";
            this.checkEdit_ApplyRandomTransitionAtStart.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // checkEdit_Repatable
            // 
            this.checkEdit_Repatable.Location = new System.Drawing.Point(12, 179);
            this.checkEdit_Repatable.Name = "checkEdit_Repatable";
            this.checkEdit_Repatable.Properties.Caption = "Repeatable TrackItem";
            this.checkEdit_Repatable.Size = new System.Drawing.Size(388, 19);
            this.checkEdit_Repatable.StyleController = this.layoutControl1;
            this.checkEdit_Repatable.TabIndex = 28;
            this.checkEdit_Repatable.ToolTip = "Duplicate this TrackItem to match the length of the Host-Track. Scales the \'Speed" +
    "Factor\' to have an identical duration.";
            this.checkEdit_Repatable.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // spinEdit_ChromaKey_SoftenGreen
            // 
            this.spinEdit_ChromaKey_SoftenGreen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_ChromaKey_SoftenGreen.Location = new System.Drawing.Point(159, 353);
            this.spinEdit_ChromaKey_SoftenGreen.Name = "spinEdit_ChromaKey_SoftenGreen";
            this.spinEdit_ChromaKey_SoftenGreen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ChromaKey_SoftenGreen.Properties.IsFloatValue = false;
            this.spinEdit_ChromaKey_SoftenGreen.Properties.Mask.EditMask = "N00";
            this.spinEdit_ChromaKey_SoftenGreen.Size = new System.Drawing.Size(228, 20);
            this.spinEdit_ChromaKey_SoftenGreen.StyleController = this.layoutControl1;
            this.spinEdit_ChromaKey_SoftenGreen.TabIndex = 27;
            this.spinEdit_ChromaKey_SoftenGreen.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // comboBoxEdit_fieldName
            // 
            this.comboBoxEdit_fieldName.Location = new System.Drawing.Point(146, 83);
            this.comboBoxEdit_fieldName.Name = "comboBoxEdit_fieldName";
            this.comboBoxEdit_fieldName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_fieldName.Size = new System.Drawing.Size(254, 20);
            this.comboBoxEdit_fieldName.StyleController = this.layoutControl1;
            this.comboBoxEdit_fieldName.TabIndex = 14;
            this.comboBoxEdit_fieldName.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // spinEdit_ChromaKey_AlphaFunction_UpperBound
            // 
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Location = new System.Drawing.Point(159, 329);
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Name = "spinEdit_ChromaKey_AlphaFunction_UpperBound";
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Properties.IsFloatValue = false;
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Properties.Mask.EditMask = "N00";
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Size = new System.Drawing.Size(228, 20);
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.StyleController = this.layoutControl1;
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.TabIndex = 25;
            this.spinEdit_ChromaKey_AlphaFunction_UpperBound.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // comboBoxEdit_ChromaKeyType
            // 
            this.comboBoxEdit_ChromaKeyType.Location = new System.Drawing.Point(159, 281);
            this.comboBoxEdit_ChromaKeyType.Name = "comboBoxEdit_ChromaKeyType";
            this.comboBoxEdit_ChromaKeyType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ChromaKeyType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_ChromaKeyType.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEdit_ChromaKeyType.StyleController = this.layoutControl1;
            this.comboBoxEdit_ChromaKeyType.TabIndex = 26;
            this.comboBoxEdit_ChromaKeyType.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // spinEdit_ChromaKey_AlphaFunction_LowBound
            // 
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.Location = new System.Drawing.Point(159, 305);
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.Name = "spinEdit_ChromaKey_AlphaFunction_LowBound";
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.Properties.IsFloatValue = false;
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.Properties.Mask.EditMask = "N00";
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.Size = new System.Drawing.Size(228, 20);
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.StyleController = this.layoutControl1;
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.TabIndex = 24;
            this.spinEdit_ChromaKey_AlphaFunction_LowBound.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // button_SetToDefaultPosSize
            // 
            this.button_SetToDefaultPosSize.Location = new System.Drawing.Point(206, 388);
            this.button_SetToDefaultPosSize.Name = "button_SetToDefaultPosSize";
            this.button_SetToDefaultPosSize.Size = new System.Drawing.Size(112, 22);
            this.button_SetToDefaultPosSize.StyleController = this.layoutControl1;
            this.button_SetToDefaultPosSize.TabIndex = 13;
            this.button_SetToDefaultPosSize.Text = "Reset (all)";
            this.button_SetToDefaultPosSize.ToolTip = "Resets the Size to its orginal size and the position to the bottom right. Deletes" +
    " all recorded Keyframes!";
            this.button_SetToDefaultPosSize.Click += new System.EventHandler(this.groupBox_AddImage_Enter);
            // 
            // spinEdit_TrackStart
            // 
            this.spinEdit_TrackStart.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_TrackStart.Location = new System.Drawing.Point(146, 131);
            this.spinEdit_TrackStart.Name = "spinEdit_TrackStart";
            this.spinEdit_TrackStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TrackStart.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_TrackStart.Properties.IsFloatValue = false;
            this.spinEdit_TrackStart.Properties.Mask.EditMask = "N00";
            this.spinEdit_TrackStart.Size = new System.Drawing.Size(254, 20);
            this.spinEdit_TrackStart.StyleController = this.layoutControl1;
            this.spinEdit_TrackStart.TabIndex = 11;
            this.spinEdit_TrackStart.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // spinEdit_TrackDuration
            // 
            this.spinEdit_TrackDuration.EditValue = new decimal(new int[] {
            7000,
            0,
            0,
            0});
            this.spinEdit_TrackDuration.Location = new System.Drawing.Point(146, 155);
            this.spinEdit_TrackDuration.Name = "spinEdit_TrackDuration";
            this.spinEdit_TrackDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TrackDuration.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_TrackDuration.Properties.IsFloatValue = false;
            this.spinEdit_TrackDuration.Properties.Mask.EditMask = "N00";
            this.spinEdit_TrackDuration.Size = new System.Drawing.Size(254, 20);
            this.spinEdit_TrackDuration.StyleController = this.layoutControl1;
            this.spinEdit_TrackDuration.TabIndex = 8;
            this.spinEdit_TrackDuration.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // button_Extend
            // 
            this.button_Extend.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_Extend.Location = new System.Drawing.Point(322, 388);
            this.button_Extend.Name = "button_Extend";
            this.button_Extend.Size = new System.Drawing.Size(78, 22);
            this.button_Extend.StyleController = this.layoutControl1;
            this.button_Extend.TabIndex = 6;
            this.button_Extend.Text = "Reset";
            this.button_Extend.Click += new System.EventHandler(this.simpleButton_Extend_Click);
            // 
            // comboBoxEdit_ZoomMode
            // 
            this.comboBoxEdit_ZoomMode.Location = new System.Drawing.Point(146, 107);
            this.comboBoxEdit_ZoomMode.Name = "comboBoxEdit_ZoomMode";
            this.comboBoxEdit_ZoomMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ZoomMode.Properties.Items.AddRange(new object[] {
            "(Scale to target)",
            "Original aspect-ratio"});
            this.comboBoxEdit_ZoomMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_ZoomMode.Size = new System.Drawing.Size(254, 20);
            this.comboBoxEdit_ZoomMode.StyleController = this.layoutControl1;
            this.comboBoxEdit_ZoomMode.TabIndex = 5;
            this.comboBoxEdit_ZoomMode.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // buttonEdit_ImageFile
            // 
            this.buttonEdit_ImageFile.Location = new System.Drawing.Point(146, 12);
            this.buttonEdit_ImageFile.Name = "buttonEdit_ImageFile";
            this.buttonEdit_ImageFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_ImageFile.Size = new System.Drawing.Size(254, 20);
            this.buttonEdit_ImageFile.StyleController = this.layoutControl1;
            this.buttonEdit_ImageFile.TabIndex = 4;
            this.buttonEdit_ImageFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ImageFile_ButtonClick);
            this.buttonEdit_ImageFile.EditValueChanged += new System.EventHandler(this.updateOnChange);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ImageFile,
            this.layoutControlItem_ZoomMode,
            this.layoutControlItem_TrackStart,
            this.emptySpaceItem_Button,
            this.layoutControlItem_ExtendDuration,
            this.layoutControlItem_DurationStart,
            this.layoutControlItem_Reset,
            this.layoutControlGroup_Advanced,
            this.layoutControlItem_Reppeatable,
            this.layoutControlItem_ApplyRandomTransitionAtStart,
            this.layoutControlItem_ApplyRandomTransitionAtEnd,
            this.layoutControlItem_FieldName,
            this.layoutControlItem_ImageUrl,
            this.layoutControlItem_AsData});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(412, 425);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_ImageFile
            // 
            this.layoutControlItem_ImageFile.Control = this.buttonEdit_ImageFile;
            this.layoutControlItem_ImageFile.CustomizationFormText = "Image File:";
            this.layoutControlItem_ImageFile.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ImageFile.Name = "layoutControlItem_ImageFile";
            this.layoutControlItem_ImageFile.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem_ImageFile.Text = "Image File:";
            this.layoutControlItem_ImageFile.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_ZoomMode
            // 
            this.layoutControlItem_ZoomMode.Control = this.comboBoxEdit_ZoomMode;
            this.layoutControlItem_ZoomMode.CustomizationFormText = "ZoomMode";
            this.layoutControlItem_ZoomMode.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItem_ZoomMode.Name = "layoutControlItem_ZoomMode";
            this.layoutControlItem_ZoomMode.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem_ZoomMode.Text = "ZoomMode";
            this.layoutControlItem_ZoomMode.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_TrackStart
            // 
            this.layoutControlItem_TrackStart.Control = this.button_Extend;
            this.layoutControlItem_TrackStart.CustomizationFormText = "layoutControlItem_TrackStart";
            this.layoutControlItem_TrackStart.Location = new System.Drawing.Point(310, 376);
            this.layoutControlItem_TrackStart.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_TrackStart.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_TrackStart.Name = "layoutControlItem_TrackStart";
            this.layoutControlItem_TrackStart.Size = new System.Drawing.Size(82, 29);
            this.layoutControlItem_TrackStart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_TrackStart.Text = "layoutControlItem_TrackStart";
            this.layoutControlItem_TrackStart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_TrackStart.TextToControlDistance = 0;
            this.layoutControlItem_TrackStart.TextVisible = false;
            // 
            // emptySpaceItem_Button
            // 
            this.emptySpaceItem_Button.CustomizationFormText = "emptySpaceItem_Button";
            this.emptySpaceItem_Button.Location = new System.Drawing.Point(0, 376);
            this.emptySpaceItem_Button.Name = "emptySpaceItem_Button";
            this.emptySpaceItem_Button.Size = new System.Drawing.Size(194, 29);
            this.emptySpaceItem_Button.Text = "emptySpaceItem_Button";
            this.emptySpaceItem_Button.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_ExtendDuration
            // 
            this.layoutControlItem_ExtendDuration.Control = this.spinEdit_TrackDuration;
            this.layoutControlItem_ExtendDuration.CustomizationFormText = "Duration(MS):";
            this.layoutControlItem_ExtendDuration.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItem_ExtendDuration.Name = "layoutControlItem_ExtendDuration";
            this.layoutControlItem_ExtendDuration.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem_ExtendDuration.Text = "Duration(MS):";
            this.layoutControlItem_ExtendDuration.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_DurationStart
            // 
            this.layoutControlItem_DurationStart.Control = this.spinEdit_TrackStart;
            this.layoutControlItem_DurationStart.CustomizationFormText = "StartTime(MS):";
            this.layoutControlItem_DurationStart.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItem_DurationStart.Name = "layoutControlItem_DurationStart";
            this.layoutControlItem_DurationStart.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem_DurationStart.Text = "StartTime(MS):";
            this.layoutControlItem_DurationStart.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_Reset
            // 
            this.layoutControlItem_Reset.Control = this.button_SetToDefaultPosSize;
            this.layoutControlItem_Reset.CustomizationFormText = "layoutControlItem_Reset";
            this.layoutControlItem_Reset.Location = new System.Drawing.Point(194, 376);
            this.layoutControlItem_Reset.MaxSize = new System.Drawing.Size(116, 26);
            this.layoutControlItem_Reset.MinSize = new System.Drawing.Size(116, 26);
            this.layoutControlItem_Reset.Name = "layoutControlItem_Reset";
            this.layoutControlItem_Reset.Size = new System.Drawing.Size(116, 29);
            this.layoutControlItem_Reset.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Reset.Text = "layoutControlItem_Reset";
            this.layoutControlItem_Reset.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Reset.TextToControlDistance = 0;
            this.layoutControlItem_Reset.TextVisible = false;
            // 
            // layoutControlGroup_Advanced
            // 
            this.layoutControlGroup_Advanced.CustomizationFormText = "Advanced";
            this.layoutControlGroup_Advanced.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ChromaKey_SoftenGreen,
            this.layoutControlItem_ChromaKey_AlphaUpperBound,
            this.layoutControlItem_ChromaKey_AlphaLowerBound,
            this.layoutControlItem_ChromaKeyType});
            this.layoutControlGroup_Advanced.Location = new System.Drawing.Point(0, 236);
            this.layoutControlGroup_Advanced.Name = "layoutControlGroup_Advanced";
            this.layoutControlGroup_Advanced.Size = new System.Drawing.Size(392, 140);
            this.layoutControlGroup_Advanced.Text = "Advanced";
            // 
            // layoutControlItem_Reppeatable
            // 
            this.layoutControlItem_Reppeatable.Control = this.checkEdit_Repatable;
            this.layoutControlItem_Reppeatable.CustomizationFormText = "layoutControlItem_Reppeatable";
            this.layoutControlItem_Reppeatable.Location = new System.Drawing.Point(0, 167);
            this.layoutControlItem_Reppeatable.Name = "layoutControlItem_Reppeatable";
            this.layoutControlItem_Reppeatable.Size = new System.Drawing.Size(392, 23);
            this.layoutControlItem_Reppeatable.Text = "layoutControlItem_Reppeatable";
            this.layoutControlItem_Reppeatable.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Reppeatable.TextToControlDistance = 0;
            this.layoutControlItem_Reppeatable.TextVisible = false;
            // 
            // layoutControlItem_ApplyRandomTransitionAtStart
            // 
            this.layoutControlItem_ApplyRandomTransitionAtStart.Control = this.checkEdit_ApplyRandomTransitionAtStart;
            this.layoutControlItem_ApplyRandomTransitionAtStart.CustomizationFormText = "layoutControlItem_ApplyRandomTransitionAtStart";
            this.layoutControlItem_ApplyRandomTransitionAtStart.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem_ApplyRandomTransitionAtStart.Name = "layoutControlItem_ApplyRandomTransitionAtStart";
            this.layoutControlItem_ApplyRandomTransitionAtStart.Size = new System.Drawing.Size(392, 23);
            this.layoutControlItem_ApplyRandomTransitionAtStart.Text = "layoutControlItem_ApplyRandomTransitionAtStart";
            this.layoutControlItem_ApplyRandomTransitionAtStart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ApplyRandomTransitionAtStart.TextToControlDistance = 0;
            this.layoutControlItem_ApplyRandomTransitionAtStart.TextVisible = false;
            // 
            // layoutControlItem_ApplyRandomTransitionAtEnd
            // 
            this.layoutControlItem_ApplyRandomTransitionAtEnd.Control = this.checkEdit_ApplyRandomTransitionAtEnd;
            this.layoutControlItem_ApplyRandomTransitionAtEnd.CustomizationFormText = "layoutControlItem_ApplyRandomTransitionAtEnd";
            this.layoutControlItem_ApplyRandomTransitionAtEnd.Location = new System.Drawing.Point(0, 213);
            this.layoutControlItem_ApplyRandomTransitionAtEnd.Name = "layoutControlItem_ApplyRandomTransitionAtEnd";
            this.layoutControlItem_ApplyRandomTransitionAtEnd.Size = new System.Drawing.Size(392, 23);
            this.layoutControlItem_ApplyRandomTransitionAtEnd.Text = "layoutControlItem_ApplyRandomTransitionAtEnd";
            this.layoutControlItem_ApplyRandomTransitionAtEnd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ApplyRandomTransitionAtEnd.TextToControlDistance = 0;
            this.layoutControlItem_ApplyRandomTransitionAtEnd.TextVisible = false;
            // 
            // layoutControlItem_ChromaKey_SoftenGreen
            // 
            this.layoutControlItem_ChromaKey_SoftenGreen.Control = this.spinEdit_ChromaKey_SoftenGreen;
            this.layoutControlItem_ChromaKey_SoftenGreen.CustomizationFormText = "SoftenGreen";
            this.layoutControlItem_ChromaKey_SoftenGreen.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_ChromaKey_SoftenGreen.Name = "layoutControlItem_ChromaKey_SoftenGreen";
            this.layoutControlItem_ChromaKey_SoftenGreen.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_ChromaKey_SoftenGreen.Text = "SoftenGreen";
            this.layoutControlItem_ChromaKey_SoftenGreen.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_ChromaKey_AlphaLowerBound
            // 
            this.layoutControlItem_ChromaKey_AlphaLowerBound.Control = this.spinEdit_ChromaKey_AlphaFunction_LowBound;
            this.layoutControlItem_ChromaKey_AlphaLowerBound.CustomizationFormText = "AlphaFunction-LowerBound";
            this.layoutControlItem_ChromaKey_AlphaLowerBound.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ChromaKey_AlphaLowerBound.Name = "layoutControlItem_ChromaKey_AlphaLowerBound";
            this.layoutControlItem_ChromaKey_AlphaLowerBound.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_ChromaKey_AlphaLowerBound.Text = "AlphaFunction-LowerBound";
            this.layoutControlItem_ChromaKey_AlphaLowerBound.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_ChromaKey_AlphaUpperBound
            // 
            this.layoutControlItem_ChromaKey_AlphaUpperBound.Control = this.spinEdit_ChromaKey_AlphaFunction_UpperBound;
            this.layoutControlItem_ChromaKey_AlphaUpperBound.CustomizationFormText = "AlphaFunction-UpperBound";
            this.layoutControlItem_ChromaKey_AlphaUpperBound.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_ChromaKey_AlphaUpperBound.Name = "layoutControlItem_ChromaKey_AlphaUpperBound";
            this.layoutControlItem_ChromaKey_AlphaUpperBound.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_ChromaKey_AlphaUpperBound.Text = "AlphaFunction-UpperBound";
            this.layoutControlItem_ChromaKey_AlphaUpperBound.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_ChromaKeyType
            // 
            this.layoutControlItem_ChromaKeyType.Control = this.comboBoxEdit_ChromaKeyType;
            this.layoutControlItem_ChromaKeyType.CustomizationFormText = "Chroma-Key Alpha Type";
            this.layoutControlItem_ChromaKeyType.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ChromaKeyType.Name = "layoutControlItem_ChromaKeyType";
            this.layoutControlItem_ChromaKeyType.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_ChromaKeyType.Text = "Chroma-Key Alpha Type";
            this.layoutControlItem_ChromaKeyType.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_ImageUrl
            // 
            this.layoutControlItem_ImageUrl.Control = this.buttonEdit_ImageUrl;
            this.layoutControlItem_ImageUrl.CustomizationFormText = "Image Url:";
            this.layoutControlItem_ImageUrl.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ImageUrl.Name = "layoutControlItem_ImageUrl";
            this.layoutControlItem_ImageUrl.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem_ImageUrl.Text = "Image Url:";
            this.layoutControlItem_ImageUrl.TextSize = new System.Drawing.Size(130, 13);
            // 
            // layoutControlItem_FieldName
            // 
            this.layoutControlItem_FieldName.Control = this.comboBoxEdit_fieldName;
            this.layoutControlItem_FieldName.CustomizationFormText = "Field/Variable";
            this.layoutControlItem_FieldName.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem_FieldName.Name = "layoutControlItem_FieldName";
            this.layoutControlItem_FieldName.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem_FieldName.Text = "Field / Variable";
            this.layoutControlItem_FieldName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "gif";
            this.openFileDialog1.Filter = "AnimatedGifs&Jpg|*.gif;*.jpg;*.png";
            this.openFileDialog1.Title = "Load InfoBox-Image";
            // 
            // layoutControlItem_AsData
            // 
            this.layoutControlItem_AsData.Control = this.checkEdit_AsData;
            this.layoutControlItem_AsData.CustomizationFormText = "layoutControlItem_AsData";
            this.layoutControlItem_AsData.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_AsData.Name = "layoutControlItem_AsData";
            this.layoutControlItem_AsData.Size = new System.Drawing.Size(392, 23);
            this.layoutControlItem_AsData.Text = "layoutControlItem_AsData";
            this.layoutControlItem_AsData.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AsData.TextToControlDistance = 0;
            this.layoutControlItem_AsData.TextVisible = false;
            // 
            // UserControl_ImageTrackItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UserControl_ImageTrackItem";
            this.Size = new System.Drawing.Size(412, 425);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AsData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ImageUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ApplyRandomTransitionAtEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ApplyRandomTransitionAtStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Repatable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ChromaKey_SoftenGreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_fieldName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ChromaKey_AlphaFunction_UpperBound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ChromaKeyType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ChromaKey_AlphaFunction_LowBound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TrackStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TrackDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ZoomMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ImageFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ImageFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ZoomMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_TrackStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DurationStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ExtendDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Advanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Reppeatable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ApplyRandomTransitionAtStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ApplyRandomTransitionAtEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKey_SoftenGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKey_AlphaLowerBound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKey_AlphaUpperBound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ChromaKeyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ImageUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AsData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
