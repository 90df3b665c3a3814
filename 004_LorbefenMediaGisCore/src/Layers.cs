using System;
using System.Collections.Generic;


namespace Lorbefen.MediaGis.Core
{  
    /// <summary>
    /// Ordered layer list; a higher index is drawn later. The move operations return the layer's
    /// new index.
    /// </summary>
    public class Layers : List<Layer>
    {
        #region DataSource        
        private DataSource _DataSource;
        public DataSource DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
            }
        }
        #endregion

        public Layer this[string name]
        {
            get
            {
                return LayerByName(name);
            }
        }

        #region Functions

        public Layers(DataSource dataSource)
        {
            _DataSource = dataSource;

        }
      
        /// <summary>
        /// Move the layer at the specified index to the top of the layer stack.
        /// This will cause the layer to be drawn last and in some cases, appear
        /// to be on top of other layers.
        /// </summary>
        /// <param name="index">Index of layer to move.</param>
        public int BringToTop(int index)
        {
            int i;
            // The last layer is already on top, so it is rejected like an out-of-range index and 0
            // is returned.
            if (index < 0 || index >= Count - 1)
                return 0;
            else
            {
                Layer save = this[index];
                // Shifts every layer above the moved one down one slot; with 4 layers and index 1,
                // slots 1 and 2 take layers 2 and 3 and slot 3 gets the saved layer.
                for (i = index; i < this.Count - 1; i++)
                {
                    this[i] = this[i + 1];
                }
                this[this.Count - 1] = save;
            }
            // On success the new index is always the last slot.
            return this.Count - 1;
        }

        /// <summary>
        /// Exchanges the positions of two specified LayerRecords.
        /// </summary>
        /// <param name="index1">The zero-based index of the first record to exchange.</param>
        /// <param name="index2">The zero-based index of the second record to exchange.</param>
        public void Exchange(int index1, int index2)
        {
            Layer Temp;
            Temp = this[index1];
            this[index1] = this[index2];
            this[index2] = Temp;
        }

        /// <summary>
        /// Positions the specified layer by its index.
        /// </summary>
        /// <param name="fromIndex">A zero-based index of the layer you want to move.</param>
        /// <param name="toIndex">A zero-based index you want to position the specified layer at.</param>
        public void ChangePosition(int fromIndex, int toIndex)
        {
            Layer Temp;
            // Same index, or either index out of range, leaves the list unchanged.
            if (fromIndex == toIndex || fromIndex < 0 || fromIndex > (Count - 1) ||
                toIndex < 0 || toIndex > (Count - 1))
                return;

            Temp = this[fromIndex];
            if (toIndex > fromIndex)
            {
                // Inserting at toIndex + 1 before the removal puts the layer at toIndex once the
                // earlier copy is removed; e.g. from 1 to 3 inserts at 4 and then removes 1.
                this.Insert(toIndex + 1, Temp);
                this.RemoveAt(fromIndex);
            }
            else
            {
                // When moving down, removing first keeps toIndex pointing at the intended slot.
                this.RemoveAt(fromIndex);
                this.Insert(toIndex, Temp);
            }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
			{
			    // Names match case-insensitively; the first match wins when names repeat.
			    if(String.Compare(this[i].Name, name, true) == 0)
                    return i;
			}
            return -1;
        }
        public Layer LayerByName(string name)
        {
            int index = IndexOf(name);
            return index < 0 ? null : this[index];
        }
        public int LayerUp(int index)
        {
            int ind;
            List<int> ids = new List<int>();
            // The bottom layer cannot move lower, so index 0 returns -1.
            if (index <= 0 || index > Count - 1)
                return -1;
            ind = index - 1;            
            // HeaderOid values stay with slot positions, not with layers: they are captured before
            // the swap and put back after it.
            SaveOid(ids);
            Exchange(index, ind);  
            RestoreOid(ids);
            return ind;
        }
        public int LayerDown(int index)
        {
            int ind;
            List<int> ids = new List<int>();
            // The top layer cannot move higher, so the last index returns -1.
            if (index < 0 || index >= Count - 1)
                return -1;
            ind = index + 1;
            SaveOid(ids);
            Exchange(index, ind);            
            RestoreOid(ids);
            return ind;
        }

        private void SaveOid(List<int> list)
        {
            for (int i = 0; i < Count; i++)
                list.Add(this[i].HeaderOid);
        }
        private void RestoreOid(List<int> list)
        {
            for (int i = 0; i < Count; i++)
                this[i].HeaderOid = list[i];
        }

        public void PopulateList(List<Layer> list)
        {
            list.Clear();
            foreach (Layer layer in this)
            {
                list.Add(layer);
            }
        }
        /// <summary>
        /// Moves the layer to index 0 by shifting the ones below it up one slot; always returns 0.
        /// </summary>
        public int SendToBack(int index)
        {
            int i;
            // Only negative indexes and an empty list are rejected here; an index at or past Count
            // is not checked.
            if (Count == 0 || index < 0)
                return 0;
            else
            {
                Layer save = this[index];
                for (i = index; i > 0; i--)
                {
                    this[i] = this[i - 1];
                }
                this[0] = save;
            }
            return 0;
        }
        #endregion
    }
}
