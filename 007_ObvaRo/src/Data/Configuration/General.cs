/*
 * Serves as a base for configuration objects. The virtual lookups return null, false or an empty
 * list until a subclass overrides them, and the only stored value is Max, written as the XML
 * attribute max.
 */
namespace ObvaRo.Data.Configuration
{
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Enum;
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using ObvaRo.Interface;

    [Serializable]
    public class General : IComparable<General>
    {
        /// <summary>
        /// Only tests whether Max is equal: it returns 0 when it is and -1 otherwise, never a
        /// positive value, so it can't be used to order items.
        /// </summary>
        public int CompareTo(General other)
        {
            return ((this.Max == other.Max) ? 0 : -1);
        }

        public virtual ClassTypeList GetClassTypeList(eClassType classType)
        {
            return null;
        }

        public virtual BaseData GetItem(Guid id)
        {
            BaseData data = null;
            return data;
        }

        public virtual ClassTypeList GetItems()
        {
            ClassTypeList list = new ClassTypeList();
            return list;
        }

        public virtual bool HasItems()
        {
            return false;
        }

        public virtual bool HasItems(byte type)
        {
            return false;
        }

        [XmlAttribute("max")]
        public int Max { get; set; }
    }
}
