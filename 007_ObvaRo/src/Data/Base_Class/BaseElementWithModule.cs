/*
 * Gives data elements an untyped parent reference and a comparison hook. SetParent stores the
 * parent, and Module exposes it only when it is a Module. Compare forwards to the overridable
 * OnCompare, which by default reports no match.
 */
using System;
using ObvaRo.Base;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.Base_Class
{
    [Serializable()]
    public class BaseElementWithModule : DataProperty, IComparableEx
    {
        private object m_parent;

        public virtual void SetParent(object parent)
        {
            m_parent = parent;
        }

        protected Module Module
        {
            get
            {
                // When no Module parent has been set, each read returns a fresh empty Module, so
                // lookups run against a new instance instead of failing on null.
                if (m_parent is Module)
                    return m_parent as Module;
                return new Module();
            }
        }
        public bool Compare(object obj)
        {
            return this.OnCompare(obj);
        }
        protected virtual bool OnCompare(object obj)
        {
            return false;
        }
    }
}
