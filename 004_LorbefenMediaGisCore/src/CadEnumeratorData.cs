/*
 * Extends EnumeratorData with an integer position and an integer list: CurrentIndex starts at -1
 * and Ol starts null, and nothing here reads or changes them.
 */
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
    public class CadEnumeratorData: EnumeratorData
    {

        private int _currentIndex = -1;
        public int CurrentIndex
        {
            get { return _currentIndex; }
            set { _currentIndex = value; }
        }

        private List<int> _ol;
        public List<int> Ol
        {
            get { return _ol; }
            set { _ol = value; }
        }
    }
}
