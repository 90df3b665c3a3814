/*
 * Keeps a page's canvas buttons in a list. It finds a button by name without regard to case and
 * builds unused numbered names. Loading and saving use one leading byte, then the count, then each
 * button's own record.
 */
using System.Collections.Generic;
using System.IO;

namespace VideoTimeline.Pages
{
    public class MediaCanvasButtons : List<MediaCanvasButton>
    {
        /// <summary>
        /// Scans the buttons in order with ignoreCase set to true and returns the first match, or
        /// null when no button has that name.
        /// </summary>
        public MediaCanvasButton this[string name]
        {
            get
            {
                foreach (MediaCanvasButton button in this)
                {
                    if (string.Compare(button.Name, name, true) == 0)
                        return button;
                };
                return null;
            }
        }
        /// <summary>
        /// Tries "prefix 1", "prefix 2" and so on, ignoring case, until no button holds the name.
        /// With "Button 1" and "Button 2" taken, the prefix "Button" yields "Button 3".
        /// </summary>
        public string GetNewButtonName(string prefix)
        {
            int c = 0;
            bool found;
            string name = string.Empty;
            do
            {
                found = false;
                name = string.Format("{0} {1}", prefix, ++c);
                foreach (MediaCanvasButton button in this)
                {
                    if (string.Compare(button.Name, name, true) == 0)
                    {
                        found = true;
                        break;
                    }
                };
            }
            while (found);
            return name;
        }
        public void LoadFromStream(BinaryReader reader)
        {
            Clear();
            // The leading byte is read and not checked; only the count and the records that follow
            // it are used.
            reader.ReadByte();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                MediaCanvasButton button = new MediaCanvasButton();
                button.LoadFromStream(reader);
                this.Add(button);
            }
        }
        public void SaveToStream(BinaryWriter writer)
        {
            byte v = 100;
            writer.Write(v);
            int count = this.Count;
            writer.Write(count);
            for (int i = 0; i < count; i++)
            {
                MediaCanvasButton button = this[i];
                button.SaveToStream(writer);
            }
        }
    }
}
