using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Line settings for a shape; binary and XML formats each write style, color, thickness and
	/// dash style.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PenStyle
	{
		// default values
		private LineStyle _Style = LineStyle.Solid;
		private Color _Color = Color.Black;
		private float _Thickness;
		private DashStyle _DashStyle = DashStyle.Solid;
		private Pen _customPen;

		[Description("The line style for the shape.")]
		[DefaultValue(LineStyle.Solid)]
		public LineStyle Style
		{
			get { return _Style; }
			set { _Style = value; }
		}

		[Description("Color of the line")]
		public Color Color
		{
			get { return _Color; }
			set { _Color = value; }
		}

		/// <summary>
		/// Width in world units; 0 draws the thinnest line the device has.
		/// </summary>
		[Description("Thickness of the line")]
		[DefaultValue(0f)]
		public float Thickness
		{
			get { return _Thickness; }
			set { _Thickness = value; }
		}

		/// <summary>
		/// Used only when Style is UseDashStyle.
		/// </summary>
		[Description("Dash style of the line")]
		[DefaultValue(DashStyle.Solid)]
		public DashStyle DashStyle
		{
			get { return _DashStyle; }
			set { _DashStyle = value; }
		}

		/// <summary>
		/// A pen set from outside (renderers, layer styles) that draws instead of this style while
		/// it is set; it is not saved.
		/// </summary>
		[Browsable(false)]
		public Pen CustomPen
		{
			get { return _customPen; }
			set { _customPen = value; }
		}

		public PenStyle()
		{
		}

		public void CopyFrom(PenStyle source)
		{
			_Style = source._Style;
			_Color = source._Color;
			_Thickness = source._Thickness;
			_DashStyle = source._DashStyle;
		}

		/// <summary>
		/// Creates a new pen of the given width in pixels; the caller disposes it.
		/// </summary>
		public Pen CreatePen(float width)
		{
			Pen pen = new Pen(_Color, width);
			if (_Style == LineStyle.UseDashStyle)
				pen.DashStyle = _DashStyle;
			return pen;
		}

		#region Stream

		/// <summary>
		/// Load from stream
		/// </summary>
		/// <param name="reader">Binary reader</param>
		public void LoadFromStream(BinaryReader reader)
		{
			// The order style byte, ARGB int, thickness, dash byte must match SaveToStream.
			_Style = (LineStyle)reader.ReadByte();
			_Color = Color.FromArgb(reader.ReadInt32());
			_Thickness = reader.ReadSingle();
			_DashStyle = (DashStyle)reader.ReadByte();
		}

		/// <summary>
		/// Save to stream
		/// </summary>
		/// <param name="writer">Binary writer</param>
		public void SaveToStream(BinaryWriter writer)
		{
			writer.Write((byte)_Style);
			writer.Write(_Color.ToArgb());
			writer.Write(_Thickness);
			writer.Write((byte)_DashStyle);
		}

		public void LoadFromXml(XmlReader reader, string localName)
		{
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						if (String.Compare(reader.LocalName, "LineStyle", true) == 0)
						{
							_Style = (LineStyle) Enum.Parse(typeof (LineStyle), reader.ReadString(), true);
						}
						else if (String.Compare(reader.LocalName, "Color", true) == 0)
						{
							_Color = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
						}
						else if (String.Compare(reader.LocalName, "Thickness", true) == 0)
						{
							_Thickness = XmlConvert.ToSingle(reader.ReadString());
						}
						else if (String.Compare(reader.LocalName, "DashStyle", true) == 0)
						{
							_DashStyle = (DashStyle) Enum.Parse(typeof (DashStyle), reader.ReadString(), true);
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
			writer.WriteElementString("LineStyle", _Style.ToString());
			writer.WriteElementString("Color", XmlConvert.ToString(_Color.ToArgb()));
			writer.WriteElementString("Thickness", XmlConvert.ToString(_Thickness));
			writer.WriteElementString("DashStyle", _DashStyle.ToString());
			writer.WriteEndElement();
		}

		#endregion
	}
}
