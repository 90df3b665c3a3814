using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Settings of the drawing grid: whether it is shown, whether points snap to it, and whether
	/// its nodes are drawn as crosses or dots. Spacing and offset are kept by the DataSource.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GridInfo
	{
		private bool _ShowGrid;
		private bool _SnapToGrid;
		private bool _DrawAsCross;
		private Color _GridColor = Color.Silver;

		/// <summary>Loads the instance from disk</summary>
		/// <param name="reader">The <see cref="System.IO.BinaryReader" /> to use to read from the disk</param>
		public void LoadFromStream(System.IO.BinaryReader reader)
		{
			// Field order must match SaveToStream: Int16, three flag bytes, ARGB Int32.
			reader.ReadInt16();
			_ShowGrid = !(reader.ReadByte() == 0);
			_SnapToGrid = !(reader.ReadByte() == 0);
			_DrawAsCross = !(reader.ReadByte() == 0);
			_GridColor = Color.FromArgb(reader.ReadInt32());
		}

		/// <summary>Saves the instance to disk</summary>
		/// <param name="writer">The <see cref="System.IO.BinaryWriter" /> to use to write to disk</param>
		public void SaveToStream(System.IO.BinaryWriter writer)
		{
			Int16 reserved = 100;
			writer.Write(reserved);
			writer.Write(_ShowGrid ? (byte)1 : (byte)0);
			writer.Write(_SnapToGrid ? (byte)1 : (byte)0);
			writer.Write(_DrawAsCross ? (byte)1 : (byte)0);
			writer.Write(_GridColor.ToArgb());
		}

		/// <summary>
		/// Loads the instance from disk
		/// </summary>
		/// <param name="reader">The <see cref="XmlReader" /> to use to read from the disk</param>
		/// <param name="localName">Name of the tag to process</param>
		public void LoadFromXml(XmlReader reader, string localName)
		{
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element :
						if (string.Compare(reader.LocalName, "ShowGrid", true) == 0)
						{
							if (!reader.IsEmptyElement)
								_ShowGrid = XmlConvert.ToBoolean(reader.ReadString());
						}
						else if (string.Compare(reader.LocalName, "SnapToGrid", true) == 0)
						{
							if (!reader.IsEmptyElement)
								_SnapToGrid = XmlConvert.ToBoolean(reader.ReadString());
						}
						else if (string.Compare(reader.LocalName, "DrawAsCross", true) == 0)
						{
							if (!reader.IsEmptyElement)
								_DrawAsCross = XmlConvert.ToBoolean(reader.ReadString());
						}
						else if (string.Compare(reader.LocalName, "GridColor", true) == 0)
						{
							if (!reader.IsEmptyElement)
								_GridColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
						}
						break;

					case XmlNodeType.EndElement :
						if (string.Compare(localName, reader.LocalName, true) == 0)
							return;
						break;
				}
			}
		}

		/// <summary>
		/// Saves the instance to disk
		/// </summary>
		/// <param name="writer">The <see cref="XmlWriter" /> to use to write to disk</param>
		/// <param name="localName">Name of the tag to process</param>
		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);
			writer.WriteElementString("ShowGrid", XmlConvert.ToString(_ShowGrid));
			writer.WriteElementString("SnapToGrid", XmlConvert.ToString(_SnapToGrid));
			writer.WriteElementString("DrawAsCross", XmlConvert.ToString(_DrawAsCross));
			writer.WriteElementString("GridColor", XmlConvert.ToString(_GridColor.ToArgb()));
			writer.WriteEndElement();
		}

		/// <summary>
		/// Defines if the grid is painted
		/// </summary>
		[DefaultValue(false), Description("Defines if the grid is painted.")]
		public bool ShowGrid
		{
			get { return _ShowGrid; }
			set { _ShowGrid = value; }
		}

		/// <summary>
		/// Defines if input points are moved to the nearest grid node
		/// </summary>
		[DefaultValue(false), Description("Defines if input points snap to the grid.")]
		public bool SnapToGrid
		{
			get { return _SnapToGrid; }
			set { _SnapToGrid = value; }
		}

		/// <summary>
		/// Grid nodes are drawn as small crosses instead of dots
		/// </summary>
		[DefaultValue(false), Description("Draws the grid nodes as crosses.")]
		public bool DrawAsCross
		{
			get { return _DrawAsCross; }
			set { _DrawAsCross = value; }
		}

		/// <summary>
		/// The color of the grid
		/// </summary>
		[Description("The color of the grid.")]
		public Color GridColor
		{
			get { return _GridColor; }
			set { _GridColor = value; }
		}
	}
}
