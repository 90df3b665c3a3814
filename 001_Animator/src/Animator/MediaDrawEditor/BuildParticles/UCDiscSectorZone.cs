/*
 * Edits a particle emitter's disc sector zone through spin editors for the center, radii and
 * angles, and a combo box of area guides. EnterControl must be called first. It stores the zone,
 * fills the editors from it (converting angles from radians to degrees) and lists the area guide
 * shapes of every layer in the host's source CAD as "layer:::shape". After that, each editor
 * change calls SaveParametrs, which writes all editor values back to the held zone and converts
 * the angles back to radians. A busy flag blocks these writes while EnterControl is filling the
 * editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using VideoTimeline.MediaDraw.CustomParticles;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using Licensing;
// ReSharper disable LocalizableElement

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Контрол дискового сектора зоны генератора частиц
    /// </summary>
    public class UCDiscSectorZone : DevExpress.XtraEditors.XtraUserControl
    {

      #region constructor

      public UCDiscSectorZone()
        {
          InitializeComponent();
        }
      #endregion constructors

      #region public
      /// <summary>
      /// Установить свойства контрола для дискового сектора
      /// </summary>
      /// <param name="discZone"></param>
      /// <param name="useguide"></param>
      public void EnterControl(DiscSectorZoneInfo discZone, bool useguide)
        {
          // Later edits from SaveParametrs and the Delete button handler write to the object held
          // here.
          myDiscZone = discZone;
          // Set before any editor value is assigned, so the change events fired by those
          // assignments reach SaveParametrs and return early, instead of writing half-loaded
          // values back.
          myIsBusy = true;

          // The guide combo is enabled only when useguide is true. In that case the center editors
          // are pinned to 0.1 and locked, so the zone's stored Center is not shown.
          areaGuideComboBoxEdit.Enabled = useguide;
          if (useguide)
            {
              intSpinEditCenterX.Value = 0.1M;
              intSpinEditCenterY.Value = 0.1M;
              intSpinEditCenterX.Enabled = false;
              intSpinEditCenterY.Enabled = false;
            }
          else
            {
              intSpinEditCenterX.Value = (decimal)myDiscZone.Center.X;
              intSpinEditCenterY.Value = (decimal)myDiscZone.Center.Y;
              areaGuideComboBoxEdit.Enabled = false;
            }

          intSpinEditOuterRadius.Value = (decimal)myDiscZone.OuterRadius;
          intSpinEditInnerRadius.Value = (decimal)myDiscZone.InnerRadius;
          // The zone holds angles in radians and the editors show degrees. A MinAngle of π/2 ≈
          // 1.5708 appears as 90.
          intSpinEditMinAngle.Value = (decimal)(myDiscZone.MinAngle * RADTODEG);
          intSpinEditMaxAngle.Value = (decimal)(myDiscZone.MaxAngle * RADTODEG);

          // Deleted shapes are skipped, and each MediaAreaGuideShape becomes an entry
          // "layerName:::shapeName". AreaGuide is matched against this format below, and
          // SaveParametrs stores it back in the same form.
          foreach (Layer l in EditorSession.Host.SourceCad.Layers)
            {
              IShapeEnumerator sh = l.GetEnumerator();
              sh.Reset();
              while (sh.MoveNext())
                {
                  if (sh.IsDeleted) continue;
                  BaseShape shape = sh.LoadShape();
                  if (shape is MediaAreaGuideShape)
                    {
                                areaGuideComboBoxEdit.Properties.Items.Add(string.Format("{0}:::{1}", l.Name,
                                                                                                       shape.Name));
                    }
                }
              // Called on each layer once all of its shapes have been walked.
              l.CancelFilter();
            }
            // IndexOf returns -1 when AreaGuide matches no entry, which leaves nothing selected.
            // Because myIsBusy is still true, the selection change this causes is not saved.
            areaGuideComboBoxEdit.SelectedIndex=areaGuideComboBoxEdit.Properties.Items.IndexOf(myDiscZone.AreaGuide);


          // Cleared only after the combo selection is set, so from here on every editor change is
          // written to the zone.
          myIsBusy = false;
        }

      #endregion public



      #region private

      /// <summary>
      /// Записать свойства в объект
      /// </summary>
      private void SaveParametrs()
        {
          // Every handler calls this, and it rewrites all zone fields, not just the one edited.
          // Calls made while EnterControl is loading are dropped here.
          if (myIsBusy)
            return;
          // The pairing must match EnterControl: intSpinEditCenterX carries Center.X and
          // intSpinEditCenterY carries Center.Y. With a guide both hold 0.1, so any save
          // stores Center as (0.1, 0.1).
          myDiscZone.Center = new PointReal((double)intSpinEditCenterX.Value, (double)intSpinEditCenterY.Value);
          myDiscZone.OuterRadius = (float)intSpinEditOuterRadius.Value;
          // intSpinEditInnerRadius carries InnerRadius, the same pairing EnterControl uses when
          // loading.
          myDiscZone.InnerRadius = (float)intSpinEditInnerRadius.Value;
          // Degrees are converted back to radians: entering 90 gives π/180·90 ≈ 1.5708, which is
          // stored as float.
          myDiscZone.MinAngle = (float)(Math.PI / 180 * (double)intSpinEditMinAngle.Value);
          myDiscZone.MaxAngle = (float)(Math.PI / 180 * (double)(intSpinEditMaxAngle.Value));
          // With no selection, the previous AreaGuide is kept. Clearing the guide is left to the
          // Delete button handler.
          if (areaGuideComboBoxEdit.SelectedItem != null)
            myDiscZone.AreaGuide = areaGuideComboBoxEdit.SelectedItem.ToString();
        }
      /// <summary>
      /// Обработчики контрола
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void SpinEditCenterX_EditValueChanged(object sender, EventArgs e)
        {
          SaveParametrs();
        }

      private void SpinEditCenterY_EditValueChanged(object sender, EventArgs e)
        {
          SaveParametrs();
        }

      private void SpinEditOuterRadius_EditValueChanged(object sender, EventArgs e)
        {
          SaveParametrs();
        }

      private void SpinEditInnerRadius_EditValueChanged(object sender, EventArgs e)
        {
          SaveParametrs();
        }

      private void SpinEditMinAngle_EditValueChanged(object sender, EventArgs e)
        {
          SaveParametrs();
        }

      private void SpinEditMaxAngle_EditValueChanged(object sender, EventArgs e)
        {
          SaveParametrs();
        }

      /// <summary>
      /// Each spin editor handler above, and the selection handler below, just calls SaveParametrs,
      /// so it makes no difference which editor raised the event.
      /// </summary>
      private void AreaGuideComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
          // Only the Delete button is handled. Any other button, such as the drop-down Combo
          // button, returns here.
          if (e.Button.Kind!=ButtonPredefines.Delete)
            return;
          // The guide is cleared in both the editor and the zone directly, because SaveParametrs
          // writes AreaGuide only when an item is selected.
          areaGuideComboBoxEdit.EditValue = string.Empty;
          myDiscZone.AreaGuide = string.Empty;
        }

      private void AreaGuideComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
          SaveParametrs();
        }
      #region Dispose

      /// <summary>
      /// Освобождение ресурсов
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
        {
          // InitializeComponent never assigns components, so the null check is what guards this
          // call.
          if (disposing && (components != null))
            {
              components.Dispose();
            }
          base.Dispose(disposing);
        }

      #endregion Dispose
      #endregion
      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDiscSectorZone));
      this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
      this.intSpinEditMaxAngle = new DevExpress.XtraEditors.SpinEdit();
      this.intSpinEditMinAngle = new DevExpress.XtraEditors.SpinEdit();
      this.intSpinEditInnerRadius = new DevExpress.XtraEditors.SpinEdit();
      this.intSpinEditOuterRadius = new DevExpress.XtraEditors.SpinEdit();
      this.areaGuideComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl = new DevExpress.XtraEditors.LabelControl();
      this.intSpinEditCenterY = new DevExpress.XtraEditors.SpinEdit();
      this.intSpinEditCenterX = new DevExpress.XtraEditors.SpinEdit();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.labelControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
      this.layoutControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditMaxAngle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditMinAngle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditInnerRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditOuterRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaGuideComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditCenterY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditCenterX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl3
      // 
      this.layoutControl3.Controls.Add(this.intSpinEditMaxAngle);
      this.layoutControl3.Controls.Add(this.intSpinEditMinAngle);
      this.layoutControl3.Controls.Add(this.intSpinEditInnerRadius);
      this.layoutControl3.Controls.Add(this.intSpinEditOuterRadius);
      this.layoutControl3.Controls.Add(this.areaGuideComboBoxEdit);
      this.layoutControl3.Controls.Add(this.labelControl);
      this.layoutControl3.Controls.Add(this.intSpinEditCenterY);
      this.layoutControl3.Controls.Add(this.intSpinEditCenterX);
      this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl3.Location = new System.Drawing.Point(0, 0);
      this.layoutControl3.Name = "layoutControl3";
      this.layoutControl3.Root = this.layoutControlGroup3;
      this.layoutControl3.Size = new System.Drawing.Size(263, 262);
      this.layoutControl3.TabIndex = 0;
      this.layoutControl3.Text = "layoutControl3";
      // 
      // intSpinEditMaxAngle
      // 
      this.intSpinEditMaxAngle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.intSpinEditMaxAngle.Location = new System.Drawing.Point(106, 212);
      this.intSpinEditMaxAngle.Name = "lastPointSpinEdit";
      this.intSpinEditMaxAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.intSpinEditMaxAngle.Size = new System.Drawing.Size(145, 20);
      this.intSpinEditMaxAngle.StyleController = this.layoutControl3;
      this.intSpinEditMaxAngle.TabIndex = 15;
      this.intSpinEditMaxAngle.ToolTip = resources.GetString("lastPointSpinEdit.ToolTip");
      this.intSpinEditMaxAngle.EditValueChanged += new System.EventHandler(this.SpinEditMaxAngle_EditValueChanged);
      // 
      // intSpinEditMinAngle
      // 
      this.intSpinEditMinAngle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.intSpinEditMinAngle.Location = new System.Drawing.Point(106, 188);
      this.intSpinEditMinAngle.Name = "samplePointSpinEdit";
      this.intSpinEditMinAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.intSpinEditMinAngle.Size = new System.Drawing.Size(145, 20);
      this.intSpinEditMinAngle.StyleController = this.layoutControl3;
      this.intSpinEditMinAngle.TabIndex = 14;
      this.intSpinEditMinAngle.ToolTip = resources.GetString("samplePointSpinEdit.ToolTip");
      this.intSpinEditMinAngle.EditValueChanged += new System.EventHandler(this.SpinEditMinAngle_EditValueChanged);
      // 
      // intSpinEditInnerRadius
      // 
      this.intSpinEditInnerRadius.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.intSpinEditInnerRadius.Location = new System.Drawing.Point(106, 164);
      this.intSpinEditInnerRadius.Name = "intSpinEditIncrAngle";
      this.intSpinEditInnerRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.intSpinEditInnerRadius.Size = new System.Drawing.Size(145, 20);
      this.intSpinEditInnerRadius.StyleController = this.layoutControl3;
      this.intSpinEditInnerRadius.TabIndex = 13;
      this.intSpinEditInnerRadius.ToolTip = "специальный параметр для расширения зоны, позволяет изменять расстояние между тра" +
    "ектори";
      this.intSpinEditInnerRadius.EditValueChanged += new System.EventHandler(this.SpinEditInnerRadius_EditValueChanged);
      // 
      // intSpinEditOuterRadius
      // 
      this.intSpinEditOuterRadius.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.intSpinEditOuterRadius.Location = new System.Drawing.Point(106, 140);
      this.intSpinEditOuterRadius.Name = "intSpinEditOuterRadius";
      this.intSpinEditOuterRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.intSpinEditOuterRadius.Size = new System.Drawing.Size(145, 20);
      this.intSpinEditOuterRadius.StyleController = this.layoutControl3;
      this.intSpinEditOuterRadius.TabIndex = 12;
      this.intSpinEditOuterRadius.ToolTip = "внешний радиус сектора";
      this.intSpinEditOuterRadius.EditValueChanged += new System.EventHandler(this.SpinEditOuterRadius_EditValueChanged);
      // 
      // areaGuideComboBoxEdit
      // 
      this.areaGuideComboBoxEdit.Location = new System.Drawing.Point(106, 116);
      this.areaGuideComboBoxEdit.Name = "areaGuideComboBoxEdit";
      this.areaGuideComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.areaGuideComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.areaGuideComboBoxEdit.Size = new System.Drawing.Size(145, 20);
      this.areaGuideComboBoxEdit.StyleController = this.layoutControl3;
      this.areaGuideComboBoxEdit.TabIndex = 11;
      this.areaGuideComboBoxEdit.ToolTip = "направляющая для водопада";
      this.areaGuideComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.AreaGuideComboBoxEdit_SelectedIndexChanged);
      this.areaGuideComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.AreaGuideComboBoxEdit_ButtonClick);
      // 
      // labelControl
      // 
      this.labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl.Location = new System.Drawing.Point(12, 12);
      this.labelControl.Name = "labelControl";
      this.labelControl.Size = new System.Drawing.Size(239, 52);
      this.labelControl.StyleController = this.layoutControl3;
      this.labelControl.TabIndex = 7;
      this.labelControl.Text = "Работает при заданном направляющей.\r\nЗаполняется от верхней точки сектора по час" +
    "овой стрелке.";
      // 
      // intSpinEditCenterY
      // 
      this.intSpinEditCenterY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.intSpinEditCenterY.Location = new System.Drawing.Point(106, 92);
      this.intSpinEditCenterY.Name = "intSpinEditInnerRadius";
      this.intSpinEditCenterY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.intSpinEditCenterY.Size = new System.Drawing.Size(145, 20);
      this.intSpinEditCenterY.StyleController = this.layoutControl3;
      this.intSpinEditCenterY.TabIndex = 5;
      this.intSpinEditCenterY.ToolTip = "внутренний радиус сектора";
      this.intSpinEditCenterY.EditValueChanged += new System.EventHandler(this.SpinEditCenterY_EditValueChanged);
      // 
      // intSpinEditCenterX
      // 
      this.intSpinEditCenterX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.intSpinEditCenterX.Location = new System.Drawing.Point(106, 68);
      this.intSpinEditCenterX.Name = "intSpinEditCenterY";
      this.intSpinEditCenterX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.intSpinEditCenterX.Size = new System.Drawing.Size(145, 20);
      this.intSpinEditCenterX.StyleController = this.layoutControl3;
      this.intSpinEditCenterX.TabIndex = 4;
      this.intSpinEditCenterX.ToolTip = "координата У центра сектора";
      this.intSpinEditCenterX.EditValueChanged += new System.EventHandler(this.SpinEditCenterX_EditValueChanged);
      // 
      // layoutControlGroup3
      // 
      this.layoutControlGroup3.CustomizationFormText = "Root";
      this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup3.GroupBordersVisible = false;
      this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.labelControlItem,
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem4,
            this.layoutControlItem5});
      this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup3.Name = "Root";
      this.layoutControlGroup3.Size = new System.Drawing.Size(263, 262);
      this.layoutControlGroup3.Text = "Root";
      this.layoutControlGroup3.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.intSpinEditCenterX;
      this.layoutControlItem1.CustomizationFormText = "Центр по У*";
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 56);
      this.layoutControlItem1.Name = "layoutControlItem13";
      this.layoutControlItem1.Size = new System.Drawing.Size(243, 24);
      this.layoutControlItem1.Text = "Центр по У*";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.intSpinEditCenterY;
      this.layoutControlItem3.CustomizationFormText = "Внутренний радиус";
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 80);
      this.layoutControlItem3.Name = "layoutControlItem16";
      this.layoutControlItem3.Size = new System.Drawing.Size(243, 24);
      this.layoutControlItem3.Text = "Внутренний радиус";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(90, 13);
      // 
      // labelControlItem
      // 
      this.labelControlItem.Control = this.labelControl;
      this.labelControlItem.CustomizationFormText = "emptySpaceItem";
      this.labelControlItem.Location = new System.Drawing.Point(0, 0);
      this.labelControlItem.Name = "emptySpaceItem";
      this.labelControlItem.Size = new System.Drawing.Size(243, 56);
      this.labelControlItem.Text = "emptySpaceItem";
      this.labelControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.labelControlItem.TextToControlDistance = 0;
      this.labelControlItem.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.areaGuideComboBoxEdit;
      this.layoutControlItem2.CustomizationFormText = "Направляющая";
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 104);
      this.layoutControlItem2.Name = "layoutControlItem17";
      this.layoutControlItem2.Size = new System.Drawing.Size(243, 24);
      this.layoutControlItem2.Text = "Направляющая";
      this.layoutControlItem2.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.intSpinEditOuterRadius;
      this.layoutControlItem6.CustomizationFormText = "Внешний радиус";
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 128);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(243, 24);
      this.layoutControlItem6.Text = "Внешний радиус";
      this.layoutControlItem6.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.intSpinEditInnerRadius;
      this.layoutControlItem7.CustomizationFormText = "Внутренний радиус";
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 152);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(243, 24);
      this.layoutControlItem7.Text = "Внутренний радиус";
      this.layoutControlItem7.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.intSpinEditMinAngle;
      this.layoutControlItem4.CustomizationFormText = "Угол сектора 1";
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 176);
      this.layoutControlItem4.Name = "layoutControlItem19";
      this.layoutControlItem4.Size = new System.Drawing.Size(243, 24);
      this.layoutControlItem4.Text = "Угол сектора 1";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.intSpinEditMaxAngle;
      this.layoutControlItem5.CustomizationFormText = "Угол сектора 2";
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 200);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(243, 42);
      this.layoutControlItem5.Text = "Угол сектора 2";
      this.layoutControlItem5.TextSize = new System.Drawing.Size(90, 13);
      // 
      // parametrs
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl3);
      this.Name = "parametrs";
      this.Size = new System.Drawing.Size(263, 262);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
      this.layoutControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditMaxAngle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditMinAngle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditInnerRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditOuterRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaGuideComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditCenterY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.intSpinEditCenterX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      this.ResumeLayout(false);
        }

      #endregion Component Designer generated code


        #region fields

        /// <summary>
        /// True only while EnterControl fills the editors. SaveParametrs returns without writing
        /// while it is set.
        /// </summary>
        private bool myIsBusy;
        /// <summary>
        /// Объект сектора
        /// </summary>
        private DiscSectorZoneInfo myDiscZone;

        /// <summary>
        /// Пеоревод из радиан в градусы
        /// </summary>
        const double RADTODEG = 180 / Math.PI;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.SpinEdit intSpinEditCenterY;
        private DevExpress.XtraEditors.SpinEdit intSpinEditCenterX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private DevExpress.XtraLayout.LayoutControlItem labelControlItem;
        private DevExpress.XtraEditors.SpinEdit intSpinEditMaxAngle;
        private DevExpress.XtraEditors.SpinEdit intSpinEditMinAngle;
        private DevExpress.XtraEditors.SpinEdit intSpinEditInnerRadius;
        private DevExpress.XtraEditors.SpinEdit intSpinEditOuterRadius;
        private DevExpress.XtraEditors.ComboBoxEdit areaGuideComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        #endregion fields

    }
}
