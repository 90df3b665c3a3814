/*
 * Keeps a list of named paper sizes in inches, which the constructor fills with a fixed set of
 * standard sizes. The first entry, "Printer", has no size set, so its width and height stay 0. New
 * items are made only by Add, which appends an empty item and returns it for the caller to fill
 * in. Lookup is by name, ignoring case, through IndexOf, or by position through the indexer, which
 * returns null or ignores the write for an index out of range.
 */
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// A named paper size in inches. A new item starts with a null name and a width and height of
    /// 0.
    /// </summary>
    public class CustomPaperItem
    {
        private string _name;
        private float _widthInches;
        private float _heightInches;

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public float WidthInches
        {
            get => _widthInches;
            set => _widthInches = value;
        }

        public float HeightInches
        {
            get => _heightInches;
            set => _heightInches = value;
        }

        /// <summary>
        /// Copies all three values one field at a time. Source must not be null, and the name
        /// string is shared, not duplicated.
        /// </summary>
        public void CopyFrom(Core.CustomPaperItem Source)
        {
            _name = Source.Name;
            _widthInches = Source.WidthInches;
            _heightInches = Source.HeightInches;
        }
    }

    public class CustomPaperList
    {
        private List<CustomPaperItem> _list = new List<CustomPaperItem>();

        /// <summary>
        /// The order here fixes the indexes, so a fresh list has "Printer" at 0, "Letter" at 1 and
        /// "A4" at 7, with 24 entries in all. "Ledger" and "11x17" have the same 11 by 17 size but
        /// different names.
        /// </summary>
        public CustomPaperList()
        {
            CustomPaperItem item;
            item = Add();
            item.Name = "Printer";

            item = Add();
            item.Name = "Letter";
            item.WidthInches = 8.5f;
            item.HeightInches = 11.0f;

            item = Add();
            item.Name = "Legal";
            item.WidthInches = 8.5f;
            item.HeightInches = 14.0f;

            item = Add();
            item.Name = "Ledger";
            item.WidthInches = 11.0f;
            item.HeightInches = 17.0f;

            item = Add();
            item.Name = "Statement";
            item.WidthInches = 5.5f;
            item.HeightInches = 8.5f;

            item = Add();
            item.Name = "Executive";
            item.WidthInches = 7.25f;
            item.HeightInches = 10.5f;

            item = Add();
            item.Name = "A3";
            item.WidthInches = 11.69f;
            item.HeightInches = 16.54f;

            item = Add();
            item.Name = "A4";
            item.WidthInches = 8.27f;
            item.HeightInches = 11.69f;

            item = Add();
            item.Name = "A5";
            item.WidthInches = 5.83f;
            item.HeightInches = 8.27f;

            item = Add();
            item.Name = "B3";
            item.WidthInches = 14.33f;
            item.HeightInches = 20.28f;

            item = Add();
            item.Name = "B4";
            item.WidthInches = 10.12f;
            item.HeightInches = 14.33f;

            item = Add();
            item.Name = "B5";
            item.WidthInches = 7.17f;
            item.HeightInches = 10.12f;

            item = Add();
            item.Name = "Folio";
            item.WidthInches = 8.5f;
            item.HeightInches = 13.0f;

            item = Add();
            item.Name = "Quarto";
            item.WidthInches = 8.47f;
            item.HeightInches = 10.83f;

            item = Add();
            item.Name = "10x14";
            item.WidthInches = 10.0f;
            item.HeightInches = 14.0f;

            item = Add();
            item.Name = "11x17";
            item.WidthInches = 11.0f;
            item.HeightInches = 17.0f;

            item = Add();
            item.Name = "C Size";
            item.WidthInches = 17.0f;
            item.HeightInches = 22.0f;

            item = Add();
            item.Name = "US Std Fanfold";
            item.WidthInches = 11.0f;
            item.HeightInches = 14.88f;

            item = Add();
            item.Name = "Germand Std Fanfold";
            item.WidthInches = 8.5f;
            item.HeightInches = 12.0f;

            item = Add();
            item.Name = "German Legal Fanfold";
            item.WidthInches = 8.5f;
            item.HeightInches = 13.0f;

            item = Add();
            item.Name = "6x8";
            item.WidthInches = 6.0f;
            item.HeightInches = 8.0f;

            item = Add();
            item.Name = "Foolscap";
            item.WidthInches = 13.5f;
            item.HeightInches = 17.0f;

            item = Add();
            item.Name = "Letter Plus";
            item.WidthInches = 9.0f;
            item.HeightInches = 13.3f;

            item = Add();
            item.Name = "A4 Plus";
            item.WidthInches = 8.77f;
            item.HeightInches = 14.0f;
        }

        /// <summary>
        /// Counts the seeded entries too, so it is 24 right after construction.
        /// </summary>
        public int Count => _list.Count;

        /// <summary>
        /// Searches in order and compares names with case ignored, returning the first match or -1.
        /// For example, "a4" returns 7 on a fresh list. If two names are equal, only the first
        /// index is ever returned.
        /// </summary>
        public int IndexOf(string Value)
        {
            for (int I = 0; I < _list.Count; I++)
            {
                CustomPaperItem item = _list[I];
                if (string.Compare(item.Name, Value, true) == 0)
                {
                    return I;
                }
            }
            return -1;
        }

        /// <summary>
        /// Appends the item before any field is set and returns that same object, so the caller's
        /// later changes are what the list holds.
        /// </summary>
        public CustomPaperItem Add()
        {
            CustomPaperItem item = new CustomPaperItem();
            _list.Add(item);
            return item;
        }

        /// <summary>
        /// A read out of range returns null instead of throwing. A write out of range does nothing,
        /// so only Add can grow the list. A write in range may store null.
        /// </summary>
        public CustomPaperItem this[int index]
        {
            get
            {
                if (index >= 0 && index <= _list.Count - 1)
                {
                    return _list[index];
                }
                return null;
            }
            set
            {
                if (index < 0 || index > _list.Count - 1) return;
                _list[index] = value;
            }
        }
    }
}
