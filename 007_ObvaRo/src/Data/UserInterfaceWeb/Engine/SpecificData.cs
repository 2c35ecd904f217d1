/*
 * Base type for comparable, serializable data records: a null comparand sorts as -1, any other
 * defers to OnCompareTo, and Initialize reuses or creates a record of the requested subtype.
 */
using System;

namespace ObvaRo.Data.UserInterfaceWeb.Engine {
    [Serializable]
    public class SpecificData : IComparable
    {
        public int CompareTo( object obj )
        {
            if ( obj == null ) return -1;
            return OnCompareTo( obj );
        }

        protected virtual int OnCompareTo( object obj )
        {
            return 0;
        }

        public static T Initialize<T>( SpecificData specificData ) where T : SpecificData {
            // The given instance is returned when it already is a T; otherwise, including null, a
            // new T is built through its public parameterless constructor.
            if ( specificData is T ) return specificData as T;
            return (T)Activator.CreateInstance( typeof( T ) );
        }

        public override string ToString()  {  return null; }
    }
}
