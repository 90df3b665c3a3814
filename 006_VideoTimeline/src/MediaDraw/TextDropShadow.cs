/*
 * Holds the settings of a text drop shadow: visibility, pixel offsets, thickness, colour, and
 * extruded and diffused flags. The settings are stored in two formats. The binary form writes a
 * short version followed by the fields in a fixed order, and LoadFromStream must read them back in
 * that same order. The XML form writes one child element per setting, and the reader accepts them
 * in any order. CopyFrom reuses the binary round trip through a memory stream to copy all fields
 * at once.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;


namespace VideoTimeline.MediaDraw
{
    public class TextDropShadow
    {
        /// <summary>
        /// Defaults are a hidden shadow offset 4 by 4 pixels with thickness 8 in half-transparent
        /// black (alpha 128).
        /// </summary>
        private bool _Visible = false;
        private int _OffsetX = 4;
        private int _OffsetY = 4;
        private int _Thickness = 8;
        private Color _Color = Color.FromArgb(128, Color.Black);
        
        private bool _Extruded;
        private bool _Diffused;
        #region Properties

        #region public bool Visible
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }
        #endregion

        #region public int OffsetX
        public int OffsetX
        {
            get { return _OffsetX; }
            set { _OffsetX = value; }
        }
        #endregion

        #region public int OffsetY
        public int OffsetY
        {
            get { return _OffsetY; }
            set { _OffsetY = value; }
        }
        #endregion

         #region public int Thickness
        public int Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        #endregion

        #region public Color Color
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        #endregion

        #region public bool Extruded
        public bool Extruded
        {
            get { return _Extruded; }
            set { _Extruded = value; }
        }
        #endregion

        #region public bool Diffused
        public bool Diffused
        {
            get { return _Diffused; }
            set { _Diffused = value; }
        }
        #endregion
        #endregion

        #region public void CopyFrom
        /// <summary>
        /// Copies by writing the source to a memory stream and reading it back, so any field added
        /// must also be handled in both stream methods.
        /// </summary>
        public void CopyFrom(TextDropShadow source)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(stream);
                source.SaveToStream(writer);
                stream.Position = 0;
                BinaryReader reader = new BinaryReader(stream);
                LoadFromStream(reader);
            }
        }
        #endregion

        #region public void LoadFromStream
        public void LoadFromStream(BinaryReader reader)
        {
            // The version number is read and not checked.
            reader.ReadInt16();
            // Booleans are stored as one byte each; any nonzero byte reads as true.
            _Visible = (reader.ReadByte() == 0 ? false : true);
            _OffsetX = reader.ReadInt32();
            _OffsetY = reader.ReadInt32();
            // The colour travels as a single 32-bit ARGB integer, so its alpha is kept.
            _Color = Color.FromArgb(reader.ReadInt32());
            _Thickness = reader.ReadInt32();
            _Extruded = (reader.ReadByte() == 0 ? false : true);
            _Diffused = (reader.ReadByte() == 0 ? false : true);
        }
        #endregion

        #region public void SaveToStream
        /// <summary>
        /// Field order here is Visible, OffsetX, OffsetY, Color, Thickness, Extruded, Diffused, and
        /// it must match LoadFromStream exactly.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            short version = 100;
            writer.Write(version);
            byte flag = (byte)(_Visible ? 1 : 0);
            writer.Write(flag);
            writer.Write(_OffsetX);
            writer.Write(_OffsetY);
            writer.Write(_Color.ToArgb());
            writer.Write(_Thickness);

            flag = (byte)(_Extruded ? 1 : 0);
            writer.Write(flag);

            flag = (byte)(_Diffused ? 1 : 0);
            writer.Write(flag);
        }
        #endregion

        #region public void LoadFromXml
        /// <summary>
        /// Reads child elements until the end tag named localName, compared case-insensitively;
        /// unknown elements are passed over. Element names are compared case-insensitively, and
        /// each value is read as the element's text.
        /// </summary>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:   
                        if (string.Compare(reader.LocalName, "Visible", true) == 0)
                        {
                            _Visible = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "OffsetX", true) == 0)
                        {
                            _OffsetX = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "OffsetY", true) == 0)
                        {
                            _OffsetY = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "Color", true) == 0)
                        {
                            _Color = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (string.Compare(reader.LocalName, "Thickness", true) == 0)
                        {
                            _Thickness = XmlConvert.ToByte(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "DiffusedShadow", true) == 0)
                        {
                            _Diffused = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (string.Compare(reader.LocalName, "ExtrudedText", true) == 0)
                        {
                            _Extruded = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        break;
                    // Only the end tag named localName stops the loop; other end tags are ignored.
                    case XmlNodeType.EndElement:
                        if (string.Compare(localName, reader.LocalName, true) == 0)
                        {
                            return;
                        }
                        break;
                }
            }
        }
        #endregion

        #region public void SaveToXml
        public void SaveToXml(XmlWriter writer, string localName)
        {
            writer.WriteStartElement(localName);
            writer.WriteElementString("Visible", XmlConvert.ToString(_Visible));
            writer.WriteElementString("OffsetX", XmlConvert.ToString(_OffsetX));
            writer.WriteElementString("OffsetY", XmlConvert.ToString(_OffsetY));
            writer.WriteElementString("Color", XmlConvert.ToString(_Color.ToArgb()));
            writer.WriteElementString("Thickness", XmlConvert.ToString(_Thickness));

            // The XML names DiffusedShadow and ExtrudedText differ from the property names and
            // must match those in LoadFromXml.
            writer.WriteElementString("DiffusedShadow", XmlConvert.ToString(_Diffused));
            writer.WriteElementString("ExtrudedText", XmlConvert.ToString(_Extruded));
            
            writer.WriteEndElement();
        }
        #endregion
    }
}
