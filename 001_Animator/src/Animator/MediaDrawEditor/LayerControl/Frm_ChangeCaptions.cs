/*
 * Shows a modal grid where the user edits the caption, data type and size of a layer's columns,
 * and writes any changes back to the layer when the user confirms with OK. EnterDialog copies the
 * layer's columns into a detached DataTable, binds that table to the grid, and then shows the
 * form. After OK, it looks up each row's layer column by name and applies the edited values.
 * Cancel leaves the layer untouched, because edits only ever reach the copy.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;

namespace Animator.MediaDrawEditor.LayerControl
{
	public class Frm_ChangeCaptions : XtraForm
	{
		/// <summary>
		/// Rebuilt on every EnterDialog call, so rows from an earlier showing never carry over.
		/// </summary>
		private DataTable columnTable;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraGrid.GridControl gridControl1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		private DevExpress.XtraGrid.Columns.GridColumn ColumnName;

		private DevExpress.XtraGrid.Columns.GridColumn ColumnCaption;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private SimpleButton simpleButton1;

		private SimpleButton simpleButton2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		private DevExpress.XtraGrid.Columns.GridColumn ColType;

		private DevExpress.XtraGrid.Columns.GridColumn ColSize;

		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboType;

		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit SpinSize;

		public Frm_ChangeCaptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the dialog result; the layer is changed only when that result is OK.
		/// </summary>
		public DialogResult EnterDialog(Layer layer)
		{
			columnTable = new DataTable("Columns");
			DataColumn dataColumn = new DataColumn("ColumnName", typeof(string));
			columnTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn("ColumnCaption", typeof(string));
			columnTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn("ColumnType", typeof(string));
			columnTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn("ColumnSize", typeof(int));
			columnTable.Columns.Add(dataColumn);
			for (int i = 0; i < layer.Columns.Count; i++)
			{
				string columnName = layer.Columns[i].ColumnName;
				// Columns that pass either check never enter the table, so the user cannot edit
				// them.
				if (!Layer.IsSystemColumn(columnName) && !MediaDrawUtils.IsReservedFieldName(columnName))
				{
					DataRow dataRow = columnTable.NewRow();
					dataRow["ColumnName"] = layer.Columns[i].ColumnName;
					dataRow["ColumnCaption"] = layer.Columns[i].Caption;
					// The short type name is stored; for example, an int column gives "Int32",
					// which matches an entry in the type combo.
					dataRow["ColumnType"] = layer.Columns[i].DataType.Name;
					dataRow["ColumnSize"] = layer.Columns[i].Size;
					columnTable.Rows.Add(dataRow);
				}
			}
			gridControl1.DataSource = columnTable;
			gridControl1.RefreshDataSource();
			DialogResult dialogResult = ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				for (int j = 0; j < columnTable.Rows.Count; j++)
				{
					DataRow editedRow = columnTable.Rows[j];
					string columnName = Convert.ToString(editedRow["ColumnName"]);
					// The name cell is read-only in the grid, so it still matches the layer column
					// it was copied from.
					layer.Columns[columnName].ColumnName = columnName;
					string typeName = Convert.ToString(editedRow["ColumnType"]);
					// Rebuilds the full type name, turning "Int32" into "System.Int32" before
					// resolving it.
					layer.Columns[columnName].DataType = Type.GetType($"System.{typeName}");
					layer.Columns[columnName].Caption = Convert.ToString(editedRow["ColumnCaption"]);
					layer.Columns[columnName].Size = Convert.ToInt32(editedRow["ColumnSize"]);
				}
			}
			return dialogResult;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ChangeCaptions));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.ColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColumnCaption = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ComboType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.ColSize = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SpinSize = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
			((System.Windows.Forms.Control)this.layoutControl1).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ComboType).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SpinSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).BeginInit();
			((System.Windows.Forms.Control)this).SuspendLayout();
			((System.Windows.Forms.Control)this.layoutControl1).Controls.Add((System.Windows.Forms.Control)this.simpleButton1);
			((System.Windows.Forms.Control)this.layoutControl1).Controls.Add((System.Windows.Forms.Control)this.simpleButton2);
			((System.Windows.Forms.Control)this.layoutControl1).Controls.Add((System.Windows.Forms.Control)this.gridControl1);
			((System.Windows.Forms.Control)this.layoutControl1).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)this.layoutControl1).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)this.layoutControl1).Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			((System.Windows.Forms.Control)this.layoutControl1).Size = new System.Drawing.Size(616, 346);
			((System.Windows.Forms.Control)this.layoutControl1).TabIndex = 0;
			((System.Windows.Forms.Control)this.layoutControl1).Text = "layoutControl1";
			((DevExpress.XtraEditors.BaseButton)this.simpleButton1).DialogResult = System.Windows.Forms.DialogResult.Cancel;
			((System.Windows.Forms.Control)this.simpleButton1).Location = new System.Drawing.Point(497, 304);
			((System.Windows.Forms.Control)this.simpleButton1).Name = "simpleButton1";
			((System.Windows.Forms.Control)this.simpleButton1).Size = new System.Drawing.Size(106, 29);
			((DevExpress.XtraEditors.BaseControl)this.simpleButton1).StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
			((System.Windows.Forms.Control)this.simpleButton1).TabIndex = 6;
			((System.Windows.Forms.Control)this.simpleButton1).Text = "Პოზიციის შეცვლა";
			((DevExpress.XtraEditors.BaseButton)this.simpleButton2).DialogResult = System.Windows.Forms.DialogResult.OK;
			((System.Windows.Forms.Control)this.simpleButton2).Location = new System.Drawing.Point(386, 304);
			((System.Windows.Forms.Control)this.simpleButton2).Name = "simpleButton2";
			((System.Windows.Forms.Control)this.simpleButton2).Size = new System.Drawing.Size(107, 29);
			((DevExpress.XtraEditors.BaseControl)this.simpleButton2).StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
			((System.Windows.Forms.Control)this.simpleButton2).TabIndex = 5;
			((System.Windows.Forms.Control)this.simpleButton2).Text = "OK";
			((System.Windows.Forms.Control)this.gridControl1).Location = new System.Drawing.Point(13, 29);
			this.gridControl1.MainView = this.gridView1;
			((System.Windows.Forms.Control)this.gridControl1).Name = "gridControl1";
			((DevExpress.XtraEditors.Container.EditorContainer)this.gridControl1).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[2]
			{
				(DevExpress.XtraEditors.Repository.RepositoryItem)this.ComboType,
				(DevExpress.XtraEditors.Repository.RepositoryItem)this.SpinSize
			});
			((System.Windows.Forms.Control)this.gridControl1).Size = new System.Drawing.Size(590, 271);
			((System.Windows.Forms.Control)this.gridControl1).TabIndex = 4;
			((DevExpress.XtraGrid.Repository.ViewRepositoryCollection)((DevExpress.XtraGrid.GridControl)this.gridControl1).ViewCollection).AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				(DevExpress.XtraGrid.Views.Base.BaseView)this.gridView1
			});
			((DevExpress.XtraGrid.Views.Base.ColumnView)this.gridView1).Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[4]
			{
				this.ColumnName,
				this.ColumnCaption,
				this.ColType,
				this.ColSize
			});
			((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView1).GridControl = this.gridControl1;
			((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView1).Name = "gridView1";
			this.gridView1.OptionsBehavior.AutoPopulateColumns = false;
			this.gridView1.OptionsCustomization.AllowColumnMoving = false;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsCustomization.AllowSort = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnName).Caption = "Name";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnName).FieldName = "ColumnName";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnName).Name = "ColumnName";
			this.ColumnName.OptionsColumn.ReadOnly = true;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnName).Visible = true;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnName).VisibleIndex = 0;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnCaption).Caption = "ColumnCaption";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnCaption).FieldName = "ColumnCaption";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnCaption).Name = "ColumnCaption";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnCaption).Visible = true;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColumnCaption).VisibleIndex = 1;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColType).Caption = "ColumnType";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColType).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.ComboType;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColType).FieldName = "ColumnType";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColType).Name = "ColType";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColType).Visible = true;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColType).VisibleIndex = 2;
			((DevExpress.XtraEditors.Repository.RepositoryItem)this.ComboType).AutoHeight = false;
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.ComboType).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)this.ComboType.Items).AddRange(new object[17]
			{
				"Boolean",
				"Byte",
				"Char",
				"DateTime",
				"Decimal",
				"Double",
				"Int16",
				"Int32",
				"Int64",
				"SByte",
				"Single",
				"String",
				"Int128",
				"UInt128",
				"UInt16",
				"UInt32",
				"UInt64"
			});
			((DevExpress.XtraEditors.Repository.RepositoryItem)this.ComboType).Name = "ComboType";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.ComboType).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColSize).Caption = "ColumnSize";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColSize).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)this.SpinSize;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColSize).FieldName = "ColumnSize";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColSize).Name = "ColSize";
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColSize).Visible = true;
			((DevExpress.XtraGrid.Columns.GridColumn)this.ColSize).VisibleIndex = 3;
			((DevExpress.XtraEditors.Repository.RepositoryItem)this.SpinSize).AutoHeight = false;
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.SpinSize).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			((DevExpress.XtraEditors.Repository.RepositoryItem)this.SpinSize).Name = "SpinSize";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup1).CustomizationFormText = "layoutControlGroup1";
			((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup1.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[4]
			{
				(DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1,
				(DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2,
				(DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3,
				(DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1
			});
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup1).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup1).Name = "layoutControlGroup1";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup1).Size = new System.Drawing.Size(616, 346);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup1).Text = "layoutControlGroup1";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup1).TextVisible = false;
			this.layoutControlItem1.Control = this.gridControl1;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).CustomizationFormText = "layoutControlItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Location = new System.Drawing.Point(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Name = "layoutControlItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Size = new System.Drawing.Size(594, 291);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).Text = "Columns";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).TextLocation = DevExpress.Utils.Locations.Top;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem1).TextSize = new System.Drawing.Size(73, 13);
			((DevExpress.XtraLayout.LayoutControlItem)this.layoutControlItem2).Control = (System.Windows.Forms.Control)this.simpleButton2;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).CustomizationFormText = "layoutControlItem2";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Location = new System.Drawing.Point(373, 291);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).MaxSize = new System.Drawing.Size(111, 33);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).MinSize = new System.Drawing.Size(111, 33);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Name = "layoutControlItem2";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Size = new System.Drawing.Size(111, 33);
			((DevExpress.XtraLayout.LayoutControlItem)this.layoutControlItem2).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).Text = "layoutControlItem2";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).TextToControlDistance = 0;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem2).TextVisible = false;
			((DevExpress.XtraLayout.LayoutControlItem)this.layoutControlItem3).Control = (System.Windows.Forms.Control)this.simpleButton1;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).CustomizationFormText = "layoutControlItem3";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Location = new System.Drawing.Point(484, 291);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).MaxSize = new System.Drawing.Size(110, 33);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).MinSize = new System.Drawing.Size(110, 33);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Name = "layoutControlItem3";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Size = new System.Drawing.Size(110, 33);
			((DevExpress.XtraLayout.LayoutControlItem)this.layoutControlItem3).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).Text = "layoutControlItem3";
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).TextSize = new System.Drawing.Size(0, 0);
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).TextToControlDistance = 0;
			((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem3).TextVisible = false;
			((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).CustomizationFormText = "emptySpaceItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Location = new System.Drawing.Point(0, 291);
			((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Name = "emptySpaceItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Size = new System.Drawing.Size(373, 33);
			((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Text = "emptySpaceItem1";
			((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).TextSize = new System.Drawing.Size(0, 0);
			((System.Windows.Forms.Form)this).AcceptButton = (System.Windows.Forms.IButtonControl)this.simpleButton2;
			((System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((System.Windows.Forms.ContainerControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((System.Windows.Forms.Form)this).CancelButton = (System.Windows.Forms.IButtonControl)this.simpleButton1;
			((System.Windows.Forms.Control)this).ClientSize = new System.Drawing.Size(616, 346);
			((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)this.layoutControl1);
			((System.Windows.Forms.Form)this).FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			((System.Windows.Forms.Form)this).Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			((System.Windows.Forms.Control)this).Name = "Frm_ChangeCaptions";
			((System.Windows.Forms.Form)this).StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Columns";
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
			((System.Windows.Forms.Control)this.layoutControl1).ResumeLayout(performLayout: false);
			((System.ComponentModel.ISupportInitialize)this.gridControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ComboType).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SpinSize).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.emptySpaceItem1).EndInit();
			((System.Windows.Forms.Control)this).ResumeLayout(performLayout: false);
		}
	}
}
