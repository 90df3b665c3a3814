using System.Collections.Generic;

namespace Licensing
{
    /// <summary>
    /// The recent-files queue of the main window. Index 0 is the newest entry; an entry added again
    /// moves to the front, and the oldest falls off past MaxCount. An entry may carry a value after
    /// its first comma ("name,value"); the queue keeps the name and GetItemValue returns the value.
    /// </summary>
    internal class AnimationEngine
    {
        internal const int MaxCount = 10;

        private readonly List<string> items = new List<string>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void New(string entry)
        {
            int comma = entry.IndexOf(',');
            string name = comma < 0 ? entry : entry.Substring(0, comma);
            items.Remove(name);
            items.Insert(0, name);
            if (comma >= 0)
            {
                values[name] = entry.Substring(comma + 1);
            }
            while (items.Count > MaxCount)
            {
                values.Remove(items[items.Count - 1]);
                items.RemoveAt(items.Count - 1);
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public string this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>
        /// The value stored with the entry, or an empty string when it has none.
        /// </summary>
        public string GetItemValue(string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
