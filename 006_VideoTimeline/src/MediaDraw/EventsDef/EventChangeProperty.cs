/*
 * Drives one property of a shape through reflection over an event's run. BeforeStart loads the
 * shape, finds the property through FindTarget and records its start value. It does this once,
 * until AfterFinish clears the flag. Each Update reloads the shape and looks the target up again,
 * asks GetValueAt for the value at the current position, sets it and stores the shape back in the
 * layer. The property name and the value are saved as optional strings after a version number.
 */
using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Changes one public property of the shape (or, when the shape has none of that name, of
    /// its caption text) to PropertyValue. Colours (HTML5 canvas form) and numbers move there
    /// over the event; other values (text, flags, enum names) are set when the event starts.
    /// </summary>
    public class EventChangeProperty : EventBase
    {
        /// <summary>
        /// The name is matched case-insensitively against public instance properties; an empty name
        /// makes Update do nothing.
        /// </summary>
        private string _PropertyName = string.Empty;
        private string _PropertyValue = string.Empty;

        /// <summary>
        /// _Setup makes BeforeStart capture _StartValue once per run. _StartValue stays null when
        /// no writable property was found, and numbers and colours then jump straight to the end
        /// value.
        /// </summary>
        private bool _Setup;
        private object _StartValue;

        public EventChangeProperty(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Change Property";
        }

        public string PropertyName
        {
            get { return _PropertyName; }
            set { _PropertyName = value; }
        }

        public string PropertyValue
        {
            get { return _PropertyValue; }
            set { _PropertyValue = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            // Each string follows a presence byte; zero means empty and no string follows, the
            // same layout SaveToStream writes.
            _PropertyName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _PropertyValue = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            // Null and empty both write a zero flag, so a null name loads back as an empty string.
            byte flag = string.IsNullOrEmpty(_PropertyName) ? (byte)0 : (byte)1;
            writer.Write(flag);
            if (flag != 0)
                writer.Write(_PropertyName);
            flag = string.IsNullOrEmpty(_PropertyValue) ? (byte)0 : (byte)1;
            writer.Write(flag);
            if (flag != 0)
                writer.Write(_PropertyValue);
        }

        /// <summary>
        /// The object that carries the property: the shape, or its caption text shape; null when
        /// neither has a writable property of that name.
        /// </summary>
        private object FindTarget(BaseShape shape, out PropertyInfo property)
        {
            // IgnoreCase lets "opacity" match Opacity. A read-only property on the shape falls
            // through to the caption text.
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            property = shape.GetType().GetProperty(_PropertyName, flags);
            if (property != null && property.CanWrite)
                return shape;
            MediaTextExShape text = MediaDrawUtils.GetTextExShape(shape);
            if (text != null)
            {
                property = text.GetType().GetProperty(_PropertyName, flags);
                if (property != null && property.CanWrite)
                    return text;
            }
            property = null;
            return null;
        }

        public override void BeforeStart()
        {
            if (!_Setup)
            {
                // A missing shape throws before _Setup is set, so a later BeforeStart tries again.
                BaseShape shape = Layer.LoadShape(Oid);
                if (shape == null)
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                _Setup = true;
                PropertyInfo property;
                object target = FindTarget(shape, out property);
                // The value is read before any Update changes the property, so interpolation
                // starts from what the shape showed before the event.
                _StartValue = target != null ? property.GetValue(target, null) : null;
            }
            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            // The shape is reloaded on every frame. A missing shape, an empty name or no writable
            // property returns before base.Update is called.
            BaseShape shape = Layer.LoadShape(Oid);
            PropertyInfo property = null;
            object target = shape != null && !string.IsNullOrEmpty(_PropertyName) ? FindTarget(shape, out property) : null;
            if (target == null)
                return;
            object value = GetValueAt(property.PropertyType, position);
            // A null value means PropertyValue did not fit the type, and the property is left as
            // it is.
            if (value == null)
                return;
            property.SetValue(target, value, null);
            Layer.UpdateShape(Oid, shape);
            base.Update(t, position, graphics);
        }

        /// <summary>
        /// The property's value at position (0..1) of the way from its value at the start to
        /// PropertyValue; null when PropertyValue does not fit the property's type.
        /// </summary>
        private object GetValueAt(Type type, double position)
        {
            try
            {
                if (type == typeof(Color))
                {
                    Color end = MediaGlobals.GetColorFromHtml5CanvasColor(_PropertyValue);
                    Color start = _StartValue is Color ? (Color)_StartValue : end;
                    // Only colours clamp the position to 0..1; numbers use it as given, so a
                    // position outside 0..1 carries them past either end.
                    return MediaDrawUtils.InterpolateColor(start, end, Math.Max(0, Math.Min(1, position)));
                }
                if (type == typeof(string))
                    return _PropertyValue;
                // bool.Parse accepts "true" or "false" in any letter case; any other text throws
                // FormatException and ends as null.
                if (type == typeof(bool))
                    return bool.Parse(_PropertyValue);
                // Enum names match in any letter case; an unknown name throws ArgumentException
                // and ends as null.
                if (type.IsEnum)
                    return Enum.Parse(type, _PropertyValue, true);
                if (type.IsPrimitive)
                {
                    double end = double.Parse(_PropertyValue, CultureInfo.InvariantCulture);
                    double start = _StartValue != null ? Convert.ToDouble(_StartValue, CultureInfo.InvariantCulture) : end;
                    // For an int property going from 10 to "20", position 0.25 gives 12.5.
                    // Math.Round rounds half to even, so this becomes 12.
                    double value = start + (end - start) * position;
                    if (type != typeof(double) && type != typeof(float))
                        value = Math.Round(value);
                    // A rounded value too large for the property's type throws OverflowException
                    // and ends as null.
                    return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (OverflowException)
            {
            }
            // Types that fall through every branch also reach here, for example decimal or
            // DateTime, since they are not primitive.
            return null;
        }

        public override void AfterFinish()
        {
            // The next run captures a fresh start value from the shape as it stands then.
            _Setup = false;
            base.AfterFinish();
        }
    }
}
