/*
 * Lets the user edit a subtitle collection in a grid, either passed row by row or added from a
 * SubRip-style text file. EnterDialog copies the subtitles, sorted by Start, into a List<Subtitle>
 * that becomes the binding source's DataSource, which feeds both the grid and the navigator. The
 * import and sort handlers cast that same list back from DataSource, so it must stay a
 * List<Subtitle>. When the dialog closes with OK, the caller's collection is cleared and refilled
 * from the list, again sorted by Start.
 */
namespace Animator.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using VideoTimeline.TrackItems;

    public partial class Frm_EditSubtitles : XtraForm
    {

        #region Поля

        /// <summary>
        /// Row index to focus once the form appears; a negative value leaves focus alone.
        /// EnterDialog sets it before ShowDialog so that OnSubtitlesFormShown can read it.
        /// </summary>
        private int _indexposition;

        #endregion

        #region Конструктор

        public Frm_EditSubtitles()
        {
            InitializeComponent();
        }

        #endregion

        #region Дополнительные методы

        public DialogResult EnterDialog(Subtitles subtitles)
        {
            // Passing -1 means no row is preselected.
            return EnterDialog(subtitles, -1);
        }

        public DialogResult EnterDialog(Subtitles subtitles, int index)
        {
            _indexposition = index;

            //  Обновление информации в таблице.
            IEnumerable<Subtitle> items = from i in subtitles.Cast<Subtitle>() orderby i.Start select i;
            
            //  Чтобы, при редактировании, в нужные ячейки можно было вносить изменения.
            subtitleBindingSource.DataSource = items.ToList();

            gridControl1.RefreshDataSource();

            //  Получение результата.
            var result = ShowDialog();

            // On Cancel the caller's collection is left untouched, because all edits were made
            // only to the copied list.
            if (result != DialogResult.OK)
                return result;

            subtitles.Clear();
            items = (subtitleBindingSource.DataSource as List<Subtitle>);

            // The list is sorted again because rows from the new-item row or an import are
            // appended at the end. For example, with cues at 0:05 and 0:10 and an imported 0:02
            // added last, 0:02 ends up first.
            var resultingItems = items.OrderBy(i => i.Start).ToList();

            foreach (var item in resultingItems)
            {
                var subtitle = new Subtitle();
                subtitle.Start = item.Start;
                subtitle.End = item.End;
                subtitle.Dialog = item.Dialog;
                subtitles.Add(item);
            }

            return result;
        }

        #endregion

        #region Обработчики событий

        private void OnSortClick(object sender, EventArgs e)
        {
            var items = (subtitleBindingSource.DataSource as List<Subtitle>);
            var items2 = from i in items.Cast<Subtitle>() orderby i.Start select i;
            // A new sorted list replaces the DataSource, and RefreshDataSource then redraws the
            // grid from it.
            subtitleBindingSource.DataSource = items2.ToList();
            gridControl1.RefreshDataSource();
        }

        private void OngridView1CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The unbound number column shows the one-based row position, and "Новый" for the
            // new-item row, whose handle is negative.
            if (string.Compare(e.Column.FieldName, "Number", true) == 0)
                if (e.IsGetData)
                    e.Value = e.RowHandle < 0 ? "Новый" : Convert.ToString(e.RowHandle + 1);
        }

        private void nav1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Only the Remove button asks for confirmation. Any answer other than Yes sets
            // Handled, which cancels the removal.
            if (e.Button.ButtonType != NavigatorButtonType.Remove)
                return;
            if (XtraMessageBox.Show("Удалить эту запись?", "Подтверждение", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                e.Handled = true;
        }

        private void OnSubtitlesFormShown(object sender, EventArgs e)
        {
            // The binding position and the grid's focused row are both set, so the navigator and
            // the grid point at the same record.
            if (_indexposition < 0) return;
            subtitleBindingSource.Position = _indexposition;
            gridView1.FocusedRowHandle = _indexposition;
        }

        private void OnImportClick(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            // Читаем файл в объект
            using (var reader = File.OpenText(openFileDialog1.FileName))
            {
                // i is the parser state. At 0 it waits for the next non-blank line (the cue
                // counter, whose content is ignored). At 1 it expects the timing line. At 2 it
                // collects text lines until a blank line.
                int  i = 0;
                string dialogText = null;
                TimeSpan start = default(TimeSpan), end = default(TimeSpan);
                var lastEnd = TimeSpan.Zero;

                var subtitles = subtitleBindingSource.DataSource as List<Subtitle>;
                while (!reader.EndOfStream)
                {
                    var text = reader.ReadLine();
                    switch (i)
                    {
                        case 0:
                            if (!string.IsNullOrEmpty(text))
                                i = 1;
                            break;
                        case 1:
                            // Commas become dots so that TimeSpan.Parse reads "00:01:02,500" as 1
                            // minute 2.5 seconds.
                            text = text.Replace(',', '.');
                            var index = text.IndexOf(" --> ");
                            start = TimeSpan.Parse(text.Substring(0, index));
                            // The 5 skips the five characters of " --> ".
                            end = TimeSpan.Parse(text.Substring(index + 5));
                            // An end earlier than the previous cue's end is raised to it. For
                            // example, a previous end of 0:10 and this end of 0:08 gives 0:10. If
                            // start then exceeds end, the exception ends the import.
                            if (end < lastEnd)
                                end = lastEnd;
                            if (start > end)
                                throw new Exception();
                            lastEnd = end;
                            i = 2;
                            dialogText = string.Empty;
                            break;
                        case 2:
                            if (string.IsNullOrEmpty(text))
                            {
                                // Italic tags are removed, and Trim drops the newline left after
                                // the last text line.
                                dialogText = dialogText.Replace(@"<i>", string.Empty).Replace(@"</i>", string.Empty).Trim();
                                var subtitle = new Subtitle();
                                subtitle.Start = start;
                                subtitle.End = end;
                                subtitle.Dialog = dialogText;
                                subtitles.Add(subtitle);
                                i = 0;
                                break;
                            }
                            dialogText = dialogText + text + Environment.NewLine;
                            break;
                    }
                }

                // Covers a file whose last cue has no blank line after it, which would otherwise
                // be lost.
                if (i == 2)
                {
                    dialogText = dialogText.Replace(@"<i>", string.Empty).Replace(@"</i>", string.Empty).Trim();
                    var subtitle = new Subtitle();
                    subtitle.Start = start;
                    subtitle.End = end;
                    subtitle.Dialog = dialogText;
                    subtitles.Add(subtitle);
                }
            }

            // Обновляем данные
            gridControl1.RefreshDataSource();
        }

        #endregion
    }
}
