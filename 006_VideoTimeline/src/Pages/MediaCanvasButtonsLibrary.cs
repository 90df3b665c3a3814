/*
 * Stores a button collection in an XML file as a DataSet with one table, "Library", holding one
 * row whose "Buttons" column contains the collection's binary serialization. Save writes the XML
 * with its inline schema, and Open reads it back with ReadSchema so the column returns as a byte
 * array. The parameterless Open and Save use FileName, and each records a new name once it has
 * loaded or written it. Close empties both the buttons and the name.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace VideoTimeline.Pages
{
    public class MediaCanvasButtonsLibrary
    {
        private MediaCanvasButtons _Buttons = new MediaCanvasButtons();
        private String _FileName;
        public MediaCanvasButtons Buttons
        {
            get
            {
                return _Buttons;
            }
        }

        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
            }
        }

        public void Open()
        {
            Open(_FileName);
        }

        public void Open(string fileName)
        {
            // A missing file, including a null or empty name, returns without touching the buttons
            // or FileName.
            if (!File.Exists(fileName))
            {
                return;
            }

            DataSet dataSet = new DataSet("ButtonsLibrary");

            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so the reader cannot fetch external
            // entities or schemas.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader xmlReader = XmlReader.Create(fileName, settings))
            {
                dataSet.ReadXml(xmlReader, System.Data.XmlReadMode.ReadSchema);
            }

            DataTable dataTable;
            dataTable = dataSet.Tables["Library"];
            // A file without the expected table, column or row returns quietly and keeps the
            // current buttons.
            if (dataTable == null || dataTable.Columns["Buttons"] == null || dataTable.Rows.Count < 1)
            {
                return;
            }

            DataRow dataRow;
            dataRow = dataTable.Rows[0];

            Byte[] image;
            // Only the first row is read, and its bytes must be in the layout that the
            // collection's SaveToStream produces.
            image = (Byte[])dataRow["Buttons"];
            using (MemoryStream mem = new MemoryStream(image))
            {
                BinaryReader reader = new BinaryReader(mem);
                _Buttons.LoadFromStream(reader);
            }

            dataSet.Dispose();

            // The comparison ignores case, so a name differing only by letter case keeps the
            // stored spelling.
            if (String.Compare(_FileName, fileName, true) != 0)
            {
                _FileName = fileName;
            }
        }


        public void Save()
        {
            Save(_FileName);
        }

        public void Save(string fileName)
        {
            // After Close, FileName is empty, so the parameterless Save writes nothing.
            if (String.IsNullOrEmpty(fileName))
            {
                return;
            }
            DataSet dataSet = new DataSet("ButtonsLibrary");

            DataTable dataTable;
            dataTable = new DataTable("Library");

            DataColumn dataColumn;
            dataColumn = new DataColumn("Buttons", typeof(byte[]));
            dataTable.Columns.Add(dataColumn);

            DataRow dataRow;
            dataRow = dataTable.NewRow();

            using (MemoryStream mem = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(mem);
                _Buttons.SaveToStream(writer);
                dataRow["Buttons"] = mem.ToArray();
            }
            dataTable.Rows.Add(dataRow);

            dataSet.Tables.Add(dataTable);

            // The schema is written inline so that Open's ReadSchema can restore the column as
            // byte[].
            dataSet.WriteXml(fileName, System.Data.XmlWriteMode.WriteSchema);
            dataSet.Dispose();

            if (String.Compare(_FileName, fileName, true) != 0)
            {
                _FileName = fileName;
            }
        }

        public void Close()
        {
            _Buttons.Clear();
            _FileName = String.Empty;
        }

    }
}
