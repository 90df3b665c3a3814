/*
 * Holds the settings for a two-color, two-thickness outline around text, plus a visibility flag,
 * and moves them through two formats: a binary block and XML elements. SaveToStream writes a short
 * marker, then the visible byte, two ARGB integers and two thickness integers, and LoadFromStream
 * must read them back in exactly that order. CopyFrom reuses this binary pair through a memory
 * stream to copy every field from another instance. SaveToXml writes the five values as child
 * elements of a named wrapper, and LoadFromXml reads elements until that wrapper's end tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace VideoTimeline.MediaDraw
{
    /// <summary>
    /// The TextGlow class.
    /// </summary>
    public class TextGlow
    {
        // The default Outline related variable declarations.
        private bool _Visible;
        /// <summary>
        /// These defaults stay in effect until a property set, a stream load or an XML load
        /// replaces them.
        /// </summary>
        private System.Drawing.Color _OutlineColor1 = Color.FromArgb(64, 0, 64);
        private System.Drawing.Color _OutlineColor2 = Color.FromArgb(255, 128, 255);
        private int _Thickness1 = 5;
        private int _Thickness2 = 5;

        /// <summary>
        /// Gets or sets a value indicating whether or not the TextGlow is visible.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the first outline color.
        /// </summary>
        public System.Drawing.Color OutlineColor1
        {
            get
            {
                return _OutlineColor1;
            }
            set
            {
                _OutlineColor1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the second outline color.
        /// </summary>
        public System.Drawing.Color OutlineColor2
        {
            get
            {
                return _OutlineColor2;
            }
            set
            {
                _OutlineColor2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the first outline.
        /// </summary>
        [Browsable(true)]
        [Description("The thickness of the first outline.")]
        public int Thickness1
        {
            get
            {
                return _Thickness1;
            }
            set
            {
                // A negative value is stored as positive, so -3 becomes 3; int.MinValue makes
                // Math.Abs throw OverflowException. The stream and XML loaders write the field
                // directly and skip this step.
                _Thickness1 = Math.Abs(value);
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the 2nd outline.
        /// </summary>
        [Browsable(true)]
        [Description("The thickness of the 2nd outline.")]
        public int Thickness2
        {
            get
            {
                return _Thickness2;
            }
            set
            {
                _Thickness2 = Math.Abs(value);
            }
        }

        /// <summary>
        /// Copies by a round trip through the binary form, so a field added to this class has to be
        /// added to both SaveToStream and LoadFromStream, or CopyFrom will not carry it over.
        /// </summary>
        public void CopyFrom(TextGlow source)
        {
            using (System.IO.MemoryStream refStream = new System.IO.MemoryStream())
            {
                System.IO.BinaryWriter refWriter = new BinaryWriter(refStream);
                source.SaveToStream(refWriter);

                // Resets to the initial (beginning) position.
                refStream.Position = 0;

                // Reading starts from position 0 only because of the rewind above; without it the
                // reader would sit at the end, and the first ReadInt16 would throw
                // EndOfStreamException.
                System.IO.BinaryReader refReader = new BinaryReader(refStream);
                this.LoadFromStream(refReader);
            }
        }
        
        /// <summary>
        /// Loads the TextGlow information from a stream.
        /// </summary>
        /// <param name="reader">The stream to read.</param>
        public void LoadFromStream(System.IO.BinaryReader reader)
        {
            // Discards the marker short written by SaveToStream. Its value is not checked, but it
            // must be consumed so that the reads below line up.
            reader.ReadInt16();
            // Any nonzero byte counts as visible, not only the 1 that SaveToStream writes.
            _Visible = reader.ReadByte() == 0 ? false : true;
            // FromArgb(int) restores the alpha along with the RGB channels, since ToArgb stored
            // all four.
            _OutlineColor1 = Color.FromArgb(reader.ReadInt32());
            _OutlineColor2 = Color.FromArgb(reader.ReadInt32());
            // Values are assigned as read, so a negative stored thickness is not made positive
            // here.
            _Thickness1 = reader.ReadInt32();
            _Thickness2 = reader.ReadInt32();
        }
        
        /// <summary>
        /// Saves the TextGlow information to a stream.
        /// </summary>
        /// <param name="writer">The stream to write to.</param>
        public void SaveToStream(System.IO.BinaryWriter writer)
        {
            // Writes an uid for marking a specific block in our stream.
            short uid_ = 100;
            // Sets the layout LoadFromStream expects: short, byte, then four ints, for 2 + 1 + 4×4
            // = 19 bytes per block.
            writer.Write(uid_);
            byte visible = _Visible ? (byte)1 : (byte)0;
            writer.Write(visible);
            writer.Write(_OutlineColor1.ToArgb());
            writer.Write(_OutlineColor2.ToArgb());
            writer.Write(_Thickness1);
            writer.Write(_Thickness2);
        }
        
        /// <summary>
        /// Reads forward from the reader's current position. Element names are matched without
        /// regard to case, and unknown elements are skipped. Reading stops at the first end element
        /// named localName, or at the end of input.
        /// </summary>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (String.Compare(reader.LocalName, "Visible", true) == 0)
                        {
                            // ReadString takes the element's text. XmlConvert.ToBoolean accepts
                            // "true", "false", "1" or "0" and throws FormatException on anything
                            // else.
                            _Visible = XmlConvert.ToBoolean(reader.ReadString());
                        }
                        else if (String.Compare(reader.LocalName, "Color1", true) == 0)
                        {
                            _OutlineColor1 = System.Drawing.Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (String.Compare(reader.LocalName, "Color2", true) == 0)
                        {
                            _OutlineColor2 = System.Drawing.Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                        }
                        else if (String.Compare(reader.LocalName, "Thickness1", true) == 0)
                        {
                            _Thickness1 = XmlConvert.ToInt32(reader.ReadString());
                        }
                        else if (String.Compare(reader.LocalName, "Thickness2", true) == 0)
                        {
                            _Thickness2 = XmlConvert.ToInt32(reader.ReadString());
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (String.Compare(localName, reader.LocalName, true) == 0)
                        {
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        
        public void SaveToXml(XmlWriter writer, string localName)
        {
            // The wrapper is named by localName, and LoadFromXml needs that same name to know
            // where to stop. Colors are written as signed ARGB integers, so opaque white is
            // written as -1.
            writer.WriteStartElement(localName);
            writer.WriteElementString("Visible", XmlConvert.ToString(_Visible));
            writer.WriteElementString("Color1", XmlConvert.ToString(_OutlineColor1.ToArgb()));
            writer.WriteElementString("Color2", XmlConvert.ToString(_OutlineColor2.ToArgb()));
            writer.WriteElementString("Thickness1", XmlConvert.ToString(_Thickness1));
            writer.WriteElementString("Thickness2", XmlConvert.ToString(_Thickness2));
            writer.WriteEndElement();
        }
    }
}
