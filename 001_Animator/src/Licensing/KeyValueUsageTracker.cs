/*
 * Keeps a table of string keys and values and stores it through a QuotaTracker as one byte block.
 * Touch loads the stored block once. Save, Flush, Commit and Reset all serialize the current table
 * with RecordWriter and write it back. Save does not load first, so stored pairs not yet read are
 * replaced by whatever the table holds.
 */
using System;
using System.Text;
using System.Collections;

namespace Licensing
{
    internal class KeyValueUsageTracker
	{
        internal QuotaTracker store;
        internal System.Collections.Hashtable values = new System.Collections.Hashtable();
        private bool loaded = false;

		public KeyValueUsageTracker(QuotaTracker store)
		{
            this.store = store;
        }

        private void EnsureLoaded() {
            if (!loaded) {
                Load(); loaded = true;
            }
        }
        public void Reset()
        {
            bool saved = Save();
        }
        virtual internal bool Save()
        {
            byte[] data = ToBytes();
            // An empty table makes RecordWriter return null. It is stored as a zero-length block,
            // which Load skips, so the table stays empty.
            if (data == null) { data = new byte[0]; }
            if (data != null)
            {
                store.WriteStateBytes(data);
            }
            return false;
        }
        virtual internal void Load()
        {
            loaded = true;
            byte[] data = store.ReadStateBytes();
            if ((data != null) && (data.Length > 0))
            {
                FromBytes(data);
            }
        }
        internal void Flush()
        {
            bool saved = Save();
        }
        internal void Touch()
        {
            EnsureLoaded();
        }

        internal void Commit()
        {
            Save();
        }

        private byte[] ToBytes()
        {
            RecordWriter writer = new RecordWriter();
            // Each pair is written key first, then value, so the list read back has keys at even
            // positions and values at odd ones. A null value goes out as a bare separator.
            foreach (string key in values.Keys)
            {
                writer.WriteString(key.ToString());
                object af = values[key];
                writer.WriteString((af != null) ? af.ToString() : null);
            }
            return writer.ToBytes();

        }
        private void FromBytes(byte[] bytes)
        {
            values.Clear();
            if (bytes != null)
            {
                string data = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                ArrayList strings = SplitEntries(data);
                for (int i = 0; i < strings.Count; i += 2)
                {
                    values[strings[i]] = strings[i + 1];
                }
            }
        }

        /// <summary>
        /// Splits on backtick separators and unescapes each piece. For "a`b``" the pieces are a, b
        /// (each passed through NameEscaper.Unescape) and null, because the second separator
        /// follows the first with nothing between them. Text after the last separator, if any, is
        /// added too.
        /// </summary>
        internal static ArrayList SplitEntries(string data)
        {
            ArrayList strings = new ArrayList();

            if ((data == null) || (data.Length == 0)) { return strings; }
            int iStartIdx = 0;
            int iFoundIdx = iStartIdx;
            while (iStartIdx < data.Length) {
                int iSeekIdx = data.IndexOf('`', iStartIdx);
                if (iSeekIdx == -1) {
                    // done
                    string s = data.Substring(iStartIdx, data.Length - iStartIdx);
                    s = NameEscaper.Unescape(s);
                    strings.Add(s);
                    break;
                }
                if (iSeekIdx > 0) {
                    // A separator preceded by '~' is skipped. iStartIdx moves past it but
                    // iFoundIdx stays, so the piece runs on to the next unskipped separator.
                    if (data[iSeekIdx-1] == '~') {
                        // escaped. don't deal...
                        iStartIdx = iSeekIdx + 1;
                        continue;
                    }
                }
                // found one
                if (iSeekIdx == iFoundIdx) {
                    strings.Add(null);
                }
                else {
                    String ch = data.Substring(iFoundIdx, iSeekIdx - iFoundIdx);
                    ch = NameEscaper.Unescape(ch);
                    // The empty marker becomes an empty string, and resource 196854 becomes
                    // resource 196851. This undoes the swap RecordWriter makes for an empty value
                    // and for a value equal to the marker.
                    if (ch == StringResources.GetString(196851)) { ch = string.Empty; }
                    else if (ch == StringResources.GetString(196854)) { ch = StringResources.GetString(196851); }
                    strings.Add(ch);
                }
                iStartIdx = iSeekIdx + 1;
                iFoundIdx = iStartIdx;
            }
            return strings;
        }
	}
}
