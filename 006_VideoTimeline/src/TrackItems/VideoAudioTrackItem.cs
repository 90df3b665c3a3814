using System;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// A video file with its sound: the video item (index 0) on one track and the audio item
    /// (index 1) on the track below it.
    /// </summary>
    public class VideoAudioTrackItem : GroupTrackItem
    {
        protected override int GetTrackItemID()
        {
            return 2;
        }

        public VideoAudioTrackItem() : this(string.Empty, TimeSpan.Zero, TimeSpan.FromMilliseconds(1000), 1)
        {
        }

        public VideoAudioTrackItem(string fileName, TimeSpan start, TimeSpan end, double height) : base(start, end, height)
        {
            VideoTrackItem video = new VideoTrackItem(fileName, start, end, height);
            video.VideoAudioSelection = VideoAudioSelection.VideoOnly;
            AudioTrackItem audio = new AudioTrackItem(fileName, start, end, height);
            audio.TransformMatrix = Lorbefen.MediaGis.Core.Globals.Translate2D(0, -height);
            audio.ApplyTransform();
            TrackItems.Add(video);
            TrackItems.Add(audio);
            UpdateBounds();
        }
    }
}
