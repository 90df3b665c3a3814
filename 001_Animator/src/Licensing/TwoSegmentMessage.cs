/*
 * Holds two DataSegments and converts between byte arrays and length-prefixed segments; FromBytes
 * calls ReadSegment twice to parse two consecutive segments into a message that is not outgoing.
 */
using System;

namespace Licensing
{
    internal class TwoSegmentMessage : MessageBase
    {
        internal readonly DataSegment FirstSegment;
        internal readonly DataSegment SecondSegment;

        internal TwoSegmentMessage(bool isOutgoing,
                                   DataSegment firstSegment,
                                   DataSegment secondSegment)
            : base(isOutgoing)
        {
            this.FirstSegment = firstSegment;
            this.SecondSegment = secondSegment;
        }

        internal DataSegment First
        {
            get { return FirstSegment; }
        }

        internal DataSegment Second
        {
            get { return SecondSegment; }
        }

        /// <summary>
        /// Writes a two-byte length from BitConverter, in the machine's byte order, then the data,
        /// and returns the offset just past it; e.g. 5 bytes at offset 10 fill bytes 10–16 and
        /// return 17.
        /// </summary>
        internal static int WriteSegment(byte[] data,
                                         byte[] buffer,
                                         int offset)
        {
            var b = new byte[2];
            b = (BitConverter.GetBytes((Int16) data.Length));
            b.CopyTo(buffer, offset);
            offset += 2;
            data.CopyTo(buffer, offset);
            offset += data.Length;

            return offset;
        }

        internal static byte[] ReadSegment(byte[] buffer,
                                           ref int offset)
        {
            //획득 data size
            int Size = BitConverter.ToInt16(buffer, offset);

            // Moves past the length prefix and then past the payload, leaving offset at the start
            // of the next segment for a following call.
            offset = offset + 2;
            var dest = new byte[Size];
            Array.Copy(buffer, offset, dest, 0, Size);
            offset = offset + Size;
            return dest;
        }

        internal static TwoSegmentMessage FromBytes(byte[] data)
        {
            // Reading starts at byte three, skipping the leading bytes; both segments are built
            // with 1 as the first DataSegment argument.
            int offset = 3;
            byte[] c1 = ReadSegment(data, ref offset);
            byte[] c2 = ReadSegment(data, ref offset);
            return new TwoSegmentMessage(false, new DataSegment(1, c1),
                                         new DataSegment(1, c2));
        }
    }
}
