namespace Licensing
{
    /// <summary>
    /// One typed block of bytes of a message, such as the two segments of a TwoSegmentMessage.
    /// </summary>
    internal class DataSegment
    {
        internal readonly int Kind;
        internal readonly byte[] Data;

        internal DataSegment(int kind, byte[] data)
        {
            this.Kind = kind;
            this.Data = data;
        }
    }
}
