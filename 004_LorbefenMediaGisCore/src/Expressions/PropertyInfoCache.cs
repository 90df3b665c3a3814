/*
 * Wraps a string-keyed dictionary of PropertyInfo objects so reflection results can be stored and
 * looked up again by key.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Lorbefen.MediaGis.Core.Expressions
{
    internal class PropertyInfoCache
    {
        private IDictionary<string, PropertyInfo> propertyInfoCache;

        public PropertyInfoCache()
        {
            this.propertyInfoCache = new Dictionary<string, PropertyInfo>();
        }

        public bool ContainsKey(string key)
        {
            return propertyInfoCache.ContainsKey(key);
        }

        /// <summary>
        /// Add throws on a key already present; the indexer setter overwrites instead, and the
        /// getter throws on a missing key, so check ContainsKey first.
        /// </summary>
        public void Add(string key, PropertyInfo value)
        {
            propertyInfoCache.Add(key, value);
        }

        public PropertyInfo this[string key]
        {
            get { return this.propertyInfoCache[key]; }
            set { this.propertyInfoCache[key] = value; }
        }

    }
}
