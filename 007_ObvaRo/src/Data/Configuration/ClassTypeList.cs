/*
 * Holds a serializable list of ClassType entries. It can check for equality against another list,
 * and it can return only the entries whose VariableTypeRef is set and marked Used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObvaRo.Data.Base_Class;


namespace ObvaRo.Data.Configuration
{
    [Serializable]
    public class ClassTypeList : MyBaseDataList<ClassType>, IComparable<ClassTypeList>
    {
        #region IComparable<ClassTypeList> Members

        /// <summary>
        /// Returns 0 only when both lists have the same Count and each pair at the same index
        /// compares 0. Any mismatch, or one null side, yields -1, so the result signals equality
        /// rather than an ordering.
        /// </summary>
        public int CompareTo(ClassTypeList other)
        {
            ClassTypeList item = (ClassTypeList)this;
            ClassTypeList otherItem = (ClassTypeList)other;

            if (item == null && otherItem == null)
                return 0;
            else if (item == null || otherItem == null)
                return -1;
            else if (item.Count != otherItem.Count)
                return -1;
            else
            {
                for (int i = 0; i < item.Count; i++)
                    if (item[i].CompareTo(otherItem[i]) != 0)
                        return -1;
                return 0;
            }

        }

        #endregion

        /// <summary>
        /// Builds a new list on each call and skips entries whose VariableTypeRef is null. It
        /// returns an empty list when nothing qualifies.
        /// </summary>
        public System.Collections.Generic.List<ClassType> GetItems()
        {
            System.Collections.Generic.List<ClassType> classTypes = new System.Collections.Generic.List<ClassType>();

            foreach (var item in this)
            {
                if (item.VariableTypeRef != null && item.VariableTypeRef.Used)
                    classTypes.Add(item);
            }

            return classTypes;
        }

    }
}
