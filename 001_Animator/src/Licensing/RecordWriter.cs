/*
 * Builds a separator-delimited UTF-8 record from strings, one field per WriteString call, and
 * hands out the bytes through ToBytes.
 */
using System;
using System.IO;
using System.Text;

namespace Licensing
{
    internal class RecordWriter {
        internal RecordWriter() {
            buffer = new MemoryStream();
        }
        
        private static byte[] separatorBytes = Encoding.UTF8.GetBytes(NameEscaper.Separator);
        private static byte[] emptyMarkerBytes = Encoding.UTF8.GetBytes(StringResources.GetString(196851));

        internal MemoryStream buffer;
        internal byte[] serializedData;

        internal byte[] encodeBuffer = new byte[200];

        /// <summary>
        /// A null writes an empty field. An empty string writes the marker before the separator, so
        /// the two stay distinct. A one-character value equal to the marker is swapped for resource
        /// 196854 before escaping.
        /// </summary>
        internal void WriteString(string value) {
            if (value == null) {
                buffer.Write(separatorBytes, 0, separatorBytes.Length);
                return;
            }
            if (value.Length == 0) {
                buffer.Write(emptyMarkerBytes, 0, emptyMarkerBytes.Length);
                buffer.Write(separatorBytes, 0, separatorBytes.Length);
                return;
            }
            if (value.Length == 1) {
                if (value == StringResources.GetString(196851)) { value = StringResources.GetString(196854); }
            }
            value = NameEscaper.Escape(value);
            int bytecount = Encoding.UTF8.GetByteCount(value);
            if (bytecount > encodeBuffer.Length) {
                // The scratch buffer grows to fit and at least doubles. A 250-byte value with the
                // initial 200 bytes gives max(250, 400) = 400.
                encodeBuffer = new byte[Math.Max(bytecount, encodeBuffer.Length * 2)];
            }
            int bytes = Encoding.UTF8.GetBytes(value, 0, value.Length, encodeBuffer, 0);
            buffer.Write(encodeBuffer, 0, bytes);
            buffer.Write(separatorBytes, 0, separatorBytes.Length);
        }
        internal byte[] ToBytes() {
            // The first result is cached, so later writes are not included. Null means nothing was
            // written.
            if (serializedData != null) { return serializedData; }
            if (buffer.Position == 0) { return null; }
            serializedData = buffer.ToArray();
            return serializedData;
        }
        internal void SetData(byte[] bytes) {
            serializedData = bytes;
        }



    }
}
