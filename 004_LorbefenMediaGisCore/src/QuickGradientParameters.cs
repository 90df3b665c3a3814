/*
 * Holds the settings for a quick gradient fill (gradient style, linear direction, radial position
 * and end colour) and moves them between instances, a binary stream and XML. The binary form is
 * three single bytes for the enum values followed by the colour as a 32-bit ARGB integer, so
 * LoadFromStream must read in exactly the order SaveToStream writes. The XML form is a wrapper
 * element named by the caller with four child elements. LoadFromXml reads children until it
 * reaches that wrapper's end tag.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;

namespace Lorbefen.MediaGis.Core 
{
    public class QuickGradientParameters
    {
        private GradientStyle _GradientStyle;
        private QuickGradientLinearDirection _QuickGradientLinearDirection;
        private QuickGradientRadialPosition _QuickGradientRadialPosition;
        /// <summary>
        /// The end colour starts as white until it is set or loaded; the three enum fields start at
        /// their zero value.
        /// </summary>
        private Color _ToColor = Color.White;

        public GradientStyle GradientStyle { get { return _GradientStyle; } set { _GradientStyle = value; } }

        public QuickGradientLinearDirection QuickGradientLinearDirection { get { return _QuickGradientLinearDirection; } set { _QuickGradientLinearDirection = value; } }
        public QuickGradientRadialPosition QuickGradientRadialPosition { get { return _QuickGradientRadialPosition; } set { _QuickGradientRadialPosition = value; } }

        public Color ToColor { get { return _ToColor; } set { _ToColor = value; } }

        /// <summary>
        /// Copies all four settings by value from the source; a null source throws
        /// NullReferenceException.
        /// </summary>
        public void CopyFrom(QuickGradientParameters source) 
        {
            _GradientStyle = source._GradientStyle;
            _QuickGradientLinearDirection = source._QuickGradientLinearDirection;
            _QuickGradientRadialPosition = source._QuickGradientRadialPosition;
            _ToColor = source._ToColor;
        }

        /// <summary>
        /// The field order must match SaveToStream: style, direction and position bytes, then a
        /// four-byte ARGB colour, seven bytes in all.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            _GradientStyle = (GradientStyle)reader.ReadByte();
            _QuickGradientLinearDirection = (QuickGradientLinearDirection)reader.ReadByte();
            _QuickGradientRadialPosition = (QuickGradientRadialPosition)reader.ReadByte();
            _ToColor = Color.FromArgb(reader.ReadInt32());
        }

        /// <summary>
        /// Reads nodes until an end element whose name matches localName, compared
        /// case-insensitively, so the reader should start on or inside the wrapper element. Child
        /// names and enum text are matched case-insensitively, and unknown elements are skipped. If
        /// the matching end tag never appears, the loop consumes the rest of the document.
        /// </summary>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            if (string.Compare(reader.LocalName, "GradientStyle", true) == 0)
                            {
                                _GradientStyle = (GradientStyle)Enum.Parse(typeof(GradientStyle), reader.ReadString(), true);
                            }
                            else if (string.Compare(reader.LocalName, "LinearGradientDirection", true) == 0)
                            {
                                _QuickGradientLinearDirection = (QuickGradientLinearDirection)Enum.Parse(typeof(QuickGradientLinearDirection), reader.ReadString(), true);
                            }
                            else if (string.Compare(reader.LocalName, "RadialGradientPosition", true) == 0)
                            {
                                _QuickGradientRadialPosition = (QuickGradientRadialPosition)Enum.Parse(typeof(QuickGradientRadialPosition), reader.ReadString(), true);
                            }
                            else if (string.Compare(reader.LocalName, "ToColor", true) == 0)
                            {
                                // The colour is stored as the signed decimal ARGB value, so opaque
                                // white (0xFFFFFFFF) appears as -1.
                                _ToColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                            }
                            break;

                        }
                    case XmlNodeType.EndElement:
                        {
                            if (string.Compare(localName, reader.LocalName, true) == 0)
                            {
                                return;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The child element names written here must match the names LoadFromXml looks for.
        /// </summary>
        public void SaveToXml(XmlWriter writer, string localName)
        {
            writer.WriteStartElement(localName);
            writer.WriteElementString("GradientStyle", _GradientStyle.ToString());
            writer.WriteElementString("LinearGradientDirection", _QuickGradientLinearDirection.ToString());
            writer.WriteElementString("RadialGradientPosition", _QuickGradientRadialPosition.ToString());
            writer.WriteElementString("ToColor", XmlConvert.ToString(_ToColor.ToArgb()));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Each enum is written as one byte, mirroring the reads in LoadFromStream.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            byte b = (byte)_GradientStyle;
            writer.Write(b);

            b = (byte)_QuickGradientLinearDirection;
            writer.Write(b);

            b = (byte)_QuickGradientRadialPosition;
            writer.Write(b);

            writer.Write(_ToColor.ToArgb());
        }
    }
}
