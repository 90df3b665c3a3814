/*
 * Lets a user edit the Scale and Rate of a TargetScaleInfo through two DevExpress spin editors.
 * EnterControl binds the object and loads its values. After that, any editor change calls
 * SaveInfo, which copies both values back.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles {
	public class UCActionTargetScale : XtraUserControl {

		TargetScaleInfo _targetScale;
		/// <summary>
		/// True only while EnterControl pushes values into the editors, so the change events this
		/// fires don't write a half-loaded pair back.
		/// </summary>
		bool fld_infoEntering;

		System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SpinEdit fs_Rate;
		private DevExpress.XtraEditors.SpinEdit fs_Scale;
		private DevExpress.XtraEditors.LabelControl lb_text;
		private DevExpress.XtraLayout.LayoutControlGroup root;
		private DevExpress.XtraLayout.LayoutControlItem lci_text;
		private DevExpress.XtraLayout.LayoutControlItem lci_scale;
		private DevExpress.XtraLayout.LayoutControlItem lci_rate;

		public UCActionTargetScale() {
			InitializeComponent();
		}

		/// <summary>
		/// Call this before the user edits. It replaces the bound object and loads Scale, then
		/// Rate, as decimals.
		/// </summary>
		public void EnterControl(TargetScaleInfo targetScale) {
			_targetScale = targetScale;
			fld_infoEntering = true;
			fs_Scale.Value = (decimal)_targetScale.Scale;
			fs_Rate.Value = (decimal)_targetScale.Rate;
			fld_infoEntering = false;
		}

		/// <summary>
		/// Writes both editors back together as floats, so changing either one also re-saves the
		/// other.
		/// </summary>
		void SaveInfo() {
			if (fld_infoEntering)
				return;
			_targetScale.Scale = (float)fs_Scale.Value;
			_targetScale.Rate = (float)fs_Rate.Value;
		}

		void fs_Scale_EditValueChanged(object sender, EventArgs e) {
			SaveInfo();
		}

		void fs_Rate_EditValueChanged(object sender, EventArgs e) {
			SaveInfo();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.fs_Rate = new DevExpress.XtraEditors.SpinEdit();
            this.fs_Scale = new DevExpress.XtraEditors.SpinEdit();
            this.lb_text = new DevExpress.XtraEditors.LabelControl();
            this.root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_text = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_scale = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_rate = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fs_Rate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fs_Scale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_rate)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.fs_Rate);
            this.layoutControl1.Controls.Add(this.fs_Scale);
            this.layoutControl1.Controls.Add(this.lb_text);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.root;
            this.layoutControl1.Size = new System.Drawing.Size(247, 111);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // fs_Rate
            // 
            this.fs_Rate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fs_Rate.Location = new System.Drawing.Point(48, 66);
            this.fs_Rate.Name = "fs_Rate";
            this.fs_Rate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fs_Rate.Size = new System.Drawing.Size(187, 20);
            this.fs_Rate.StyleController = this.layoutControl1;
            this.fs_Rate.TabIndex = 9;
            this.fs_Rate.ToolTip = "Скорость изменения";
            this.fs_Rate.EditValueChanged += new System.EventHandler(this.fs_Rate_EditValueChanged);
            // 
            // fs_Scale
            // 
            this.fs_Scale.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fs_Scale.Location = new System.Drawing.Point(48, 42);
            this.fs_Scale.Name = "fs_Scale";
            this.fs_Scale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fs_Scale.Size = new System.Drawing.Size(187, 20);
            this.fs_Scale.StyleController = this.layoutControl1;
            this.fs_Scale.TabIndex = 8;
            this.fs_Scale.ToolTip = "Целевой масштаб";
            this.fs_Scale.EditValueChanged += new System.EventHandler(this.fs_Scale_EditValueChanged);
            // 
            // lb_text
            // 
            this.lb_text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb_text.Location = new System.Drawing.Point(12, 12);
            this.lb_text.Name = "lb_text";
            this.lb_text.Size = new System.Drawing.Size(223, 26);
            this.lb_text.StyleController = this.layoutControl1;
            this.lb_text.TabIndex = 7;
            this.lb_text.Text = "Равномерноое движение камеры по горизонтали вверх";
            // 
            // root
            // 
            this.root.CustomizationFormText = "root";
            this.root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.root.GroupBordersVisible = false;
            this.root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_text,
            this.lci_scale,
            this.lci_rate});
            this.root.Location = new System.Drawing.Point(0, 0);
            this.root.Name = "root";
            this.root.Size = new System.Drawing.Size(247, 111);
            this.root.Text = "root";
            this.root.TextVisible = false;
            // 
            // lci_text
            // 
            this.lci_text.Control = this.lb_text;
            this.lci_text.CustomizationFormText = "lci_test";
            this.lci_text.Location = new System.Drawing.Point(0, 0);
            this.lci_text.Name = "lci_test";
            this.lci_text.Size = new System.Drawing.Size(227, 30);
            this.lci_text.Text = "lci_test";
            this.lci_text.TextSize = new System.Drawing.Size(0, 0);
            this.lci_text.TextToControlDistance = 0;
            this.lci_text.TextVisible = false;
            // 
            // lci_scale
            // 
            this.lci_scale.Control = this.fs_Scale;
            this.lci_scale.CustomizationFormText = "Масштаб(%):";
            this.lci_scale.Location = new System.Drawing.Point(0, 30);
            this.lci_scale.Name = "lci_scale";
            this.lci_scale.Size = new System.Drawing.Size(227, 24);
            this.lci_scale.Text = "Масштаб(%):";
            this.lci_scale.TextSize = new System.Drawing.Size(32, 13);
            // 
            // lci_rate
            // 
            this.lci_rate.Control = this.fs_Rate;
            this.lci_rate.CustomizationFormText = "Скорость(%):";
            this.lci_rate.Location = new System.Drawing.Point(0, 54);
            this.lci_rate.Name = "lci_rate";
            this.lci_rate.Size = new System.Drawing.Size(227, 37);
            this.lci_rate.Text = "Скорость(%):";
            this.lci_rate.TextSize = new System.Drawing.Size(32, 13);
            // 
            // UCActionTargetScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionTargetScale";
            this.Size = new System.Drawing.Size(247, 111);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fs_Rate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fs_Scale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_rate)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
