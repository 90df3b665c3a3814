using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.ImageFilter;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace Licensing
{
    /// <summary>
    /// Reads the filter attributes of image filter parameters and runs the timeline tools that work
    /// on the ruler selection (import, reselect, ruler commands, options text).
    /// </summary>
    internal static class FilterAttributeReader
    {
        //**************************************************************************
        // Method:		GetFilterPropertyAttribute()
        // Description:	the FilterProperty attribute of a filter parameter, or null
        internal static FilterPropertyAttribute GetFilterPropertyAttribute(PropertyInfo propertyInfo)
        {
            return Attribute.GetCustomAttribute(propertyInfo, typeof(FilterPropertyAttribute)) as FilterPropertyAttribute;
        }

        //**************************************************************************
        // Method:		GetFilterRangeAttribute()
        // Description:	the FilterRange attribute of a filter parameter, or null
        internal static FilterRangeAttribute GetFilterRangeAttribute(PropertyInfo propertyInfo)
        {
            return Attribute.GetCustomAttribute(propertyInfo, typeof(FilterRangeAttribute)) as FilterRangeAttribute;
        }

        //**************************************************************************
        // Method:		GetFilterRange()
        // Description:	the range of a numeric filter parameter; null when it has none
        internal static FilterRangeAttribute GetFilterRange(PropertyInfo propertyInfo)
        {
            return GetFilterRangeAttribute(propertyInfo);
        }

        //**************************************************************************
        // Method:		ImportTracks()
        // Description:	append the tracks of another project file, with their items
        internal static void ImportTracks(TracksSource tracksSource, string fileName)
        {
            TracksSource imported = new TracksSource();
            new MemSourceStorage(imported);
            imported.Open(fileName, null);

            foreach (Track sourceTrack in imported.Tracks)
            {
                Track track = tracksSource.AddTrack(sourceTrack.Name);
                track.Visible = sourceTrack.Visible;
                foreach (TrackItemStorage storage in sourceTrack.GetTrackItemStorageEnumerator())
                {
                    // Deleted records stay in the storage and are not carried over.
                    if (storage.IsDeleted)
                        continue;
                    track.AddTrackItem(storage.LoadTrackItem());
                }
                track.Unlocked = sourceTrack.Unlocked;
            }
            imported.Close();
            tracksSource.HasChanged = true;
        }

        //**************************************************************************
        // Method:		CollectTrackItems()
        // Description:	the items that overlap the ruler selection
        internal static List<KeyValuePair<Track, int>> CollectTrackItems(TimelineRuler timelineRuler, bool onlyVisibleTracks)
        {
            List<KeyValuePair<Track, int>> result = new List<KeyValuePair<Track, int>>();
            TimeSpan from, to;
            GetRulerRange(timelineRuler, out from, out to);
            // An empty ruler selection collects nothing.
            if (to <= from)
                return result;

            foreach (Track track in timelineRuler.TrackControl.TracksSource.Tracks)
            {
                if (onlyVisibleTracks && !track.Visible)
                    continue;
                foreach (TrackItemStorage storage in track.GetTrackItemStorageEnumerator())
                {
                    if (storage.IsDeleted)
                        continue;
                    BaseTrackItem trackItem = storage.LoadTrackItem() as BaseTrackItem;
                    if (trackItem == null)
                        continue;
                    if (trackItem.TrackStart < to && trackItem.TrackEnd > from)
                        result.Add(new KeyValuePair<Track, int>(track, storage.Oid));
                }
            }
            return result;
        }

        //**************************************************************************
        // Method:		ReselectTrackItems()
        // Description:	select the given items, optionally keeping the current selection
        internal static void ReselectTrackItems(TimelineRuler timelineRuler, List<KeyValuePair<Track, int>> trackItems, bool keepSelection, bool raiseEvent)
        {
            TracksSelection selection = timelineRuler.TrackControl.Selection;
            selection.BeginUpdate();
            if (!keepSelection)
                selection.Clear();
            foreach (KeyValuePair<Track, int> pair in trackItems)
            {
                if (!selection.IsSelected(pair.Key, pair.Value))
                    selection.Add(pair.Key, pair.Value);
            }
            selection.EndUpdate(raiseEvent);
        }

        //**************************************************************************
        // Method:		GetOptionDescriptionList()
        // Description:	one line per item playing at the given time: track, item type, start, end
        internal static string GetOptionDescriptionList(TracksSource tracksSource, TimeSpan time)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Track track in tracksSource.Tracks)
            {
                foreach (TrackItemStorage storage in track.GetTrackItemStorageEnumerator())
                {
                    if (storage.IsDeleted)
                        continue;
                    BaseTrackItem trackItem = storage.LoadTrackItem() as BaseTrackItem;
                    if (trackItem == null || !trackItem.Enabled || time < trackItem.TrackStart || time >= trackItem.TrackEnd)
                        continue;
                    sb.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}", track.Name, trackItem.GetType().Name, trackItem.TrackStart, trackItem.TrackEnd));
                }
            }
            return sb.ToString();
        }

        //**************************************************************************
        // Method:		GoToRulerSelectionStart()
        // Description:	move the current frame to the start of the ruler selection
        internal static void GoToRulerSelectionStart(TimelineRuler timelineRuler)
        {
            TimeSpan from, to;
            GetRulerRange(timelineRuler, out from, out to);
            GoToTime(timelineRuler, from);
        }

        //**************************************************************************
        // Method:		GoToRulerSelectionEnd()
        // Description:	move the current frame to the end of the ruler selection
        internal static void GoToRulerSelectionEnd(TimelineRuler timelineRuler)
        {
            TimeSpan from, to;
            GetRulerRange(timelineRuler, out from, out to);
            GoToTime(timelineRuler, to);
        }

        //**************************************************************************
        // Method:		ZoomToRulerSelection()
        // Description:	show the ruler selection across the whole timeline window
        internal static void ZoomToRulerSelection(TimelineRuler timelineRuler)
        {
            TimeSpan from, to;
            GetRulerRange(timelineRuler, out from, out to);
            if (to <= from)
                return;
            timelineRuler.TrackControl.ShowTime(from, to);
            timelineRuler.Invalidate();
        }

        //**************************************************************************
        // Method:		ZoomToWholeProject()
        // Description:	show the whole project across the timeline window
        internal static void ZoomToWholeProject(TimelineRuler timelineRuler)
        {
            TimeSpan total = timelineRuler.TrackControl.TracksSource.TotalTime;
            if (total <= TimeSpan.Zero)
                return;
            timelineRuler.TrackControl.ShowTime(TimeSpan.Zero, total);
            timelineRuler.Invalidate();
        }

        //**************************************************************************
        // Method:		SelectItemsInRulerSelection()
        // Description:	select the items that overlap the ruler selection
        internal static void SelectItemsInRulerSelection(TimelineRuler timelineRuler)
        {
            ReselectTrackItems(timelineRuler, CollectTrackItems(timelineRuler, true), false, true);
        }

        //**************************************************************************
        // Method:		AddItemsInRulerSelection()
        // Description:	add the items that overlap the ruler selection to the selection
        internal static void AddItemsInRulerSelection(TimelineRuler timelineRuler)
        {
            ReselectTrackItems(timelineRuler, CollectTrackItems(timelineRuler, true), true, true);
        }

        private static void GetRulerRange(TimelineRuler timelineRuler, out TimeSpan from, out TimeSpan to)
        {
            from = timelineRuler.SelectionStart;
            to = timelineRuler.SelectionEnd;
            if (to < from)
            {
                TimeSpan swap = from;
                from = to;
                to = swap;
            }
        }

        private static void GoToTime(TimelineRuler timelineRuler, TimeSpan time)
        {
            double frameRate = timelineRuler.TrackControl.TracksSource.FrameRate;
            timelineRuler.CurrentFrame = (int)Math.Round(time.TotalSeconds * frameRate);
        }
    }
}
