/*
 * Edits a ColorRotateInitInfo's start and end intensities with two spin editors capped at 255;
 * EnterControl binds the object and loads its values, and each later editor change writes both
 * values back.
 */
using DevExpress.XtraEditors;using DevExpress.XtraLayout;using System;using System.ComponentModel;using System.Windows.Forms;using VideoTimeline;using VideoTimeline.MediaDraw.CustomParticles;
namespace Animator.MediaDrawEditor.BuildParticles{public class UCInitializerColorRotateInit:XtraUserControl{private IContainer components;private LayoutControl layoutControl;
private LabelControl descriptionLabel;private LayoutControlGroup rootGroup;private LayoutControlItem descriptionItem;private SpinEdit intensityEndEdit;
/// <summary>
/// isLoading is set only while EnterControl fills the editors, so the change events this raises
/// skip writing back.
/// </summary>
private SpinEdit intensityStartEdit;private LayoutControlItem intensityStartItem;private LayoutControlItem intensityEndItem;private ColorRotateInitInfo colorRotateInit;private bool isLoading;
public UCInitializerColorRotateInit(){InitializeComponent();}protected override void Dispose(bool disposing){if(disposing&&components!=null){components.Dispose();}
base.Dispose(disposing);}private void InitializeComponent(){layoutControl=new LayoutControl();intensityEndEdit=new SpinEdit();intensityStartEdit=new SpinEdit();
descriptionLabel=new LabelControl();rootGroup=new LayoutControlGroup();descriptionItem=new LayoutControlItem();intensityStartItem=new LayoutControlItem();
intensityEndItem=new LayoutControlItem();((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();layoutControl.SuspendLayout();((System.ComponentModel.ISupportInitialize)intensityEndEdit.Properties).BeginInit();
((System.ComponentModel.ISupportInitialize)intensityStartEdit.Properties).BeginInit();((System.ComponentModel.ISupportInitialize)rootGroup).BeginInit();((System.ComponentModel.ISupportInitialize)descriptionItem).BeginInit();
((System.ComponentModel.ISupportInitialize)intensityStartItem).BeginInit();((System.ComponentModel.ISupportInitialize)intensityEndItem).BeginInit();base.SuspendLayout();layoutControl.Controls.Add(intensityEndEdit);
layoutControl.Controls.Add(intensityStartEdit);layoutControl.Controls.Add(descriptionLabel);layoutControl.Dock=
DockStyle.Fill;layoutControl.Location=new System.Drawing.Point(0,0);layoutControl.Name=Licensing.StringResources.GetString(5077);
layoutControl.Root=rootGroup;layoutControl.Size=new System.Drawing.Size(251,115);layoutControl.TabIndex=3;layoutControl.Text=
Licensing.StringResources.GetString(5077);intensityEndEdit.EditValue=new decimal(new int[]{0,0,0,0});intensityEndEdit.Location=new System.Drawing.Point(
93,66);intensityEndEdit.Name=Licensing.StringResources.GetString(37928);intensityEndEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.
EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton()});intensityEndEdit.Properties.MaxValue=new decimal(new int[]{255,0,0,0});intensityEndEdit.Size=new System.Drawing.Size(146,20);
intensityEndEdit.StyleController=layoutControl;intensityEndEdit.TabIndex=8;intensityEndEdit.ToolTip=Licensing.StringResources.GetString(
55200);intensityEndEdit.EditValueChanged+=OnIntensityChanged;intensityStartEdit.EditValue=new decimal(new int[]{0,0,0,0});intensityStartEdit.Location=
new System.Drawing.Point(93,42);intensityStartEdit.Name=Licensing.StringResources.GetString(38349);intensityStartEdit.Properties.Buttons.AddRange(new DevExpress.
XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton()});intensityStartEdit.Properties.MaxValue=new decimal(new int[]{255,0,0,0});intensityStartEdit.Size=new System.
Drawing.Size(146,20);intensityStartEdit.StyleController=layoutControl;intensityStartEdit.TabIndex=7;intensityStartEdit.ToolTip=Licensing.StringResources.GetString(
55249);intensityStartEdit.EditValueChanged+=OnIntensityChanged;descriptionLabel.AutoSizeMode=DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;descriptionLabel.
Location=new System.Drawing.Point(12,12);descriptionLabel.Name=Licensing.StringResources.GetString(38066);descriptionLabel.Size=new System.Drawing.Size(227,
26);descriptionLabel.StyleController=layoutControl;descriptionLabel.TabIndex=4;descriptionLabel.Text=Licensing.StringResources.GetString(
55302);rootGroup.CustomizationFormText=Licensing.StringResources.GetString(5494);rootGroup.EnableIndentsWithoutBorders=DevExpress.Utils.DefaultBoolean.True;
rootGroup.GroupBordersVisible=false;rootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]{descriptionItem,intensityStartItem,intensityEndItem});
rootGroup.Location=new System.Drawing.Point(0,0);rootGroup.Name=Licensing.StringResources.GetString(5494);rootGroup.Size=new System.Drawing.Size(251,
115);rootGroup.Text=Licensing.StringResources.GetString(5494);rootGroup.TextVisible=false;descriptionItem.Control=descriptionLabel;
descriptionItem.CustomizationFormText=Licensing.StringResources.GetString(5784);descriptionItem.Location=new System.Drawing.Point(0,0);descriptionItem.Name=
Licensing.StringResources.GetString(5784);descriptionItem.Size=new System.Drawing.Size(231,30);descriptionItem.Text=Licensing.StringResources.GetString(
5784);descriptionItem.TextSize=new System.Drawing.Size(0,0);descriptionItem.TextToControlDistance=0;descriptionItem.TextVisible=false;intensityStartItem.Control=
intensityStartEdit;intensityStartItem.CustomizationFormText=Licensing.StringResources.GetString(42709);intensityStartItem.Location=new System.Drawing.Point(
0,30);intensityStartItem.Name=Licensing.StringResources.GetString(5716);intensityStartItem.Size=new System.Drawing.Size(231,24);intensityStartItem.Text=
Licensing.StringResources.GetString(42709);intensityStartItem.TextSize=new System.Drawing.Size(77,13);intensityEndItem.Control=intensityEndEdit;intensityEndItem.CustomizationFormText=
Licensing.StringResources.GetString(55427);intensityEndItem.Location=new System.Drawing.Point(0,54);intensityEndItem.Name=Licensing.StringResources.GetString(5939);
intensityEndItem.Size=new System.Drawing.Size(231,41);intensityEndItem.Text=Licensing.StringResources.GetString(55427);intensityEndItem.TextSize=new System.
Drawing.Size(77,13);base.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);base.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;base.Controls.Add(layoutControl);base.Name=
Licensing.StringResources.GetString(55458);base.Size=new System.Drawing.Size(251,115);((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();layoutControl.ResumeLayout(
false);((System.ComponentModel.ISupportInitialize)intensityEndEdit.Properties).EndInit();((System.ComponentModel.ISupportInitialize)intensityStartEdit.Properties).EndInit();((System.ComponentModel.ISupportInitialize)rootGroup).EndInit();
((System.ComponentModel.ISupportInitialize)descriptionItem).EndInit();((System.ComponentModel.ISupportInitialize)intensityStartItem).EndInit();((System.ComponentModel.ISupportInitialize)intensityEndItem).
EndInit();base.ResumeLayout(false);}public void EnterControl(ColorRotateInitInfo colorRotate){colorRotateInit=colorRotate;isLoading=true;intensityStartEdit.Value=
(decimal)colorRotateInit.IntensityStart;intensityEndEdit.Value=(decimal)colorRotateInit.IntensityEnd;isLoading=false;}private void UpdateInfo(){
if(isLoading){return;}colorRotateInit.IntensityStart=(int)intensityStartEdit.Value;colorRotateInit.IntensityEnd=(int)
intensityEndEdit.Value;}private void OnIntensityChanged(object sender,EventArgs e){UpdateInfo();
}}}
