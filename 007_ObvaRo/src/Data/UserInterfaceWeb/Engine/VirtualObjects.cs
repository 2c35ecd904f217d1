/*
 * A serializable holder whose CompareTo reports every object as equal by returning 0.
 */
using System;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObjects
    {
        #region IComparable Members

        public int CompareTo(object obj)
        {
            return 0;
        }

        #endregion
    }
}
