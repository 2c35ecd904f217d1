/*
 * A single key/value label that gets a fresh Guid as its ID on creation; Desc reads and writes
 * Value directly. ToString formats it as "key: value". OnCompareTo requires the base not to return
 * -1, keys equal by object Equals, and identical value strings.
 */
using System;

using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class LocaleItem : BaseData
    {
        /// <summary>
        /// Key starts as an empty string rather than null; the collection stores Guid or string
        /// keys here.
        /// </summary>
        private object m_key = string.Empty;
        private string m_value = string.Empty;

        public LocaleItem()
        {
            ID = Guid.NewGuid();
        }

        public override string Desc
        {
            get { return Value; }
            set { Value = value; }
        }

        public object Key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", Key, Value);
        }

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;

            LocaleItem item = obj as LocaleItem;

            if (!Equals(item.Key, Key))
                return -1;

            if (item.Value != Value)
                return -1;

            return 0;
        }
    }
}
