/*
 * Wraps a list of DataSource objects. Add appends and returns the new index, Count - 1. The
 * indexer returns null for an index out of range and ignores writes to such an index.
 */
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
    public class DataSourceList
    {
        public int Count => _list.Count;

        public int Add(DataSource ds)
        {
            _list.Add(ds);
            return Count - 1;
        }
        public void Clear() { _list.Clear(); }
        public DataSource this[int index]
        {
            get
            {
                if (index < 0 || index > _list.Count - 1) { return null; }
                return _list[index];
            }
            set
            {
                if (index < 0 || index > _list.Count - 1) { return; }
                _list[index] = value;
            }
        }

        private List<DataSource> _list = new List<DataSource>();
    }
}
