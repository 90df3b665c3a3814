using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis;
using Lorbefen.MediaGis.WinForms;
using Animator.MediaDrawEditor.GlobalEditors;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing.Text;
using Licensing;
using Action = Lorbefen.MediaGis.WinForms.Action;

namespace Animator.MediaDrawEditor.Miscel
{
    /// <summary>
    /// Этап создания нового слоя - текст, рисуемый на покадровом или промежуточном слое видеошоу.
    /// </summary>
    public partial class Frm_AddText : XtraForm
    {
        /// <summary>
        /// Команда, исполняемая диалогом.
        /// </summary>
        private Action MyCommand;
        /// <summary>
        /// Текст.
        /// </summary>
        private TextShape TextShape;
        /// <summary>
        /// Редактор свойств текста.
        /// </summary>
        private ShapeEditor MyShapeEditor;
        /// <summary>
        /// Подложка покадровой графика.
        /// </summary>
        private Grapher FrameGrapher;
        /// <summary>
        /// Реализация буфера покадровых слоев видеошоу.
        /// </summary>
        private TracksSource TrackBuffer;

        public Frm_AddText()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Источник данных.
        /// </summary>
        private DataSource CurrentDataSource()
        {
            return MyCommand.Commander.FocusedMapControl.DataSource;
        }
        /// <summary>
        /// Активный контрол карты.
        /// </summary>
        private BaseMapControl MapControl
        {
            get
            {
                return MyCommand.Commander.FocusedMapControl;
            }
        }
        /// <summary>
        /// Создаёт новый этап создания текста, настраивает редактор свойств и показывает диалог.
        /// </summary>
        public void EnterDialog(Form parent, Commander commander, TextShape text, bool isCurrentFrameEditor, Grapher grapher, TracksSource tracksSource)
        {
            DialogHelpers.CenterFormOnOwner(parent, this);
            TrackBuffer = tracksSource;
            FrameGrapher = grapher;

            MyCommand = new Action();
            MyCommand.Commander = commander;
            MyCommand.MouseDrawElements = MouseDrawElements.ElementsOnMap;
            TextShape = text;

            MyCommand.Run();

            // Measuring comes before the grid is built, so the shape has a valid size and bounds
            // when the editor first reads it.
            GetShapeFontHeight();

            MyShapeEditor = new ShapeEditor(TextShape);

            int curShapeIndex = Globals.GetShapeIndex(TextShape.GetType());

            MyShapeEditor.Changed += ShapeEditor_Changed;

            MyShapeEditor.AddRows(curShapeIndex, PropertyGrid, isCurrentFrameEditor, grapher);

            PropertyGrid.SelectedObject = MyShapeEditor;

            FontFamily[] fontFamilies;
            InstalledFontCollection installedFontCollection = new InstalledFontCollection();
            fontFamilies = installedFontCollection.Families;

            RepositoryItemComboBoxFontName.BeginUpdate();
            for (int j = 0; j < fontFamilies.Length; j++)
            {
                RepositoryItemComboBoxFontName.Items.Add(fontFamilies[j].Name);
            }
            RepositoryItemComboBoxFontName.EndUpdate();

            this.Owner = parent;

            MyCommand.Finalized += new EventHandler(MyAction_Finalized);
            MyCommand.MouseMove += new MouseEventHandler2D(MyAction_MouseMove);
            // The text is drawn on every paint of the map while the action is active, so the
            // preview survives repaints.
            MyCommand.Paint += new PaintEventHandler(MyAction_Paint);//always repaint rubber drawings
            MyCommand.MouseDown += new MouseEventHandler2D(MyAction_MouseDown);//fix drawings
            MyCommand.KeyPress += new KeyPressEventHandler(MyAction_KeyPress);//cancel drawings
            this.Show();
        }
        /// <summary>
        /// Обработка нажатия клавиши на клавиатуре пока этап создания текста активен.
        /// </summary>
        private void MyAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
            {
                Close();
            }
        }
        /// <summary>
        /// Фиксация текста: добавление его в текущий слой и перерисовка затронутой области.
        /// </summary>
        private void MyAction_MouseDown(object sender, MouseEventArgs2D args)
        {
            // Pending asynchronous repaints are cancelled first, so a stale repaint cannot draw
            // over the area that is repainted below after the shape is added.
            MyCommand.Commander.RepaintAsyncCancelAll();
            Layer FocusedLayer = MapControl.DataSource.CurrentLayer();
            if (FocusedLayer == null)
                return;//no layers - no editing - no reaction - no need to trigger frame/painter
            PointReal Point = MyCommand.Commander.GetSnappedPoint();
            // The click position is taken with snapping, the same as during mouse moves, so the
            // fixed text lands exactly where the preview was shown.
            TextShape.Points[0] = Point;
            using (Graphics g = MapControl.CreateGraphics())
            {
                if (TextShape.GetType().Equals(typeof(MediaTextExShape)))
                {
                    //Во избежание багов при рисовании с помощью клавиатуры добавляем в блок if
                    float fFontHeightInPixels = (float)(TextShape.FontHeightInPoints * FrameGrapher.CurrentParams.YScale);
                    // The font height is first scaled by the frame's Y scale and then turned into
                    // pixels, so the measured size follows the current zoom of the frame editor.
                    float fFontSizeInPixels = FrameGrapher.PointsToPixelsY(fFontHeightInPixels);
                    using (Font font = TextShape.FontStyle.CreateFont(fFontSizeInPixels))
                    {
                        SizeF sizef = g.MeasureString(TextShape.Text, font);
                        double measuredWidhtReal = FrameGrapher.DistToRealX(sizef.Width);
                        if (measuredWidhtReal > TrackBuffer.Width) //Too long
                        {
                            //Если текст слишком длинный, перепишем его с переносом на нужное количество строк
                            sizef = g.MeasureString(TextShape.Text, font, (int)FrameGrapher.RealToDistX(TrackBuffer.Width));

                        }
                        ((TextShape)(MediaTextExShape)TextShape).Width = MapControl.Grapher.DistToRealX(sizef.Width + 2);
                        ((MediaTextExShape)TextShape).Height = MapControl.Grapher.DistToRealY(sizef.Height + 2);
                    }
                }
            }
            // The bounds must be recalculated after Width and Height change and before the shape
            // is added, because the repaint area below is built from TextShape.Bounds.
            TextShape.UpdateBounds(MapControl.Grapher);
            int more_index = FocusedLayer.AddShape(TextShape);
            //Перемещаем точку привязки в только что вставленный элемент
            MyCommand.Commander.AccuDraw.UpdatePosition(Point, Point, false);
            RectReal RectReal = TextShape.Bounds;
            {
                // The repaint area is inflated by 5 pixels, converted to real units, on every
                // side, so the edges and any anti-aliasing just outside the bounds are redrawn.
                double d = MapControl.Grapher.DistToRealY(5);
                RectReal.Inflate(d, d);
                MyCommand.Commander.RepaintRectAll(RectReal, MyCommand.Commander.UseRepaintThread);
            }
        }
        /// <summary>
        /// Рисование создаваемого текста на контроле карты.
        /// </summary>
        private void MyAction_Paint(object sender, PaintEventArgs e)
        {
            if (sender is BaseMapControl)
            {
                ((BaseMapControl)sender).DrawShape(e.Graphics, TextShape, ShapeDrawMode.Default);
            }
        }
        /// <summary>
        /// Обработка передвижения мыши в окне покадрового редактора пока активен этап создания текста.
        /// </summary>
        private void MyAction_MouseMove(object sender, MouseEventArgs2D args)
        {
            //Get snap if any and fix [and highlight] found coords point
            TextShape.Points[0] = MyCommand.Commander.GetSnappedPoint();
            TextShape.UpdateBounds(MapControl.Grapher);

            MyCommand.Commander.Add2RubberListAll(TextShape);
            MyCommand.Commander.InvalidateAll();
        }

        /// <summary>
        /// Обработка завершения этапа создания текста.
        /// </summary>

        private void MyAction_Finalized(object sender, EventArgs args)
        {
            Close();
        }

        /// <summary>
        /// Окно создаётся с флагом WS_CHILD.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Setting WS_CHILD makes the tool window a child of its owner's window, so the
                // system keeps it inside the owner's client area instead of treating it as a
                // separate top-level window. Only on Windows: Mono's X11 driver puts a child window
                // with no parent handle into a hidden window, where the tool window would never show.
                if (System.Environment.OSVersion.Platform != System.PlatformID.Unix)
                    cp.Style = cp.Style | 0x40000000; // WS_CHILD
                return cp;
            }
        }

        public static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            SizeF sizef;
            int width;

            using (Bitmap bitmap = new Bitmap(32, 1, graphics))
            {
                sizef = graphics.MeasureString(text, font);
                width = (int)sizef.Width;

                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    if (g != null)
                    {
                        g.Clear(Color.White);
                        // The text is drawn right-aligned at x = 32 - width with an extra "0"
                        // appended, and the loop below counts back from the right edge past the
                        // white columns to the first dark pixel. In this way the trailing padding
                        // that MeasureString adds is taken off the measured width.
                        g.DrawString(text + "0", font, Brushes.Black, 32 - width, -font.Height / 2);

                        // Each column scanned lowers width by one, including the column where the
                        // first non-white pixel is found.
                        for (int x = 31; x >= 0; x--)
                        {
                            width--;

                            if (bitmap.GetPixel(x, 0).R != 255)
                            {
                                break;
                            }
                        }
                    }

                    return width;
                }
            }
        }

        private void GetShapeFontHeight()
        {

            // Only MediaTextExShape has an explicit Width and Height; other text shapes skip the
            // measuring and only have their bounds updated.
            if (TextShape.GetType().Equals(typeof(MediaTextExShape)))
            {
                //Во избежание багов при рисовании с помощью клавиатуры добавляем в блок if
                using (Graphics g = MapControl.CreateGraphics())
                {
                    float fFontHeightInPixels = (float)(TextShape.FontHeightInPoints * FrameGrapher.CurrentParams.YScale);
                    float fFontSizeInPixels = FrameGrapher.PointsToPixelsY(fFontHeightInPixels);
                    using (Font font = TextShape.FontStyle.CreateFont(fFontSizeInPixels))
                    {
                        // The first measure is limited to the track area in pixels. If the result
                        // is still wider than the track, the text is measured again with wrapping
                        // to the track width.
                        SizeF fSize = new SizeF(FrameGrapher.RealToDistX(TrackBuffer.Width),
                                FrameGrapher.RealToDistY(TrackBuffer.Height));
                        SizeF sizef = g.MeasureString(TextShape.Text, font, fSize);
                        double measuredWidhtReal = FrameGrapher.DistToRealX(sizef.Width);
                        if (measuredWidhtReal > TrackBuffer.Width) //Too long
                        {
                            //Если текст слишком длинный, перепишем его с переносом на нужное количество строк
                            sizef = g.MeasureString(TextShape.Text, font, (int)FrameGrapher.RealToDistX(TrackBuffer.Width));
                            measuredWidhtReal = FrameGrapher.DistToRealX(sizef.Width);
                        }
                        ((MediaTextExShape)TextShape).Width = measuredWidhtReal;
                        ((MediaTextExShape)TextShape).Height = FrameGrapher.DistToRealY(sizef.Height);
                    }
                }
            }
            TextShape.UpdateBounds(FrameGrapher);

        }

        /// <summary>
        /// При изменении какого либо свойства перерисоввываем область
        /// </summary>
        private void ShapeEditor_Changed(object sender, EventArgs e)
        {
            // Font, text or size may have changed in the grid, so the shape is measured again
            // before the preview is redrawn.
            GetShapeFontHeight();


            MyCommand.Commander.Add2RubberListAll(TextShape);
            MyCommand.Commander.InvalidateAll();

            // Focus goes back to the map control after each edit in the grid, so mouse and key
            // input reach the running action again.
            bool f = MapControl.Focus();

        }

        /// <summary>
        /// При нажатии Esc отменяет создание
        /// </summary>
        private void Frm_AddText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
            {
                // Escape in the form marks the action as finished, which leads to
                // MyAction_Finalized and then Close. Escape on the map closes the form directly.
                MyCommand.Finished = true;
            }

        }

        private void Frm_AddText_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The action is popped from the commander when the window closes. This happens however
            // the window is closed, so the preview drawing stops and the map is redrawn without
            // it.
            MyCommand.Commander.Pop();
            MyCommand.Commander.InvalidateAll();
        }
    }
}
