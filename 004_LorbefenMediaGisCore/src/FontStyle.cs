using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Text settings for a shape: font face, bold/italic/underline/strikeout flags and the brush
	/// that fills the glyphs. The height is kept by the shape, not here.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FontStyle
	{
		// default values
		private string _Name = "Arial";
		private System.Drawing.FontStyle _Style = System.Drawing.FontStyle.Regular;
		private BrushStyle _BrushStyle = new BrushStyle();

		[Description("Name of the font face.")]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		[Description("Bold, italic, underline and strikeout flags.")]
		[DefaultValue(System.Drawing.FontStyle.Regular)]
		public System.Drawing.FontStyle Style
		{
			get { return _Style; }
			set { _Style = value; }
		}

		[Description("Fill of the text.")]
		public BrushStyle BrushStyle
		{
			get { return _BrushStyle; }
		}

		public FontStyle()
		{
		}

		public void CopyFrom(FontStyle source)
		{
			_Name = source._Name;
			_Style = source._Style;
			_BrushStyle.CopyFrom(source._BrushStyle);
		}

		/// <summary>
		/// Creates a font of this face and style with the given height in pixels; the caller
		/// disposes it.
		/// </summary>
		public Font CreateFont(float pixelHeight)
		{
			return new Font(String.IsNullOrEmpty(_Name) ? "Arial" : _Name, pixelHeight, _Style, GraphicsUnit.Pixel);
		}

		#region Stream

		/// <summary>
		/// Load from stream
		/// </summary>
		/// <param name="reader">Binary reader</param>
		public void LoadFromStream(BinaryReader reader)
		{
			// The order name, style int, brush must match SaveToStream.
			_Name = reader.ReadString();
			_Style = (System.Drawing.FontStyle)reader.ReadInt32();
			_BrushStyle.LoadFromStream(reader);
		}

		/// <summary>
		/// Save to stream
		/// </summary>
		/// <param name="writer">Binary writer</param>
		public void SaveToStream(BinaryWriter writer)
		{
			writer.Write(_Name ?? String.Empty);
			writer.Write((int)_Style);
			_BrushStyle.SaveToStream(writer);
		}

		public void LoadFromXml(XmlReader reader, string localName)
		{
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						if (String.Compare(reader.LocalName, "Name", true) == 0)
						{
							_Name = reader.ReadString();
						}
						else if (String.Compare(reader.LocalName, "Style", true) == 0)
						{
							_Style = (System.Drawing.FontStyle) Enum.Parse(typeof (System.Drawing.FontStyle), reader.ReadString(), true);
						}
						else if (String.Compare(reader.LocalName, "BrushStyle", true) == 0)
						{
							_BrushStyle.LoadFromXml(reader, "BrushStyle");
						}
						break;
					case XmlNodeType.EndElement:
						if (String.Compare(localName, reader.LocalName, true) == 0) return;
						break;
				}
			}
		}

		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);
			writer.WriteElementString("Name", _Name ?? String.Empty);
			writer.WriteElementString("Style", _Style.ToString());
			_BrushStyle.SaveToXml(writer, "BrushStyle");
			writer.WriteEndElement();
		}

		#endregion
	}
}
