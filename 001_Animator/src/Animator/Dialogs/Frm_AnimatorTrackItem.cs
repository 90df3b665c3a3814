/*
 * A modal dialog asks for a name, an offset and a duration in milliseconds, and then places a new
 * animation item on the track editor. EnterDialog is the entry point. It seeds the offset from the
 * left edge of the editor's visible window and then shows the form. It continues only if the user
 * closes the form with OK. After that it takes the first track that is opened, visible and has its
 * background element inside the current visible window. It builds an enabled AnimatorTrackItem
 * from the name and the time range. If the commander's current action is a TrackDefaultAction, the
 * item goes to that action's StartAddingTrackItem. In every case that gets past the track search,
 * the editor is repainted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Licensing;

using VideoTimeline;
using VideoTimeline.TracksCore;
using VideoTimeline.TrackItems;
using VideoTimeline.CommanderCore;

namespace Animator.Dialogs
{
  // ---------------------------------------------------------
  // класс
  // ---------------------------------------------------------
  public class Frm_AnimatorTrackItem : DevExpress.XtraEditors.XtraForm
    {
        // ---------------------------------------------------------
        /// <summary>
        /// конструктор
        /// </summary>
        // ---------------------------------------------------------
        public Frm_AnimatorTrackItem()
        {
            // формируем визуальную часть
            InitializeComponent();
        }

        // ---------------------------------------------------------
        /// <summary>
        /// Диструктор
        /// </summary>
        /// <param name="disposing"></param>
        // ---------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // вызываем диструктор родителя
            if (disposing && (components != null))
                components.Dispose();

            // The owned components are released first, so the base form is disposed last.
            base.Dispose(disposing);
        }

        // ---------------------------------------------------------
        // Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        // ---------------------------------------------------------
        private void InitializeComponent()
        {
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            spinEditOffset = new DevExpress.XtraEditors.SpinEdit();
            buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            buttonOk = new DevExpress.XtraEditors.SimpleButton();
            spinEditDuration = new DevExpress.XtraEditors.SpinEdit();
            textEditName = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutItemName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            layoutItemOffset = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(spinEditOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.spinEditOffset);
            this.layoutControl.Controls.Add(this.buttonCancel);
            this.layoutControl.Controls.Add(this.buttonOk);
            this.layoutControl.Controls.Add(this.spinEditDuration);
            this.layoutControl.Controls.Add(this.textEditName);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl1";
            this.layoutControl.Root = this.layoutControlGroupRoot;
            this.layoutControl.Size = new System.Drawing.Size(374, 130);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // spinEditOffset
            // 
            this.spinEditOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOffset.Location = new System.Drawing.Point(180, 36);
            this.spinEditOffset.Name = "fad5f146a611b8d386a3c3f90fc5e39d6";
            this.spinEditOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditOffset.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditOffset.Properties.IsFloatValue = false;
            this.spinEditOffset.Properties.Mask.EditMask = "n0";
            this.spinEditOffset.Properties.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.spinEditOffset.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOffset.Size = new System.Drawing.Size(182, 20);
            this.spinEditOffset.StyleController = this.layoutControl;
            this.spinEditOffset.TabIndex = 10;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(284, 84);
            this.buttonCancel.Name = "abc2d8f1e3e6a7e570957095ff816a841";
            this.buttonCancel.Size = new System.Drawing.Size(78, 22);
            this.buttonCancel.StyleController = this.layoutControl;
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Отмена";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(202, 84);
            this.buttonOk.Name = "a0eb81d62a601eefda8f925de08cc0349";
            this.buttonOk.Size = new System.Drawing.Size(78, 22);
            this.buttonOk.StyleController = this.layoutControl;
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "ОК";
            // 
            // spinEditDuration
            // 
            this.spinEditDuration.EditValue = new decimal(new int[] {
            7000,
            0,
            0,
            0});
            this.spinEditDuration.Location = new System.Drawing.Point(180, 60);
            this.spinEditDuration.Name = "ad17e72a13bfd7e9eac1adf256354b702";
            this.spinEditDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDuration.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditDuration.Properties.IsFloatValue = false;
            this.spinEditDuration.Properties.Mask.EditMask = "n0";
            this.spinEditDuration.Properties.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.spinEditDuration.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditDuration.Size = new System.Drawing.Size(182, 20);
            this.spinEditDuration.StyleController = this.layoutControl;
            this.spinEditDuration.TabIndex = 9;
            // 
            // textEditName
            // 
            this.textEditName.EditValue = "Анимация карты";
            this.textEditName.Location = new System.Drawing.Point(180, 12);
            this.textEditName.Name = "c9ba500caf6a1e4605a34e8e65fd498e0";
            this.textEditName.Size = new System.Drawing.Size(182, 20);
            this.textEditName.StyleController = this.layoutControl;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.CustomizationFormText = "Root";
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemName,
            this.layoutItemDuration,
            this.layoutItemOk,
            this.layoutItemCancel,
            this.layoutItemOffset,
            this.emptySpaceItem});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "Root";
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(374, 130);
            this.layoutControlGroupRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupRoot.Text = "Root";
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutItemName
            // 
            this.layoutItemName.Control = this.textEditName;
            this.layoutItemName.CustomizationFormText = "Название";
            this.layoutItemName.Location = new System.Drawing.Point(0, 0);
            this.layoutItemName.Name = "a5a389750293e5b3d7daaaa8a3a184a90";
            this.layoutItemName.Size = new System.Drawing.Size(354, 24);
            this.layoutItemName.Text = "Название";
            this.layoutItemName.TextSize = new System.Drawing.Size(164, 13);
            // 
            // layoutItemDuration
            // 
            this.layoutItemDuration.Control = this.spinEditDuration;
            this.layoutItemDuration.CustomizationFormText = "Длительность (мсек)";
            this.layoutItemDuration.Location = new System.Drawing.Point(0, 48);
            this.layoutItemDuration.Name = "a8fea8c074fb83bc68e7d75f961a1a274";
            this.layoutItemDuration.Size = new System.Drawing.Size(354, 24);
            this.layoutItemDuration.Text = "Длительность (мсек)";
            this.layoutItemDuration.TextSize = new System.Drawing.Size(164, 13);
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.buttonOk;
            this.layoutItemOk.CustomizationFormText = "OK";
            this.layoutItemOk.Location = new System.Drawing.Point(190, 72);
            this.layoutItemOk.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutItemOk.MinSize = new System.Drawing.Size(82, 26);
            this.layoutItemOk.Name = "OK";
            this.layoutItemOk.Size = new System.Drawing.Size(82, 38);
            this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemOk.Text = "OK";
            this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.TextToControlDistance = 0;
            this.layoutItemOk.TextVisible = false;
            // 
            // layoutItemCancel
            // 
            this.layoutItemCancel.Control = this.buttonCancel;
            this.layoutItemCancel.CustomizationFormText = "controlItem1";
            this.layoutItemCancel.Location = new System.Drawing.Point(272, 72);
            this.layoutItemCancel.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutItemCancel.MinSize = new System.Drawing.Size(82, 26);
            this.layoutItemCancel.Name = "controlItem1";
            this.layoutItemCancel.Size = new System.Drawing.Size(82, 38);
            this.layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemCancel.Text = "controlItem1";
            this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;
            // 
            // layoutItemOffset
            // 
            this.layoutItemOffset.Control = this.spinEditOffset;
            this.layoutItemOffset.CustomizationFormText = "Смещение (мсек)";
            this.layoutItemOffset.Location = new System.Drawing.Point(0, 24);
            this.layoutItemOffset.Name = "a0c494206acd1c2a19f7fc298fc530c43";
            this.layoutItemOffset.Size = new System.Drawing.Size(354, 24);
            this.layoutItemOffset.Text = "Смещение (мсек)";
            this.layoutItemOffset.TextSize = new System.Drawing.Size(164, 13);
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem.Name = "emptySpaceItem1";
            this.emptySpaceItem.Size = new System.Drawing.Size(190, 38);
            this.emptySpaceItem.Text = "emptySpaceItem1";
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // Frm_AnimatorTrackItem
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 130);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_AnimatorTrackItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Анимация карты";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(spinEditOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutItemOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem)).EndInit();
            this.ResumeLayout(false);

        }

        // данные
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hosts the name, offset and duration editors and both buttons, docked to fill the form.
        /// Its borderless root group sets where each item sits.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        /// <summary>
        /// Its Text becomes the new item's name, so the default "Анимация карты" is used if the
        /// user leaves it unchanged.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemName;
        /// <summary>
        /// Duration accepts whole milliseconds from 100 to 60000 and offset from 0 to 60000, both in steps of 100, so
        /// a clip ends no later than 120000 ms from zero, for example offset 60000 plus duration
        /// 60000.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditDuration;
        /// <summary>
        /// This row sits at y 48, below the offset row at y 24, so the tab order runs name, offset,
        /// duration.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDuration;
        /// <summary>
        /// Returns DialogResult.Cancel and is also the form's CancelButton, so Escape closes the
        /// dialog. EnterDialog then returns without touching any track.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        /// <summary>
        /// Returns DialogResult.OK and is also the form's AcceptButton, so Enter confirms the
        /// dialog. This is the only result that lets EnterDialog create an item.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        /// <summary>
        /// Min and max size are both 82 by 26, so the button keeps a fixed width when the tool
        /// window is resized.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
        /// <summary>
        /// It is 190 wide at the left of the button row, which pushes the OK and Cancel buttons
        /// against the right edge.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        /// <summary>
        /// The offset is seeded from the visible window's left edge before the dialog opens; a left
        /// edge outside 0..60000 is outside the editor's range and may be rejected or clamped by
        /// the control, and a fractional edge is not a whole value.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditOffset;
        /// <summary>
        /// With the default duration of 7000 and an offset of 2000, EnterDialog builds an item with
        /// start 00:00:02 and end 00:00:09.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOffset;


        // ---------------------------------------------------------
        /// <summary>
        /// Открытие диалога
        /// </summary>
        // ---------------------------------------------------------
        public void EnterDialog()
        {
            // по умолчанию
            Track track = null;

            // окно редактора треков
            TrackControl trackControl = Program.MainWindow.TracksEditorControl.TrackControl;


            // запомним текущие значения
            this.spinEditOffset.Value = (decimal)trackControl.Grapher.CurrentParams.VisualWindow.Xmin;


            // отображается диалог
            DialogResult res = this.ShowDialog();

            // был отмена ?
            if (res != DialogResult.OK)
                return;


            // окно документа
            RectReal visualWindow = trackControl.Grapher.CurrentParams.VisualWindow;

            #region Выбор активного трека
            // ищем видимый трек
            foreach (Track item in trackControl.TracksSource.Tracks)
            {
                // если трек не открыт продолжим искать
                if (!item.IsOpened)
                    continue;

                // если трек скрыт продолжим искать
                if (!item.Visible)
                    continue;
                
                // получаем фоновый элемент
                BackgroundTrack bti = trackControl.GetBackgroundTrack(item);

                // если элемент видимый
                if (Globals.IsRectVisible(bti.Bounds, visualWindow))
                {
                    // это и есть нужный трек
                    track = item;
                    // выходим из цикла
                    break;
                }
            }
            #endregion

            // если трек не найден выходим
            if (track == null)
                return;


            #region создаем анимацию
            // расчитаем время начала анимации
            TimeSpan startTime = TimeSpan.FromMilliseconds(Convert.ToDouble(spinEditOffset.Value));
            // расчитаем время конца анимации
            TimeSpan endTime = startTime + TimeSpan.FromMilliseconds(Convert.ToDouble(spinEditDuration.Value));

            // добавляем элемент трека
            AnimatorTrackItem ti = new AnimatorTrackItem(this.textEditName.Text, startTime, endTime, 1);

            // разрешим обработку трека
            ti.Enabled = true;
            #endregion

            // интерфейс действий
            TrackDefaultAction action = Program.MainWindow.TracksEditor.Commander.CurrentAction as TrackDefaultAction;

            // если доступен добавим новый объект
            if (action != null)
                action.StartAddingTrackItem(ti);

            // перерисовывем окно
            Program.MainWindow.TracksEditorControl.TrackControl.Repaint();
        }

    }
}
