/*
 * A list of doubles that reads and writes itself as a count-prefixed binary block or as a run of
 * Value XML elements, and whose shadowing indexer tolerates bad indices: reads outside the range
 * yield 0, and writes past the end grow the list with zeros through SetCount.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Lorbefen.MediaGis.Core
{
	public class DoubleList : List<double>
	{
		public DoubleList()
		{
		}

		public DoubleList(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Uses the base indexer, so unlike this[] an out-of-range index throws here.
		/// </summary>
		public void Exchange(int index1, int index2)
		{
			double temp = base[index1];
			base[index1] = base[index2];
			base[index2] = temp;
		}

		public void LoadFromStream(BinaryReader reader)
		{
			this.Clear();

			// The binary layout is an Int32 count followed by that many doubles, the same order
			// SaveToStream writes.
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				this.Add(reader.ReadDouble());
			}
		}

		public void LoadFromXml(XmlReader reader, string localName)
		{
			this.Clear();

			// Reads until the closing tag named localName, compared ignoring case; each Value
			// element inside adds one number and other elements are skipped.
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.EndElement)
				{
					if (string.Compare(localName, reader.LocalName, true) == 0)
						break;
				}

				else if (reader.NodeType == XmlNodeType.Element)
				{
					if (string.Compare(reader.LocalName, "Value", true) == 0)
					{
						this.Add(XmlConvert.ToDouble(reader.ReadString()));
					}
				}
			}
		}

		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);

			for (int i = 0; i < this.Count; i++)
			{
				writer.WriteElementString("Value", XmlConvert.ToString(base[i]));
			}
			writer.WriteEndElement();
		}

		public void SaveToStream(BinaryWriter writer)
		{
			int count = this.Count;
			writer.Write(count);

			for (int i = 0; i < count; i++)
			{
				double d = this[i];
				writer.Write(d);
			}
		}

		public void SetCount(int value)
		{
			if (value < 0)
				return;

			if (value > this.Capacity)
				this.Capacity = value;

			if (value < this.Count)
				this.RemoveRange(value, this.Count - value);

			else if (this.Count < value)
			{
				int oldCount = this.Count;
				for (int i = oldCount; i < value; i++)
					Add(0);
			}
		}

		/// <summary>
		/// Hides the List indexer only for callers holding a DoubleList reference. Example: with
		/// Count 3, setting this[5] = 7 calls SetCount(6) and leaves [a, b, c, 0, 0, 7].
		/// </summary>
		new public double this[int index]
		{
			get
			{
				if ((index < 0) || (index >= this.Count))
					return 0;
				return base[index];
			}
			set
			{
				if (index < 0)
					return;

				if (index > (this.Count - 1))
					SetCount(index + 1);

				base[index] = value;
			}
		}
	}
}
