#region Using Directives

using System.Collections.Generic;

using Lorbefen.MediaGis.Core;

#endregion

namespace VideoTimeline.MemCad
{
    #region MemoryCadEnumeratorData

    /// <summary>Represents the data of a cad pseudo-enumerator.</summary>
    public class MemoryCadEnumeratorData : EnumeratorData
    {
        #region Public Properties

        /// <summary>Gets and sets current index in record.</summary>
        public int CurrentIndex
        {
            get { return _CurrentIndex; }
            set { _CurrentIndex = value; }
        }

        /// <summary>Gets and sets the integer list.</summary>
        public List<int> Ol
        {
            get { return _Ol; }
            set { _Ol = value; }
        }
        #endregion

        #region private Fields

        /// <summary>
        /// Starts at -1 so the position sits before the first entry; the first advance must move it
        /// to 0 before Ol is read.
        /// </summary>
        private int _CurrentIndex = -1;
        /// <summary>
        /// Stays null until assigned; nothing here creates the list.
        /// </summary>
        private List<int> _Ol = null;

        #endregion
    }

    #endregion
}
