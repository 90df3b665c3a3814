/*
 * Holds a video project's track list and settings, tracks whether it has unsaved changes, and
 * renders the frame at any timeline time. Rendering paints tracks from the last to the first; on
 * each track, image and video items are painted before the others. For animator items, a per-shape
 * hook sets the sample time of embedded video, and it counts backwards for reversed clips.
 * SolveCadExpressions fills bracketed fields and image fields through the SolveExpression event
 * and records each old value. RestoreDynamicInfo later writes saved values back into the stored
 * items from _RestoreList.
 */
namespace VideoTimeline
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using Lorbefen.MediaGis.Core;
    using VideoTimeline.Engine;
    using VideoTimeline.MediaDraw;
    using VideoTimeline.MemCad;
    using VideoTimeline.TrackItems;
    using VideoTimeline.TracksCore;
    using VideoTimeline.CommanderCore;
    using VideoTimeline.Transitions;
    using VideoTimeline.MediaDraw.Shapes;

    public partial class TracksSource
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and never replaced; Close empties it rather than
        /// swapping it.
        /// </summary>
        Tracks _Tracks;
        /// <summary>
        /// Stays null until a storage assigns itself, so Open and Save need it to be set first.
        /// </summary>
        BaseSourceStorage _Storage;
        /// <summary>
        /// Each entry names a track, an item oid and a saved value; RestoreDynamicInfo writes these
        /// back, and Close is where the list is emptied.
        /// </summary>
        List<TrackSavedInfo> _RestoreList = new List<TrackSavedInfo>();
        string _FileName;
        /// <summary>
        /// Set by the Width, Height, BackColor and FrameRate setters and by the change handlers
        /// below; Open, Save and Close clear it.
        /// </summary>
        bool _HasChanged;
        int _Width;
        int _Height;
        Color _BackColor;
        double _FrameRate;
        int _SampleRateAudio;
        SmoothingMode _SmoothingMode;
        System.Drawing.Imaging.PixelFormat _VideoPixelFormat;
        string _Description;
        string _PosterImage;
        string _PosterImageUrl;
        string _BackgroundCompositeOperation;
        int _DefaultTrackCount = 5;
        double _TrackHeight = 50;

        #endregion

        public TracksSource()
        {
            // The track list gets a back-reference to this source before the defaults are applied.
            _Tracks = new Tracks(this);
            ResetProperties();
        }

        /// <summary>
        /// The settings of a new project: 640x480 at 25 fps on black.
        /// </summary>
        internal void ResetProperties()
        {
            // Only these settings are reset; the tracks, file name, restore list and change flag
            // are left as they are.
            _Width = 640;
            _Height = 480;
            _BackColor = Color.Black;
            _FrameRate = 25;
            _SampleRateAudio = 44100;
            _SmoothingMode = SmoothingMode.AntiAlias;
            _VideoPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            _Description = string.Empty;
            _PosterImage = string.Empty;
            _PosterImageUrl = string.Empty;
            _BackgroundCompositeOperation = "source-over";
        }

        #region Properties

        public Tracks Tracks
        {
            get { return _Tracks; }
        }

        /// <summary>
        /// The storage that opens and saves this source (set by the storage's constructor).
        /// </summary>
        public BaseSourceStorage Storage
        {
            get { return _Storage; }
            set { _Storage = value; }
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public bool HasChanged
        {
            get { return _HasChanged; }
            set { _HasChanged = value; }
        }

        public int Width
        {
            get => _Width;
            // Changing the frame size marks the project as changed; the plain setters further down
            // do not.
            set { _Width = value; _HasChanged = true; }
        }

        public int Height
        {
            get => _Height;
            set { _Height = value; _HasChanged = true; }
        }

        public Color BackColor
        {
            get => _BackColor;
            set { _BackColor = value; _HasChanged = true; }
        }

        public double FrameRate
        {
            get => _FrameRate;
            set { _FrameRate = value; _HasChanged = true; }
        }

        public string PosterImage
        {
            get => _PosterImage;
            set => _PosterImage = value;
        }

        public string PosterImageUrl
        {
            get => _PosterImageUrl;
            set => _PosterImageUrl = value;
        }

        public string BackgroundCompositeOperation
        {
            get => _BackgroundCompositeOperation;
            set => _BackgroundCompositeOperation = value;
        }

        /// <summary>
        /// The number of empty tracks a new project starts with.
        /// </summary>
        public int DefaultTrackCount
        {
            get => _DefaultTrackCount;
            set => _DefaultTrackCount = value;
        }

        /// <summary>
        /// Height of one track in timeline units; the track at index i spans -(i+1)*h .. -i*h.
        /// </summary>
        public double TrackHeight
        {
            get => _TrackHeight;
            set => _TrackHeight = value;
        }

        /// <summary>
        /// The end of the last enabled item of all tracks.
        /// </summary>
        public TimeSpan TotalTime
        {
            get
            {
                RectReal bounds = Bounds;
                // Xmax of the union is read as milliseconds and clamped at zero, so an empty
                // project or bounds that end below zero both give TimeSpan.Zero.
                return bounds.IsInvalid() ? TimeSpan.Zero : TimeSpan.FromMilliseconds(Math.Max(0, bounds.Xmax));
            }
        }

        public int TotalFrames
        {
            // Rounds up so a partial last frame still counts: 8000 ms at 25 fps gives 200 frames,
            // and 8010 ms gives 200.25, which becomes 201.
            get { return (int)Math.Ceiling(TotalTime.TotalMilliseconds * _FrameRate / 1000); }
        }

        /// <summary>
        /// The union of the items of all tracks, RectReal.Invalid when there are none.
        /// </summary>
        public RectReal Bounds
        {
            get
            {
                RectReal bounds = RectReal.Invalid;
                // Tracks whose bounds are invalid (no items) are skipped, so they neither widen
                // the union nor turn it invalid.
                foreach (Track track in _Tracks)
                {
                    RectReal b = track.Bounds;
                    if (b.IsInvalid())
                        continue;
                    // The first valid track is taken as is, and later ones widen it on every side;
                    // for example, tracks spanning 0..5000 and 2000..8000 give 0..8000.
                    bounds = bounds.IsInvalid() ? b : new RectReal(Math.Min(bounds.Xmin, b.Xmin), Math.Min(bounds.Ymin, b.Ymin), Math.Max(bounds.Xmax, b.Xmax), Math.Max(bounds.Ymax, b.Ymax));
                }
                return bounds;
            }
        }

        #endregion

        #region Events

        public event SolveExpressionEventHandler SolveExpression;
        public event EventHandler TracksCountChanged;
        public event TrackItemEventHandler TrackItemChanged;
        public event TrackItemEventHandler TrackItemTransformed;

        /// <summary>
        /// Asks the host for the value of a field; found stays false when nobody answers.
        /// </summary>
        public void OnSolveExpression(string expression, ref string value, out bool found)
        {
            // found starts false, and value keeps the caller's default unless an answer comes back
            // with Found set.
            found = false;
            if (SolveExpression == null)
                return;
            var e = new SolveExpressionEventArgs(expression, value);
            SolveExpression(this, e);
            found = e.Found;
            if (found)
                value = e.Value;
        }

        /// <summary>
        /// After tracks were added, removed or reordered: every item is moved to the band of its
        /// track's new index.
        /// </summary>
        public void OnTracksCountChanged()
        {
            // Every stored item of every track is loaded, including items that already sit in the
            // right band.
            for (int i = 0; i < _Tracks.Count; i++)
            {
                Track track = _Tracks[i];
                foreach (var oid in track.Storage.GetAllTrackItemStorageObjectsIDs())
                {
                    TrackItem item = track.LoadTrackItem(oid);
                    // The item is written back only when PlaceInBand reports that it moved, so
                    // unchanged items cost no storage write.
                    if (item != null && track.PlaceInBand(item))
                        track.UpdateTrackItem(oid, item);
                }
            }
            _HasChanged = true;
            TracksCountChanged?.Invoke(this, EventArgs.Empty);
        }

        public void OnTrackItemChanged(Track track, int oid)
        {
            _HasChanged = true;
            TrackItemChanged?.Invoke(this, new TrackItemEventArgs(track, oid));
        }

        public bool OnIsTrackItemTransformed()
        {
            // Lets callers skip building transform notifications when there is no subscriber.
            return TrackItemTransformed != null;
        }

        public void OnTrackItemTransformed(Track track, int oid)
        {
            _HasChanged = true;
            TrackItemTransformed?.Invoke(this, new TrackItemEventArgs(track, oid));
        }

        #endregion

        #region Tracks, files and frames

        /// <summary>
        /// Appends an empty track.
        /// </summary>
        public Track AddTrack(string name)
        {
            var track = new Track(this, name);
            // The track is appended first, so the rebanding in OnTracksCountChanged already sees
            // it at its final index and the event fires with it in place.
            _Tracks.Add(track);
            OnTracksCountChanged();
            return track;
        }

        /// <summary>
        /// Reads the project file through the storage; the tracks read replace the current ones.
        /// </summary>
        public void Open(string fileName, ProgressEventHandler progress)
        {
            // FileName is set before the storage opens, so the storage reads the new name.
            _FileName = fileName;
            _Storage.Open(progress);
            // Cleared after loading, so changes flagged while the tracks were read, such as by
            // OnTracksCountChanged, do not count as unsaved edits.
            _HasChanged = false;
        }

        /// <summary>
        /// Writes the project to FileName through the storage.
        /// </summary>
        public void Save()
        {
            _Storage.Save();
            // If the storage throws, this line is not reached and the flag keeps its value.
            _HasChanged = false;
        }

        /// <summary>
        /// Drops every track; the settings stay.
        /// </summary>
        public void Close()
        {
            // The settings are not reset here; call ResetProperties as well to return to the
            // new-project defaults.
            _Tracks.Clear();
            _RestoreList.Clear();
            _HasChanged = false;
        }

        public Image GetImageFromFrame(int frame, bool forceFull)
        {
            // Frame n starts at n * 1000 / FrameRate ms, so frame 50 at 25 fps is 2000 ms;
            // FrameRate must be positive, because at zero the division gives infinity and
            // TimeSpan.FromMilliseconds throws.
            return GetImageAtSampleTime(TimeSpan.FromMilliseconds(frame * 1000d / _FrameRate), forceFull);
        }

        #endregion

        public System.Drawing.Imaging.PixelFormat VideoPixelFormat
        {
            get => _VideoPixelFormat;
            set
            {
                // Only the 16, 24 and 32 bit RGB formats are kept; any other value, such as an
                // indexed format, falls back to Format32bppArgb.
                switch (value)
                {
                    case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    case System.Drawing.Imaging.PixelFormat.Format32bppArgb: _VideoPixelFormat = value; break;
                    default: _VideoPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb; break;
                }
            }
        }
        public SmoothingMode SmoothingMode
        {
            get => _SmoothingMode;
            set => _SmoothingMode = value;
        }

        public int SampleRateAudio
        {
            get => _SampleRateAudio;
            set => _SampleRateAudio = value;
        }

        public string Description
        {
            get => _Description;
            set => _Description = value;
        }

        /// <summary>
        /// Returns a new bitmap on each call, sized and formatted from the project settings and
        /// filled with BackColor; the caller owns it.
        /// </summary>
        public Image GetImageAtSampleTime(TimeSpan tsabs, bool forceFull) // tsabs = ts+TrackStart
        {
            // The bitmap is passed by ref to every item below, so an item may replace it, and
            // whatever bitmap ends up here is returned.
            var bitmap = new Bitmap(this._Width, this._Height, this._VideoPixelFormat);

            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = this._SmoothingMode;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                graphics.Clear(this._BackColor);

                // The window equals the frame size in pixels, so items draw in project coordinates
                // mapped 1:1 onto the bitmap.
                var grapher = new Grapher(graphics.DpiX, graphics.DpiY);
                grapher.SetViewPort(new Size(this._Width, this._Height));
                grapher.PreserveAspectRatio = true;
                grapher.SetWindow(0, this._Width, 0, this._Height);

                int totalFrames = TotalFrames;
                // Truncates toward zero: 7990 ms at 25 fps is 199.75, which becomes frame 199.
                int currentFrame = (int)(_FrameRate * tsabs.TotalMilliseconds / 1000);

                // Times at or past the last frame get only the background; with 200 frames, 8000
                // ms is frame 200 and returns blank.
                if (currentFrame >= totalFrames)
                {
                    return bitmap;
                }

                var items = new List<BaseTrackItem>();

                // Walking from the highest index down makes track 0 paint last, so it ends up on
                // top of the others.
                for (int i = Tracks.Count - 1; i >= 0; i--)
                {
                    var track = Tracks[i];

                    if (!track.Visible)
                    {
                        continue;
                    }

                    // The list is reused for each track and holds only the items of the current
                    // track.
                    items.Clear();

                    using (var tracksStorageEnumerator = track.GetTrackItemStorageEnumerator())
                    {
                        foreach (var storage in tracksStorageEnumerator)
                        {
                            // Slots marked deleted stay in storage but are skipped without
                            // loading.
                            if (storage.IsDeleted)
                            {
                                continue;
                            }

                            var trackItem = storage.LoadTrackItem();

                            // Disabled items and pure audio items add nothing to the picture.
                            if (trackItem == null || !trackItem.Enabled || trackItem is AudioTrackItem) continue;

                            if (trackItem is VideoAudioTrackItem)
                            {
                                // A combined video and audio item is drawn through its first
                                // sub-item; if that is not a VideoTrackItem, the whole item is
                                // skipped.
                                trackItem = (((VideoAudioTrackItem)trackItem).TrackItems[0]) as VideoTrackItem;

                                if (trackItem == null)
                                {
                                    continue;
                                }
                            }

                            var item = trackItem as BaseTrackItem;

                            // Both ends are inclusive: an item spanning 1000..3000 ms is drawn at
                            // exactly 1000 and at exactly 3000.
                            if (item != null && tsabs >= item.TrackStart && tsabs <= item.TrackEnd)
                            {
                                items.Add(item);
                            }
                        }
                    }

                    // A track with nothing at this time is skipped without any painting.
                    if (items.Count == 0)
                    {
                        continue;
                    }

                    // Paint Video And Image first
                    //
                    var videoAndImageTrackItems = items.Where(item =>
                        item is ImageTrackItem || item is VideoTrackItem).OrderBy(item => item.TrackStart).ToList();
                    // Sorted by start time. The earliest item blends once with each later one, so
                    // with A, B and C the calls are A with B, then A with C.
                    if (videoAndImageTrackItems.Count > 1)
                    {
                        for (int i1 = 1; i1 < videoAndImageTrackItems.Count; i1++)
                        {
                            videoAndImageTrackItems[0].BlendImageAtSampleTime(this, track, i, grapher, graphics, tsabs, videoAndImageTrackItems[i1], forceFull, ref bitmap);
                        }
                    }
                    else if (videoAndImageTrackItems.Count == 1)
                    {
                        // A single image or video item is drawn with no blend partner.
                        videoAndImageTrackItems[0].BlendImageAtSampleTime(this, track, i, grapher, graphics, tsabs, null, forceFull, ref bitmap);
                    }

                    // Paint others
                    //
                    var otherTrackItems = items.Where(item =>
                        !(item is VideoTrackItem) && !(item is ImageTrackItem)).OrderBy(item => item.TrackStart).ToList();

                    // Text, animator and other items are painted after the pictures of the same
                    // track, also in order of start time.
                    foreach (var trackItem in otherTrackItems)
                    {
                        if (trackItem is AnimatorTrackItem)
                        {
                            // The hook is attached just for this paint and removed right after, so
                            // hooks do not pile up on the Cad from frame to frame and a stale time
                            // is never used.
                            BeforePaintShapeEventHandler beforePaintShape = GetBeforePaintShapeDelegate(tsabs);
                            ((AnimatorTrackItem)trackItem).Cad.BeforePaintShape += beforePaintShape;
                            trackItem.BlendImageAtSampleTime(this, track, i, grapher, graphics, tsabs, null, forceFull, ref bitmap);
                            ((AnimatorTrackItem)trackItem).Cad.BeforePaintShape -= beforePaintShape;
                        }
                        else
                        {
                            trackItem.BlendImageAtSampleTime(this, track, i, grapher, graphics, tsabs, null, forceFull, ref bitmap);
                        }
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Builds the per-shape hook that sets visibility and the source sample time for video
        /// shapes while an animator is painting. Shapes that are not IMediaShape
        /// keep their default visibility.
        /// </summary>
        internal static BeforePaintShapeEventHandler GetBeforePaintShapeDelegate(TimeSpan ts)
        {
            // The closure captures ts; in GetImageAtSampleTime this is the absolute timeline time
            // passed in.
            BeforePaintShapeEventHandler beforePaintShape = (sender, e) =>
                {
                    // Media shapes take their own Visible flag; any other shape keeps whatever
                    // CanShow already holds.
                    var temp = e.Shape as IMediaShape;
                    if (temp != null)
                        e.CanShow = temp.Visible;

                    if (e.Shape is MediaVideoShape)
                    {
                        var mvs = (MediaVideoShape)e.Shape;
                        // A factor of 1, zero or less leaves the time as is; otherwise it scales
                        // it, so 4 s with a factor of 2 samples the clip at 8 s.
                        double sampleTime = mvs.SpeedFactor == 1 || mvs.SpeedFactor <= 0 ?
                            ts.TotalSeconds : ts.TotalSeconds * mvs.SpeedFactor;

                        // Forward playback uses the scaled time directly, without opening the
                        // file.
                        if (!mvs.Reverse)
                        {
                            mvs.SampleTime = TimeSpan.FromSeconds(sampleTime);
                            mvs.UseSampleTime = true;
                        }
                        else
                        {
                            string dir = Path.GetDirectoryName(mvs.ImageName);
                            // When the stored name has no directory or the file is missing, the
                            // same file name is looked up in the media folder from the
                            // preferences.
                            string file = string.IsNullOrEmpty(dir) || !File.Exists(mvs.ImageName) ?
                                Path.Combine(TimelineGlobals.Preferences.MediaPath, Path.GetFileName(mvs.ImageName)) :
                                mvs.ImageName;

                            if (File.Exists(file))
                            {
                                FrameGrabber fg;

                                // for specails with reverse and sequintial
                                if (TimelineGlobals.PlayingSequentially)
                                {
                                    // While playing sequentially, one grabber per resolved path is
                                    // kept in the global cache and reused; otherwise a fresh
                                    // grabber is made on each call.
                                    if (!TimelineGlobals.CachedFrameGrabbers.TryGetValue(file, out fg))
                                    {
                                        fg = new FrameGrabber(file);
                                        TimelineGlobals.CachedFrameGrabbers.Add(file, fg);
                                    }
                                }
                                else
                                    fg = new FrameGrabber(file);

                                // Times past the clip length leave SampleTime and UseSampleTime as
                                // they were; no frame is chosen for them.
                                if (sampleTime <= fg.MediaLength)
                                {
                                    // Counts back from the end: with a 10 s clip and a sample time
                                    // of 3 s, the frame at 7 s is shown.
                                    mvs.SampleTime = TimeSpan.FromSeconds(fg.MediaLength - sampleTime);
                                    mvs.UseSampleTime = true;
                                }
                            }
                        }
                    }
                    else if (e.Shape is MediaVideoWarpShape)
                    {
                        // Same steps as the branch above, applied to the warp shape and its
                        // VideoFileName.
                        var mvs = (MediaVideoWarpShape)e.Shape;  // Warp...
                        double sampleTime = mvs.SpeedFactor == 1 || mvs.SpeedFactor <= 0 ?
                            ts.TotalSeconds : ts.TotalSeconds * mvs.SpeedFactor;

                        if (!mvs.Reverse)
                        {
                            mvs.SampleTime = TimeSpan.FromSeconds(sampleTime);
                            mvs.UseSampleTime = true;
                        }
                        else
                        {
                            string dir = Path.GetDirectoryName(mvs.VideoFileName);
                            string file = string.IsNullOrEmpty(dir) || !File.Exists(mvs.VideoFileName) ?
                                Path.Combine(TimelineGlobals.Preferences.MediaPath, Path.GetFileName(mvs.VideoFileName)) :
                                mvs.VideoFileName;

                            if (File.Exists(file))
                            {
                                FrameGrabber fg;

                                // for specails with reverse and sequintial
                                if (TimelineGlobals.PlayingSequentially)
                                {
                                    if (!TimelineGlobals.CachedFrameGrabbers.TryGetValue(file, out fg))
                                    {
                                        fg = new FrameGrabber(file);
                                        TimelineGlobals.CachedFrameGrabbers.Add(file, fg);
                                    }
                                }
                                else
                                    fg = new FrameGrabber(file);

                                if (sampleTime <= fg.MediaLength)
                                {
                                    mvs.SampleTime = TimeSpan.FromSeconds(fg.MediaLength - sampleTime);
                                    mvs.UseSampleTime = true;
                                }
                            }
                        }
                    }

                    return;
                };

            return beforePaintShape;
        }	

        /// <summary>
        /// Walks _RestoreList in order and writes each saved value back into its item, or into a
        /// shape of an animator item. Every listed item is loaded and then stored again through
        /// UpdateTrackItem.
        /// </summary>
        public void RestoreDynamicInfo()
        {
            VideoTrackItem videoTrackItem;
            ImageTrackItem imageTrackItem;

            foreach (var tmi in _RestoreList)
            {
                // Items are reloaded by oid, so the values are put back into the stored copy, not
                // into an object held in memory.
                var trackItem = tmi.Track.LoadTrackItem(tmi.Oid);
                var animatorTrackItem = trackItem as AnimatorTrackItem;
                if (animatorTrackItem != null && tmi.SavedInfoType == SavedInfoType.ShapeSavedInfoList)
                {
                    // For animators, SavedData holds a list of per-shape entries, each with its
                    // own layer, oid and saved kind.
                    var ssiList = (List<ShapeSavedInfo>)tmi.SavedData;

                    foreach (var ssi in ssiList)
                    {
                        BaseShape shape = ssi.Layer.LoadShape(ssi.Oid);

                        // Each shape is matched on both its type and the saved kind; a shape that
                        // matches no pair is still written back unchanged.
                        if (shape is MediaTextExShape && ssi.SavedInfoType == SavedInfoType.Text)
                        {
                            ((TextShape)(MediaTextExShape)shape).Text = (string)ssi.SavedData;
                        }
                        else if (shape is MediaImageShape && ssi.SavedInfoType == SavedInfoType.ImageName)
                        {
                            ((MediaImageShape)shape).ImageName = (string)ssi.SavedData;
                        }
                        else if (shape is MediaImageWarpShape && ssi.SavedInfoType == SavedInfoType.ImageName)
                        {
                            ((MediaImageWarpShape)shape).ImageName = (string)ssi.SavedData;
                        }
                        // The shape is stored again even when no branch above applied.
                        ssi.Layer.UpdateShape(ssi.Oid, shape);
                    }
                }
                else if (trackItem is VideoAudioTrackItem && tmi.SavedInfoType == SavedInfoType.TransitionStart)
                {
                    // The transition belongs to the video sub-item, the first entry of the
                    // combined item.
                    videoTrackItem = (((VideoAudioTrackItem)trackItem).TrackItems[0]) as VideoTrackItem;

                    videoTrackItem.TransitionStart = (TransEffects)tmi.SavedData;
                }
                else if (trackItem is VideoAudioTrackItem && tmi.SavedInfoType == SavedInfoType.TransitionEnd)
                {
                    videoTrackItem = (((VideoAudioTrackItem)trackItem).TrackItems[0]) as VideoTrackItem;

                    videoTrackItem.TransitionEnd = (TransEffects)tmi.SavedData;
                }
                else if (trackItem is ImageTrackItem && tmi.SavedInfoType == SavedInfoType.ImageName)
                {
                    imageTrackItem = (ImageTrackItem)trackItem;

                    // An image item keeps its picture in its image shape, so the name is restored
                    // there.
                    imageTrackItem.ImageShape.ImageName = (string)tmi.SavedData;
                }
                else if (trackItem is ImageTrackItem && tmi.SavedInfoType == SavedInfoType.TransitionStart)
                {
                    imageTrackItem = (ImageTrackItem)trackItem;

                    imageTrackItem.TransitionStart = (TransEffects)tmi.SavedData;
                }
                else if (trackItem is ImageTrackItem && tmi.SavedInfoType == SavedInfoType.TransitionEnd)
                {
                    imageTrackItem = (ImageTrackItem)trackItem;

                    imageTrackItem.TransitionEnd = (TransEffects)tmi.SavedData;
                }
                else if (trackItem is AudioTrackItem && tmi.SavedInfoType == SavedInfoType.FileName)
                {
                    var audioTrackItem = (trackItem as AudioTrackItem);

                    audioTrackItem.FileName = (string)tmi.SavedData;
                }
                else if (trackItem is MultilineTextTrackItem && tmi.SavedInfoType == SavedInfoType.Text)
                {
                    MultilineTextTrackItem multitrackItem = (MultilineTextTrackItem)trackItem;
                    ((TextShape)multitrackItem.TextShape).Text = (string)tmi.SavedData;
                }
                else if (trackItem is SubtitlesTrackItem && tmi.SavedInfoType == SavedInfoType.Subtitles)
                {
                    SubtitlesTrackItem subtitlestrackItem = (SubtitlesTrackItem)trackItem;
                    subtitlestrackItem.Subtitles = (Subtitles)tmi.SavedData;
                }
                else if (trackItem is TextToSpeechTrackItem && tmi.SavedInfoType == SavedInfoType.Text)
                {
                    TextToSpeechTrackItem ttsTrackItem = (TextToSpeechTrackItem)trackItem;
                    ttsTrackItem.Text = (string)tmi.SavedData;
                }

                // Runs for every entry, including ones whose item type and saved kind matched no
                // branch.
                tmi.Track.UpdateTrackItem(tmi.Oid, trackItem);
            }
        }

        /// <summary>
        /// Returns true when any shape in any layer was changed and stored again. When tmi is
        /// given, its SavedData must be a List of ShapeSavedInfo, and the value of each changed
        /// field before the change is added to it for RestoreDynamicInfo.
        /// </summary>
        private bool SolveCadExpressions(MemoryCad cad, Grapher grapher, TrackSavedInfo tmi)
        {
            string oldValue;
            bool val;
            var ret = false;

            foreach (var layer in cad.Layers)
            {
                IShapeEnumerator shapeEnumerator = layer.GetEnumerator();
                shapeEnumerator.Reset();
                while (shapeEnumerator.MoveNext())
                {
                    if (!shapeEnumerator.IsDeleted)
                    {
                        BaseShape shape = shapeEnumerator.LoadShape();
                        if (shape != null)
                        {
                            if (shape is MediaAnimatorShape)
                            {
                                var bs = shape as MediaAnimatorShape;
                                // Nested animators with empty bounds are skipped, along with
                                // everything inside them.
                                if (!bs.Bounds.IsEmpty())
                                {
                                    // The child grapher maps the nested movie's own space,
                                    // 0..MovieWidth by 0..MovieHeight, onto the rectangle the
                                    // shape covers on the parent viewport, so text inside it is
                                    // measured at the size it will be drawn.
                                    var rectangleBounds = grapher.RealToRect(bs.Bounds);
                                    var tempGrapher = new Grapher(grapher.DpiX, grapher.DpiY);
                                    tempGrapher.SetViewPort(rectangleBounds);
                                    tempGrapher.PreserveAspectRatio = bs.PreserveAspectRatio;
                                    tempGrapher.SetWindow(0, bs.MovieWidth, 0, bs.MovieHeight);

                                    // tmi is null here, so changes inside nested animators are not
                                    // recorded for restoring.
                                    var changed = SolveCadExpressions(bs.Cad, tempGrapher, null);
                                    if (changed)
                                    {
                                        // The outer shape is stored again so the changed nested
                                        // Cad is kept with it.
                                        shapeEnumerator.UpdateShape(bs);
                                        ret = true;
                                    }
                                }
                                continue;
                            }
                            else if (shape is MediaTextExShape)
                            {
                                var ts = shape as MediaTextExShape;
                                // BindingText, when it is set, is the template, so fields can be
                                // filled again on later passes; otherwise the current Text is
                                // used.
                                var value = !string.IsNullOrEmpty(ts.BindingText) ? ts.BindingText : ts.Text;

                                var newValue = value;
                                var isReplaced = false;

                                // newValue never changes, so positions stay valid while value is
                                // rewritten; the scan stops at the first "[" that has no later
                                // "]".
                                for (var i = newValue.IndexOf("["); i >= 0;)
                                {
                                    // The search starts after i, so "[a[b]" yields the single
                                    // token "[a[b]", and the scan continues after its "]".
                                    var j = newValue.IndexOf("]", i + 1);
                                    if (j < 0)
                                    {
                                        break;
                                    }

                                    // The token is passed with its brackets, such as "[Name]", and
                                    // the token itself is the default answer.
                                    oldValue = newValue.Substring(i, j - i + 1);

                                    var tempValue = oldValue;
                                    OnSolveExpression(oldValue, ref tempValue, out val);

                                    if (val)
                                    {
                                        // Replace changes every occurrence, so "Hello [Name]
                                        // [Name]" with the answer "World" becomes "Hello World
                                        // World". Unanswered tokens stay as written.
                                        value = value.Replace(oldValue, tempValue);
                                        isReplaced = true;
                                    }

                                    i = newValue.IndexOf("[", j + 1);
                                }

                                if (isReplaced)
                                {
                                    if (tmi != null)
                                    {
                                        var ssiList = (List<ShapeSavedInfo>)tmi.SavedData;
                                        var ssi = new ShapeSavedInfo();
                                        ssi.Layer = layer;
                                        ssi.Oid = shapeEnumerator.Oid;
                                        ssi.SavedInfoType = SavedInfoType.Text;
                                        // The saved value is the current Text, not BindingText, so
                                        // a restore puts back what was shown before the
                                        // substitution.
                                        ssi.SavedData = ts.Text;
                                        ssiList.Add(ssi);
                                    }

                                    // The size is fitted to the new text before Text is set.
                                    ts.AdjustSize(grapher, value);

                                    ts.Text = value;
                                    shapeEnumerator.UpdateShape(ts);
                                    ret = true;
                                }
                            }
                            else if (shape is MediaImageShape)
                            {
                                var mis = shape as MediaImageShape;
                                // Image shapes are filled only when they name a field; the whole
                                // FieldName is the expression, with no bracket scan.
                                if (!string.IsNullOrEmpty(mis.FieldName))
                                {
                                    // The current image name is the default answer, so an
                                    // unanswered field leaves the picture as it is.
                                    var tempValue = mis.ImageName;

                                    OnSolveExpression(mis.FieldName, ref tempValue, out val);

                                    if (val)
                                    {
                                        if (tmi != null)
                                        {
                                            var ssiList = (List<ShapeSavedInfo>)tmi.SavedData;
                                            var ssi = new ShapeSavedInfo();
                                            ssi.Layer = layer;
                                            ssi.Oid = shapeEnumerator.Oid;
                                            // This is saved as ImageName, the type for which
                                            // RestoreDynamicInfo puts back image names.
                                            ssi.SavedInfoType = SavedInfoType.ImageName;
                                            ssi.SavedData = mis.ImageName;
                                            ssiList.Add(ssi);
                                        }

                                        // The old name has already been saved above, before it is
                                        // overwritten here.
                                        mis.ImageName = tempValue;
                                        shapeEnumerator.UpdateShape(mis);
                                        ret = true;
                                    }
                                }
                            }
                            else if (shape is MediaImageWarpShape)
                            {
                                var miws = shape as MediaImageWarpShape;
                                // Same steps as for MediaImageShape, applied to the warp image
                                // shape.
                                if (!string.IsNullOrEmpty(miws.FieldName))
                                {
                                    var tempValue = miws.ImageName;

                                    OnSolveExpression(miws.FieldName, ref tempValue, out val);

                                    if (val)
                                    {
                                        if (tmi != null)
                                        {
                                            var ssiList = (List<ShapeSavedInfo>)tmi.SavedData;
                                            var ssi = new ShapeSavedInfo();
                                            ssi.Layer = layer;
                                            ssi.Oid = shapeEnumerator.Oid;
                                            ssi.SavedInfoType = SavedInfoType.ImageName;
                                            ssi.SavedData = miws.ImageName;
                                            ssiList.Add(ssi);
                                        }

                                        miws.ImageName = tempValue;
                                        shapeEnumerator.UpdateShape(miws);
                                        ret = true;
                                    }
                                }
                            }
                            else if (shape.GetType().GetProperty("TextShape", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public) is System.Reflection.PropertyInfo pi1 && pi1.PropertyType.Equals(typeof(MediaTextExShape)))
                            {
                                // Any other shape that exposes a public instance property
                                // TextShape of exactly type MediaTextExShape has its inner text
                                // filled the same way, found through reflection.
                                var ts = (pi1.GetValue(shape, null) as MediaTextExShape);
                                var value = !string.IsNullOrEmpty(ts.BindingText) ? ts.BindingText : ts.Text;

                                var newValue = value;
                                var isReplaced = false;

                                for (var i = newValue.IndexOf("["); i >= 0;)
                                {
                                    var j = newValue.IndexOf("]", i + 1);
                                    // Same bracket scan as in the MediaTextExShape branch: the
                                    // tokens come from the unchanged template, and the
                                    // replacements go into value.
                                    if (j < 0) break;

                                    oldValue = newValue.Substring(i, j - i + 1);

                                    var tempValue = oldValue;

                                    OnSolveExpression(oldValue, ref tempValue, out val);

                                    if (val)
                                    {
                                        value = value.Replace(oldValue, tempValue);
                                        isReplaced = true;
                                    }

                                    i = newValue.IndexOf("[", j + 1);
                                }

                                if (isReplaced)
                                {
                                    if (tmi != null)
                                    {
                                        var ssiList = (List<ShapeSavedInfo>)tmi.SavedData;
                                        var ssi = new ShapeSavedInfo();
                                        ssi.Layer = layer;
                                        ssi.Oid = shapeEnumerator.Oid;
                                        ssi.SavedInfoType = SavedInfoType.Text;
                                        ssi.SavedData = ts.Text;
                                        ssiList.Add(ssi);
                                    }

                                    // Sized against the grapher of this Cad, as in the direct text
                                    // branch.
                                    ts.AdjustSize(grapher, value);

                                    ts.Text = value;
                                    // The outer shape, which holds the changed inner text shape,
                                    // is what the enumerator receives.
                                    shapeEnumerator.UpdateShape(shape);
                                    ret = true;
                                }
                            }
                        }
                    }
                }
            }

            // True if any shape here, or any nested animator that was stored again, changed.
            return ret;
        }
    }
}
