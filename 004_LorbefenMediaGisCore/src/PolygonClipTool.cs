using System;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// The PolygonClipTool provides settings for clipping operations.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PolygonClipTool
	{
		/// <summary>
		/// A new tool starts as a union that keeps the original shapes.
		/// </summary>
		private PolygonClipOperation _operation = PolygonClipOperation.Union;
		private bool _preserveOriginals = true;
		
		/// <summary>
		/// Gets or sets the operation.
		/// </summary>
		/// <value>Specifies the kind of operation to do.</value>
		[Description("Defines the current kind of clipping _operation to do.")]
		public PolygonClipOperation Operation
		{
			get
			{
				return _operation;
			}
			set
			{
				_operation = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the original shapes are preserved.
		/// </summary>
		/// <value>Set to true to preserve the original shape after clipping.</value>
		[Description("Set to true in order to preserve original shapes after clipping.")]
		public bool PreserveOriginals
		{
			get
			{
				return _preserveOriginals;
			}
			set
			{
				_preserveOriginals = value;
			}
		}

        /// <summary>
        /// Copies the given source 
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(PolygonClipTool source)
        {
            _operation = source._operation;
            _preserveOriginals = source._preserveOriginals;
        }

        /// <summary>
        /// Loads the PolygonClipTool object  from a stream.
        /// </summary>
        /// <param name="r"></param>
        public void LoadFromStream(BinaryReader r)
        {
            // The operation is stored as one byte, and the enum values 1 to 4 fit in it. This must
            // mirror the write order in SaveToStream.
            _operation = (PolygonClipOperation)r.ReadByte();
            _preserveOriginals = r.ReadBoolean();
        }

        /// <summary>
        /// Saves the PolygonClipTool object to a stream.
        /// </summary>
        /// <param name="w"></param>
        public void SaveToStream(BinaryWriter w)
        {
            w.Write((byte)this.Operation);
            w.Write(this.PreserveOriginals);
        }

        /// <summary>
        /// Loads the PolygonClipTool object from XML.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="localName"></param>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            // Reads child elements in any order until the end tag named localName. Unknown
            // elements are ignored, and a missing field keeps its current value.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            if (string.Compare(reader.LocalName, "Operation", true) == 0)
                            {
                                // Element names and enum text are matched without regard to case.
                                // Enum.Parse throws on a name it does not recognise.
                                this._operation = (PolygonClipOperation)Enum.Parse(typeof(PolygonClipOperation), reader.ReadString(), true);
                            }
                            else if (string.Compare(reader.LocalName, "PreserveOriginals", true) == 0)
                            {
                                this.PreserveOriginals = XmlConvert.ToBoolean(reader.ReadString());
                            }
                            break;
                        }
                    case XmlNodeType.EndElement:
                        {
                            // we expect to pretty much end at the first node...
                            if (string.Compare(localName, reader.LocalName, true) == 0)
                                return;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Saves the PolygonClipTool object to XML.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        public void SaveToXml(XmlWriter writer, string localName)
        {
            // The element names written here must be the ones LoadFromXml looks for.
            writer.WriteStartElement(localName);
            writer.WriteElementString("Operation", this.Operation.ToString());
            writer.WriteElementString("PreserveOriginals", XmlConvert.ToString(this.PreserveOriginals));
            writer.WriteEndElement();
        }

	}
}
