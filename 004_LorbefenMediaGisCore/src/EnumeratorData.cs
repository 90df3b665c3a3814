/*
 * Holds two flags for an enumeration, Filtered starting false and EofCrack starting true, and only
 * stores them, with no logic of its own.
 */
namespace Lorbefen.MediaGis.Core
{
    public class EnumeratorData
    {

        public bool Filtered
        {
            get { return _Filtered; }
            set { _Filtered = value; }
        }

        private bool _Filtered = false;

        public bool EofCrack
        {
            get { return _EofCrack; }
            set { _EofCrack = value; }
        }

        private bool _EofCrack = true;
    }
}
