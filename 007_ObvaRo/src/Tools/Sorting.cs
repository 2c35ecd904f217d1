using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ObvaRo.SEGen.Shared
{
    /// <summary>
    /// One sort key: a property or field path such as "FullName.FirstName", and its direction.
    /// </summary>
    public class SortPropOrFieldAndDirection
    {
        public string PropertyOrFieldPath { get; set; }
        public bool SortDescending { get; set; }

        public SortPropOrFieldAndDirection(string propertyOrFieldPath, bool sortDescending)
        {
            PropertyOrFieldPath = propertyOrFieldPath;
            SortDescending = sortDescending;
        }

        /// <summary>
        /// Follows the path member by member; a null on the way gives null.
        /// </summary>
        public object GetValue(object item)
        {
            foreach (string name in PropertyOrFieldPath.Split('.'))
            {
                if (item == null) return null;
                Type type = item.GetType();
                PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (property != null) item = property.GetValue(item, null);
                else item = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
            }
            return item;
        }
    }

    public static class Sorting
    {
        /// <summary>
        /// Sorts by the first key, then by the next ones where the earlier keys are equal (stable).
        /// </summary>
        public static List<T> MultiSort<T>(List<T> dataSource, List<SortPropOrFieldAndDirection> sortKeys) where T : class
        {
            if (sortKeys.Count == 0) return new List<T>(dataSource);
            IOrderedEnumerable<T> sorted = null;
            foreach (SortPropOrFieldAndDirection key in sortKeys)
            {
                Func<T, object> value = item => key.GetValue(item);
                if (sorted == null)
                    sorted = key.SortDescending ? dataSource.OrderByDescending(value, Comparer<object>.Default) : dataSource.OrderBy(value, Comparer<object>.Default);
                else
                    sorted = key.SortDescending ? sorted.ThenByDescending(value, Comparer<object>.Default) : sorted.ThenBy(value, Comparer<object>.Default);
            }
            return sorted.ToList();
        }
    }
}
