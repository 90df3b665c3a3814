/*
 * A timeline event that animates one public property of one filter inside a
 * MediaImageFiltersShape, found by filter Id and property name. BeforeStart must run first: it
 * loads the shape from the layer and clears the cached start value. On the first run only, it
 * throws ArgumentException if the shape is missing or of another type. Each Update then finds the
 * filter and property, interpolates from the start value toward PropertyValue by position, writes
 * the result back by reflection and hands the shape back to the layer. The target is serialized
 * with a one-byte type tag so it reads back as the same numeric type or Color.
 */
using System;
using Lorbefen.MediaGis.Core;
using System.IO;
using VideoTimeline.MediaDraw.Shapes;
using System.Reflection;
using VideoTimeline.ImageFilter;
using System.Windows.Forms;
using System.Drawing;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventImageFilterPropertyValue : EventBase
    {
        /// <summary>
        /// Matched against each filter's Id ignoring case, while PropertyName is looked up by
        /// reflection and must match exactly.
        /// </summary>
        public string FilterId { get; set; }
        public string PropertyName { get; set; }
        /// <summary>
        /// Target value: Update handles double, long, int, short, byte and Color properties,
        /// converting this value to the property's type.
        /// </summary>
        public object PropertyValue { get; set; }

        public EventImageFilterPropertyValue(Layer layer, int oid) : base(layer, oid) { }

        protected override string GetDescription()
        {
            return string.Format("Change Filter Id : {0}, Property: [{1}], Value : [{2}]", FilterId, PropertyName, PropertyValue);
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // The version is read to keep the stream position in step with SaveToStream, but it
            // does not change the layout that follows.
            ushort version = reader.ReadUInt16();
            // Each string is preceded by a flag byte, and a zero flag loads as an empty string, so
            // a null name that was saved comes back empty.
            FilterId = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            PropertyName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;

            FilterPropertyType propType = (FilterPropertyType)reader.ReadByte();
            PropertyValue = null;

            // A tag outside these six cases leaves PropertyValue null.
            switch (propType)
            {
                case FilterPropertyType.Double:
                    PropertyValue = reader.ReadDouble();
                    break;
                case FilterPropertyType.Long:
                    PropertyValue = reader.ReadInt64();
                    break;
                case FilterPropertyType.Integer:
                    PropertyValue = reader.ReadInt32();
                    break;
                case FilterPropertyType.Short:
                    PropertyValue = reader.ReadInt16();
                    break;
                case FilterPropertyType.Byte:
                    PropertyValue = reader.ReadByte();
                    break;
                case FilterPropertyType.Color:
                    PropertyValue = Color.FromArgb(reader.ReadInt32());
                    break;
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            UInt16 version = 100;
            writer.Write(version);

            byte valid = !string.IsNullOrEmpty(FilterId) ? (byte)1 : (byte)0;
            writer.Write(valid);
            if (valid != 0)
            {
                writer.Write(FilterId);
            }

            valid = !string.IsNullOrEmpty(PropertyName) ? (byte)1 : (byte)0;
            writer.Write(valid);
            if (valid != 0)
            {
                writer.Write(PropertyName);
            }

            // Values of any other type, including null, are saved as the integer 0, and
            // PropertyValue itself is replaced with 0 here.
            FilterPropertyType propType = FilterPropertyType.Integer;

            if (PropertyValue is double)
                propType = FilterPropertyType.Double;
            else if (PropertyValue is long)
                propType = FilterPropertyType.Long;
            else if (PropertyValue is int)
                propType = FilterPropertyType.Integer;
            else if (PropertyValue is short)
                propType = FilterPropertyType.Short;
            else if (PropertyValue is byte)
                propType = FilterPropertyType.Byte;
            else if (PropertyValue is Color)
                propType = FilterPropertyType.Color;
            else
                PropertyValue = 0;

            valid = (byte)propType;
            writer.Write(valid);

            switch (propType)
            {
                case FilterPropertyType.Double:
                    writer.Write((double)PropertyValue);
                    break;
                case FilterPropertyType.Long:
                    writer.Write((Int64)PropertyValue);
                    break;
                case FilterPropertyType.Integer:
                    writer.Write((Int32)PropertyValue);
                    break;
                case FilterPropertyType.Short:
                    writer.Write((Int16)PropertyValue);
                    break;
                case FilterPropertyType.Byte:
                    writer.Write((byte)PropertyValue);
                    break;
                case FilterPropertyType.Color:
                    writer.Write(((Color)PropertyValue).ToArgb());
                    break;
            }
        }

        /// <summary>
        /// Hold the shape reloaded by each BeforeStart, the type-check flag, and the property value
        /// cached on the first Update after a start.
        /// </summary>
        BaseShape _Shape;
        bool _Setup;
        object _StartValue;

        public override void BeforeStart()
        {
            _Shape = Layer.LoadShape(Oid);
            _StartValue = null;
            // _Setup is never cleared in this class, so the type check runs only on the first
            // start of this instance.
            if (_Setup == false)
            {
                _Setup = true;

                if (_Shape == null
                    || (_Shape is MediaImageFiltersShape) == false)
                {
                    throw new ArgumentException(string.Format("Shape not found or shape is not of the correct type {0}.{1}", Layer.Name, Oid));
                }
            }

            base.BeforeStart();
        }

        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {

            // Relies on BeforeStart having loaded and checked the shape.
            MediaImageFiltersShape mediaImageFilterShape = (MediaImageFiltersShape)_Shape;

            // look for filter
            ImageFilterParams param = null;
            foreach (var f in mediaImageFilterShape.FilterParameters)
                if (string.Compare(f.Id, FilterId, true) == 0)
                {
                    param = f;
                    break;
                }

            // A missing filter, or a property name not found on its type, ends the update without
            // changing anything.
            if (param == null)
                return;

            Type paramType = param.GetType();
            PropertyInfo pi = paramType.GetProperty(PropertyName);

            if (pi == null)
                return;

            // Each update interpolates from the property's value as first read after start.
            // Example for a double going 0 to 10: position 0.5 sets 5, then
            // position 0.6 sets 0 + (10 - 0) * 0.6 = 6.
            var originval = _StartValue ?? (_StartValue = pi.GetValue(param, null));

            // Integer types are computed in double and cast back, truncating toward zero: going
            // from 0 to 10 at position 0.55 gives 5.5, stored as 5. A property of any other type
            // gets its start value written back unchanged.
            if (pi.PropertyType.Equals(typeof(double)))
                originval = (double)((Convert.ToDouble(PropertyValue) - Convert.ToDouble(originval)) * position + Convert.ToDouble(originval));
            else if (pi.PropertyType.Equals(typeof(Int64)))
                originval = (Int64)((Convert.ToInt64(PropertyValue) - Convert.ToInt64(originval)) * position + Convert.ToInt64(originval));
            else if (pi.PropertyType.Equals(typeof(Int32)))
                originval = (Int32)((Convert.ToInt32(PropertyValue) - Convert.ToInt32(originval)) * position + Convert.ToInt32(originval));
            else if (pi.PropertyType.Equals(typeof(Int16)))
                originval = (Int16)((Convert.ToInt16(PropertyValue) - Convert.ToInt16(originval)) * position + Convert.ToInt16(originval));
            else if (pi.PropertyType.Equals(typeof(byte)))
                originval = (byte)((Convert.ToByte(PropertyValue) - Convert.ToByte(originval)) * position + Convert.ToByte(originval));
            else if (pi.PropertyType.Equals(typeof(Color)))
                originval = MediaDrawUtils.InterpolateColor((Color)originval, (Color)PropertyValue, position);

            pi.SetValue(param, originval, null);

            // Passes the modified shape back to the layer under the same Oid once the filter
            // parameter has changed.
            Layer.UpdateShape(Oid, _Shape);

            base.Update(ts, position, graphics);
        }
    }
}
