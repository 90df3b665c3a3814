/*
 * Lets the user edit the ordered list of image filter parameter objects held by a
 * MediaImageFiltersShape. EnterDialog fills the list box from the shape's FilterParameters,
 * selects the first entry and shows the form modally. Selecting an entry puts one editor into
 * pnlParameters: a UserControl_HighlightParams for HighlightParams, or a PropertyGridControl fed
 * by a FilterParamsGrid for every other type. Before the selection or the order changes,
 * UpdateFilterParams writes that editor's values back into the shape's list at _activeItem. Add,
 * delete and move change the shape's list directly, so they stay in effect even when the dialog
 * returns Cancel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraLayout;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.MediaDraw.Shapes;
using ImageFilter = VideoTimeline.ImageFilter;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Форма для редактирования фильтров MediaImageFiltersShape.
    /// </summary>
    public partial class Frm_EditImageFiltersShape : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// true, если идет процесс выбора элемента списка кодлов.
        /// </summary>
        private bool _isSelectingListItems = false;

        /// <summary>
        /// Редактируемый фигура MediaImageFiltersShape.
        /// </summary>
        private MediaImageFiltersShape _shape;

        /// <summary>
        /// Index in the shape's FilterParameters of the filter whose editor is in the panel; -1
        /// means none yet. UpdateFilterParams writes to this slot, so it must be set before the
        /// editor is replaced.
        /// </summary>
        private int _activeItem = -1;

        /// <summary>
        /// Параметры фильтра-объект для отображения в PropertyGrid.
        /// </summary>
        private FilterParamsGrid propertyGridFilterParamsObject;

        /// <summary>
        /// Created lazily by SelectListItem and shares the panel with userControl_HighlightParams;
        /// the panel holds only one of them at a time.
        /// </summary>
        private PropertyGridControl propertyGridFilterParams;

        // редактор выделения.
        private UserControl_HighlightParams userControl_HighlightParams;

        /// <summary>
        /// Конструктор формы.
        /// </summary>
        public Frm_EditImageFiltersShape()
        {
            // Builds the controls and wires the button and list events; the dialog holds no data
            // until EnterDialog is called.
            InitializeComponent();
        }

        /// <summary>
        /// Выводит диалоговое окно для редактирования фигуры 
        /// MediaImageFiltersShape.
        /// </summary>
        /// <param name="shape">редактируемая фигура.</param>
        /// <returns>Возвращает код, соответствующий нажатию на одну из кнопок формы:
        /// Ok или Cancel.</returns>
        public DialogResult EnterDialog(MediaImageFiltersShape shape)
        {
            _isSelectingListItems = true;

            _shape = shape;
            // A new FilterParamsGrid per call; SelectListItem reuses this one object for every
            // non-Highlight filter by rebuilding its rows.
            propertyGridFilterParamsObject = new FilterParamsGrid();

            // FillListBox clears _isSelectingListItems on exit, so setting SelectedIndex below
            // also runs the selection handler.
            FillListBox();
            if (lstParameters.Items.Count > 0)
            {
                lstParameters.SelectedIndex = 0;
                // Builds the editor for the first filter and sets _activeItem to 0.
                SelectListItem();
            }

            _isSelectingListItems = false;

            // The OK and Cancel buttons have DialogResult set in the designer, so clicking either
            // closes the form and ends this call.
            DialogResult res = ShowDialog();

            if (res != DialogResult.OK) return res;

            // Only on OK is the last shown editor written back; on Cancel its pending values are
            // dropped.
            UpdateFilterParams();

            return res;
        }

        /// <summary>
        /// Отображает список фильтров.
        /// </summary>
        private void FillListBox()
        {
            // List items are the shape's own parameter objects in the same order, so a list index
            // equals a FilterParameters index; RemoveAt and the swap rely on this.
            _isSelectingListItems = true;

            // BeginUpdate and EndUpdate batch the rebuild into one repaint.
            lstParameters.BeginUpdate();
            lstParameters.Items.Clear();
            foreach (ImageFilter.ImageFilterParams param in _shape.FilterParameters)
            {
                int item = lstParameters.Items.Add(param);
            }
            lstParameters.EndUpdate();

            _isSelectingListItems = false;
        }

        /// <summary>
        /// Добавляет фильтр в список.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Saves the current editor first, because adding reselects and would replace it.
            UpdateFilterParams();

            using (Frm_AddImageFilter dlg = new Frm_AddImageFilter())
            {
                // Cancelling the add dialog leaves the list unchanged.
                if (dlg.EnterDialog() != DialogResult.OK)
                    return;

                ImageFilter.ImageFilterType ft = dlg.FilterType;
                // None means no filter type was picked.
                if (ft == ImageFilter.ImageFilterType.None)
                {
                    return;
                }

                ImageFilter.ImageFilterParams param = null;
                // Maps each filter type to a new parameter object with default values; a type with
                // no case here leaves param null.
                switch (ft)
                {
                    case ImageFilter.ImageFilterType.Grayscale:
                        param = new ImageFilter.GrayscaleParams();
                        break;

                    case ImageFilter.ImageFilterType.Sepia:
                        param = new ImageFilter.SepiaParams();
                        break;

                    case ImageFilter.ImageFilterType.Invert:
                        param = new ImageFilter.InvertParams();
                        break;

                    case ImageFilter.ImageFilterType.RotateChannels:
                        param = new ImageFilter.RotateChannelsParams();
                        break;

                    case ImageFilter.ImageFilterType.ColourFiltering:
                        param = new ImageFilter.ColourFilteringParams();
                        break;

                    case ImageFilter.ImageFilterType.HueModifiers:
                        param = new ImageFilter.HueModifiersParams();
                        break;

                    case ImageFilter.ImageFilterType.SaturationCorrection:
                        param = new ImageFilter.SaturationCorrectionParams();
                        break;

                    case ImageFilter.ImageFilterType.BrightnessCorrection:
                        param = new ImageFilter.BrightnessCorrectionParams();
                        break;

                    case ImageFilter.ImageFilterType.ContrastCorrection:
                        param = new ImageFilter.ContrastCorrectionParams();
                        break;

                    case ImageFilter.ImageFilterType.HSLFiltering:
                        param = new ImageFilter.HSLFilteringParams();
                        break;

                    case ImageFilter.ImageFilterType.YCbCrLinear:
                        param = new ImageFilter.YCbCrLinearParams();
                        break;

                    case ImageFilter.ImageFilterType.YCbCrFiltering:
                        param = new ImageFilter.YCbCrFilteringParams();
                        break;

                    case ImageFilter.ImageFilterType.Threshold:
                        param = new ImageFilter.ThresholdParams();
                        break;

                    case ImageFilter.ImageFilterType.FloydSteinbergDithering:
                        param = new ImageFilter.FloydSteinbergDitheringParams();
                        break;

                    case ImageFilter.ImageFilterType.OrderedDithering:
                        param = new ImageFilter.OrderedDitheringParams();
                        break;

                    case ImageFilter.ImageFilterType.Convolution:
                        param = new ImageFilter.ConvolutionParams();
                        break;

                    case ImageFilter.ImageFilterType.Sharpen:
                        param = new ImageFilter.SharpenParams();
                        break;

                    case ImageFilter.ImageFilterType.DifferenceEdgeDetector:
                        param = new ImageFilter.DifferenceEdgeDetectorParams();
                        break;

                    case ImageFilter.ImageFilterType.HomogenityEdgeDetector:
                        param = new ImageFilter.HomogenityEdgeDetectorParams();
                        break;

                    case ImageFilter.ImageFilterType.SobelEdgeDetector:
                        param = new ImageFilter.SobelEdgeDetectorParams();
                        break;

                    case ImageFilter.ImageFilterType.LevelsLinear:
                        param = new ImageFilter.LevelsLinearParams();
                        break;

                    case ImageFilter.ImageFilterType.Jitter:
                        param = new ImageFilter.JitterParams();
                        break;

                    case ImageFilter.ImageFilterType.OilPainting:
                        param = new ImageFilter.OilPaintingParams();
                        break;

                    case ImageFilter.ImageFilterType.GaussianBlur:
                        param = new ImageFilter.GaussianBlurParams();
                        break;

                    case ImageFilter.ImageFilterType.MotionBlur:
                        param = new ImageFilter.MotionBlurParams();
                        break;

                    case ImageFilter.ImageFilterType.Texturer:
                        param = new ImageFilter.TexturerParams();
                        break;

                    case ImageFilter.ImageFilterType.Pixelate:
                        param = new ImageFilter.PixelateParams();
                        break;

                    case ImageFilter.ImageFilterType.WetFloor:
                        param = new ImageFilter.WetFloorParams();
                        break;

                    case ImageFilter.ImageFilterType.ZoomBlur:
                        param = new ImageFilter.ZoomBlurParams();
                        break;

                    case ImageFilter.ImageFilterType.Highlight:
                        param = new ImageFilter.HighlightParams();
                        break;
                    case ImageFilter.ImageFilterType.ChromaKey:
                        param = new ImageFilter.ChromaKeyParams();
                        break;
                    case ImageFilter.ImageFilterType.FragmentBlur:
                        param = new ImageFilter.FragmentBlurParams();
                        break;
                }

                // A type without a matching case adds nothing.
                if (param == null)
                {
                    return;
                }

                // The Id comes from the add dialog, not from the parameter object's constructor.
                param.Id = dlg.Id;

                // Appended at the end, so after the rebuild its list index is Count - 1, which the
                // next line selects.
                _shape.FilterParameters.Add(param);

                FillListBox();
                lstParameters.SelectedIndex = lstParameters.Items.Count - 1;
                // Shows the new filter's editor and makes it the active item.
                SelectListItem();
            }
        }

        /// <summary>
        /// Удаляет активный фильтр из списка.
        /// </summary>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            // Nothing is selected, so there is nothing to remove.
            if (lstParameters.SelectedIndex < 0)
                return;

            // Writes the editor back while _activeItem still points at the filter shown; after
            // RemoveAt every later filter moves down by one.
            UpdateFilterParams();

            _shape.FilterParameters.RemoveAt(lstParameters.SelectedIndex);
            // Rebuilds the list from the shortened collection.
            FillListBox();

            // Shows the editor for whatever the list box selects after the rebuild; with no
            // selection the panel is cleared.
            SelectListItem();
        }

        /// <summary>
        /// Поднимет фильтр в списке.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {
            // Index 0 cannot move up. For example, with index 2 selected the new index is 1 and
            // the entries at 2 and 1 trade places.
            if (lstParameters.SelectedIndex <= 0 || 
                lstParameters.SelectedIndex > lstParameters.Items.Count - 1)
            {
                return;
            }

            // Saves the edits before the swap so they travel with their filter to the new index.
            UpdateFilterParams();

            int newIndex = lstParameters.SelectedIndex - 1;
            SwapFilterParamsMembers(lstParameters.SelectedIndex, newIndex);

            FillListBox();

            // The flag keeps the selection handler from writing the editor into the wrong slot
            // while the index is set in code.
            _isSelectingListItems = true;
            lstParameters.SelectedIndex = newIndex;
            _isSelectingListItems = false;

            // Set explicitly so the active slot follows the moved filter, not the filter it was
            // swapped with.
            _activeItem = newIndex;
            SelectListItem();
        }

        /// <summary>
        /// Опустит фильтр в списке.
        /// </summary>
        private void DownButton_Click(object sender, EventArgs e)
        {
            // The last entry cannot move down; with 3 entries, index 2 equals Count - 1 and
            // returns.
            if (lstParameters.SelectedIndex < 0 || 
                lstParameters.SelectedIndex >= lstParameters.Items.Count - 1)
            {
                return;
            }

            // Saves the edits before the swap, as in the Up handler.
            UpdateFilterParams();

            int newIndex = lstParameters.SelectedIndex + 1;
            SwapFilterParamsMembers(lstParameters.SelectedIndex, newIndex);
            FillListBox();

            _isSelectingListItems = true;
            lstParameters.SelectedIndex = newIndex;
            _isSelectingListItems = false;

            _activeItem = newIndex;
            SelectListItem();
        }

        /// <summary>
        /// Меняет местами параметры фильтров.
        /// </summary>
        /// <param name="index1">индекс первого элемента.</param>
        /// <param name="index2">индекс второго элемента.</param>
        private void SwapFilterParamsMembers(int index1, int index2)
        {
            // Swaps within the shape's list only; the callers rebuild the list box afterward so it
            // matches again.
            ImageFilter.ImageFilterParams tmp = _shape.FilterParameters[index1];
            _shape.FilterParameters[index1] = _shape.FilterParameters[index2];
            _shape.FilterParameters[index2] = tmp;
        }

        /// <summary>
        /// Вызывается, когда пользователь выбирает новый элемент в listbox'е.
        /// </summary>
        private void LstParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set while the selection is changed from code; the caller then handles the editor
            // itself.
            if (_isSelectingListItems) 
                return;

            // SelectedIndex is -1 while the list is empty or cleared.
            if (lstParameters.SelectedIndex >= 0)
            {
                // The order matters: the save must run while _activeItem still names the old
                // filter, because SelectListItem then moves it to the new index. In reverse order
                // the old editor's values would overwrite the newly selected filter.
                UpdateFilterParams();
                SelectListItem();
            }
        }

        /// <summary>
        /// Установка параметров фильтра.
        /// </summary>
        private void UpdateFilterParams()
        {
            // Skips the write when no filter is active, when the index is past the end of a
            // shortened list, or when no editor is shown.
            if (_activeItem < 0 ||
                _activeItem >= _shape.FilterParameters.Count ||
                pnlParameters.Controls.Count == 0)
            {
                return;
            }

            // The panel holds at most one editor, always at index 0.
            Control ctrl = pnlParameters.Controls[0];
            if (ctrl is UserControl_HighlightParams)
            {
                UserControl_HighlightParams ctrlParams = (ctrl as UserControl_HighlightParams);
                // UpdateParams copies the control's values into its Parms object, which then
                // replaces the list entry.
                ctrlParams.UpdateParams();
                _shape.FilterParameters[_activeItem] = (ImageFilter.ImageFilterParams)ctrlParams.Parms;
            }
            else if (ctrl is PropertyGridControl && propertyGridFilterParams.SelectedObject != null)
            {
                // SelectedObject is set only when BuildRows created rows; a filter with no rows
                // leaves it null and skips this write.
                FilterParamsGrid propGrid =
                    propertyGridFilterParams.SelectedObject as FilterParamsGrid;

                PropertyGridControl propertyGrid = ctrl as PropertyGridControl;
                // CloseEditor commits the value of any grid cell still being edited, so it is in
                // FilterParams before that is read.
                propertyGrid.CloseEditor();

                // The grid's parameter object replaces the entry at the active index.
                _shape.FilterParameters[_activeItem] =
                    propGrid.FilterParams;
            }
        }

        /// <summary>
        /// Выбирает параметры фильтра.
        /// </summary>
        private void SelectListItem()
        {
            // Выбираем, что показывать: UserControl или EditControl

            if (lstParameters.SelectedItem == null)
            {
                // No selection: the current editor is disposed and removed, leaving an empty
                // panel.
                if (pnlParameters.Controls.Count > 0)
                {
                    Control ctrl = pnlParameters.Controls[0];
                    ctrl.Dispose();
                    pnlParameters.Controls.Clear();
                }
                return;
            }

            ImageFilter.ImageFilterParams param = lstParameters.SelectedItem as ImageFilter.ImageFilterParams;
            // Becomes the slot that later saves write to; list and shape indexes match.
            _activeItem = lstParameters.SelectedIndex;

            // HighlightParams gets its own control; every other type uses the property grid.
            if (param is ImageFilter.HighlightParams)
            {
                // Reuses the highlight control if it is already in the panel; only switching from
                // the grid builds a new one.
                userControl_HighlightParams = null;
                if (pnlParameters.Controls.Count > 0)
                {
                    userControl_HighlightParams = pnlParameters.Controls[0] as UserControl_HighlightParams;
                }
                if (userControl_HighlightParams == null)
                {
                    // The grid is disposed before the panel is cleared, because Clear removes
                    // controls without disposing them.
                    if (propertyGridFilterParams != null)
                    {
                        propertyGridFilterParams.Dispose();
                        propertyGridFilterParams = null;
                    }

                    pnlParameters.Controls.Clear();
                    userControl_HighlightParams = new UserControl_HighlightParams();
                    pnlParameters.Controls.Add(userControl_HighlightParams);
                    userControl_HighlightParams.Dock = DockStyle.Fill;
                }
                // EnterControl loads this filter's values; ShowPreview is the control's own
                // preview.
                userControl_HighlightParams.EnterControl(param as ImageFilter.HighlightParams);
                userControl_HighlightParams.ShowPreview();
            }
            else
            {
                // Reuses the existing grid when it is already in the panel, mirroring the
                // highlight branch.
                propertyGridFilterParams = null;
                if (pnlParameters.Controls.Count > 0)
                {
                    propertyGridFilterParams = pnlParameters.Controls[0] as PropertyGridControl;
                }
                if (propertyGridFilterParams == null)
                {
                    // The highlight control is disposed for the same reason as the grid above.
                    if (userControl_HighlightParams != null)
                    {
                        userControl_HighlightParams.Dispose();
                        userControl_HighlightParams = null;
                    }

                    pnlParameters.Controls.Clear();
                    propertyGridFilterParams = new PropertyGridControl();
                    // Only the rows that FilterParamsGrid.BuildRows adds will appear.
                    propertyGridFilterParams.AutoGenerateRows = false; // Лишние поля не будут созданы
                    pnlParameters.Controls.Add(propertyGridFilterParams);
                    propertyGridFilterParams.Dock = DockStyle.Fill;
                }

                // Сброс старых значений
                propertyGridFilterParams.SelectedObject = null;
                // Перестроение
                propertyGridFilterParams.LayoutChanged();
                // Removes the rows of the previously shown filter before the new ones are built.
                propertyGridFilterParams.Rows.Clear();

                // Установка новых значений
                propertyGridFilterParamsObject.BuildRows(propertyGridFilterParams, param); 
                // With no rows the grid gets no object, which also makes UpdateFilterParams skip
                // this filter.
                if (propertyGridFilterParams.Rows.Count > 0)
                {
                    propertyGridFilterParams.SelectedObject = propertyGridFilterParamsObject;
                    // Перестроение
                    propertyGridFilterParams.LayoutChanged();
                }
                else
                {
                    // Leaves an empty grid in the panel rather than removing it.
                    propertyGridFilterParams.SelectedObject = null;
                    propertyGridFilterParams.LayoutChanged();
                }
            }
        }

        /// <summary>
        /// Рисует превью изображения с примененными фильтрами.
        /// </summary>
        public void ShowPreview()
        {
            // The bitmap matches the preview's client area in pixels.
            Size size = picPreview.ClientSize;
            Bitmap bmp = new Bitmap(size.Width, picPreview.ClientSize.Height);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Fills the bitmap black before the filters are applied.
                g.Clear(Color.Black);

                // The grapher draws at the bitmap's DPI, with viewport and window both spanning
                // the preview's width and height.
                Grapher grapher = new Grapher(
                    g.DpiX, g.DpiY);

                grapher.SetViewPort(picPreview.ClientRectangle);

                grapher.PreserveAspectRatio = true;
                grapher.SetWindow(0, picPreview.ClientSize.Width, 0, picPreview.ClientSize.Height);

                // A temporary shape covering the whole preview area; the edited shape is not
                // drawn.
                MediaImageFiltersShape imageFiltersShape = new MediaImageFiltersShape(
                    new PointReal(0, 0),
                    new PointReal(picPreview.ClientSize.Width, picPreview.ClientSize.Height));

                // Adds the list box items, which are the edited shape's own parameter objects, in
                // display order.
                foreach (ImageFilter.ImageFilterParams param in lstParameters.Items)
                {
                    imageFiltersShape.FilterParameters.Add(param);
                }
                // Bounds are recomputed after the filters are added and before drawing.
                imageFiltersShape.UpdateBounds();

                // bmp is passed by ref, so after this call it may refer to a different bitmap; the
                // next line shows whatever bmp then holds.
                imageFiltersShape.Draw(grapher, ref bmp, g, grapher.CurrentParams.VisualWindow, null);
            }

            picPreview.Image = (Image) bmp;
        }

        /// <summary>
        /// Вызывается при нажатии на кнопку превью.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // Saves the current editor first so the preview shows the values being edited.
            UpdateFilterParams();
            ShowPreview();
        }

        /// <summary>
        /// Освобождение ресурсов контролов.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds imageCollection1, which the designer created with this container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The base form disposes its child controls, including the editor currently in
            // pnlParameters.
            base.Dispose(disposing);
        }
    }
}
