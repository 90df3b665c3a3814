/*
 * Holds a symbol index and height for a shape, and copies them from another instance or moves them
 * through a binary stream or XML. The binary layout is an Int16 index followed by a double height.
 * The XML layout is one element named localName with Index and Height children.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Marker settings for a shape: the index of the symbol in Globals.Symbols and its height in
	/// world units.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SymbolStyle
	{
		private short _Index;
		private double _Height;

		[Description("Index of the symbol in the symbols table.")]
		[DefaultValue((short)0)]
		public short Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		[Description("Height of the symbol.")]
		[DefaultValue(0.0)]
		public double Height
		{
			get { return _Height; }
			set { _Height = value; }
		}

		public SymbolStyle()
		{
		}

		public void CopyFrom(SymbolStyle source)
		{
			_Index = source._Index;
			_Height = source._Height;
		}

		#region Stream

		public void LoadFromStream(BinaryReader reader)
		{
			// Reads in the order SaveToStream writes; a different order would misread this and
			// every later field.
			_Index = reader.ReadInt16();
			_Height = reader.ReadDouble();
		}

		public void SaveToStream(BinaryWriter writer)
		{
			writer.Write(_Index);
			writer.Write(_Height);
		}

		public void LoadFromXml(XmlReader reader, string localName)
		{
			// Child names are matched without regard to case; unknown elements are skipped.
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						if (String.Compare(reader.LocalName, "Index", true) == 0)
						{
							_Index = XmlConvert.ToInt16(reader.ReadString());
						}
						else if (String.Compare(reader.LocalName, "Height", true) == 0)
						{
							_Height = XmlConvert.ToDouble(reader.ReadString());
						}
						break;
					case XmlNodeType.EndElement:
						// Returns at the closing tag of localName, so the reader stops after this
						// element's content.
						if (String.Compare(localName, reader.LocalName, true) == 0) return;
						break;
				}
			}
		}

		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);
			// XmlConvert writes text that does not depend on culture, as LoadFromXml expects when
			// it parses.
			writer.WriteElementString("Index", XmlConvert.ToString(_Index));
			writer.WriteElementString("Height", XmlConvert.ToString(_Height));
			writer.WriteEndElement();
		}

		#endregion
	}
}
