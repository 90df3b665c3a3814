using System;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A point in world coordinates. X and Y are plain fields so they can be passed by ref/out.
	/// </summary>
	public struct PointReal
	{
		public double X;
		public double Y;

		public PointReal(double x, double y)
		{
			X = x;
			Y = y;
		}

		public static PointReal Empty
		{
			get
			{
				return new PointReal(0, 0);
			}
		}

		/// <summary>
		/// Marks "no point", the same value as Globals.INVALID_POINT.
		/// </summary>
		public static PointReal Invalid
		{
			get
			{
				return new PointReal(Globals.MINCOORD, Globals.MINCOORD);
			}
		}

		public bool IsInvalid()
		{
			return (X == Globals.MINCOORD) && (Y == Globals.MINCOORD);
		}

		public bool IsEqualTo(PointReal p)
		{
			return (X == p.X) && (Y == p.Y);
		}

		/// <summary>
		/// Equal within the same tolerance as Globals.FuzzEqualPoint2D.
		/// </summary>
		public bool IsFuzzEqualTo(PointReal p)
		{
			return Globals.FuzzEqualPoint2D(this, p);
		}

		public void LoadFromStream(BinaryReader reader)
		{
			X = reader.ReadDouble();
			Y = reader.ReadDouble();
		}

		public void SaveToStream(BinaryWriter writer)
		{
			writer.Write(X);
			writer.Write(Y);
		}

		public void LoadFromXml(XmlReader reader, string localName)
		{
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.EndElement)
				{
					if (string.Compare(localName, reader.LocalName, true) == 0)
						break;
				}
				else if (reader.NodeType == XmlNodeType.Element)
				{
					if (string.Compare(reader.LocalName, "X", true) == 0)
						X = XmlConvert.ToDouble(reader.ReadString());
					else if (string.Compare(reader.LocalName, "Y", true) == 0)
						Y = XmlConvert.ToDouble(reader.ReadString());
				}
			}
		}

		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);
			writer.WriteElementString("X", XmlConvert.ToString(X));
			writer.WriteElementString("Y", XmlConvert.ToString(Y));
			writer.WriteEndElement();
		}

		public static bool operator ==(PointReal p1, PointReal p2)
		{
			return (p1.X == p2.X) && (p1.Y == p2.Y);
		}

		public static bool operator !=(PointReal p1, PointReal p2)
		{
			return (p1.X != p2.X) || (p1.Y != p2.Y);
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ (Y.GetHashCode() << 1);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is PointReal))
				return false;
			return this == (PointReal)obj;
		}

		/// <summary>
		/// The coordinates as text, e.g. for the clipboard.
		/// </summary>
		public override string ToString()
		{
			return X.ToString() + "; " + Y.ToString();
		}
	}
}
