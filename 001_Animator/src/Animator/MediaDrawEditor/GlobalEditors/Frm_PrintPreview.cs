/*
 * Shows the host editor's drawing on a custom-size page in a maximized modal dialog, where paper
 * units and scale values are set from a ribbon before printing. EnterDialog changes the shared
 * grid preference, fills the units list and then blocks on ShowDialog. The first Shown event lifts
 * the preview's update suspension and builds the page from the editor's current view. The Render,
 * Extents and Refresh buttons and the two view check items each rebuild the page through OnAddMap.
 * SetCurrentInfo writes computed values into the Scale and Page Ratio boxes, and UIChanged reads
 * them back later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// The two bool fields at the end of the class carry state between EnterDialog, the Shown
    /// handler and ResizeEnd.
    /// </summary>
    public class Frm_PrintPreview : DevExpress.XtraEditors.XtraForm
    {
        System.ComponentModel.IContainer components;
        DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        /// <summary>
        /// Page designer that hosts the map frame; its printable width and height feed both the
        /// value computed in SetCurrentInfo and the frame size in OnAddMap.
        /// </summary>
        private Lorbefen.MediaGis.WinForms.MapPageDesigner printPreviewControl;
        public System.Drawing.Printing.PrintDocument printDocument1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_View;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Checked by default; when checked the frame is anchored at the extents' minimum X and
        /// maximum Y instead of their center, and OnAddMap's last argument is false.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemFitToPage;
        /// <summary>
        /// Checked by default; picks the global default pen style in OnAddMap, dash style when
        /// checked and solid otherwise.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemActualSize;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExtents;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRender;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRender;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPaperUnits;
        /// <summary>
        /// Holds a ScaleUnits name as text, which is parsed back into the enum, ignoring case,
        /// every time the page is rebuilt.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemPaperUnits;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxPaperUnits;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupUnits;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupScale;
        /// <summary>
        /// SetCurrentInfo writes the constant 1 into this box, formatted with the preference's
        /// decimal count.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemScale;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditScale;
        /// <summary>
        /// SetCurrentInfo writes the extents-to-paper quotient into this box, and UIChanged passes
        /// it as OnAddMap's first argument.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemRatio;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditRatio;
        private DevExpress.XtraEditors.LabelControl labelControlInfo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFullExtents;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoadPage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSavePage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExport;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        public Frm_PrintPreview()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 以模式方式显示对话框
        /// </summary>
        public void EnterDialog()
        {
            // Replaces the grey background set in InitializeComponent with the system window
            // color.
            this.printPreviewControl.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.printPreviewControl.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);

            // The user's grid setting is saved here and restored after ShowDialog returns, so the
            // grid stays off only while the preview is open.
            blShowGrid = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;

            // The Shown handler calls CancelUpdate on this before it builds the page.
            this.printPreviewControl.BeginUpdate();

            // This must happen before ShowDialog: the Shown handler reaches SetCurrentInfo, which
            // parses the selected name with Enum.Parse and would throw on an empty value.
            repositoryItemComboBoxPaperUnits.Items.AddRange(Enum.GetNames(typeof(Lorbefen.MediaGis.Core.ScaleUnits)));
            barEditItemPaperUnits.EditValue = repositoryItemComboBoxPaperUnits.Items[0].ToString();

            // Blocks until the form closes, so the grid restore below runs only after the preview
            // is gone.
            DialogResult dr = ShowDialog();
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = blShowGrid;
        }
        /// <summary>
        /// 创建一个纸张尺寸的图层
        /// </summary>
        /// <param name="aScalex">要显示的纸张单位</param>
        /// <param name="aScaley">真实的纸张单位</param>
        private void OnAddMap(double aScalex, double aScaley, double aExtentsW, double aExtentsH, bool bPressButton)
        {
            // Leaves the host drawing as the only source, so 0 is the only valid FileNo for the
            // paint handler below.
            this.printPreviewControl.DataSourceList.Clear();
            this.printPreviewControl.DataSourceList.Add(Licensing.EditorSession.Host.SourceCad);
            this.printPreviewControl.DataSource.Layers[0].Zap();
            // Sets the global default pen (dashed when Actual Size is checked, else solid; black;
            // thickness 0) and a solid default brush; these values stay set after this method
            // returns.
            Lorbefen.MediaGis.Core.Globals.Preferences.DefPenStyle.Style = barCheckItemActualSize.Checked ? Lorbefen.MediaGis.Core.LineStyle.UseDashStyle : Lorbefen.MediaGis.Core.LineStyle.Solid;
            Lorbefen.MediaGis.Core.Globals.Preferences.DefPenStyle.Color = Color.Black;
            Lorbefen.MediaGis.Core.Globals.Preferences.DefPenStyle.Thickness = 0;
            Lorbefen.MediaGis.Core.Globals.Preferences.DefBrushStyle.Style = Lorbefen.MediaGis.Core.FillStyle.Solid;
            // Lets each map shape pick its drawing from DataSourceList just before it is painted.
            this.printPreviewControl.DataSource.BeforePaintShape += new Lorbefen.MediaGis.Core.BeforePaintShapeEventHandler(DataSource_BeforePaintShape);
            // While the frame is added, the brush is switched to none and the pen to solid; the
            // values set just above are restored right after AddMap.
            Lorbefen.MediaGis.Core.FillStyle fs = Lorbefen.MediaGis.Core.Globals.Preferences.DefBrushStyle.Style;
            Lorbefen.MediaGis.Core.Globals.Preferences.DefBrushStyle.Style = Lorbefen.MediaGis.Core.FillStyle.None;

            Lorbefen.MediaGis.Core.LineStyle ls = Lorbefen.MediaGis.Core.Globals.Preferences.DefPenStyle.Style;
            Lorbefen.MediaGis.Core.Globals.Preferences.DefPenStyle.Style = Lorbefen.MediaGis.Core.LineStyle.Solid;
            // Places the frame at the left and top margins, sized to the printable page; the scale
            // arguments go in as aScaley then aScalex, and the next two carry the center or corner
            // point the callers pass.
            int id = this.printPreviewControl.AddMap(0, printPreviewControl.MarginLeft, -printPreviewControl.MarginTop, printPreviewControl.PrintablePageWidth
                , printPreviewControl.PrintablePageHeight, aScaley, aScalex, aExtentsW, aExtentsH, bPressButton,
                 Licensing.EditorSession.Host.SourceCad.CoordUnits);
            Lorbefen.MediaGis.Core.Globals.Preferences.DefBrushStyle.Style = fs;
            Lorbefen.MediaGis.Core.Globals.Preferences.DefPenStyle.Style = ls;
           
            // Refits the view to the paper, then refreshes the info label from the ribbon boxes.
            this.printPreviewControl.ZoomToPaper();

            ShowCurrentScale();
        }

        /// <summary>
        /// Runs for every shape painted in the data source; only shapes whose index matches
        /// MapShape are changed.
        /// </summary>
        void DataSource_BeforePaintShape(object sender, Lorbefen.MediaGis.Core.BeforePaintShapeEventArgs e)
        {
            if (e.Shape.ShapeIndex == Lorbefen.MediaGis.Core.Globals.GetShapeIndex(typeof(Lorbefen.MediaGis.Core.MapShape)))
            {

                Lorbefen.MediaGis.Core.MapShape shape = e.Shape as Lorbefen.MediaGis.Core.MapShape;
                // An out-of-range file number falls back to the first source; with one source
                // loaded, FileNo 3 or -1 becomes 0.
                if (shape.FileNo < 0 || shape.FileNo > this.printPreviewControl.DataSourceList.Count - 1)
                {
                    shape.FileNo = 0;
                }

                shape.DataSource = this.printPreviewControl.DataSourceList[shape.FileNo];
            }
        }
        /// <summary>
        /// 显示当前设置
        /// </summary>
        private void ShowCurrentScale()
        {
            double scax, scay;
            // Both boxes are parsed in the current culture with sign, decimal point and group
            // separators allowed; any failure, including an empty box, leaves the label as it was.
            try
            {
                scax = double.Parse(barEditItemScale.EditValue.ToString(), System.Globalization.NumberStyles.Number);
                scay = double.Parse(barEditItemRatio.EditValue.ToString(), System.Globalization.NumberStyles.Number);
            }
            catch
            {
                return;
            }
            labelControlInfo.Text = string.Format("比例尺:1: {0} {1}  长宽比:1:{2}", scax, Convert.ToString(barEditItemPaperUnits.EditValue), scay);
        }

        /// <summary>
        /// Handles ResizeEnd; nothing happens until the first Shown event sets blResize, so
        /// resizing during setup does not refit the page.
        /// </summary>
        private void OnOutSizeChanged(object sender, EventArgs e)
        {
            if(this.blResize)
            {
                this.printPreviewControl.ZoomToPaper();
                this.printPreviewControl.Repaint();
            }
        }

        public void ShowCurrentView()
        {
            Lorbefen.MediaGis.WinForms.BaseMapControl ctl = Licensing.EditorSession.Host.DrawEditorControl;
            double mapXmin, mapYmin, mapXmax, mapYmax;
            ctl.GraphicMaster.CurrentExtents(out mapXmin, out mapYmin, out mapXmax, out mapYmax);
            double scale, ratio;
            // Afterwards scale holds max(width, height) divided by the shorter printable side, and
            // ratio holds 1.
            SetCurrentInfo(mapXmin, mapYmin, mapXmax, mapYmax, out scale, out ratio);
           double extentsW=scale;
            double extentsH=ratio;
            // For a view from (0,0) to (400,300), Fit To Paper anchors at (0,300), the top-left
            // corner, and otherwise at (200,150).
            double extentsCenterX=barCheckItemFitToPage.Checked?mapXmin:(mapXmin+mapXmax)/2;//FitToPage的中心点和抽屉形式不一样
            double extentsCenterY=barCheckItemFitToPage.Checked?mapYmax:(mapYmin+mapYmax)/2;

            // The last argument is true only when Fit To Paper is unchecked.
            OnAddMap(extentsW, extentsH, extentsCenterX,
                extentsCenterY, 
                !barCheckItemFitToPage.Checked);
        }

        private void SetCurrentInfo(double extentsMinX, double extentsMinY, double extentsMaxX, double extentsMaxY,
            out double scaleValue, out double ratioValue)
        {
            this.printPreviewControl.PaperUnits = (Lorbefen.MediaGis.Core.ScaleUnits)Enum.Parse(typeof(Lorbefen.MediaGis.Core.ScaleUnits), Convert.ToString(barEditItemPaperUnits.EditValue), true);
            this.printPreviewControl.PaperSize = "Custom";
            // The printable sizes below are read only after the units, paper size and
            // CreateNewEditor have been applied.
            this.printPreviewControl.CreateNewEditor();
            //根据当前窗口计算
            double w = Math.Abs(extentsMaxX - extentsMinX);
            double h = Math.Abs(extentsMaxY - extentsMinY);
   
            // Example: extents of 400 by 300 with a printable area of 8 by 10 give 400 / 8 = 50
            // for scaleValue, and ratioValue is then reset to 1.
            scaleValue = Math.Max(w, h);
            ratioValue = Math.Min(this.printPreviewControl.PrintablePageWidth, this.printPreviewControl.PrintablePageHeight);
            scaleValue = scaleValue / ratioValue;
            ratioValue = 1;

            // The Scale box receives ratioValue (1) and the Page Ratio box receives scaleValue,
            // each with NumDecimals decimals; with 2 decimals the example above shows 1.00 and
            // 50.00.
            barEditItemScale.EditValue = string.Format(string.Concat("{0:F", Lorbefen.MediaGis.Core.Globals.Preferences.NumDecimals.ToString(),"}"), ratioValue);
            barEditItemRatio.EditValue = string.Format(string.Concat("{0:F", Lorbefen.MediaGis.Core.Globals.Preferences.NumDecimals.ToString(), "}"), scaleValue);
        }


        /// <summary>
        /// Rebuilds the page from the values typed into the ribbon instead of recomputing them; if
        /// either box fails to parse, a message is shown and nothing changes.
        /// </summary>
        private void UIChanged()
        {
            double scax, scay;
            if (!double.TryParse(barEditItemRatio.EditValue.ToString(), System.Globalization.NumberStyles.Number, null, out scay))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Invalid Value");
                return;
            }
            if (!double.TryParse(barEditItemScale.EditValue.ToString(), System.Globalization.NumberStyles.Number, null, out scax))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Invalid Value");
                return;
            }
            Lorbefen.MediaGis.WinForms.BaseMapControl ctl = Licensing.EditorSession.Host.DrawEditorControl;
            // Applies the same units, paper size and editor reset as SetCurrentInfo, but leaves
            // the boxes untouched.
            this.printPreviewControl.PaperUnits = (Lorbefen.MediaGis.Core.ScaleUnits)Enum.Parse(typeof(Lorbefen.MediaGis.Core.ScaleUnits), Convert.ToString(barEditItemPaperUnits.EditValue), true);
            this.printPreviewControl.PaperSize = "Custom";
            this.printPreviewControl.CreateNewEditor();
            double mapXmin, mapYmin, mapXmax, mapYmax;
            ctl.GraphicMaster.CurrentExtents(out mapXmin, out mapYmin, out mapXmax, out mapYmax);

            // Page Ratio goes first and Scale second, the order ShowCurrentView uses after
            // SetCurrentInfo fills them, so Refresh right after Render passes the same pair apart
            // from rounding to NumDecimals.
            OnAddMap(scay, scax, barCheckItemFitToPage.Checked ? mapXmin : (mapXmin + mapXmax) / 2d, 
                barCheckItemFitToPage.Checked ? mapYmax : (mapYmin + mapYmax) / 2d, 
                !barCheckItemFitToPage.Checked);
        }

        private void Frm_PrintPreview_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Suspends preview updates again while the form closes.
            this.printPreviewControl.BeginUpdate();
        }

        private void Frm_PrintPreview_Shown(object sender, System.EventArgs e)
        {
            // The body runs only on the first Shown: it sets blResize so later ResizeEnd events
            // refit the page, lifts the suspension from EnterDialog, then builds the page from the
            // editor view.
            if (!this.blResize)
            {
                this.blResize = true;
                this.printPreviewControl.CancelUpdate();
                ShowCurrentView();
            }
        }

        private void barButtonItemExtents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            double xmin, ymin, xmax, ymax;
            // Uses the full extents of the host drawing rather than the current view, and always
            // centers the frame with a last argument of true, whatever Fit To Paper says.
            Licensing.EditorSession.Host.SourceCad.MaxMinExtents(out xmin, out ymin, out xmax, out ymax);
            double scax, scay;
            SetCurrentInfo(xmin, ymin, xmax, ymax, out scax, out scay);

            OnAddMap(scax, scay, (xmin + xmax) / 2d, (ymin + ymax) / 2d, true);
        }

        private void barButtonItemRender_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowCurrentView();
        }

        private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Re-reads the ribbon boxes, so edited Scale or Page Ratio values take effect here.
            UIChanged();

        }

        private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.printPreviewControl.Print();
        }

        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void barEditItemScale_EditValueChanged(object sender, EventArgs e)
        {
           
            // Shows a hint over the preview advising that the drawing scale be kept within 0.01
            // for reliable measurement results.
            this.toolTipController1.ShowHint("将图纸比例保持在0.01以内,可以获得可靠的测绘结果", this.printPreviewControl, DevExpress.Utils.ToolTipLocation.LeftTop);
        }
     

        private void barCheckItemFitToPage_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Toggling either view option rebuilds the page from the current box values.
            UIChanged();
        }

        private void barCheckItemActualSize_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UIChanged();
        }

        #region Component Designer generated code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The container owns the controller, dock manager, tooltip controller and image
                // collection created with it in InitializeComponent.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_PrintPreview));
            this.printPreviewControl = new Lorbefen.MediaGis.WinForms.MapPageDesigner();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barCheckItemFitToPage = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemActualSize = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemExtents = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRender = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemPaperUnits = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxPaperUnits = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemScale = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEditScale = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItemRatio = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEditRatio = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItemFullExtents = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoadPage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSavePage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_View = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupRender = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupUnits = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPaperUnits = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupScale = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPaperUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(153)))), ((int)(((byte)(173)))));
            this.printPreviewControl.CustomPaperHeight = 11D;
            this.printPreviewControl.CustomPaperWidth = 8.5D;
            this.printPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl.DoubleBufferPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            this.printPreviewControl.HRuler = null;
            this.printPreviewControl.Location = new System.Drawing.Point(0, 155);
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.PaperHeight = 11.69D;
            this.printPreviewControl.PaperSize = "Custom";
            this.printPreviewControl.PaperWidth = 8.27D;
            this.printPreviewControl.PrintDoc = this.printDocument1;
            this.printPreviewControl.PrinterMarginBottom = 0.33333333333333331D;
            this.printPreviewControl.PrinterMarginLeft = 0.33333333333333331D;
            this.printPreviewControl.PrinterMarginRight = 0.33333333333333331D;
            this.printPreviewControl.PrinterMarginTop = 0.33333333333333331D;
            this.printPreviewControl.PrinterPaperHeight = 11.69D;
            this.printPreviewControl.PrinterPaperWidth = 8.27D;
            this.printPreviewControl.ShadowFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.printPreviewControl.Size = new System.Drawing.Size(856, 554);
            this.printPreviewControl.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.printPreviewControl.TabIndex = 4;
            this.printPreviewControl.Text = "printPreviewControl";
            this.printPreviewControl.VRuler = null;
            this.printPreviewControl.ZoomOnMouseWheel = true;
            // 
            // dockManager
            // 
            this.dockManager.Controller = this.barAndDockingController;
            this.dockManager.Form = this;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip"});
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.Controller = this.barAndDockingController;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barCheckItemFitToPage,
            this.barCheckItemActualSize,
            this.barButtonItemExtents,
            this.barButtonItemRender,
            this.barButtonItemRefresh,
            this.barButtonItemPrint,
            this.barEditItemPaperUnits,
            this.barButtonItemClose,
            this.barEditItemScale,
            this.barEditItemRatio,
            this.barButtonItemFullExtents,
            this.barButtonItemLoadPage,
            this.barButtonItemSavePage,
            this.barButtonItemExport});
            this.ribbonControl1.LargeImages = this.imageCollection1;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 15;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPageHelp});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxPaperUnits,
            this.repositoryItemTextEditScale,
            this.repositoryItemTextEditRatio});
            this.ribbonControl1.SelectedPage = this.ribbonPage1;
            this.ribbonControl1.Size = new System.Drawing.Size(856, 142);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            // 
            // barCheckItemFitToPage
            // 
            this.barCheckItemFitToPage.Caption = "Fit To Paper";
            this.barCheckItemFitToPage.Checked = true;
            this.barCheckItemFitToPage.Id = 1;
            this.barCheckItemFitToPage.LargeImageIndex = 0;
            this.barCheckItemFitToPage.Name = "barCheckItemFitToPage";
            this.barCheckItemFitToPage.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemFitToPage_CheckedChanged);
            // 
            // barCheckItemActualSize
            // 
            this.barCheckItemActualSize.Caption = "Actual Size";
            this.barCheckItemActualSize.Checked = true;
            this.barCheckItemActualSize.Id = 2;
            this.barCheckItemActualSize.LargeImageIndex = 1;
            this.barCheckItemActualSize.Name = "barCheckItemActualSize";
            this.barCheckItemActualSize.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemActualSize_CheckedChanged);
            // 
            // barButtonItemExtents
            // 
            this.barButtonItemExtents.Caption = "Extents";
            this.barButtonItemExtents.Id = 3;
            this.barButtonItemExtents.LargeImageIndex = 3;
            this.barButtonItemExtents.Name = "barButtonItemExtents";
            this.barButtonItemExtents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExtents_ItemClick);
            // 
            // barButtonItemRender
            // 
            this.barButtonItemRender.Caption = "Render";
            this.barButtonItemRender.Id = 4;
            this.barButtonItemRender.LargeImageIndex = 2;
            this.barButtonItemRender.Name = "barButtonItemRender";
            this.barButtonItemRender.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRender_ItemClick);
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "Refresh";
            this.barButtonItemRefresh.Id = 5;
            this.barButtonItemRefresh.LargeImageIndex = 4;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barButtonItemPrint
            // 
            this.barButtonItemPrint.Caption = "Print";
            this.barButtonItemPrint.Id = 6;
            this.barButtonItemPrint.LargeImageIndex = 5;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
            // 
            // barEditItemPaperUnits
            // 
            this.barEditItemPaperUnits.Caption = "Paper Units";
            this.barEditItemPaperUnits.Edit = this.repositoryItemComboBoxPaperUnits;
            this.barEditItemPaperUnits.Id = 7;
            this.barEditItemPaperUnits.Name = "barEditItemPaperUnits";
            this.barEditItemPaperUnits.Width = 90;
            // 
            // repositoryItemComboBoxPaperUnits
            // 
            this.repositoryItemComboBoxPaperUnits.AutoHeight = false;
            this.repositoryItemComboBoxPaperUnits.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxPaperUnits.Name = "repositoryItemComboBoxPaperUnits";
            this.repositoryItemComboBoxPaperUnits.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Close";
            this.barButtonItemClose.Id = 8;
            this.barButtonItemClose.LargeImageIndex = 6;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barEditItemScale
            // 
            this.barEditItemScale.Caption = "Scale";
            this.barEditItemScale.Edit = this.repositoryItemTextEditScale;
            this.barEditItemScale.Id = 9;
            this.barEditItemScale.Name = "barEditItemScale";
            this.barEditItemScale.Width = 80;
            this.barEditItemScale.EditValueChanged += new System.EventHandler(this.barEditItemScale_EditValueChanged);
            // 
            // repositoryItemTextEditScale
            // 
            this.repositoryItemTextEditScale.AutoHeight = false;
            this.repositoryItemTextEditScale.Name = "repositoryItemTextEditScale";
            // 
            // barEditItemRatio
            // 
            this.barEditItemRatio.Caption = "Page Ratio";
            this.barEditItemRatio.Edit = this.repositoryItemTextEditRatio;
            this.barEditItemRatio.Id = 10;
            this.barEditItemRatio.Name = "barEditItemRatio";
            this.barEditItemRatio.Width = 80;
            // 
            // repositoryItemTextEditRatio
            // 
            this.repositoryItemTextEditRatio.AutoHeight = false;
            this.repositoryItemTextEditRatio.Name = "repositoryItemTextEditRatio";
            // 
            // barButtonItemFullExtents
            // 
            this.barButtonItemFullExtents.Caption = "Full Extents";
            this.barButtonItemFullExtents.Id = 11;
            this.barButtonItemFullExtents.LargeImageIndex = 10;
            this.barButtonItemFullExtents.Name = "barButtonItemFullExtents";
            // 
            // barButtonItemLoadPage
            // 
            this.barButtonItemLoadPage.Caption = "Load";
            this.barButtonItemLoadPage.Id = 12;
            this.barButtonItemLoadPage.LargeImageIndex = 9;
            this.barButtonItemLoadPage.Name = "barButtonItemLoadPage";
            // 
            // barButtonItemSavePage
            // 
            this.barButtonItemSavePage.Caption = "Save";
            this.barButtonItemSavePage.Id = 13;
            this.barButtonItemSavePage.LargeImageIndex = 8;
            this.barButtonItemSavePage.Name = "barButtonItemSavePage";
            // 
            // barButtonItemExport
            // 
            this.barButtonItemExport.Caption = "Export";
            this.barButtonItemExport.Id = 14;
            this.barButtonItemExport.LargeImageIndex = 7;
            this.barButtonItemExport.Name = "barButtonItemExport";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_View,
            this.ribbonPageGroupRender,
            this.ribbonPageGroupUnits,
            this.ribbonPageGroupPaperUnits,
            this.ribbonPageGroupScale});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Control";
            // 
            // ribbonPageGroup_View
            // 
            this.ribbonPageGroup_View.ItemLinks.Add(this.barCheckItemFitToPage);
            this.ribbonPageGroup_View.ItemLinks.Add(this.barCheckItemActualSize);
            this.ribbonPageGroup_View.Name = "ribbonPageGroup_View";
            this.ribbonPageGroup_View.Text = "View";
            // 
            // ribbonPageGroupRender
            // 
            this.ribbonPageGroupRender.ItemLinks.Add(this.barButtonItemExtents);
            this.ribbonPageGroupRender.ItemLinks.Add(this.barButtonItemRender);
            this.ribbonPageGroupRender.ItemLinks.Add(this.barButtonItemRefresh);
            this.ribbonPageGroupRender.Name = "ribbonPageGroupRender";
            this.ribbonPageGroupRender.Text = "Auto Fit";
            // 
            // ribbonPageGroupUnits
            // 
            this.ribbonPageGroupUnits.ItemLinks.Add(this.barEditItemPaperUnits);
            this.ribbonPageGroupUnits.ItemLinks.Add(this.barEditItemScale, true, "", "", true);
            this.ribbonPageGroupUnits.ItemLinks.Add(this.barEditItemRatio);
            this.ribbonPageGroupUnits.Name = "ribbonPageGroupUnits";
            this.ribbonPageGroupUnits.Text = "Units";
            // 
            // ribbonPageGroupPaperUnits
            // 
            this.ribbonPageGroupPaperUnits.ItemLinks.Add(this.barButtonItemPrint);
            this.ribbonPageGroupPaperUnits.Name = "ribbonPageGroupPaperUnits";
            this.ribbonPageGroupPaperUnits.Text = "Print";
            // 
            // ribbonPageGroupScale
            // 
            this.ribbonPageGroupScale.ItemLinks.Add(this.barButtonItemClose);
            this.ribbonPageGroupScale.Name = "ribbonPageGroupScale";
            this.ribbonPageGroupScale.Text = "Close";
            // 
            // ribbonPageHelp
            // 
            this.ribbonPageHelp.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupHelp,
            this.ribbonPageGroup4,
            this.ribbonPageGroup3});
            this.ribbonPageHelp.Name = "ribbonPageHelp";
            this.ribbonPageHelp.Text = "Action";
            // 
            // ribbonPageGroupHelp
            // 
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonItemFullExtents);
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonItemLoadPage);
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonItemSavePage);
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barButtonItemExport);
            this.ribbonPageGroupHelp.Name = "ribbonPageGroupHelp";
            this.ribbonPageGroupHelp.Text = "File";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemPrint);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Print";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemClose);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Close";
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelControlInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlInfo.Location = new System.Drawing.Point(0, 142);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new System.Drawing.Size(856, 13);
            this.labelControlInfo.TabIndex = 6;
            // 
            // Frm_PrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 709);
            this.Controls.Add(this.printPreviewControl);
            this.Controls.Add(this.labelControlInfo);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_PrintPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Preview";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_PrintPreview_FormClosing);
            this.Shown += new System.EventHandler(this.Frm_PrintPreview_Shown);
            this.ResizeEnd += new System.EventHandler(this.OnOutSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPaperUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 在分辨率改变时是否改变图形
        /// </summary>
        private bool blResize;
        /// <summary>
        /// 打印窗口显示开始前打开图形全局状态
        /// </summary>
        private bool blShowGrid;

    }
}
