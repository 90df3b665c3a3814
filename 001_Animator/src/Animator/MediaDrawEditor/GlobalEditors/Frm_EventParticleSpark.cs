/*
 * Provides a modal editor for an EventParticleSpark object. EnterDialog copies the event's
 * settings into the form's controls and builds the animation-path choices from the shapes in the
 * session's layers. It then shows the form and writes the values back into the same object only
 * when the user confirms with OK. The image list holds file names only: the add handler may copy a
 * chosen file into the images folder, and the owner-drawn list loads each thumbnail from the media
 * folder as it paints. The grid-display preference is switched off while the dialog is open and
 * restored once it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;

using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.Engine;
using System.IO;
using VideoTimeline.MediaDraw;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;
using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
	public class Frm_EventParticleSpark : DevExpress.XtraEditors.XtraForm
	{
		public Frm_EventParticleSpark()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Returns the dialog result. On Cancel the event object is left untouched. On OK every
		/// edited field is overwritten, including Images, which is cleared and refilled in list
		/// order.
		/// </summary>
		public DialogResult EnterDialog(EventParticleSpark es)
		{
			// The shape combo only ever holds the event's current shape name. It stays disabled
			// until the trigger selection enables it.
			cmb_ShapeName.Enabled = false;
			if (!String.IsNullOrEmpty(es.ShapeName))
			{
				cmb_ShapeName.Properties.Items.Add(es.ShapeName);
				cmb_ShapeName.SelectedItem = es.ShapeName;
			}

			cmb_Trigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
			// The index is the enum's numeric value, so this relies on the enum names listed in
			// declaration order and numbered 0, 1, 2 and so on.
			cmb_Trigger.SelectedIndex = (byte)es.Trigger;
			cmb_Trigger.Enabled = false;

			DialogHelpers.PopulateComboItems(this.cmb_CompositeOperation.Properties);
			// If the stored operation is not among the populated items, IndexOf returns -1 and the
			// next line falls back to the first entry.
			cmb_CompositeOperation.SelectedIndex = cmb_CompositeOperation.Properties.Items.IndexOf(es.CompositeOperation); 
			if (cmb_CompositeOperation.SelectedIndex < 0)
				cmb_CompositeOperation.SelectedIndex = 0;



			this.chk_Enabled.Checked = es.Enabled;
			this.txt_Delay.EditValue = es.Delay;
			this.txt_Duration.EditValue = es.Duration;


			// The preference is saved before being switched off so that it can be restored after
			// ShowDialog, whatever the result.
			bool previusShowGridState = Globals.Preferences.GridInfo.ShowGrid;
			Globals.Preferences.GridInfo.ShowGrid = false;

			userControl_Easing1.EnterControl(es);

			pickButton_ColorInit1.Color = es.ColorInit1;
			pickButton_ColorInit2.Color = es.ColorInit2;


			seTxt_ParticleCountSteadyRate.EditValue = es.ParticleCountSteadyRate;
			cmb_MoveVelocityDirection.SelectedIndex = (int)es.VelocityDirection;
			txtVelocityMin.EditValue = es.VelocityMin;
			txtVelocityMax.EditValue = es.VelocityMax;
			seLifeTimeMin.EditValue = es.MinLifetime;
			seLifeTimeMax.EditValue = es.MaxLifetime;
			seScaleMin.EditValue = es.MinScale;
			seScaleMax.EditValue = es.MaxScale;


			// Only undeleted MediaAnimationPathShape shapes are offered. Each is listed as "layer
			// - shape", so a shape named Arc on layer Paths appears as "Paths - Arc".
			foreach (Layer layer in EditorSession.Host.SourceCad.Layers)
			{
				IShapeEnumerator e = layer.GetEnumerator();
				e.Reset();

				while (e.MoveNext())
				{
					if (!e.IsDeleted)
					{
						BaseShape shp = e.LoadShape();
						if (shp is MediaAnimationPathShape)
							cmb_AnimationPath.Properties.Items.Add(String.Format("{0} - {1}", layer.Name, shp.Name));
					}

				}

				// Runs after each layer's enumeration has finished, before the next layer is read.
				layer.CancelFilter();
			}
			// The stored path must match the "layer - shape" text exactly. Otherwise the index
			// becomes -1, nothing is selected, and an OK saves an empty string.
			cmb_AnimationPath.SelectedIndex = cmb_AnimationPath.Properties.Items.IndexOf(es.AnimationPath);


			cmb_ParticleType.Properties.Items.AddRange(Enum.GetNames(typeof(ParticleType)));
			cmb_ParticleType.SelectedIndex = (int)es.ParticleType;

			foreach (string sImage in es.Images)
			{
				lstImages.Items.Add(sImage);
			}

			// Sets the shape combo's enabled state to match the loaded trigger.
			cmb_Trigger_SelectedIndexChanged(null,EventArgs.Empty);


			DialogResult res = this.ShowDialog();
			Globals.Preferences.GridInfo.ShowGrid = previusShowGridState;
			if (res == DialogResult.OK)
			{
				es.Enabled = this.chk_Enabled.Checked;
				es.Delay = Convert.ToInt32(this.txt_Delay.EditValue);
				es.Duration = Convert.ToInt32(this.txt_Duration.EditValue);
				es.EasingFunction = userControl_Easing1.SelectedEasing;

				
				es.ColorInit1 = pickButton_ColorInit1.Color;
				es.ColorInit2 = pickButton_ColorInit2.Color;



				// When no path is selected, an empty string is stored.
				es.AnimationPath = cmb_AnimationPath.SelectedItem != null ? cmb_AnimationPath.SelectedItem.ToString() : string.Empty;


				es.ParticleCountSteadyRate = Convert.ToSingle(seTxt_ParticleCountSteadyRate.EditValue);
				es.VelocityDirection = (VelocityDirection)cmb_MoveVelocityDirection.SelectedIndex;
				es.VelocityMin = Convert.ToSingle(txtVelocityMin.EditValue);
				es.VelocityMax = Convert.ToSingle(txtVelocityMax.EditValue);
				es.MinLifetime = Convert.ToSingle(seLifeTimeMin.EditValue);
				es.MaxLifetime = Convert.ToSingle(seLifeTimeMax.EditValue);
				es.MinScale = Convert.ToSingle(seScaleMin.EditValue);
				es.MaxScale = Convert.ToSingle(seScaleMax.EditValue);



				es.Trigger = (EventTrigger)cmb_Trigger.SelectedIndex;
				// After the Delete button clears the combo, SelectedItem is null and
				// Convert.ToString turns it into an empty string.
				es.ShapeName = Convert.ToString(cmb_ShapeName.SelectedItem);

				es.ParticleType = (ParticleType)cmb_ParticleType.SelectedIndex;
				// Always non-null here, because EnterDialog forces a valid selection.
				es.CompositeOperation = cmb_CompositeOperation.SelectedItem.ToString(); 

				es.Images.Clear();
				foreach (string sImage in lstImages.Items)
				{
					es.Images.Add(sImage);
				}
			}
			return res;
		}



		/// <summary>
		/// Shared by both colour editors through their ButtonClick events. If the colour editor
		/// returns Color.Empty, the current colour is kept.
		/// </summary>
		void cmdColorInit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			ColorEdit ce = (ColorEdit) sender;
			Color c = (Color)ce.EditValue;


			Frm_ColorEditor frm = new Frm_ColorEditor();
			c = frm.EnterDialog(c);
			if (c != Color.Empty)
				ce.EditValue = c;

		}



		/// <summary>
		/// Stores only the bare file name. A file already present under the images path is neither
		/// copied nor confirmed. Otherwise the user must agree to the copy, and refusing adds
		/// nothing.
		/// </summary>
		void cmdImageAdd_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
			dlg.DefaultExt = "*.png";
			dlg.Filter = "png images (*.png)|*.png|All files (*.*)|*.*";
			dlg.Title = "Select image";
			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			string sFileName = Path.GetFileName(dlg.FileName);
			string sFileNameDest = Path.Combine(Globals.Preferences.ImagesPath, sFileName);
			if (!File.Exists(sFileNameDest))
			{
				if (XtraMessageBox.Show(String.Format("Copy image to {0}?", Globals.Preferences.ImagesPath), "Confirm copy", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
					return;
				File.Copy(dlg.FileName, sFileNameDest);
			}

			lstImages.Items.Add(Path.GetFileName(sFileName));
		}

		/// <summary>
		/// Does nothing when no item is selected.
		/// </summary>
		void cmdImageRemove_Click(object sender, EventArgs e)
		{
			if (lstImages.SelectedIndex < 0)
				return;

			lstImages.Items.RemoveAt(lstImages.SelectedIndex);


		}

		/// <summary>
		/// Owner-draws each image entry as a square thumbnail followed by its file name.
		/// </summary>
		void lstImages_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			if (e.Index < 0)
				return;

			string sImage = lstImages.Items[e.Index].ToString();
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{// selected, use highlight state
				using (Brush b = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight)))
				{
					e.Graphics.FillRectangle(b, e.Bounds);
				}
			}
			else
			{// not selected, use control background color
				using (Brush b = new SolidBrush(Color.FromKnownColor(KnownColor.ControlLight)))
				{
					e.Graphics.FillRectangle(b, e.Bounds);
				}
			}

			// Thumbnails are resolved against the media path, not the images path that the add
			// handler copies into. A missing file leaves only the background drawn, and e.Handled
			// stays false.
			string sFileName = Path.Combine(TimelineGlobals.Preferences.MediaPath, sImage);
			if (!File.Exists(sFileName))
				return;

			using (Image img = Image.FromFile(sFileName))
			{
				Rectangle rSource = e.Bounds;

				// The thumbnail is a square with the row height as its side. With the 48-pixel
				// ItemHeight, Inflate(-2, -2) shrinks it to 44 by 44 starting 2 pixels inside the
				// row.
				Rectangle rDestination = new Rectangle(rSource.Left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
				rDestination.Inflate(-2, -2);
				e.Graphics.DrawImage(img, rDestination);

				Brush brush = null;
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
					brush = new SolidBrush(Color.FromKnownColor(KnownColor.HighlightText));
				else
					brush = new SolidBrush(Color.FromKnownColor(KnownColor.ControlText));



				Rectangle rFileName = e.Bounds;
				// The name starts just past the thumbnail, 48 + 2 = 50 pixels from the row's left
				// edge.
				rFileName.Offset(e.Bounds.Height + 2, 0);
				e.Graphics.DrawString(sImage, lstImages.Font, brush, rFileName);
				brush.Dispose();

			}
			// Marks the item as fully drawn so the list box does not draw it again.
			e.Handled = true;
		}

		/// <summary>
		/// Only the ellipsis button acts. It starts a process whose target is taken from a resource
		/// string.
		/// </summary>
		void cmb_CompositeOperation_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Kind != ButtonPredefines.Ellipsis)
				return;
			Process.Start(StringResources.GetString(33971));
		}

		/// <summary>
		/// The Delete button clears the selected shape name.
		/// </summary>
		void cmb_ShapeName_ButtonClick(object sender,ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == ButtonPredefines.Delete)
				cmb_ShapeName.EditValue = null;
		}

		/// <summary>
		/// A shape can be chosen only for trigger indexes above 0. The first trigger value leaves
		/// the combo disabled.
		/// </summary>
		void cmb_Trigger_SelectedIndexChanged(object sender, EventArgs e)
		{
			cmb_ShapeName.Enabled = cmb_Trigger.SelectedIndex > 0;

		}

		/// <summary>
		/// Disposes the designer component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout control, editors, buttons and layout items, and wires the
		/// button-click, selection-changed and draw-item handlers used above. Most names and
		/// captions are read from StringResources.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventParticleSpark));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.cmb_ShapeName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmb_Trigger = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmb_CompositeOperation = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmdImageRemove = new DevExpress.XtraEditors.SimpleButton();
			this.cmdImageAdd = new DevExpress.XtraEditors.SimpleButton();
			this.lstImages = new DevExpress.XtraEditors.ListBoxControl();
			this.cmb_ParticleType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chk_Enabled = new DevExpress.XtraEditors.CheckEdit();
			this.seScaleMax = new DevExpress.XtraEditors.SpinEdit();
			this.seScaleMin = new DevExpress.XtraEditors.SpinEdit();
			this.seLifeTimeMax = new DevExpress.XtraEditors.SpinEdit();
			this.seLifeTimeMin = new DevExpress.XtraEditors.SpinEdit();
			this.txtVelocityMax = new DevExpress.XtraEditors.SpinEdit();
			this.txtVelocityMin = new DevExpress.XtraEditors.SpinEdit();
			this.cmb_MoveVelocityDirection = new DevExpress.XtraEditors.ComboBoxEdit();
			this.seTxt_ParticleCountSteadyRate = new DevExpress.XtraEditors.SpinEdit();
			this.cmb_AnimationPath = new DevExpress.XtraEditors.ComboBoxEdit();
			this.pickButton_ColorInit2 = new DevExpress.XtraEditors.ColorEdit();
			this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.pickButton_ColorInit1 = new DevExpress.XtraEditors.ColorEdit();
			this.txt_Delay = new DevExpress.XtraEditors.TextEdit();
			this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.txt_Duration = new DevExpress.XtraEditors.TextEdit();
			this.userControl_Easing1 = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lci_Delay = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_Duration = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_Easing = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ColorInit1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_AnimationPath = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_OK = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_LifeTimeMin = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ScaleMin = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_Enabled = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.lci_ParticleType = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_Images = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_MoveVelocityDirection = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ParticleCountSteadyRate = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ColorInit2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_VelocityMax = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_VelocityMin = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ScaleMax = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_LifeTimeMax = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ImageAdd = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ImageRemove = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_CompositeOperation = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_Trigger = new DevExpress.XtraLayout.LayoutControlItem();
			this.lci_ShapeName = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmb_ShapeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_Trigger.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_CompositeOperation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_ParticleType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_Enabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seScaleMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seScaleMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seLifeTimeMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seLifeTimeMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVelocityMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVelocityMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_MoveVelocityDirection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seTxt_ParticleCountSteadyRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_AnimationPath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pickButton_ColorInit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pickButton_ColorInit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Delay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Duration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Delay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Duration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Easing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Cancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ColorInit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_AnimationPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_OK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_LifeTimeMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ScaleMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Enabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ParticleType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Images)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_MoveVelocityDirection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ParticleCountSteadyRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ColorInit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_VelocityMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_VelocityMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ScaleMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_LifeTimeMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ImageAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ImageRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_CompositeOperation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Trigger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ShapeName)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.cmb_ShapeName);
			this.layoutControl1.Controls.Add(this.cmb_Trigger);
			this.layoutControl1.Controls.Add(this.cmb_CompositeOperation);
			this.layoutControl1.Controls.Add(this.cmdImageRemove);
			this.layoutControl1.Controls.Add(this.cmdImageAdd);
			this.layoutControl1.Controls.Add(this.lstImages);
			this.layoutControl1.Controls.Add(this.cmb_ParticleType);
			this.layoutControl1.Controls.Add(this.chk_Enabled);
			this.layoutControl1.Controls.Add(this.seScaleMax);
			this.layoutControl1.Controls.Add(this.seScaleMin);
			this.layoutControl1.Controls.Add(this.seLifeTimeMax);
			this.layoutControl1.Controls.Add(this.seLifeTimeMin);
			this.layoutControl1.Controls.Add(this.txtVelocityMax);
			this.layoutControl1.Controls.Add(this.txtVelocityMin);
			this.layoutControl1.Controls.Add(this.cmb_MoveVelocityDirection);
			this.layoutControl1.Controls.Add(this.seTxt_ParticleCountSteadyRate);
			this.layoutControl1.Controls.Add(this.cmb_AnimationPath);
			this.layoutControl1.Controls.Add(this.pickButton_ColorInit2);
			this.layoutControl1.Controls.Add(this.cmdCancel);
			this.layoutControl1.Controls.Add(this.pickButton_ColorInit1);
			this.layoutControl1.Controls.Add(this.txt_Delay);
			this.layoutControl1.Controls.Add(this.cmdOK);
			this.layoutControl1.Controls.Add(this.txt_Duration);
			this.layoutControl1.Controls.Add(this.userControl_Easing1);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = StringResources.GetString(5077);
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(305, 198, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(465, 551);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = StringResources.GetString(5077);
			// 
			// cmb_ShapeName
			// 
			this.cmb_ShapeName.Location = new System.Drawing.Point(141, 60);
			this.cmb_ShapeName.Name = StringResources.GetString(34092);
			this.cmb_ShapeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
			this.cmb_ShapeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_ShapeName.Size = new System.Drawing.Size(312, 20);
			this.cmb_ShapeName.StyleController = this.layoutControl1;
			this.cmb_ShapeName.TabIndex = 43;
			this.cmb_ShapeName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmb_ShapeName_ButtonClick);
			// 
			// cmb_Trigger
			// 
			this.cmb_Trigger.Location = new System.Drawing.Point(227, 12);
			this.cmb_Trigger.Name = StringResources.GetString(34154);
			this.cmb_Trigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmb_Trigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_Trigger.Size = new System.Drawing.Size(226, 20);
			this.cmb_Trigger.StyleController = this.layoutControl1;
			this.cmb_Trigger.TabIndex = 43;
			this.cmb_Trigger.SelectedIndexChanged += new System.EventHandler(this.cmb_Trigger_SelectedIndexChanged);
			// 
			// cmb_CompositeOperation
			// 
			this.cmb_CompositeOperation.Location = new System.Drawing.Point(141, 210);
			this.cmb_CompositeOperation.Name = StringResources.GetString(34189);
			this.cmb_CompositeOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, StringResources.GetString(34208), null, null, true)});
			this.cmb_CompositeOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_CompositeOperation.Size = new System.Drawing.Size(312, 20);
			this.cmb_CompositeOperation.StyleController = this.layoutControl1;
			this.cmb_CompositeOperation.TabIndex = 22;
			this.cmb_CompositeOperation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmb_CompositeOperation_ButtonClick);
			// 
			// cmdImageRemove
			// 
			this.cmdImageRemove.Location = new System.Drawing.Point(109, 517);
			this.cmdImageRemove.Name = StringResources.GetString(34265);
			this.cmdImageRemove.Size = new System.Drawing.Size(98, 22);
			this.cmdImageRemove.StyleController = this.layoutControl1;
			this.cmdImageRemove.TabIndex = 55;
			this.cmdImageRemove.Text = StringResources.GetString(34292);
			this.cmdImageRemove.Click += new System.EventHandler(this.cmdImageRemove_Click);
			// 
			// cmdImageAdd
			// 
			this.cmdImageAdd.Location = new System.Drawing.Point(12, 517);
			this.cmdImageAdd.Name = StringResources.GetString(34317);
			this.cmdImageAdd.Size = new System.Drawing.Size(93, 22);
			this.cmdImageAdd.StyleController = this.layoutControl1;
			this.cmdImageAdd.TabIndex = 54;
			this.cmdImageAdd.Text = "Select image";
			this.cmdImageAdd.Click += new System.EventHandler(this.cmdImageAdd_Click);
			// 
			// lstImages
			// 
			this.lstImages.ItemHeight = 48;
			this.lstImages.Location = new System.Drawing.Point(12, 466);
			this.lstImages.Name = StringResources.GetString(34344);
			this.lstImages.Size = new System.Drawing.Size(441, 47);
			this.lstImages.StyleController = this.layoutControl1;
			this.lstImages.TabIndex = 53;
			this.lstImages.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.lstImages_DrawItem);
			// 
			// cmb_ParticleType
			// 
			this.cmb_ParticleType.Location = new System.Drawing.Point(141, 258);
			this.cmb_ParticleType.Name = StringResources.GetString(34361);
			this.cmb_ParticleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmb_ParticleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_ParticleType.Size = new System.Drawing.Size(312, 20);
			this.cmb_ParticleType.StyleController = this.layoutControl1;
			this.cmb_ParticleType.TabIndex = 41;
			// 
			// chk_Enabled
			// 
			this.chk_Enabled.Location = new System.Drawing.Point(12, 12);
			this.chk_Enabled.Name = StringResources.GetString(34396);
			this.chk_Enabled.Properties.Caption = StringResources.GetString(34429);
			this.chk_Enabled.Size = new System.Drawing.Size(82, 19);
			this.chk_Enabled.StyleController = this.layoutControl1;
			this.chk_Enabled.TabIndex = 40;
			// 
			// seScaleMax
			// 
			this.seScaleMax.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.seScaleMax.Location = new System.Drawing.Point(363, 426);
			this.seScaleMax.Name = StringResources.GetString(34446);
			this.seScaleMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seScaleMax.Properties.IsFloatValue = false;
			this.seScaleMax.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.seScaleMax.Size = new System.Drawing.Size(90, 20);
			this.seScaleMax.StyleController = this.layoutControl1;
			this.seScaleMax.TabIndex = 35;
			// 
			// seScaleMin
			// 
			this.seScaleMin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.seScaleMin.Location = new System.Drawing.Point(141, 426);
			this.seScaleMin.Name = StringResources.GetString(34467);
			this.seScaleMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seScaleMin.Properties.IsFloatValue = false;
			this.seScaleMin.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.seScaleMin.Size = new System.Drawing.Size(89, 20);
			this.seScaleMin.StyleController = this.layoutControl1;
			this.seScaleMin.TabIndex = 35;
			// 
			// seLifeTimeMax
			// 
			this.seLifeTimeMax.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.seLifeTimeMax.Location = new System.Drawing.Point(363, 402);
			this.seLifeTimeMax.Name = StringResources.GetString(34488);
			this.seLifeTimeMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seLifeTimeMax.Properties.IsFloatValue = false;
			this.seLifeTimeMax.Properties.Mask.EditMask = StringResources.GetString(34515);
			this.seLifeTimeMax.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seLifeTimeMax.Size = new System.Drawing.Size(90, 20);
			this.seLifeTimeMax.StyleController = this.layoutControl1;
			this.seLifeTimeMax.TabIndex = 35;
			// 
			// seLifeTimeMin
			// 
			this.seLifeTimeMin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.seLifeTimeMin.Location = new System.Drawing.Point(141, 402);
			this.seLifeTimeMin.Name = StringResources.GetString(34520);
			this.seLifeTimeMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seLifeTimeMin.Properties.IsFloatValue = false;
			this.seLifeTimeMin.Properties.Mask.EditMask = StringResources.GetString(34515);
			this.seLifeTimeMin.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seLifeTimeMin.Size = new System.Drawing.Size(89, 20);
			this.seLifeTimeMin.StyleController = this.layoutControl1;
			this.seLifeTimeMin.TabIndex = 35;
			// 
			// txtVelocityMax
			// 
			this.txtVelocityMax.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.txtVelocityMax.Location = new System.Drawing.Point(141, 378);
			this.txtVelocityMax.Name = StringResources.GetString(34547);
			this.txtVelocityMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtVelocityMax.Properties.IsFloatValue = false;
			this.txtVelocityMax.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.txtVelocityMax.Size = new System.Drawing.Size(89, 20);
			this.txtVelocityMax.StyleController = this.layoutControl1;
			this.txtVelocityMax.TabIndex = 35;
			// 
			// txtVelocityMin
			// 
			this.txtVelocityMin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.txtVelocityMin.Location = new System.Drawing.Point(363, 378);
			this.txtVelocityMin.Name = StringResources.GetString(34574);
			this.txtVelocityMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtVelocityMin.Properties.IsFloatValue = false;
			this.txtVelocityMin.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.txtVelocityMin.Size = new System.Drawing.Size(90, 20);
			this.txtVelocityMin.StyleController = this.layoutControl1;
			this.txtVelocityMin.TabIndex = 35;
			// 
			// cmb_MoveVelocityDirection
			// 
			this.cmb_MoveVelocityDirection.Location = new System.Drawing.Point(141, 282);
			this.cmb_MoveVelocityDirection.Name = StringResources.GetString(34601);
			this.cmb_MoveVelocityDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmb_MoveVelocityDirection.Properties.Items.AddRange(new object[] {
			StringResources.GetString(34646),
			StringResources.GetString(32335)});
			this.cmb_MoveVelocityDirection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_MoveVelocityDirection.Size = new System.Drawing.Size(312, 20);
			this.cmb_MoveVelocityDirection.StyleController = this.layoutControl1;
			this.cmb_MoveVelocityDirection.TabIndex = 35;
			// 
			// seTxt_ParticleCountSteadyRate
			// 
			this.seTxt_ParticleCountSteadyRate.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.seTxt_ParticleCountSteadyRate.Location = new System.Drawing.Point(141, 306);
			this.seTxt_ParticleCountSteadyRate.Name = StringResources.GetString(34659);
			this.seTxt_ParticleCountSteadyRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seTxt_ParticleCountSteadyRate.Properties.IsFloatValue = false;
			this.seTxt_ParticleCountSteadyRate.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.seTxt_ParticleCountSteadyRate.Size = new System.Drawing.Size(312, 20);
			this.seTxt_ParticleCountSteadyRate.StyleController = this.layoutControl1;
			this.seTxt_ParticleCountSteadyRate.TabIndex = 34;
			this.seTxt_ParticleCountSteadyRate.ToolTip = StringResources.GetString(34694);
			// 
			// cmb_AnimationPath
			// 
			this.cmb_AnimationPath.Location = new System.Drawing.Point(141, 234);
			this.cmb_AnimationPath.Name = StringResources.GetString(34779);
			this.cmb_AnimationPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmb_AnimationPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_AnimationPath.Size = new System.Drawing.Size(312, 20);
			this.cmb_AnimationPath.StyleController = this.layoutControl1;
			this.cmb_AnimationPath.TabIndex = 6;
			// 
			// pickButton_ColorInit2
			// 
			this.pickButton_ColorInit2.EditValue = System.Drawing.Color.Empty;
			this.pickButton_ColorInit2.Location = new System.Drawing.Point(141, 354);
			this.pickButton_ColorInit2.Name = StringResources.GetString(34804);
			this.pickButton_ColorInit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.pickButton_ColorInit2.Size = new System.Drawing.Size(312, 20);
			this.pickButton_ColorInit2.StyleController = this.layoutControl1;
			this.pickButton_ColorInit2.TabIndex = 27;
			this.pickButton_ColorInit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmdColorInit1_ButtonClick);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(384, 517);
			this.cmdCancel.Name = StringResources.GetString(6344);
			this.cmdCancel.Size = new System.Drawing.Size(69, 22);
			this.cmdCancel.StyleController = this.layoutControl1;
			this.cmdCancel.TabIndex = 31;
			this.cmdCancel.Text = StringResources.GetString(6363);
			// 
			// pickButton_ColorInit1
			// 
			this.pickButton_ColorInit1.EditValue = System.Drawing.Color.Empty;
			this.pickButton_ColorInit1.Location = new System.Drawing.Point(141, 330);
			this.pickButton_ColorInit1.Name = StringResources.GetString(34825);
			this.pickButton_ColorInit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.pickButton_ColorInit1.Size = new System.Drawing.Size(312, 20);
			this.pickButton_ColorInit1.StyleController = this.layoutControl1;
			this.pickButton_ColorInit1.TabIndex = 26;
			this.pickButton_ColorInit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmdColorInit1_ButtonClick);
			// 
			// txt_Delay
			// 
			this.txt_Delay.Location = new System.Drawing.Point(141, 36);
			this.txt_Delay.Name = StringResources.GetString(6294);
			this.txt_Delay.Properties.Mask.EditMask = StringResources.GetString(34846);
			this.txt_Delay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txt_Delay.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txt_Delay.Size = new System.Drawing.Size(89, 20);
			this.txt_Delay.StyleController = this.layoutControl1;
			this.txt_Delay.TabIndex = 30;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(313, 517);
			this.cmdOK.Name = StringResources.GetString(6376);
			this.cmdOK.Size = new System.Drawing.Size(67, 22);
			this.cmdOK.StyleController = this.layoutControl1;
			this.cmdOK.TabIndex = 29;
			this.cmdOK.Text = StringResources.GetString(6387);
			// 
			// txt_Duration
			// 
			this.txt_Duration.Location = new System.Drawing.Point(363, 36);
			this.txt_Duration.Name = StringResources.GetString(34851);
			this.txt_Duration.Properties.Mask.EditMask = StringResources.GetString(34846);
			this.txt_Duration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txt_Duration.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txt_Duration.Size = new System.Drawing.Size(90, 20);
			this.txt_Duration.StyleController = this.layoutControl1;
			this.txt_Duration.TabIndex = 32;
			// 
			// userControl_Easing1
			// 
			this.userControl_Easing1.Location = new System.Drawing.Point(12, 84);
			this.userControl_Easing1.Name = StringResources.GetString(34870);
			this.userControl_Easing1.Size = new System.Drawing.Size(441, 122);
			this.userControl_Easing1.TabIndex = 33;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lci_Delay,
			this.lci_Duration,
			this.lci_Easing,
			this.lci_Cancel,
			this.lci_ColorInit1,
			this.lci_AnimationPath,
			this.lci_OK,
			this.lci_LifeTimeMin,
			this.lci_ScaleMin,
			this.lci_Enabled,
			this.emptySpaceItem1,
			this.lci_ParticleType,
			this.lci_Images,
			this.lci_MoveVelocityDirection,
			this.lci_ParticleCountSteadyRate,
			this.lci_ColorInit2,
			this.lci_VelocityMax,
			this.lci_VelocityMin,
			this.lci_ScaleMax,
			this.lci_LifeTimeMax,
			this.lci_ImageAdd,
			this.lci_ImageRemove,
			this.lci_CompositeOperation,
			this.lci_Trigger,
			this.lci_ShapeName});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = StringResources.GetString(5533);
			this.layoutControlGroup1.Size = new System.Drawing.Size(465, 551);
			this.layoutControlGroup1.Text = StringResources.GetString(5533);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// lci_Delay
			// 
			this.lci_Delay.Control = this.txt_Delay;
			this.lci_Delay.CustomizationFormText = StringResources.GetString(34915);
			this.lci_Delay.Location = new System.Drawing.Point(0, 24);
			this.lci_Delay.Name = StringResources.GetString(5784);
			this.lci_Delay.Size = new System.Drawing.Size(222, 24);
			this.lci_Delay.Text = StringResources.GetString(34915);
			this.lci_Delay.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_Duration
			// 
			this.lci_Duration.Control = this.txt_Duration;
			this.lci_Duration.CustomizationFormText = StringResources.GetString(34942);
			this.lci_Duration.Location = new System.Drawing.Point(222, 24);
			this.lci_Duration.Name = StringResources.GetString(5589);
			this.lci_Duration.Size = new System.Drawing.Size(223, 24);
			this.lci_Duration.Text = StringResources.GetString(34942);
			this.lci_Duration.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_Easing
			// 
			this.lci_Easing.Control = this.userControl_Easing1;
			this.lci_Easing.CustomizationFormText = StringResources.GetString(6006);
			this.lci_Easing.Location = new System.Drawing.Point(0, 72);
			this.lci_Easing.Name = StringResources.GetString(5679);
			this.lci_Easing.Size = new System.Drawing.Size(445, 126);
			this.lci_Easing.Text = StringResources.GetString(6006);
			this.lci_Easing.TextSize = new System.Drawing.Size(0, 0);
			this.lci_Easing.TextToControlDistance = 0;
			this.lci_Easing.TextVisible = false;
			// 
			// lci_Cancel
			// 
			this.lci_Cancel.Control = this.cmdCancel;
			this.lci_Cancel.CustomizationFormText = StringResources.GetString(5939);
			this.lci_Cancel.Location = new System.Drawing.Point(372, 505);
			this.lci_Cancel.MaxSize = new System.Drawing.Size(73, 26);
			this.lci_Cancel.MinSize = new System.Drawing.Size(73, 26);
			this.lci_Cancel.Name = StringResources.GetString(5939);
			this.lci_Cancel.Size = new System.Drawing.Size(73, 26);
			this.lci_Cancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_Cancel.Text = StringResources.GetString(5939);
			this.lci_Cancel.TextSize = new System.Drawing.Size(0, 0);
			this.lci_Cancel.TextToControlDistance = 0;
			this.lci_Cancel.TextVisible = false;
			// 
			// lci_ColorInit1
			// 
			this.lci_ColorInit1.Control = this.pickButton_ColorInit1;
			this.lci_ColorInit1.CustomizationFormText = StringResources.GetString(34975);
			this.lci_ColorInit1.Location = new System.Drawing.Point(0, 318);
			this.lci_ColorInit1.Name = StringResources.GetString(6092);
			this.lci_ColorInit1.Size = new System.Drawing.Size(445, 24);
			this.lci_ColorInit1.Text = StringResources.GetString(34975);
			this.lci_ColorInit1.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_AnimationPath
			// 
			this.lci_AnimationPath.Control = this.cmb_AnimationPath;
			this.lci_AnimationPath.CustomizationFormText = StringResources.GetString(35006);
			this.lci_AnimationPath.Location = new System.Drawing.Point(0, 222);
			this.lci_AnimationPath.Name = StringResources.GetString(35039);
			this.lci_AnimationPath.Size = new System.Drawing.Size(445, 24);
			this.lci_AnimationPath.Text = StringResources.GetString(35006);
			this.lci_AnimationPath.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_OK
			// 
			this.lci_OK.Control = this.cmdOK;
			this.lci_OK.CustomizationFormText = StringResources.GetString(5716);
			this.lci_OK.Location = new System.Drawing.Point(301, 505);
			this.lci_OK.MaxSize = new System.Drawing.Size(71, 26);
			this.lci_OK.MinSize = new System.Drawing.Size(71, 26);
			this.lci_OK.Name = StringResources.GetString(5716);
			this.lci_OK.Size = new System.Drawing.Size(71, 26);
			this.lci_OK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_OK.Text = StringResources.GetString(5716);
			this.lci_OK.TextSize = new System.Drawing.Size(0, 0);
			this.lci_OK.TextToControlDistance = 0;
			this.lci_OK.TextVisible = false;
			// 
			// lci_LifeTimeMin
			// 
			this.lci_LifeTimeMin.Control = this.seLifeTimeMin;
			this.lci_LifeTimeMin.CustomizationFormText = StringResources.GetString(35076);
			this.lci_LifeTimeMin.Location = new System.Drawing.Point(0, 390);
			this.lci_LifeTimeMin.Name = StringResources.GetString(35105);
			this.lci_LifeTimeMin.Size = new System.Drawing.Size(222, 24);
			this.lci_LifeTimeMin.Text = StringResources.GetString(35076);
			this.lci_LifeTimeMin.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_ScaleMin
			// 
			this.lci_ScaleMin.Control = this.seScaleMin;
			this.lci_ScaleMin.CustomizationFormText = StringResources.GetString(35144);
			this.lci_ScaleMin.Location = new System.Drawing.Point(0, 414);
			this.lci_ScaleMin.Name = StringResources.GetString(35167);
			this.lci_ScaleMin.Size = new System.Drawing.Size(222, 24);
			this.lci_ScaleMin.Text = StringResources.GetString(35144);
			this.lci_ScaleMin.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_Enabled
			// 
			this.lci_Enabled.Control = this.chk_Enabled;
			this.lci_Enabled.CustomizationFormText = StringResources.GetString(35206);
			this.lci_Enabled.Location = new System.Drawing.Point(0, 0);
			this.lci_Enabled.Name = StringResources.GetString(35206);
			this.lci_Enabled.Size = new System.Drawing.Size(86, 24);
			this.lci_Enabled.Text = StringResources.GetString(35206);
			this.lci_Enabled.TextSize = new System.Drawing.Size(0, 0);
			this.lci_Enabled.TextToControlDistance = 0;
			this.lci_Enabled.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5908);
			this.emptySpaceItem1.Location = new System.Drawing.Point(199, 505);
			this.emptySpaceItem1.Name = StringResources.GetString(5908);
			this.emptySpaceItem1.Size = new System.Drawing.Size(102, 26);
			this.emptySpaceItem1.Text = StringResources.GetString(5908);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// lci_ParticleType
			// 
			this.lci_ParticleType.Control = this.cmb_ParticleType;
			this.lci_ParticleType.CustomizationFormText = StringResources.GetString(35245);
			this.lci_ParticleType.Location = new System.Drawing.Point(0, 246);
			this.lci_ParticleType.Name = StringResources.GetString(35276);
			this.lci_ParticleType.Size = new System.Drawing.Size(445, 24);
			this.lci_ParticleType.Text = StringResources.GetString(35245);
			this.lci_ParticleType.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_Images
			// 
			this.lci_Images.Control = this.lstImages;
			this.lci_Images.CustomizationFormText = StringResources.GetString(35315);
			this.lci_Images.Location = new System.Drawing.Point(0, 438);
			this.lci_Images.Name = StringResources.GetString(35368);
			this.lci_Images.Size = new System.Drawing.Size(445, 67);
			this.lci_Images.Text = StringResources.GetString(35315);
			this.lci_Images.TextLocation = DevExpress.Utils.Locations.Top;
			this.lci_Images.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_MoveVelocityDirection
			// 
			this.lci_MoveVelocityDirection.Control = this.cmb_MoveVelocityDirection;
			this.lci_MoveVelocityDirection.CustomizationFormText = StringResources.GetString(35407);
			this.lci_MoveVelocityDirection.Location = new System.Drawing.Point(0, 270);
			this.lci_MoveVelocityDirection.Name = StringResources.GetString(35448);
			this.lci_MoveVelocityDirection.Size = new System.Drawing.Size(445, 24);
			this.lci_MoveVelocityDirection.Text = StringResources.GetString(35407);
			this.lci_MoveVelocityDirection.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_ParticleCountSteadyRate
			// 
			this.lci_ParticleCountSteadyRate.Control = this.seTxt_ParticleCountSteadyRate;
			this.lci_ParticleCountSteadyRate.CustomizationFormText = StringResources.GetString(35487);
			this.lci_ParticleCountSteadyRate.Location = new System.Drawing.Point(0, 294);
			this.lci_ParticleCountSteadyRate.Name = StringResources.GetString(35526);
			this.lci_ParticleCountSteadyRate.Size = new System.Drawing.Size(445, 24);
			this.lci_ParticleCountSteadyRate.Text = StringResources.GetString(35487);
			this.lci_ParticleCountSteadyRate.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_ColorInit2
			// 
			this.lci_ColorInit2.Control = this.pickButton_ColorInit2;
			this.lci_ColorInit2.CustomizationFormText = StringResources.GetString(35563);
			this.lci_ColorInit2.Location = new System.Drawing.Point(0, 342);
			this.lci_ColorInit2.Name = StringResources.GetString(6175);
			this.lci_ColorInit2.Size = new System.Drawing.Size(445, 24);
			this.lci_ColorInit2.Text = StringResources.GetString(35563);
			this.lci_ColorInit2.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_VelocityMax
			// 
			this.lci_VelocityMax.Control = this.txtVelocityMax;
			this.lci_VelocityMax.CustomizationFormText = StringResources.GetString(35594);
			this.lci_VelocityMax.Location = new System.Drawing.Point(0, 366);
			this.lci_VelocityMax.Name = StringResources.GetString(35623);
			this.lci_VelocityMax.Size = new System.Drawing.Size(222, 24);
			this.lci_VelocityMax.Text = StringResources.GetString(35594);
			this.lci_VelocityMax.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_VelocityMin
			// 
			this.lci_VelocityMin.Control = this.txtVelocityMin;
			this.lci_VelocityMin.CustomizationFormText = StringResources.GetString(35662);
			this.lci_VelocityMin.Location = new System.Drawing.Point(222, 366);
			this.lci_VelocityMin.Name = StringResources.GetString(35691);
			this.lci_VelocityMin.Size = new System.Drawing.Size(223, 24);
			this.lci_VelocityMin.Text = StringResources.GetString(35662);
			this.lci_VelocityMin.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_ScaleMax
			// 
			this.lci_ScaleMax.Control = this.seScaleMax;
			this.lci_ScaleMax.CustomizationFormText = StringResources.GetString(35730);
			this.lci_ScaleMax.Location = new System.Drawing.Point(222, 414);
			this.lci_ScaleMax.Name = StringResources.GetString(35753);
			this.lci_ScaleMax.Size = new System.Drawing.Size(223, 24);
			this.lci_ScaleMax.Text = StringResources.GetString(35730);
			this.lci_ScaleMax.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_LifeTimeMax
			// 
			this.lci_LifeTimeMax.Control = this.seLifeTimeMax;
			this.lci_LifeTimeMax.CustomizationFormText = StringResources.GetString(35792);
			this.lci_LifeTimeMax.Location = new System.Drawing.Point(222, 390);
			this.lci_LifeTimeMax.Name = StringResources.GetString(35821);
			this.lci_LifeTimeMax.Size = new System.Drawing.Size(223, 24);
			this.lci_LifeTimeMax.Text = StringResources.GetString(35792);
			this.lci_LifeTimeMax.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_ImageAdd
			// 
			this.lci_ImageAdd.Control = this.cmdImageAdd;
			this.lci_ImageAdd.CustomizationFormText = StringResources.GetString(35860);
			this.lci_ImageAdd.Location = new System.Drawing.Point(0, 505);
			this.lci_ImageAdd.MaxSize = new System.Drawing.Size(97, 26);
			this.lci_ImageAdd.MinSize = new System.Drawing.Size(97, 26);
			this.lci_ImageAdd.Name = StringResources.GetString(35860);
			this.lci_ImageAdd.Size = new System.Drawing.Size(97, 26);
			this.lci_ImageAdd.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_ImageAdd.Text = StringResources.GetString(35860);
			this.lci_ImageAdd.TextSize = new System.Drawing.Size(0, 0);
			this.lci_ImageAdd.TextToControlDistance = 0;
			this.lci_ImageAdd.TextVisible = false;
			// 
			// lci_ImageRemove
			// 
			this.lci_ImageRemove.Control = this.cmdImageRemove;
			this.lci_ImageRemove.CustomizationFormText = StringResources.GetString(35899);
			this.lci_ImageRemove.Location = new System.Drawing.Point(97, 505);
			this.lci_ImageRemove.MaxSize = new System.Drawing.Size(102, 26);
			this.lci_ImageRemove.MinSize = new System.Drawing.Size(102, 26);
			this.lci_ImageRemove.Name = StringResources.GetString(35899);
			this.lci_ImageRemove.Size = new System.Drawing.Size(102, 26);
			this.lci_ImageRemove.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_ImageRemove.Text = StringResources.GetString(35899);
			this.lci_ImageRemove.TextSize = new System.Drawing.Size(0, 0);
			this.lci_ImageRemove.TextToControlDistance = 0;
			this.lci_ImageRemove.TextVisible = false;
			// 
			// lci_CompositeOperation
			// 
			this.lci_CompositeOperation.Control = this.cmb_CompositeOperation;
			this.lci_CompositeOperation.CustomizationFormText = StringResources.GetString(35938);
			this.lci_CompositeOperation.Location = new System.Drawing.Point(0, 198);
			this.lci_CompositeOperation.Name = StringResources.GetString(35981);
			this.lci_CompositeOperation.Size = new System.Drawing.Size(445, 24);
			this.lci_CompositeOperation.Text = StringResources.GetString(35938);
			this.lci_CompositeOperation.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_Trigger
			// 
			this.lci_Trigger.Control = this.cmb_Trigger;
			this.lci_Trigger.CustomizationFormText = StringResources.GetString(36020);
			this.lci_Trigger.Location = new System.Drawing.Point(86, 0);
			this.lci_Trigger.Name = StringResources.GetString(36051);
			this.lci_Trigger.Size = new System.Drawing.Size(359, 24);
			this.lci_Trigger.Text = StringResources.GetString(36020);
			this.lci_Trigger.TextSize = new System.Drawing.Size(125, 13);
			// 
			// lci_ShapeName
			// 
			this.lci_ShapeName.Control = this.cmb_ShapeName;
			this.lci_ShapeName.CustomizationFormText = StringResources.GetString(36090);
			this.lci_ShapeName.Location = new System.Drawing.Point(0, 48);
			this.lci_ShapeName.Name = StringResources.GetString(36119);
			this.lci_ShapeName.Size = new System.Drawing.Size(445, 24);
			this.lci_ShapeName.Text = StringResources.GetString(36090);
			this.lci_ShapeName.TextSize = new System.Drawing.Size(125, 13);
			// 
			// Frm_EventParticleSpark
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(465, 551);
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
			this.Name = StringResources.GetString(36158);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringResources.GetString(36203);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmb_ShapeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_Trigger.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_CompositeOperation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_ParticleType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_Enabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seScaleMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seScaleMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seLifeTimeMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seLifeTimeMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVelocityMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVelocityMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_MoveVelocityDirection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seTxt_ParticleCountSteadyRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_AnimationPath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pickButton_ColorInit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pickButton_ColorInit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Delay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Duration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Delay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Duration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Easing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Cancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ColorInit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_AnimationPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_OK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_LifeTimeMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ScaleMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Enabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ParticleType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Images)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_MoveVelocityDirection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ParticleCountSteadyRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ColorInit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_VelocityMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_VelocityMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ScaleMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_LifeTimeMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ImageAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ImageRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_CompositeOperation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_Trigger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_ShapeName)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Container for designer components. It is disposed in Dispose when not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.SimpleButton cmdCancel;
		private DevExpress.XtraEditors.TextEdit txt_Delay;
		private DevExpress.XtraEditors.SimpleButton cmdOK;
		private DevExpress.XtraEditors.TextEdit txt_Duration;
		/// <summary>
		/// Edits the easing. It is loaded from the event in EnterDialog and read back through
		/// SelectedEasing on OK.
		/// </summary>
		private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControl_Easing1;
		private DevExpress.XtraLayout.LayoutControlItem lci_Delay;
		private DevExpress.XtraLayout.LayoutControlItem lci_Duration;
		private DevExpress.XtraLayout.LayoutControlItem lci_Easing;
		private DevExpress.XtraLayout.LayoutControlItem lci_Cancel;
		private DevExpress.XtraLayout.LayoutControlItem lci_OK;
		private DevExpress.XtraEditors.ColorEdit pickButton_ColorInit2;
		private DevExpress.XtraEditors.ColorEdit pickButton_ColorInit1;
		private DevExpress.XtraLayout.LayoutControlItem lci_ColorInit1;
		private DevExpress.XtraLayout.LayoutControlItem lci_ColorInit2;
		private DevExpress.XtraEditors.ComboBoxEdit cmb_AnimationPath;
		private DevExpress.XtraLayout.LayoutControlItem lci_AnimationPath;
		/// <summary>
		/// Holds two fixed items whose indexes are cast directly to VelocityDirection.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cmb_MoveVelocityDirection;
		private DevExpress.XtraEditors.SpinEdit seTxt_ParticleCountSteadyRate;
		private DevExpress.XtraLayout.LayoutControlItem lci_ParticleCountSteadyRate;
		private DevExpress.XtraLayout.LayoutControlItem lci_MoveVelocityDirection;
		private DevExpress.XtraEditors.SpinEdit seLifeTimeMin;
		private DevExpress.XtraEditors.SpinEdit txtVelocityMax;
		private DevExpress.XtraEditors.SpinEdit txtVelocityMin;
		private DevExpress.XtraLayout.LayoutControlItem lci_VelocityMin;
		private DevExpress.XtraLayout.LayoutControlItem lci_VelocityMax;
		private DevExpress.XtraLayout.LayoutControlItem lci_LifeTimeMin;
		private DevExpress.XtraEditors.SpinEdit seScaleMax;
		private DevExpress.XtraEditors.SpinEdit seScaleMin;
		private DevExpress.XtraEditors.SpinEdit seLifeTimeMax;
		private DevExpress.XtraLayout.LayoutControlItem lci_LifeTimeMax;
		private DevExpress.XtraLayout.LayoutControlItem lci_ScaleMin;
		private DevExpress.XtraLayout.LayoutControlItem lci_ScaleMax;
		private DevExpress.XtraEditors.CheckEdit chk_Enabled;
		private DevExpress.XtraLayout.LayoutControlItem lci_Enabled;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		/// <summary>
		/// Filled from the ParticleType enum names, and its index is cast to ParticleType.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cmb_ParticleType;
		private DevExpress.XtraLayout.LayoutControlItem lci_ParticleType;
		/// <summary>
		/// Holds image file names as strings. Rows are 48 pixels high for the thumbnails.
		/// </summary>
		private DevExpress.XtraEditors.ListBoxControl lstImages;
		private DevExpress.XtraLayout.LayoutControlItem lci_Images;
		private DevExpress.XtraEditors.SimpleButton cmdImageRemove;
		private DevExpress.XtraEditors.SimpleButton cmdImageAdd;
		private DevExpress.XtraLayout.LayoutControlItem lci_ImageAdd;
		private DevExpress.XtraLayout.LayoutControlItem lci_ImageRemove;
		private DevExpress.XtraEditors.ComboBoxEdit cmb_CompositeOperation;
		private DevExpress.XtraLayout.LayoutControlItem lci_CompositeOperation;
		/// <summary>
		/// Filled from the EventTrigger enum names and disabled, so the loaded trigger is shown but
		/// cannot be changed here.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cmb_Trigger;
		private DevExpress.XtraLayout.LayoutControlItem lci_Trigger;
		/// <summary>
		/// Fixed-list combo whose Delete button clears the value.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cmb_ShapeName;
		private DevExpress.XtraLayout.LayoutControlItem lci_ShapeName;
	}
}
