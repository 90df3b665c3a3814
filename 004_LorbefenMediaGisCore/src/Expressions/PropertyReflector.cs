using System;
using System.Reflection;

namespace Lorbefen.MediaGis.Core.Expressions
{
    /// <summary>
    /// Reads public properties by a dotted path ("Size.Width"), one member per step, keeping the
    /// looked-up PropertyInfo of every type and name in a cache.
    /// </summary>
    public class PropertyReflector
    {
        private readonly PropertyInfoCache propertyInfoCache = new PropertyInfoCache();

        /// <summary>
        /// Walks the path from target; a null met on the way gives null. An unknown member throws
        /// ArgumentException.
        /// </summary>
        public object GetValue(object target, string propertyName)
        {
            object value = target;
            foreach (string name in propertyName.Split('.'))
            {
                if (value == null)
                    return null;
                value = GetPropertyInfo(value.GetType(), name).GetValue(value, null);
            }
            return value;
        }

        /// <summary>
        /// The declared type found at the end of the path, starting from targetType.
        /// </summary>
        public Type GetType(Type targetType, string propertyName)
        {
            Type type = targetType;
            foreach (string name in propertyName.Split('.'))
                type = GetPropertyInfo(type, name).PropertyType;
            return type;
        }

        private PropertyInfo GetPropertyInfo(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (!propertyInfoCache.ContainsKey(key))
            {
                PropertyInfo info = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (info == null)
                    throw new ArgumentException(string.Format("{0} has no property {1}", type.Name, name));
                propertyInfoCache.Add(key, info);
            }
            return propertyInfoCache[key];
        }
    }
}
