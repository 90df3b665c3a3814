/*
 * Runs a modal editor for a word-art text style made of an outline effect, a font style, a glow
 * and a drop shadow, with a live preview. EnterDialog stores the four style values in fields,
 * builds a one-layer drawing holding a single text shape for previewMap, and fills the editors
 * while loading is set. Each editor event then calls Update_MediaText(true), which writes the
 * editor values into those fields and copies them onto the preview shape. The grid preference is
 * switched off while the dialog is open and put back afterwards; after OK a final apply runs and
 * Effect exposes the chosen outline effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;

using DevExpress.XtraEditors;


namespace Animator.MediaDrawEditor.GlobalEditors {
	public class Frm_EditWordArtStyle : DevExpress.XtraEditors.XtraForm {
		/// <summary>
		/// Scratch drawing created by EnterDialog; its only layer, "TestLayer", holds the preview
		/// shape, so Update_MediaText must not reach its shape code before EnterDialog has built
		/// it.
		/// </summary>
		private Cad cad;
		/// <summary>
		/// Id returned by AddShape, used by Update_MediaText to load the preview shape and write it
		/// back.
		/// </summary>
		private Int32 shapeId;
		/// <summary>
		/// True while EnterDialog assigns editor values; those assignments raise change events, and
		/// this flag keeps them from applying a half-filled set of editors.
		/// </summary>
		private Boolean loading;
		/// <summary>
		/// Holds the effect passed to EnterDialog until Update_MediaText(true) replaces it with the
		/// value parsed from effectCombo; read through Effect.
		/// </summary>
		private OutlineEffect outlineEffect;
		/// <summary>
		/// Font settings passed to EnterDialog; Update_MediaText(true) overwrites its members from
		/// the font and brush editors.
		/// </summary>
		private Lorbefen.MediaGis.Core.FontStyle textFontStyle;
		private TextGlow glow;
		private TextDropShadow shadow;
		/// <summary>
		/// Set once the form starts closing. From then on Update_MediaText returns at once, so
		/// editors changing during teardown neither touch the preview nor overwrite the style
		/// fields. It is cleared again only for the final apply after OK.
		/// </summary>
		private Boolean closing;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup rootGroup;
		private DevExpress.XtraEditors.CheckedListBoxControl fontStyleList;
		private DevExpress.XtraEditors.ComboBoxEdit fontCombo;
		private DevExpress.XtraLayout.LayoutControlItem fontItem;
		private DevExpress.XtraLayout.LayoutControlItem fontStyleItem;
		private DevExpress.XtraEditors.ComboBoxEdit radialPositionCombo;
		private DevExpress.XtraEditors.ComboBoxEdit linearDirectionCombo;
		private ColorEdit gradientColorEdit;
		private DevExpress.XtraEditors.ComboBoxEdit fillStyleCombo;
		private DevExpress.XtraEditors.ComboBoxEdit gradientStyleCombo;
		private ColorEdit brushColorEdit;
		private DevExpress.XtraLayout.LayoutControlItem fillStyleItem;
		private DevExpress.XtraLayout.LayoutControlItem brushColorItem;
		private DevExpress.XtraLayout.LayoutControlItem gradientStyleItem;
		private DevExpress.XtraLayout.LayoutControlItem gradientColorItem;
		private DevExpress.XtraLayout.LayoutControlItem linearDirectionItem;
		private DevExpress.XtraLayout.LayoutControlItem radialPositionItem;
		private DevExpress.XtraLayout.LayoutControlGroup brushStyleGroup;
		private DevExpress.XtraLayout.LayoutControlGroup fontGroup;
		private DevExpress.XtraEditors.ComboBoxEdit effectCombo;
		private DevExpress.XtraLayout.LayoutControlItem effectItem;
		private DevExpress.XtraEditors.CheckEdit glowVisibleCheck;
		private DevExpress.XtraLayout.LayoutControlItem glowVisibleItem;
		private ColorEdit outlineColor1Edit;
		private DevExpress.XtraLayout.LayoutControlItem outlineColor1Item;
		private ColorEdit outlineColor2Edit;
		private DevExpress.XtraLayout.LayoutControlItem outlineColor2Item;
		private DevExpress.XtraEditors.SpinEdit thickness2Spin;
		private DevExpress.XtraEditors.SpinEdit thickness1Spin;
		private DevExpress.XtraLayout.LayoutControlGroup glowGroup;
		private DevExpress.XtraLayout.LayoutControlItem thickness1Item;
		private DevExpress.XtraLayout.LayoutControlItem thickness2Item;
		private DevExpress.XtraEditors.CheckEdit shadowVisibleCheck;
		private DevExpress.XtraLayout.LayoutControlItem shadowVisibleItem;
		private DevExpress.XtraEditors.SpinEdit offsetYSpin;
		private DevExpress.XtraEditors.SpinEdit offsetXSpin;
		private DevExpress.XtraLayout.LayoutControlItem offsetXItem;
		private DevExpress.XtraLayout.LayoutControlItem offsetYItem;
		private DevExpress.XtraEditors.SpinEdit shadowThicknessSpin;
		private DevExpress.XtraLayout.LayoutControlItem shadowThicknessItem;
		private DevExpress.XtraEditors.CheckEdit extrudedCheck;
		private ColorEdit shadowColorEdit;
		private DevExpress.XtraLayout.LayoutControlItem shadowColorItem;
		private DevExpress.XtraLayout.LayoutControlItem extrudedItem;
		private DevExpress.XtraEditors.CheckEdit diffusedCheck;
		private DevExpress.XtraLayout.LayoutControlItem diffusedItem;
		private DevExpress.XtraLayout.LayoutControlGroup shadowGroup;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private Lorbefen.MediaGis.WinForms.MapControl previewMap;
		private DevExpress.XtraLayout.LayoutControlItem previewItem;
		private DevExpress.XtraLayout.LayoutControlItem okButtonItem;
		private DevExpress.XtraLayout.LayoutControlItem cancelButtonItem;
		private DevExpress.XtraLayout.EmptySpaceItem spacerItem;



		public Frm_EditWordArtStyle() {
			InitializeComponent();
		}

		/// <summary>
		/// Before EnterDialog this is the field's default; after OK it holds the effect chosen in
		/// effectCombo.
		/// </summary>
		public OutlineEffect Effect {
			get {
				return outlineEffect;
			}
		}


		/// <summary>
		/// Shows the editor modally and returns the ShowDialog result. The grid preference is
		/// restored on both the OK and the other path. fontStyle.BrushStyle, its
		/// QuickGradientParameters, textGlow and dropShadow are dereferenced, so none may be null.
		/// </summary>
		public DialogResult EnterDialog(
			OutlineEffect effect,
			Lorbefen.MediaGis.Core.FontStyle fontStyle,
			TextGlow textGlow,
			TextDropShadow dropShadow
		) {
			// Saved so the user's grid setting can be restored however the dialog closes.
			bool showGrid = Globals.Preferences.GridInfo.ShowGrid;
			Globals.Preferences.GridInfo.ShowGrid = false;

			outlineEffect = effect;

			textFontStyle = fontStyle;
			glow = textGlow;
			shadow = dropShadow;

			cad = new Cad();
			// Close followed by New leaves an empty drawing before the preview layer is added.
			cad.Close();
			cad.New();
			int layerIndex = cad.AddLayer("TestLayer");

			// Text shape with empty text at the origin; its styling is replaced on every
			// Update_MediaText call.
			BaseShape bs = new MediaTextShape(new PointReal(0, 0), "", 100, 0);
			bs.UpdateBounds();
			Layer l = cad.Layers["TestLayer"];
			shapeId = l.AddShape(bs);

			previewMap.DataSource = cad;

			loading = true;

			try {
				System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
				System.Drawing.FontFamily[] ff = fonts.Families;
				fontCombo.Properties.BeginUpdate();
				for (int fontIndex = 0; fontIndex < ff.Length; fontIndex++) {
					fontCombo.Properties.Items.Add(ff[fontIndex].Name);
				}
				fontCombo.Properties.EndUpdate();
				// IndexOf gives -1 when the font is not installed, leaving no selection;
				// Update_MediaText then keeps the old Name because it checks SelectedItem for
				// null.
				fontCombo.SelectedIndex = fontCombo.Properties.Items.IndexOf(fontStyle.Name);

				// The indices 0 to 3 match the Bold, Italic, Underline and Strikeout items added
				// in InitializeComponent, and Update_MediaText reads the same indices.
				fontStyleList.Items[0].CheckState = ((fontStyle.Style & System.Drawing.FontStyle.Bold) != 0) ? CheckState.Checked : CheckState.Unchecked;
				fontStyleList.Items[1].CheckState = ((fontStyle.Style & System.Drawing.FontStyle.Italic) != 0) ? CheckState.Checked : CheckState.Unchecked;
				fontStyleList.Items[2].CheckState = ((fontStyle.Style & System.Drawing.FontStyle.Underline) != 0) ? CheckState.Checked : CheckState.Unchecked;
				fontStyleList.Items[3].CheckState = ((fontStyle.Style & System.Drawing.FontStyle.Strikeout) != 0) ? CheckState.Checked : CheckState.Unchecked;

				// Each enum combo lists Enum.GetNames and selects the first name equal to the
				// current value ignoring case; if the current value is the third name, selected
				// becomes 2, and with no match it stays -1. Update_MediaText(true) calls ToString
				// on every enum combo's SelectedItem, so each needs a selection by then.
				string[] names = Enum.GetNames(typeof(Lorbefen.MediaGis.Core.FillStyle));
				int selected = -1;
				int i;
				for (i = 0; i < names.Length; i++) {
					fillStyleCombo.Properties.Items.Add(names[i]);
					if (selected < 0) {
						if (string.Compare(names[i], fontStyle.BrushStyle.Style.ToString(), true) == 0) {
							selected = i;
						}
					}
				}
				fillStyleCombo.SelectedIndex = selected;
				brushColorEdit.Color = fontStyle.BrushStyle.Color;

				string[] names2 = Enum.GetNames(typeof(Lorbefen.MediaGis.Core.GradientStyle));
				selected = -1;
				for (i = 0; i < names2.Length; i++) {
					gradientStyleCombo.Properties.Items.Add(names2[i]);
					if (selected < 0) {
						if (string.Compare(names2[i], fontStyle.BrushStyle.QuickGradientParameters.GradientStyle.ToString(), true) == 0) {
							selected = i;
						}
					}
				}
				gradientStyleCombo.SelectedIndex = selected;

				string[] names3 = Enum.GetNames(typeof(Lorbefen.MediaGis.Core.QuickGradientLinearDirection));
				selected = -1;
				for (i = 0; i < names3.Length; i++) {
					linearDirectionCombo.Properties.Items.Add(names3[i]);
					if (selected < 0) {
						if (string.Compare(names3[i], fontStyle.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection.ToString(), true) == 0) {
							selected = i;
						}
					}
				}
				linearDirectionCombo.SelectedIndex = selected;

				string[] names4 = Enum.GetNames(typeof(Lorbefen.MediaGis.Core.QuickGradientRadialPosition));
				selected = -1;
				for (i = 0; i < names4.Length; i++) {
					radialPositionCombo.Properties.Items.Add(names4[i]);
					if (selected < 0) {
						if (string.Compare(names4[i], fontStyle.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition.ToString(), true) == 0) {
							selected = i;
						}
					}
				}
				radialPositionCombo.SelectedIndex = selected;

				gradientColorEdit.Color = fontStyle.BrushStyle.QuickGradientParameters.ToColor;

				string[] names5 = Enum.GetNames(typeof(VideoTimeline.MediaDraw.Shapes.OutlineEffect));
				selected = -1;
				for (i = 0; i < names5.Length; i++) {
					effectCombo.Properties.Items.Add(names5[i]);
					if (selected < 0) {
						if (string.Compare(names5[i], effect.ToString(), true) == 0) {
							selected = i;
						}
					}
				}
				effectCombo.SelectedIndex = selected;

				glowVisibleCheck.Checked = textGlow.Visible;
				outlineColor1Edit.Color = textGlow.OutlineColor1;
				outlineColor2Edit.Color = textGlow.OutlineColor2;
				// The integer properties widen to the spin editors' decimal Value;
				// Update_MediaText casts them back with (int).
				thickness1Spin.Value = textGlow.Thickness1;
				thickness2Spin.Value = textGlow.Thickness2;

				shadowVisibleCheck.Checked = dropShadow.Visible;
				offsetXSpin.Value = dropShadow.OffsetX;
				offsetYSpin.Value = dropShadow.OffsetY;
				shadowThicknessSpin.Value = dropShadow.Thickness;
				shadowColorEdit.Color = dropShadow.Color;
				extrudedCheck.Checked = dropShadow.Extruded;
				diffusedCheck.Checked = dropShadow.Diffused;
			}
			finally {
				// Cleared in finally so a failure while filling does not leave every later edit
				// ignored.
				loading = false;
			}

			// Turning off on screen grids
			Globals.Preferences.GridInfo.ShowGrid = false;
			previewMap.ScaleBar.Visible = false;

			// Drawing the preview with the initial styles
			Update_MediaText(false);

			// Blocks until the form closes; while open, editor events keep the preview and the
			// style fields current.
			DialogResult ret = ShowDialog();
			// Any result other than OK returns here without the final apply.
			if (ret != DialogResult.OK) {
				Globals.Preferences.GridInfo.ShowGrid = showGrid;
				return ret;
			}
			Globals.Preferences.GridInfo.ShowGrid = showGrid;

			// Making sure that we applied all styles to shape
			closing = false;
			// Form_FormClosing set closing, so it has to be cleared first or this call would
			// return at once. It reads the editors of the closed form, which ShowDialog does not
			// dispose.
			Update_MediaText(true);

			return ret;
		}



		/// <summary>
		/// Returns at once while loading or closing. With applyStyles it first copies every editor
		/// into the style fields; in both cases it loads the preview shape by shapeId, copies the
		/// styles onto it, stores it back, rebuilds bounds and zooms the preview to fit.
		/// </summary>
		private void Update_MediaText(bool applyStyles) {
			if (loading || closing) {
				return;
			}

			if (applyStyles) {
				if (fontCombo.SelectedItem != null) {
					textFontStyle.Name = fontCombo.SelectedItem.ToString();
				}
				// Style is rebuilt from Regular each time so unchecked items drop their flags;
				// Bold and Underline checked gives Regular | Bold | Underline.
				textFontStyle.Style = System.Drawing.FontStyle.Regular;
				if (fontStyleList.Items[0].CheckState == CheckState.Checked) {
					textFontStyle.Style |= System.Drawing.FontStyle.Bold;
				}
				if (fontStyleList.Items[1].CheckState == CheckState.Checked) {
					textFontStyle.Style |= System.Drawing.FontStyle.Italic;
				}
				if (fontStyleList.Items[2].CheckState == CheckState.Checked) {
					textFontStyle.Style |= System.Drawing.FontStyle.Underline;
				}
				if (fontStyleList.Items[3].CheckState == CheckState.Checked) {
					textFontStyle.Style |= System.Drawing.FontStyle.Strikeout;
				}
				// Item texts come from Enum.GetNames, so parsing them, ignoring case as
				// EnterDialog matched them, gives back an enum value.
				textFontStyle.BrushStyle.Style = (Lorbefen.MediaGis.Core.FillStyle)Enum.Parse(typeof(Lorbefen.MediaGis.Core.FillStyle), fillStyleCombo.SelectedItem.ToString(), true);
				textFontStyle.BrushStyle.Color = brushColorEdit.Color;
				textFontStyle.BrushStyle.QuickGradientParameters.GradientStyle = (Lorbefen.MediaGis.Core.GradientStyle)Enum.Parse(typeof(Lorbefen.MediaGis.Core.GradientStyle), gradientStyleCombo.SelectedItem.ToString(), true);
				textFontStyle.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = (Lorbefen.MediaGis.Core.QuickGradientLinearDirection)Enum.Parse(typeof(Lorbefen.MediaGis.Core.QuickGradientLinearDirection), linearDirectionCombo.SelectedItem.ToString(), true);
				textFontStyle.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = (Lorbefen.MediaGis.Core.QuickGradientRadialPosition)Enum.Parse(typeof(Lorbefen.MediaGis.Core.QuickGradientRadialPosition), radialPositionCombo.SelectedItem.ToString(), true);
				textFontStyle.BrushStyle.QuickGradientParameters.ToColor = gradientColorEdit.Color;
				outlineEffect = (VideoTimeline.MediaDraw.Shapes.OutlineEffect)Enum.Parse(typeof(VideoTimeline.MediaDraw.Shapes.OutlineEffect), effectCombo.SelectedItem.ToString(), true);
				glow.Visible = glowVisibleCheck.Checked;
				glow.OutlineColor1 = outlineColor1Edit.Color;
				glow.OutlineColor2 = outlineColor2Edit.Color;
				// The (int) cast truncates toward zero: 2.7 becomes 2 and -2.7 becomes -2.
				glow.Thickness1 = (int)thickness1Spin.Value;
				glow.Thickness2 = (int)thickness2Spin.Value;
				shadow.Visible = shadowVisibleCheck.Checked;
				shadow.OffsetX = (int)offsetXSpin.Value;
				shadow.OffsetY = (int)offsetYSpin.Value;
				shadow.Thickness = (int)shadowThicknessSpin.Value;
				shadow.Color = shadowColorEdit.Color;
				shadow.Extruded = extrudedCheck.Checked;
				shadow.Diffused = diffusedCheck.Checked;
			}

			// The shape is loaded, changed and written back under the same id.
			MediaTextShape mts = cad.Layers["TestLayer"].LoadShape(shapeId) as MediaTextShape;
			mts.OutlineEffect = outlineEffect;
			mts.FontStyle.CopyFrom(textFontStyle);
			mts.Glow.CopyFrom(glow);
			mts.DropShadow.CopyFrom(shadow);
			cad.Layers["TestLayer"].UpdateShape(shapeId, mts);
			// Bounds are recomputed after the style change so ZoomToExtension fits the text as it
			// now renders.
			cad.UpdateBoundsWithRtree();
			previewMap.ZoomToExtension();
		}



		/// <summary>
		/// Only the ellipsis button opens Frm_ColorEditor. A result of Color.Empty counts as no
		/// choice and keeps the current color. Setting EditValue also raises EditValueChanged, so
		/// the preview is refreshed by that event and again by the explicit call. The cast works on
		/// an untouched editor because the designer sets EditValue to Color.Empty.
		/// </summary>
		private void ColorEdit_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// Event processing is disabled inside frame
			if (loading) {
				return;
			}
			if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) {
				return;
			}
			ColorEdit ce = (ColorEdit)sender;
			Color color = (Color)ce.EditValue;
			Frm_ColorEditor frmColorEditor = new Frm_ColorEditor();
			color = frmColorEditor.EnterDialog(color);
			if (color != Color.Empty) {
				ce.EditValue = color;
			}
			Update_MediaText(true);
		}


		/// <summary>
		/// Re-applies the styles and zooms again so the text fits the resized preview.
		/// </summary>
		private void Form_SizeChanged(object sender, EventArgs e) {
			Update_MediaText(true);
		}



		/// <summary>
		/// Shared by every editor's change event, including both the ItemCheck and
		/// SelectedIndexChanged events of fontStyleList.
		/// </summary>
		private void Editor_ValueChanged(object sender, EventArgs e) {
			Update_MediaText(true);
		}

		/// <summary>
		/// Makes Update_MediaText ignore editor events raised while the form tears down.
		/// </summary>
		private void Form_FormClosing(object sender, FormClosingEventArgs e) {
			closing = true;
		}

		protected override void Dispose(bool disposing) {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// The form's SizeChanged and FormClosing handlers are attached only after ClientSize is
		/// set, so construction does not call Update_MediaText before EnterDialog has built the
		/// drawing. Some captions differ from field names: glowGroup reads "From Top", shadowGroup
		/// "From Bottom", and shadowThicknessSpin is labelled "Z-Index:".
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EditWordArtStyle));
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.previewMap = new Lorbefen.MediaGis.WinForms.MapControl();
			this.diffusedCheck = new DevExpress.XtraEditors.CheckEdit();
			this.extrudedCheck = new DevExpress.XtraEditors.CheckEdit();
			this.shadowColorEdit = new DevExpress.XtraEditors.ColorEdit();
			this.shadowThicknessSpin = new DevExpress.XtraEditors.SpinEdit();
			this.offsetYSpin = new DevExpress.XtraEditors.SpinEdit();
			this.offsetXSpin = new DevExpress.XtraEditors.SpinEdit();
			this.shadowVisibleCheck = new DevExpress.XtraEditors.CheckEdit();
			this.thickness2Spin = new DevExpress.XtraEditors.SpinEdit();
			this.thickness1Spin = new DevExpress.XtraEditors.SpinEdit();
			this.outlineColor2Edit = new DevExpress.XtraEditors.ColorEdit();
			this.outlineColor1Edit = new DevExpress.XtraEditors.ColorEdit();
			this.effectCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.radialPositionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.fontStyleList = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.linearDirectionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.glowVisibleCheck = new DevExpress.XtraEditors.CheckEdit();
			this.fontCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.gradientColorEdit = new DevExpress.XtraEditors.ColorEdit();
			this.fillStyleCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.gradientStyleCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.brushColorEdit = new DevExpress.XtraEditors.ColorEdit();
			this.rootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.fontGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.fontItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.fontStyleItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.brushStyleGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.fillStyleItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.brushColorItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.gradientStyleItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.gradientColorItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.linearDirectionItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.radialPositionItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.shadowGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.diffusedItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.extrudedItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.shadowColorItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.shadowThicknessItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.offsetYItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.offsetXItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.shadowVisibleItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.okButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.cancelButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.spacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.effectItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.glowGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.glowVisibleItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.outlineColor1Item = new DevExpress.XtraLayout.LayoutControlItem();
			this.outlineColor2Item = new DevExpress.XtraLayout.LayoutControlItem();
			this.thickness1Item = new DevExpress.XtraLayout.LayoutControlItem();
			this.thickness2Item = new DevExpress.XtraLayout.LayoutControlItem();
			this.previewItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.diffusedCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.extrudedCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowColorEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowThicknessSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetYSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetXSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowVisibleCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness2Spin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness1Spin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor2Edit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor1Edit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.effectCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radialPositionCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontStyleList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linearDirectionCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.glowVisibleCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientColorEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fillStyleCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientStyleCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rootGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontStyleItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushStyleGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fillStyleItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientStyleItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientColorItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linearDirectionItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radialPositionItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.diffusedItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.extrudedItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowColorItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowThicknessItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetYItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetXItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowVisibleItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spacerItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.effectItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.glowGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.glowVisibleItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor1Item)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor2Item)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness1Item)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness2Item)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.previewItem)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.cancelButton);
			this.layoutControl.Controls.Add(this.okButton);
			this.layoutControl.Controls.Add(this.previewMap);
			this.layoutControl.Controls.Add(this.diffusedCheck);
			this.layoutControl.Controls.Add(this.extrudedCheck);
			this.layoutControl.Controls.Add(this.shadowColorEdit);
			this.layoutControl.Controls.Add(this.shadowThicknessSpin);
			this.layoutControl.Controls.Add(this.offsetYSpin);
			this.layoutControl.Controls.Add(this.offsetXSpin);
			this.layoutControl.Controls.Add(this.shadowVisibleCheck);
			this.layoutControl.Controls.Add(this.thickness2Spin);
			this.layoutControl.Controls.Add(this.thickness1Spin);
			this.layoutControl.Controls.Add(this.outlineColor2Edit);
			this.layoutControl.Controls.Add(this.outlineColor1Edit);
			this.layoutControl.Controls.Add(this.effectCombo);
			this.layoutControl.Controls.Add(this.radialPositionCombo);
			this.layoutControl.Controls.Add(this.fontStyleList);
			this.layoutControl.Controls.Add(this.linearDirectionCombo);
			this.layoutControl.Controls.Add(this.glowVisibleCheck);
			this.layoutControl.Controls.Add(this.fontCombo);
			this.layoutControl.Controls.Add(this.gradientColorEdit);
			this.layoutControl.Controls.Add(this.fillStyleCombo);
			this.layoutControl.Controls.Add(this.gradientStyleCombo);
			this.layoutControl.Controls.Add(this.brushColorEdit);
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl1";
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(178, 170, 250, 350);
			this.layoutControl.Root = this.rootGroup;
			this.layoutControl.Size = new System.Drawing.Size(588, 510);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = "layoutControl1";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(503, 412);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(73, 22);
			this.cancelButton.StyleController = this.layoutControl;
			this.cancelButton.TabIndex = 31;
			this.cancelButton.Text = "Cancel";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(427, 412);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 22);
			this.okButton.StyleController = this.layoutControl;
			this.okButton.TabIndex = 30;
			this.okButton.Text = "OK";
			// 
			// previewMap
			// 
			this.previewMap.DoubleBufferPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
			this.previewMap.Location = new System.Drawing.Point(141, 370);
			this.previewMap.Name = "previewMap";
			this.previewMap.Size = new System.Drawing.Size(173, 128);
			this.previewMap.TabIndex = 32;
			this.previewMap.ZoomOnMouseWheel = true;
			// 
			// diffusedCheck
			// 
			this.diffusedCheck.Location = new System.Drawing.Point(331, 376);
			this.diffusedCheck.Name = "diffusedCheck";
			this.diffusedCheck.Properties.Caption = "Diffused (Dropshadow)";
			this.diffusedCheck.Size = new System.Drawing.Size(232, 19);
			this.diffusedCheck.StyleController = this.layoutControl;
			this.diffusedCheck.TabIndex = 29;
			this.diffusedCheck.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// extrudedCheck
			// 
			this.extrudedCheck.Location = new System.Drawing.Point(331, 353);
			this.extrudedCheck.Name = "extrudedCheck";
			this.extrudedCheck.Properties.Caption = "Extruded (Dropshadow)";
			this.extrudedCheck.Size = new System.Drawing.Size(232, 19);
			this.extrudedCheck.StyleController = this.layoutControl;
			this.extrudedCheck.TabIndex = 28;
			this.extrudedCheck.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// shadowColorEdit
			// 
			this.shadowColorEdit.EditValue = System.Drawing.Color.Empty;
			this.shadowColorEdit.Location = new System.Drawing.Point(460, 329);
			this.shadowColorEdit.Name = "shadowColorEdit";
			this.shadowColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.shadowColorEdit.Size = new System.Drawing.Size(103, 20);
			this.shadowColorEdit.StyleController = this.layoutControl;
			this.shadowColorEdit.TabIndex = 10;
			this.shadowColorEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorEdit_ButtonPressed);
			this.shadowColorEdit.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// shadowThicknessSpin
			// 
			this.shadowThicknessSpin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.shadowThicknessSpin.Location = new System.Drawing.Point(460, 305);
			this.shadowThicknessSpin.Name = "shadowThicknessSpin";
			this.shadowThicknessSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.shadowThicknessSpin.Size = new System.Drawing.Size(103, 20);
			this.shadowThicknessSpin.StyleController = this.layoutControl;
			this.shadowThicknessSpin.TabIndex = 27;
			this.shadowThicknessSpin.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// offsetYSpin
			// 
			this.offsetYSpin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.offsetYSpin.Location = new System.Drawing.Point(460, 281);
			this.offsetYSpin.Name = "offsetYSpin";
			this.offsetYSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.offsetYSpin.Size = new System.Drawing.Size(103, 20);
			this.offsetYSpin.StyleController = this.layoutControl;
			this.offsetYSpin.TabIndex = 26;
			this.offsetYSpin.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// offsetXSpin
			// 
			this.offsetXSpin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.offsetXSpin.Location = new System.Drawing.Point(460, 257);
			this.offsetXSpin.Name = "offsetXSpin";
			this.offsetXSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.offsetXSpin.Size = new System.Drawing.Size(103, 20);
			this.offsetXSpin.StyleController = this.layoutControl;
			this.offsetXSpin.TabIndex = 25;
			this.offsetXSpin.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// shadowVisibleCheck
			// 
			this.shadowVisibleCheck.Location = new System.Drawing.Point(331, 234);
			this.shadowVisibleCheck.Name = "shadowVisibleCheck";
			this.shadowVisibleCheck.Properties.Caption = "Visible";
			this.shadowVisibleCheck.Size = new System.Drawing.Size(232, 19);
			this.shadowVisibleCheck.StyleController = this.layoutControl;
			this.shadowVisibleCheck.TabIndex = 24;
			this.shadowVisibleCheck.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// thickness2Spin
			// 
			this.thickness2Spin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.thickness2Spin.Location = new System.Drawing.Point(460, 164);
			this.thickness2Spin.Name = "thickness2Spin";
			this.thickness2Spin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.thickness2Spin.Size = new System.Drawing.Size(103, 20);
			this.thickness2Spin.StyleController = this.layoutControl;
			this.thickness2Spin.TabIndex = 23;
			this.thickness2Spin.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// thickness1Spin
			// 
			this.thickness1Spin.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.thickness1Spin.Location = new System.Drawing.Point(460, 140);
			this.thickness1Spin.Name = "thickness1Spin";
			this.thickness1Spin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.thickness1Spin.Size = new System.Drawing.Size(103, 20);
			this.thickness1Spin.StyleController = this.layoutControl;
			this.thickness1Spin.TabIndex = 22;
			this.thickness1Spin.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// outlineColor2Edit
			// 
			this.outlineColor2Edit.EditValue = System.Drawing.Color.Empty;
			this.outlineColor2Edit.Location = new System.Drawing.Point(460, 116);
			this.outlineColor2Edit.Name = "outlineColor2Edit";
			this.outlineColor2Edit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.outlineColor2Edit.Size = new System.Drawing.Size(103, 20);
			this.outlineColor2Edit.StyleController = this.layoutControl;
			this.outlineColor2Edit.TabIndex = 10;
			this.outlineColor2Edit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorEdit_ButtonPressed);
			this.outlineColor2Edit.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// outlineColor1Edit
			// 
			this.outlineColor1Edit.EditValue = System.Drawing.Color.Empty;
			this.outlineColor1Edit.Location = new System.Drawing.Point(460, 92);
			this.outlineColor1Edit.Name = "outlineColor1Edit";
			this.outlineColor1Edit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.outlineColor1Edit.Size = new System.Drawing.Size(103, 20);
			this.outlineColor1Edit.StyleController = this.layoutControl;
			this.outlineColor1Edit.TabIndex = 10;
			this.outlineColor1Edit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorEdit_ButtonPressed);
			this.outlineColor1Edit.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// effectCombo
			// 
			this.effectCombo.Location = new System.Drawing.Point(447, 12);
			this.effectCombo.Name = "effectCombo";
			this.effectCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.effectCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.effectCombo.Size = new System.Drawing.Size(129, 20);
			this.effectCombo.StyleController = this.layoutControl;
			this.effectCombo.TabIndex = 20;
			this.effectCombo.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// radialPositionCombo
			// 
			this.radialPositionCombo.Location = new System.Drawing.Point(167, 320);
			this.radialPositionCombo.Name = "radialPositionCombo";
			this.radialPositionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.radialPositionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.radialPositionCombo.Size = new System.Drawing.Size(121, 20);
			this.radialPositionCombo.StyleController = this.layoutControl;
			this.radialPositionCombo.TabIndex = 19;
			this.radialPositionCombo.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// fontStyleList
			// 
			this.fontStyleList.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Bold", "Bold"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Italic", "Italic"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Underline", "Underline"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Strikeout", "Strikeout")});
			this.fontStyleList.Location = new System.Drawing.Point(25, 85);
			this.fontStyleList.Name = "fontStyleList";
			this.fontStyleList.Size = new System.Drawing.Size(276, 78);
			this.fontStyleList.StyleController = this.layoutControl;
			this.fontStyleList.TabIndex = 5;
			this.fontStyleList.SelectedIndexChanged += new System.EventHandler(this.Editor_ValueChanged);
			this.fontStyleList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.Editor_ValueChanged);
			// 
			// linearDirectionCombo
			// 
			this.linearDirectionCombo.Location = new System.Drawing.Point(167, 296);
			this.linearDirectionCombo.Name = "linearDirectionCombo";
			this.linearDirectionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.linearDirectionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.linearDirectionCombo.Size = new System.Drawing.Size(121, 20);
			this.linearDirectionCombo.StyleController = this.layoutControl;
			this.linearDirectionCombo.TabIndex = 18;
			this.linearDirectionCombo.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// glowVisibleCheck
			// 
			this.glowVisibleCheck.Location = new System.Drawing.Point(331, 69);
			this.glowVisibleCheck.Name = "glowVisibleCheck";
			this.glowVisibleCheck.Properties.Caption = "Visible";
			this.glowVisibleCheck.Size = new System.Drawing.Size(232, 19);
			this.glowVisibleCheck.StyleController = this.layoutControl;
			this.glowVisibleCheck.TabIndex = 21;
			this.glowVisibleCheck.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// fontCombo
			// 
			this.fontCombo.Location = new System.Drawing.Point(154, 45);
			this.fontCombo.Name = "fontCombo";
			this.fontCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.fontCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.fontCombo.Size = new System.Drawing.Size(147, 20);
			this.fontCombo.StyleController = this.layoutControl;
			this.fontCombo.TabIndex = 4;
			this.fontCombo.SelectedIndexChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// gradientColorEdit
			// 
			this.gradientColorEdit.EditValue = System.Drawing.Color.Empty;
			this.gradientColorEdit.Location = new System.Drawing.Point(167, 272);
			this.gradientColorEdit.Name = "gradientColorEdit";
			this.gradientColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.gradientColorEdit.Size = new System.Drawing.Size(121, 20);
			this.gradientColorEdit.StyleController = this.layoutControl;
			this.gradientColorEdit.TabIndex = 17;
			this.gradientColorEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorEdit_ButtonPressed);
			this.gradientColorEdit.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// fillStyleCombo
			// 
			this.fillStyleCombo.Location = new System.Drawing.Point(167, 200);
			this.fillStyleCombo.Name = "fillStyleCombo";
			this.fillStyleCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.fillStyleCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.fillStyleCombo.Size = new System.Drawing.Size(121, 20);
			this.fillStyleCombo.StyleController = this.layoutControl;
			this.fillStyleCombo.TabIndex = 14;
			this.fillStyleCombo.SelectedIndexChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// gradientStyleCombo
			// 
			this.gradientStyleCombo.Location = new System.Drawing.Point(167, 248);
			this.gradientStyleCombo.Name = "gradientStyleCombo";
			this.gradientStyleCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.gradientStyleCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.gradientStyleCombo.Size = new System.Drawing.Size(121, 20);
			this.gradientStyleCombo.StyleController = this.layoutControl;
			this.gradientStyleCombo.TabIndex = 16;
			this.gradientStyleCombo.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// brushColorEdit
			// 
			this.brushColorEdit.EditValue = System.Drawing.Color.Empty;
			this.brushColorEdit.Location = new System.Drawing.Point(167, 224);
			this.brushColorEdit.Name = "brushColorEdit";
			this.brushColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.brushColorEdit.Size = new System.Drawing.Size(121, 20);
			this.brushColorEdit.StyleController = this.layoutControl;
			this.brushColorEdit.TabIndex = 15;
			this.brushColorEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorEdit_ButtonPressed);
			this.brushColorEdit.EditValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			// 
			// rootGroup
			// 
			this.rootGroup.CustomizationFormText = "Root";
			this.rootGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.rootGroup.GroupBordersVisible = false;
			this.rootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.fontGroup,
			this.shadowGroup,
			this.okButtonItem,
			this.cancelButtonItem,
			this.spacerItem,
			this.effectItem,
			this.glowGroup,
			this.previewItem});
			this.rootGroup.Location = new System.Drawing.Point(0, 0);
			this.rootGroup.Name = "Root";
			this.rootGroup.Size = new System.Drawing.Size(588, 510);
			this.rootGroup.Text = "Root";
			this.rootGroup.TextVisible = false;
			// 
			// fontGroup
			// 
			this.fontGroup.CustomizationFormText = "Layout";
			this.fontGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.fontItem,
			this.fontStyleItem,
			this.brushStyleGroup});
			this.fontGroup.Location = new System.Drawing.Point(0, 0);
			this.fontGroup.Name = "FromRight";
			this.fontGroup.Size = new System.Drawing.Size(306, 358);
			this.fontGroup.Text = "Layout";
			// 
			// fontItem
			// 
			this.fontItem.Control = this.fontCombo;
			this.fontItem.CustomizationFormText = "Font:";
			this.fontItem.Location = new System.Drawing.Point(0, 0);
			this.fontItem.Name = "fontItem";
			this.fontItem.Size = new System.Drawing.Size(280, 24);
			this.fontItem.Text = "Font:";
			this.fontItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// fontStyleItem
			// 
			this.fontStyleItem.Control = this.fontStyleList;
			this.fontStyleItem.CustomizationFormText = "Font Style:";
			this.fontStyleItem.Location = new System.Drawing.Point(0, 24);
			this.fontStyleItem.Name = "fontStyleItem";
			this.fontStyleItem.Size = new System.Drawing.Size(280, 98);
			this.fontStyleItem.Text = "Font Style:";
			this.fontStyleItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.fontStyleItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// brushStyleGroup
			// 
			this.brushStyleGroup.CustomizationFormText = "Brush Style";
			this.brushStyleGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.fillStyleItem,
			this.brushColorItem,
			this.gradientStyleItem,
			this.gradientColorItem,
			this.linearDirectionItem,
			this.radialPositionItem});
			this.brushStyleGroup.Location = new System.Drawing.Point(0, 122);
			this.brushStyleGroup.Name = "brushStyleGroup";
			this.brushStyleGroup.Size = new System.Drawing.Size(280, 190);
			this.brushStyleGroup.Text = "Brush Style";
			// 
			// fillStyleItem
			// 
			this.fillStyleItem.Control = this.fillStyleCombo;
			this.fillStyleItem.CustomizationFormText = "Fill Style:";
			this.fillStyleItem.Location = new System.Drawing.Point(0, 0);
			this.fillStyleItem.Name = "fillStyleItem";
			this.fillStyleItem.Size = new System.Drawing.Size(254, 24);
			this.fillStyleItem.Text = "Fill Style:";
			this.fillStyleItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// brushColorItem
			// 
			this.brushColorItem.Control = this.brushColorEdit;
			this.brushColorItem.CustomizationFormText = "Color:";
			this.brushColorItem.Location = new System.Drawing.Point(0, 24);
			this.brushColorItem.Name = "brushColorItem";
			this.brushColorItem.Size = new System.Drawing.Size(254, 24);
			this.brushColorItem.Text = "Color:";
			this.brushColorItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// gradientStyleItem
			// 
			this.gradientStyleItem.Control = this.gradientStyleCombo;
			this.gradientStyleItem.CustomizationFormText = "Graduation Style:";
			this.gradientStyleItem.Location = new System.Drawing.Point(0, 48);
			this.gradientStyleItem.Name = "gradientStyleItem";
			this.gradientStyleItem.Size = new System.Drawing.Size(254, 24);
			this.gradientStyleItem.Text = "Graduation Style:";
			this.gradientStyleItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// gradientColorItem
			// 
			this.gradientColorItem.Control = this.gradientColorEdit;
			this.gradientColorItem.CustomizationFormText = "Q. Gradient Color:";
			this.gradientColorItem.Location = new System.Drawing.Point(0, 72);
			this.gradientColorItem.Name = "gradientColorItem";
			this.gradientColorItem.Size = new System.Drawing.Size(254, 24);
			this.gradientColorItem.Text = "Q. Gradient Color:";
			this.gradientColorItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// linearDirectionItem
			// 
			this.linearDirectionItem.Control = this.linearDirectionCombo;
			this.linearDirectionItem.CustomizationFormText = "Q. Line. Dir.:";
			this.linearDirectionItem.Location = new System.Drawing.Point(0, 96);
			this.linearDirectionItem.Name = "linearDirectionItem";
			this.linearDirectionItem.Size = new System.Drawing.Size(254, 24);
			this.linearDirectionItem.Text = "Q. Line. Dir.:";
			this.linearDirectionItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// radialPositionItem
			// 
			this.radialPositionItem.Control = this.radialPositionCombo;
			this.radialPositionItem.CustomizationFormText = "Q. Rad. pos. :";
			this.radialPositionItem.Location = new System.Drawing.Point(0, 120);
			this.radialPositionItem.Name = "radialPositionItem";
			this.radialPositionItem.Size = new System.Drawing.Size(254, 24);
			this.radialPositionItem.Text = "Q. Rad. pos. :";
			this.radialPositionItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// shadowGroup
			// 
			this.shadowGroup.CustomizationFormText = "From Bottom";
			this.shadowGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.diffusedItem,
			this.extrudedItem,
			this.shadowColorItem,
			this.shadowThicknessItem,
			this.offsetYItem,
			this.offsetXItem,
			this.shadowVisibleItem});
			this.shadowGroup.Location = new System.Drawing.Point(306, 189);
			this.shadowGroup.Name = "shadowGroup";
			this.shadowGroup.Size = new System.Drawing.Size(262, 211);
			this.shadowGroup.Text = "From Bottom";
			// 
			// diffusedItem
			// 
			this.diffusedItem.Control = this.diffusedCheck;
			this.diffusedItem.CustomizationFormText = "Diffused";
			this.diffusedItem.Location = new System.Drawing.Point(0, 142);
			this.diffusedItem.Name = "Diffused";
			this.diffusedItem.Size = new System.Drawing.Size(236, 23);
			this.diffusedItem.Text = "Diffused";
			this.diffusedItem.TextSize = new System.Drawing.Size(0, 0);
			this.diffusedItem.TextToControlDistance = 0;
			this.diffusedItem.TextVisible = false;
			// 
			// extrudedItem
			// 
			this.extrudedItem.Control = this.extrudedCheck;
			this.extrudedItem.CustomizationFormText = "Exruded";
			this.extrudedItem.Location = new System.Drawing.Point(0, 119);
			this.extrudedItem.Name = "Exruded";
			this.extrudedItem.Size = new System.Drawing.Size(236, 23);
			this.extrudedItem.Text = "Exruded";
			this.extrudedItem.TextSize = new System.Drawing.Size(0, 0);
			this.extrudedItem.TextToControlDistance = 0;
			this.extrudedItem.TextVisible = false;
			// 
			// shadowColorItem
			// 
			this.shadowColorItem.Control = this.shadowColorEdit;
			this.shadowColorItem.CustomizationFormText = "Color:";
			this.shadowColorItem.Location = new System.Drawing.Point(0, 95);
			this.shadowColorItem.Name = "shadowColorItem";
			this.shadowColorItem.Size = new System.Drawing.Size(236, 24);
			this.shadowColorItem.Text = "Color:";
			this.shadowColorItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// shadowThicknessItem
			// 
			this.shadowThicknessItem.Control = this.shadowThicknessSpin;
			this.shadowThicknessItem.CustomizationFormText = "Z-Index:";
			this.shadowThicknessItem.Location = new System.Drawing.Point(0, 71);
			this.shadowThicknessItem.Name = "shadowThicknessItem";
			this.shadowThicknessItem.Size = new System.Drawing.Size(236, 24);
			this.shadowThicknessItem.Text = "Z-Index:";
			this.shadowThicknessItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// offsetYItem
			// 
			this.offsetYItem.Control = this.offsetYSpin;
			this.offsetYItem.CustomizationFormText = "Y Offset:";
			this.offsetYItem.Location = new System.Drawing.Point(0, 47);
			this.offsetYItem.Name = "offsetYItem";
			this.offsetYItem.Size = new System.Drawing.Size(236, 24);
			this.offsetYItem.Text = "Y Offset:";
			this.offsetYItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// offsetXItem
			// 
			this.offsetXItem.Control = this.offsetXSpin;
			this.offsetXItem.CustomizationFormText = "X Offset:";
			this.offsetXItem.Location = new System.Drawing.Point(0, 23);
			this.offsetXItem.Name = "offsetXItem";
			this.offsetXItem.Size = new System.Drawing.Size(236, 24);
			this.offsetXItem.Text = "X Offset:";
			this.offsetXItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// shadowVisibleItem
			// 
			this.shadowVisibleItem.Control = this.shadowVisibleCheck;
			this.shadowVisibleItem.CustomizationFormText = "label1_0";
			this.shadowVisibleItem.Location = new System.Drawing.Point(0, 0);
			this.shadowVisibleItem.Name = "label1_0";
			this.shadowVisibleItem.Size = new System.Drawing.Size(236, 23);
			this.shadowVisibleItem.Text = "label1_0";
			this.shadowVisibleItem.TextSize = new System.Drawing.Size(0, 0);
			this.shadowVisibleItem.TextToControlDistance = 0;
			this.shadowVisibleItem.TextVisible = false;
			// 
			// okButtonItem
			// 
			this.okButtonItem.Control = this.okButton;
			this.okButtonItem.CustomizationFormText = "btn_OK_from_emptySpaceItem2_";
			this.okButtonItem.Location = new System.Drawing.Point(415, 400);
			this.okButtonItem.Name = "btn_OK_from_emptySpaceItem2_";
			this.okButtonItem.Size = new System.Drawing.Size(76, 90);
			this.okButtonItem.Text = "btn_OK_from_emptySpaceItem2_";
			this.okButtonItem.TextSize = new System.Drawing.Size(0, 0);
			this.okButtonItem.TextToControlDistance = 0;
			this.okButtonItem.TextVisible = false;
			// 
			// cancelButtonItem
			// 
			this.cancelButtonItem.Control = this.cancelButton;
			this.cancelButtonItem.CustomizationFormText = "btn_Cancel_from_btn_OK";
			this.cancelButtonItem.Location = new System.Drawing.Point(491, 400);
			this.cancelButtonItem.Name = "btn_Cancel_from_btn_OK";
			this.cancelButtonItem.Size = new System.Drawing.Size(77, 90);
			this.cancelButtonItem.Text = "btn_Cancel_from_btn_OK";
			this.cancelButtonItem.TextSize = new System.Drawing.Size(0, 0);
			this.cancelButtonItem.TextToControlDistance = 0;
			this.cancelButtonItem.TextVisible = false;
			// 
			// spacerItem
			// 
			this.spacerItem.CustomizationFormText = "spacerItem";
			this.spacerItem.Location = new System.Drawing.Point(306, 400);
			this.spacerItem.Name = "spacerItem";
			this.spacerItem.Size = new System.Drawing.Size(109, 90);
			this.spacerItem.Text = "spacerItem";
			this.spacerItem.TextSize = new System.Drawing.Size(0, 0);
			// 
			// effectItem
			// 
			this.effectItem.Control = this.effectCombo;
			this.effectItem.CustomizationFormText = "Effect:";
			this.effectItem.Location = new System.Drawing.Point(306, 0);
			this.effectItem.Name = "effectItem";
			this.effectItem.Size = new System.Drawing.Size(262, 24);
			this.effectItem.Text = "Effect:";
			this.effectItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// glowGroup
			// 
			this.glowGroup.CustomizationFormText = "From Top";
			this.glowGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.glowVisibleItem,
			this.outlineColor1Item,
			this.outlineColor2Item,
			this.thickness1Item,
			this.thickness2Item});
			this.glowGroup.Location = new System.Drawing.Point(306, 24);
			this.glowGroup.Name = "glowGroup";
			this.glowGroup.Size = new System.Drawing.Size(262, 165);
			this.glowGroup.Text = "From Top";
			// 
			// glowVisibleItem
			// 
			this.glowVisibleItem.Control = this.glowVisibleCheck;
			this.glowVisibleItem.CustomizationFormText = "Visible";
			this.glowVisibleItem.Location = new System.Drawing.Point(0, 0);
			this.glowVisibleItem.Name = "TextGlow_Visible_from_label1_reference";
			this.glowVisibleItem.Size = new System.Drawing.Size(236, 23);
			this.glowVisibleItem.Text = "Visible";
			this.glowVisibleItem.TextSize = new System.Drawing.Size(0, 0);
			this.glowVisibleItem.TextToControlDistance = 0;
			this.glowVisibleItem.TextVisible = false;
			// 
			// outlineColor1Item
			// 
			this.outlineColor1Item.Control = this.outlineColor1Edit;
			this.outlineColor1Item.CustomizationFormText = "Outline Color 1:";
			this.outlineColor1Item.Location = new System.Drawing.Point(0, 23);
			this.outlineColor1Item.Name = "Outline_Color_1_";
			this.outlineColor1Item.Size = new System.Drawing.Size(236, 24);
			this.outlineColor1Item.Text = "Outline Color 1:";
			this.outlineColor1Item.TextSize = new System.Drawing.Size(125, 13);
			// 
			// outlineColor2Item
			// 
			this.outlineColor2Item.Control = this.outlineColor2Edit;
			this.outlineColor2Item.CustomizationFormText = "Outline Color 2:";
			this.outlineColor2Item.Location = new System.Drawing.Point(0, 47);
			this.outlineColor2Item.Name = "Outline_Color_2";
			this.outlineColor2Item.Size = new System.Drawing.Size(236, 24);
			this.outlineColor2Item.Text = "Outline Color 2:";
			this.outlineColor2Item.TextSize = new System.Drawing.Size(125, 13);
			// 
			// thickness1Item
			// 
			this.thickness1Item.Control = this.thickness1Spin;
			this.thickness1Item.CustomizationFormText = "Thikness 1:";
			this.thickness1Item.Location = new System.Drawing.Point(0, 71);
			this.thickness1Item.Name = "thickness1Item";
			this.thickness1Item.Size = new System.Drawing.Size(236, 24);
			this.thickness1Item.Text = "Thikness 1:";
			this.thickness1Item.TextSize = new System.Drawing.Size(125, 13);
			// 
			// thickness2Item
			// 
			this.thickness2Item.Control = this.thickness2Spin;
			this.thickness2Item.CustomizationFormText = "Thikness 2:";
			this.thickness2Item.Location = new System.Drawing.Point(0, 95);
			this.thickness2Item.Name = "thickness2Item";
			this.thickness2Item.Size = new System.Drawing.Size(236, 24);
			this.thickness2Item.Text = "Thikness 2:";
			this.thickness2Item.TextSize = new System.Drawing.Size(125, 13);
			// 
			// previewItem
			// 
			this.previewItem.Control = this.previewMap;
			this.previewItem.CustomizationFormText = "Preview:";
			this.previewItem.Location = new System.Drawing.Point(0, 358);
			this.previewItem.Name = "previewItem";
			this.previewItem.Size = new System.Drawing.Size(306, 132);
			this.previewItem.Text = "Preview:";
			this.previewItem.TextSize = new System.Drawing.Size(125, 13);
			// 
			// Frm_EditWordArtStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(588, 510);
			this.Controls.Add(this.layoutControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Frm_EditWordArtStyle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Word Art Style Editor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.SizeChanged += new System.EventHandler(this.Form_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.diffusedCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.extrudedCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowColorEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowThicknessSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetYSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetXSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowVisibleCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness2Spin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness1Spin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor2Edit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor1Edit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.effectCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radialPositionCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontStyleList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.linearDirectionCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.glowVisibleCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientColorEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fillStyleCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientStyleCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rootGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontStyleItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushStyleGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fillStyleItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brushColorItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientStyleItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientColorItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.linearDirectionItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radialPositionItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.diffusedItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.extrudedItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowColorItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowThicknessItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetYItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.offsetXItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadowVisibleItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spacerItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.effectItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.glowGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.glowVisibleItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor1Item)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.outlineColor2Item)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness1Item)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thickness2Item)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.previewItem)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
