/*
 * Stores an ordered list of symbols, each a group of shapes, and saves it to a binary file whose
 * header holds an id, a version and a record count. Open and LoadFromFile go through
 * LoadFromStream, which empties the list and reports GisError for a wrong id or version. After a
 * good load, LoadFromStream ensures at least one symbol and raises Change. Saving writes the
 * header and then each symbol in list order. Setting Active either loads the file or clears the
 * list, and helper methods reorder symbols by index.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Lorbefen.MediaGis.StringManager;

#endregion

namespace Lorbefen.MediaGis.Core
{
    #region SymbolsUserEvent

    public class Symbols : List<Symbol>
    {
        /// <summary>
        /// A file whose header id differs from this value is rejected as invalid.
        /// </summary>
        private const int SYMBOL_ID = 8211; // "GS"
        /// <summary>
        /// The version must match exactly; no other version is loaded.
        /// </summary>
        private const int SYMBOL_VERSION_NUMBER = 100;

        private bool _Active;

        private string _FileName; // file name
        
        /// <summary>
        /// Raised only at the end of a successful LoadFromStream, not when symbols are added,
        /// removed or reordered.
        /// </summary>
        public SymbolsChange Change;


        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }


        public Symbols()
        {
            // The default file name is used by Open, and this constructor also seeds the default
            // symbol.
            _FileName = "Symbols.gnsym";
            EnsureOne();
        }

        public Symbols(string fileName, bool ensureOne)
        {
            _FileName = fileName;
            if (ensureOne)
                EnsureOne();
        }

        public Symbol this[string name]
        {
            get { return SymbolFromName(name); }
        }

        public Symbol SymbolFromName(string symbolName)
        {
            for (var n = 0; n < Count; n++)
                if (string.Compare(this[n].Name, symbolName, true) == 0) return this[n];
            return null;
        }

        /// <summary>
        /// Copy all into current object
        /// </summary>
        /// <param name="source">Source object</param>
        public void CopyFrom(Symbols source)
        {
            // Each source symbol is copied into a new Symbol owned by this list and added through
            // Add, so unnamed copies receive generated names.
            Clear();

            FileName = source.FileName;

            for (var i = 0; i < source.Count; i++)
            {
                var s = new Symbol(this);
                s.CopyFrom(source[i]);
                Add(s);
            }
        }

        public void Exchange(int index1, int index2)
        {
            var juggle = this[index1];
            this[index1] = this[index2];
            this[index2] = juggle;
        }

        public void MoveUp(int index)
        {
            // Swaps with the previous item; index 0 and out-of-range indexes are ignored.
            if (index < 1 || index > Count - 1) return;
            Exchange(index, index - 1);
        }

        public void MoveDown(int index)
        {
            // Swaps with the next item; the last index and out-of-range indexes are ignored.
            if (index < 0 || index > Count - 2) return;
            Exchange(index, index + 1);
        }

        public void BringToTop(int index)
        {
            // Shifts the following items down one place and puts the item last; for [A,B,C,D] and
            // index 1 the result is [A,C,D,B].
            if (index < 0 || index > Count - 1) return;
            var juggle = this[index];
            for (var n = index; n < Count - 1; n++)
                this[n] = this[n + 1];
            this[Count - 1] = juggle;
        }

        public void SendToBack(int index)
        {
            // Shifts the preceding items up one place and puts the item first; for [A,B,C,D] and
            // index 2 the result is [C,A,B,D].
            if (index < 0 || index > Count - 1) return;
            var juggle = this[index];
            for (var n = index; n > 0; n--)
                this[n] = this[n - 1];
            this[0] = juggle;
        }

        /// <summary>
        /// If no element is so far in the list, set default one.
        /// </summary>
        public virtual void EnsureOne()
        {
            if (Count > 0) return;

            // build default symbology
            var s = new Symbol(this);
            // The default symbol is a single 10 by 10 rectangle outlined with a solid black pen.
            BaseShape polygon = new RectangleShape(new PointReal(0, 0), new PointReal(10, 10));
            polygon.PenStyle.Style = LineStyle.Solid;
            polygon.PenStyle.Color = Color.Black;
            s.Add(polygon);
            Add(s);
        }

        public virtual void LoadFromStream(BinaryReader r)
        {
            var headerOnFile = new SymbolsHeader();
            // The list is cleared before the header check, so a rejected file leaves the list
            // empty, with no default symbol and no Change event.
            Clear();

            headerOnFile.LoadFromStream(r);

            // check
            if (headerOnFile.HeaderID != SYMBOL_ID)
            {
                Globals.GisError(Strings.Symbols_InvalidFile);
                return;
            }

            // check version
            if (headerOnFile.Version != SYMBOL_VERSION_NUMBER)
            {
                Globals.GisError(Strings.Symbols_VersionMismatch);
                return;
            }

            // load symbol records

            for (var n = 1; n <= headerOnFile.RecordCount; n++)
            {
                // load
                var s = new Symbol(this, r);

                // store
                Add(s);
            }

            // Also covers a valid file that holds zero records.
            EnsureOne();

            if (Change != null)
                Change();
        }

        public virtual void SaveToStream(BinaryWriter w)
        {
            var header = new SymbolsHeader();
            header.HeaderID = SYMBOL_ID;
            header.Version = SYMBOL_VERSION_NUMBER;
            header.RecordCount = Count;

            header.SaveToStream(w);

            for (var n = 0; n < Count; n++)
                this[n].SaveToStream(w);
        }

        public int Add(Symbol item)
        {
            // Sets the back-reference, and a symbol with an empty name gets "Element N", where N
            // is the count before adding; for example, the third symbol becomes "Element 2". The
            // return value is the new item's index.
            item.Symbols = this;

            if (item.Name.Length == 0) item.Name = string.Format("Element {0}", Count);

            base.Add(item);

            return Count - 1;
        }

        public void Delete(int index)
        {
            RemoveAt(index);
        }

        public int IndexOfName(string name)
        {
            for (var n = 0; n < Count; n++)
            {
                var s = this[n];
                // Unlike SymbolFromName, this skips symbols with a null name before comparing.
                if (s.Name != null && string.Compare(s.Name, name, true) == 0)
                    return n;
            }
            return -1;
        }

        #region MARK: load and save

        public void LoadFromFile(string fileName)
        {
            FileName = fileName;
            Open();
        }

        public void SaveToFile(string fileName)
        {
            FileName = fileName;
            Save();
        }

        #endregion

        #region MARK: Open and Save

        public void Open()
        {
            // With no name, or a file that does not exist, this returns without loading and leaves
            // the current contents unchanged.
            if (FileName.Length == 0 || !File.Exists(FileName)) return;

            // have to call Open to actually load the file
            var fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            // use a binary reader
            var r = new BinaryReader(fs);

            try
            {
                // load from stream
                LoadFromStream(r);
            }
            finally
            {
                // close
                r.Close();
                fs.Close();
            }
        }

        public void Save()
        {
            if (FileName.Length == 0) return;

            SaveAs(FileName);
        }

        public void SaveAs(string fileName)
        {
            // create file stream
            var fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);

            // use a binary stream for improved performance
            var w = new BinaryWriter(fs);

            try
            {
                // save data
                SaveToStream(w);

                // file name
                FileName = fileName;
            }
            finally
            {
                // close
                w.Close();
                fs.Close();
            }
        }

        public void Close()
        {
            Clear();
        }

        #endregion

        public bool Active
        {
            get { return _Active; }
            set
            {
                // Setting the same value does nothing; switching to true loads the file, and
                // switching to false clears the list.
                if (_Active == value) return;

                _Active = value;
                if (_Active)
                    Open();
                else
                    Close();
            }
        }
    }

    #endregion
}
