namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// An item of the draw track control: its track (row) and its index there.
    /// </summary>
    public struct DrawTrackOidPair
    {
        DrawTrack _Track;
        int _Oid;

        public DrawTrackOidPair(DrawTrack track, int oid)
        {
            _Track = track;
            _Oid = oid;
        }

        public DrawTrack Track
        {
            get { return _Track; }
            set { _Track = value; }
        }

        public int Oid
        {
            get { return _Oid; }
            set { _Oid = value; }
        }
    }
}
