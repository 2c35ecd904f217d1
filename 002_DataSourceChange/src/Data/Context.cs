/*
 * Wraps a string or an enum value so that either can name a context; the registry keys on
 * ToString, which gives the wrapped value's text.
 */
using System;

namespace DataSourceChange.Data
{
    public class Context
    {
        private object m_value = null;

        private Context(object value)
        {
            m_value = value;
        }

        public static implicit operator Context(String value)
        {
            return new Context(value);
        }

        public static implicit operator Context(Enum value)
        {
            return new Context(value);
        }

        public static bool operator ==(Context x, object y)
        {
            return x.Equals(y);
        }

        public static bool operator !=(Context x, object y)
        {
            return !(x.Equals(y));
        }

        public override string ToString()
        {
            if (m_value == null)
                return string.Empty;

            return m_value.ToString();
        }

        /// <summary>
        /// Compares the wrapped values, unwrapping a Context argument. "Saved" equals the string
        /// "Saved" but not an enum value Saved, although both share a registry key.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Context)
            {
                Context temp = obj as Context;
                obj = temp.m_value;
            }


            return (object.Equals(m_value, obj));
        }
    }
}
