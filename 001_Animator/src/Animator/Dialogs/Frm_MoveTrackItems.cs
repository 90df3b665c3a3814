/*
 * Shifts every selected track item in time by one offset in milliseconds. EnterDialog scans the
 * selection once to find the earliest start and proposes the offset that would move that item to
 * the ruler's current time. It then shows the form, loads each selected item again, moves it and
 * writes it back to its track under the same id. Finally it marks the track source as changed,
 * repaints and asks the default action to reposition its sizer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using VideoTimeline;
using VideoTimeline.CommanderCore;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace Animator.Dialogs
{
    // ---------------------------------------------------------
    // сдвиг выделенных элементов треков во времени
    // ---------------------------------------------------------
    public class Frm_MoveTrackItems : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        /// <summary>
        /// Offset in whole milliseconds within plus or minus one hour; a negative value moves items
        /// left.
        /// </summary>
        private SpinEdit spinOffset;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public Frm_MoveTrackItems()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.spinOffset = new SpinEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = false;
            this.layoutControl.Root.TextVisible = false;
            // сдвиг в миллисекундах, отрицательный - влево
            this.spinOffset.Properties.IsFloatValue = false;
            this.spinOffset.Properties.Increment = 100;
            this.spinOffset.Properties.MinValue = -3600000;
            this.spinOffset.Properties.MaxValue = 3600000;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Text = Licensing.StringResources.GetString(6387);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = Licensing.StringResources.GetString(6363);
            this.layoutControl.Root.AddItem(Licensing.StringResources.GetString(5542), this.spinOffset);
            this.layoutControl.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 120);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_MoveTrackItems";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(17666);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // ---------------------------------------------------------
        /// <summary>
        /// Сдвигает выделенные элементы. По умолчанию сдвиг переносит самый ранний из них
        /// на текущий кадр линейки; элемент не уходит левее нуля.
        /// </summary>
        // ---------------------------------------------------------
        public DialogResult EnterDialog(TimelineRuler timelineRuler)
        {
            TrackControl trackControl = timelineRuler.TrackControl;
            TracksSelection selection = trackControl.Selection;
            // With an empty selection the form is not shown at all.
            if (selection.SelectedCount == 0)
                return DialogResult.Cancel;

            // самое раннее начало среди выделенных
            TimeSpan earliest = TimeSpan.MaxValue;
            // The selection maps each track to the ids of its selected items; ids that don't load
            // as a BaseTrackItem are skipped.
            foreach (KeyValuePair<Track, List<int>> pair in selection)
                foreach (int oid in pair.Value)
                {
                    BaseTrackItem trackItem = pair.Key.LoadTrackItem(oid) as BaseTrackItem;
                    if (trackItem != null && trackItem.TrackStart < earliest)
                        earliest = trackItem.TrackStart;
                }
            // Still MaxValue means no selected id loaded as a BaseTrackItem, so there is nothing
            // to move.
            if (earliest == TimeSpan.MaxValue)
                return DialogResult.Cancel;
            // Rounded because the spin takes whole milliseconds; with the ruler at 10 s and the
            // earliest start at 4 s, the proposed offset is 6000.
            spinOffset.Value = Convert.ToDecimal(Math.Round((timelineRuler.CurrentTimeline - earliest).TotalMilliseconds));

            DialogResult result = ShowDialog();
            if (result != DialogResult.OK)
                return result;

            TimeSpan offset = TimeSpan.FromMilliseconds(Convert.ToDouble(spinOffset.Value));
            foreach (KeyValuePair<Track, List<int>> pair in selection)
                foreach (int oid in pair.Value)
                {
                    BaseTrackItem trackItem = pair.Key.LoadTrackItem(oid) as BaseTrackItem;
                    if (trackItem == null)
                        continue;
                    // The clamp is applied per item. An item at 1500 ms with an offset of -2000
                    // gets a delta of -1500 and lands at zero, while items further right move the
                    // full -2000. The spacing between items can therefore change.
                    TimeSpan delta = trackItem.TrackStart + offset < TimeSpan.Zero ? -trackItem.TrackStart : offset;
                    // the parts of a group (video with audio) move with it; its box follows them
                    GroupTrackItem group = trackItem as GroupTrackItem;
                    if (group != null)
                    {
                        // Each part of the group moves by the group's clamped delta, and
                        // UpdateBounds then recomputes the group's box from them.
                        foreach (TrackItem child in group.TrackItems)
                        {
                            BaseTrackItem part = child as BaseTrackItem;
                            if (part != null)
                                part.TrackStart += delta;
                        }
                        group.UpdateBounds();
                    }
                    else
                        trackItem.TrackStart += delta;
                    // Writes the moved item back to its track under its original id.
                    pair.Key.UpdateTrackItem(oid, trackItem);
                }
            trackControl.TracksSource.HasChanged = true;
            trackControl.Repaint();

            // Uses the commander's DefaultAction here, whereas the add dialogs use CurrentAction.
            TrackDefaultAction action = Licensing.Program.MainWindow.TracksEditorControl.Commander.DefaultAction as TrackDefaultAction;
            if (action != null)
                action.UpdateSizerPos();
            return result;
        }
    }
}
