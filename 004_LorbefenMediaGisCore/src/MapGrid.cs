using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Represents the screen grid
	/// </summary>
	public class MapGrid
	{
		private PointReal _Step = new PointReal(1, 1);
		private Color _Color;
		private bool _Show;
		
		/// <summary>Loads the instance from disk</summary>
		/// <param name="reader">The <see cref="System.IO.BinaryReader" /> to use to read from the disk</param>    
		public void LoadFromStream(System.IO.BinaryReader reader)
		{
			// The leading Int16 is written as a fixed value by SaveToStream and is read only to
			// keep the fields that follow in step.
			reader.ReadInt16();
			_Color = Color.FromArgb(reader.ReadInt32());
			// Any nonzero byte reads as true, so only 0 means hidden.
			_Show = !(reader.ReadByte() == 0);
			_Step.LoadFromStream(reader);
		}


		/// <summary>Saves the instance to disk</summary>
		/// <param name="writer">The <see cref="System.IO.BinaryWriter" /> to use to write to disk</param>    
		public void SaveToStream(System.IO.BinaryWriter writer)
		{
			// Field order here must match LoadFromStream exactly: Int16, ARGB Int32, one show
			// byte, then the step.
			Int16 reserved = 100;
			writer.Write(reserved);
			writer.Write(_Color.ToArgb());
			byte show = _Show ? (byte)1 : (byte)0;
			writer.Write(show);
			_Step.SaveToStream(writer);
		}
		
		/// <summary>
		/// Loads the instance from disk
		/// </summary>
		/// <param name="reader">The <see cref="XmlReader" /> to use to read from the disk</param>
		/// <param name="localName">Name of the tag to process</param>
		public void LoadFromXml(XmlReader reader, string localName)
		{
			// Reads until the end tag named by localName, so the reader is left just past this
			// object's element; unknown elements are skipped.
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element :

						if (string.Compare(reader.LocalName, "Color", true) == 0)
						{
							// An empty element keeps the current value instead of failing on an
							// empty string.
							if (!reader.IsEmptyElement)
								_Color = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
						}

						else if (string.Compare(reader.LocalName, "Show", true) == 0)
						{
							if (!reader.IsEmptyElement)
								_Show = XmlConvert.ToBoolean(reader.ReadString());
						}

						else if (string.Compare(reader.LocalName, "Step", true) == 0)
						{
							if (!reader.IsEmptyElement)
								_Step.LoadFromXml(reader, "Step");
						}

						break;

					case XmlNodeType.EndElement :
						// Tag names are compared case-insensitively, matching the element checks
						// above.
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
			writer.WriteElementString("Color", XmlConvert.ToString(_Color.ToArgb()));
			writer.WriteElementString("Show", XmlConvert.ToString(_Show));
			_Step.SaveToXml(writer, "Step");
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// The color of the screen grid
		/// </summary>
		[Description("The color of the screen grid.")]
		public Color Color
		{
			get
			{
				return _Color;
			}
			set
			{
				_Color = value;	
			}
		}

		private void ResetColor()
		{
			_Color = Color.Black;
		}
		
		/// <summary>
		/// Designer serialization pairs with ResetColor: only a colour other than Black is written,
		/// so Black acts as the default.
		/// </summary>
		private bool ShouldSerializeColor()
		{
			return (_Color != Color.Black);
		}
		
		/// <summary>
		/// Defines if the screen grid is painted on the map
		/// </summary>
		[DefaultValue(false), Description("Defines if the screen grid is painted on the map.")]
		public bool Show
		{
			get 
			{
				return _Show;
			}
			set 
			{
				_Show = value;
			}
		}

		/// <summary>
		/// Horizontal and vertical amount of separation
		/// </summary>
		[Description("Horizontal and vertical amount of separation.")]
		public PointReal Step
		{
			get 
			{
				return _Step;
			}
			set 
			{
				_Step = value;
			}
		}

		private void ResetStep()
		{
			_Step = new PointReal(1, 1);
		}
		
		/// <summary>
		/// Only a step other than (1, 1) is serialized, matching the value set by ResetStep and the
		/// field initializer.
		/// </summary>
		private bool ShouldSerializeStep()
		{
			return (_Step.X != 1 || _Step.Y != 1);
		}
		
	}
}
