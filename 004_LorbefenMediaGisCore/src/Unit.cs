using System;
using System.Xml;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Non-negative length paired with the coordinate system it is measured in; both setters and
    /// constructors reject negative values.
    /// </summary>
    public struct Unit
    {
        private UnitType _unitType;
        private Double _value;

        public UnitType UnitType
        {
            get
            {
                return _unitType;
            }
            set
            {
                _unitType = value;
            }
        }
        /// <summary>
        /// The value of the unit. The default is 0.
        /// </summary>
        public Double Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Zero is allowed; only values below zero throw.
                if (value < 0D)
                    throw new ArgumentException();
                _value = value;
            }
        }
        /// <summary>
        /// Declares and initializes an instance of Unit.
        /// </summary>
        /// <param name="value">A Double value that indicates the unit's initial value in World coordinates.</param>
        /// <exception cref="ArgumentException">Value is negative.</exception>
        public Unit(Double value)
        {
            if (value < 0D)
                throw new ArgumentException();
            _unitType = UnitType.World;
            // Math.Abs is a no-op here because negatives already threw above.
            _value = Math.Abs(value);
        }
        /// <summary>
        /// Declares and initializes an instance of Unit.
        /// </summary>
        /// <param name="value">A Double value that indicates the unit's initial value in its native coordinate system.</param>
        /// <param name="unitType">A UnitType enumeration value that indicates the Unit's units.</param>
        /// <exception cref="ArgumentException">Value is negative.</exception>
        public Unit(Double value, UnitType unitType)
        {
            if (value < 0D)
                throw new ArgumentException();
            _unitType = unitType;
            _value = Math.Abs(value);
        }
        /// <summary>
        /// A fresh zero-length World unit on every call.
        /// </summary>
        public static Unit Empty
        {
            get
            {
                return new Unit(0D, UnitType.World);
            }
        }
        public override bool Equals(object obj)
        {
            if (!(obj is Unit))
                return false;
            // Units are equal only when both type and value match, so 5 World differs from 5 in
            // another unit type.
            if (UnitType == ((Unit)obj).UnitType)
                return (Value == ((Unit)obj).Value);
            return false;
        }
        public override int GetHashCode()
        {
            // Hashes only the value; units that differ just by type share a hash code, which stays
            // consistent with Equals.
            return _value.GetHashCode();
        }
        /// <summary>
        /// Reads a binary Unit object from the current stream. The stream then points to the next byte after the Unit.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            // Reads the double first and then one byte for the type, mirroring SaveToStream;
            // swapping the order would corrupt every later field in the stream.
            _value = reader.ReadDouble();
            // The byte is cast without a range check, so an unknown byte yields an undefined
            // UnitType value.
            _unitType = (UnitType)(reader.ReadByte());
        }
        /// <summary>
        /// Reads Unit from its XML representation.
        /// </summary>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            // Reading bypasses the Value setter, so a negative number in the XML is stored without
            // the usual check.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Element names match case-insensitively; elements with other names are
                        // skipped and the loop keeps reading.
                        if (String.Compare(reader.LocalName, "Value", true) == 0)
                            _value = XmlConvert.ToDouble(reader.ReadString());
                        else if (String.Compare(reader.LocalName, "UnitType", true) == 0)
                            _unitType = (UnitType)Enum.Parse(typeof(UnitType), reader.ReadString(), true);
                        break;
                    case XmlNodeType.EndElement:
                        // Stops at the end tag named by localName, which must be the name the Unit
                        // was saved under; without a match the reader runs to the end of input.
                        if (String.Compare(localName, reader.LocalName, true) == 0)
                            return;
                        break;
                }
            }
        }
        /// <summary>
        /// Renders the Unit as XML.
        /// </summary>
        public void SaveToXml(XmlWriter writer, string localName)
        {
            writer.WriteStartElement(localName);
            // XmlConvert writes the value culture-invariantly so LoadFromXml can parse it back.
            writer.WriteElementString("Value", XmlConvert.ToString(_value));
            writer.WriteElementString("UnitType", _unitType.ToString());
            writer.WriteEndElement();
        }
        /// <summary>
        /// Writes the current instance as a stream of bytes.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            writer.Write(_value);
            // The type is stored as a single byte, so only enum values 0 to 255 round-trip.
            byte unit = (byte)_unitType;
            writer.Write(unit);
        }
    }
}
