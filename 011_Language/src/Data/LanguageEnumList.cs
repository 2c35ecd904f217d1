/*
 * Builds, from the members of enum type T, a list of display items and offers filtering, lookup
 * and parsing over it. Initialize must run first: it fills the list and sets Type, which the
 * name-based lookups and parsing use. Most lookups match on the integer Value, so T must be an
 * enum whose underlying type is int for the unboxing casts to succeed. ItemsInclude and
 * GetValue(string) match enum member names, while Parse matches the default and extra descriptions
 * before falling back to the member name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Language.Data
{
    [Serializable]
    public class LanguageEnumList<T> : List<LanguageEnum>
    {
        public Type Type { get; set; }
        public void Initialize()
        {
            Type = typeof(T);
            // GetNames and GetValues return members in the same order, so index i pairs each name
            // with its value.
            string[] names = Enum.GetNames(Type);
            System.Array values = Enum.GetValues(Type);

            // Clearing first means a repeated Initialize rebuilds the list instead of appending
            // duplicates.
            this.Clear();

            for (int i = 0; i < names.Length; i++ )
            {
                if(names[i] != "TOT")
                    this.Add(new LanguageEnum(names[i], (int)values.GetValue(i),Type));
            }
        }
        /// <summary>
        /// Returns the items whose Value is not among the given values. Each element is cast to
        /// int, so it must be a boxed int or int-based enum value. An empty list returns every
        /// item.
        /// </summary>
        public List<LanguageEnum> ItemsExcludeArray(ArrayList items)
        {
            List<LanguageEnum> info = new List<LanguageEnum>();
            bool exclude;
            foreach (LanguageEnum item in this)
            {
                exclude = false;
                foreach (object value in items)
                {
                    if (item.Value == (int)value)
                    {
                        exclude = true;
                        break;
                    }
                }
                if (!exclude)
                    info.Add(item);
            }
            return info;
        }
        public List<LanguageEnum> ItemsExclude(params object[] items)
        {
            List<LanguageEnum> info = new List<LanguageEnum>();
            bool exclude;
            foreach (LanguageEnum item in this)
            {
                exclude = false;
                foreach (object value in items)
                {
                    if (item.Value == (int)value)
                    {
                        exclude = true;
                        break;
                    }
                }
                if (!exclude)
                    info.Add(item);
            }
            return info;
        }
        /// <summary>
        /// Enum arguments match by integer value, string arguments match the enum member name
        /// rather than the description. For example, "Not_Set" matches but "Not Set" does not.
        /// Other argument types match nothing. The result follows list order, not argument order.
        /// </summary>
        public List<LanguageEnum> ItemsInclude(params object[] items)
        {
            List<LanguageEnum> info = new List<LanguageEnum>();
            bool include;
            string value;
            foreach (LanguageEnum item in this)
            {
                include = false;
                foreach (object oitem in items)
                {
                    if (oitem is System.Enum)
                    {
                        if (item.Value != (int)oitem)
                            continue;
                        include = true;
                        break;
                    }
                    if (oitem is string)
                    {
                        value = Enum.GetName(item.Type, item.Value);
                        if (object.Equals(oitem, value))
                        {
                            include = true;
                            break;
                        }
                    }
                }
                if (include)
                    info.Add(item);
            }
            return info;
        }
        /// <summary>
        /// Returns a new list, so the caller can change it without altering this one.
        /// </summary>
        public List<LanguageEnum> GetItems()
        {
            List<LanguageEnum> items = new List<LanguageEnum>();

            foreach (LanguageEnum item in this)
            {
                items.Add(item);
            }

            return items;
        }
        /// <summary>
        /// Returns null both when no item has the value and when the value cannot be cast to int,
        /// since the cast failure is caught.
        /// </summary>
        public LanguageEnum GetItem(object value)
        {
            try
            {
                foreach (LanguageEnum info in this)
                {
                    if (info.Value == (int)value)
                        return info;
                }return null;
            }catch{}
            return null;
        }
        /// <summary>
        /// Item must be a LanguageEnum. The int is converted back to T through object.
        /// </summary>
        public T GetValueEnum(object item)
        {
            LanguageEnum info = item as LanguageEnum;
            return (T)(object)info.Value;
        }
        public int GetValue(object item)
        {
            LanguageEnum info = item as LanguageEnum;
            return info.Value;
        }
        /// <summary>
        /// An int argument picks this overload and returns a description, while a boxed value picks
        /// GetValue(object) and returns the int. Returns an empty string when no item has the
        /// value.
        /// </summary>
        public string GetValue(int value)
        {
            foreach (LanguageEnum info in this)
            {
                if (info.Value  == value)
                    return info.Description;
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps an enum member name to its item's description, so a name skipped by Initialize such
        /// as "TOT" yields an empty string unless another item shares its value.
        /// </summary>
        public string GetValue(string value)
        {
            string[] names = Enum.GetNames(Type);
            System.Array values = Enum.GetValues(Type);
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i] == value)
                    return GetValue((int)values.GetValue(i));
            }
            return string.Empty;
        }
        public string[] GetValues()
        {
            List<string> items = new List<string>();

            foreach (LanguageEnum info in this)
            {
                items.Add(info.Description);
            }

            return items.ToArray();
        }
        public T ParseEnum(string value)
        {
            return (T)Enum.Parse(Type, value);
        }
        /// <summary>
        /// The first item whose default or extra description equals the text wins. Otherwise
        /// Enum.Parse treats the text as a case-sensitive member name and throws on an unknown one.
        /// For example, "Not Set" resolves through the description and "Not_Set" through the
        /// fallback.
        /// </summary>
        public T Parse(string value)
        {
            foreach (LanguageEnum info in this)
            {
                if(info.DescriptionDefault == value)
                    return GetValueEnum(info);
                if(info.DescriptionExtra == value)
                    return GetValueEnum(info);
            }
            return ParseEnum(value);
        }
    }
}
