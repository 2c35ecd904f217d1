/*
 * Describes the languages an application can offer and keeps them in a list with lookup, filtering
 * and joining helpers. Each LanguageInfo pairs an eLanguage with a name and a native name, and
 * GetNative lets a Language.ini in a given folder override that native name.
 * LanguageInfoCollection finds entries by type and builds subsets that exclude given types. It
 * also adds entries taken from Define.Languages by reference.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.IO;

namespace Language.Data
{
    [Serializable]
    public class LanguageInfo
    {
        private eLanguage m_type = eLanguage.IT;
        public eLanguage Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        private string m_name = string.Empty;
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        private string m_nativeName = string.Empty;
        public string NativeName
        {
            get { return m_nativeName; }
            set { m_nativeName = value; }
        }
        /// <summary>
        /// Object.Equals compares boxed values by both type and value, so an int 0 does not match
        /// IT. Callers must pass eLanguage values.
        /// </summary>
        public bool EqualsType(object type)
        {
            return Object.Equals(this.Type, type);
        }
        public string ToLower()
        {
            return this.Type.ToString().ToLower();
        }
        /// <summary>
        /// Reads the key named after the type, for example "EN", from section LABELS of
        /// path\Language.ini. An empty or missing entry falls back to NativeName.
        /// </summary>
        public string GetNative(string path)
        {
            IniFile ini = new IniFile(Path.Combine(path, "Language.ini"));
            string text = ini.ReadValue(eSectionL.LABELS.ToString(), this.Type.ToString());
            if (string.IsNullOrEmpty(text))
            {
                return this.NativeName;
            }
            else
            {
                return text;
            }
        }
    }
    [Serializable]
    public class LanguageInfoCollection : List<LanguageInfo>
    {
        /// <summary>
        /// Requires an entry for the type, because GetItem returns null when no entry matches.
        /// </summary>
        public string this[eLanguage type]
        {
            get
            {
                LanguageInfo item = this.GetItem(type);
                return item.NativeName;
            }
        }
        public LanguageInfo GetItem(eLanguage type)
        {
            foreach (LanguageInfo item in this)
            {
                if (item.Type == type)
                    return item;
            }
            return null;
        }
        public void Add(eLanguage type, string name, string nativeName)
        {
            LanguageInfo item = new LanguageInfo();
            item.Type = type;
            item.Name = name;
            item.NativeName = nativeName;
            this.Add(item);
        }
        /// <summary>
        /// Builds a new collection that holds the same LanguageInfo instances in their original
        /// order, minus any whose Type equals an element of items.
        /// </summary>
        public LanguageInfoCollection ItemsExcludeArray(ArrayList items)
        {
            LanguageInfoCollection collection = new LanguageInfoCollection();
            foreach (LanguageInfo item in this)
            {
                bool exclude = false;
                foreach (var itemTemp in items)
                {
                    if (item.EqualsType(itemTemp))
                    {
                        exclude = true;
                        break;
                    }
                }
                if (!exclude)
                {
                    collection.Add(item);
                }
            }
            return collection;
        }
        /// <summary>
        /// Parses the upper-cased name, so "en" gives EN, then adds the matching entry from
        /// Define.Languages. Contains compares references, and a parse error is swallowed so the
        /// collection stays unchanged.
        /// </summary>
        public void Add(string value)
        {
            try
            {
                eLanguage type = (eLanguage)Enum.Parse(typeof(eLanguage), value.ToUpper());
                LanguageInfo info = Define.Languages.GetItem(type);
                if (this.Contains(info))
                    return;
                this.Add(info);
            }
            catch { }
        }
        public void Add(eLanguage type)
        {
            try
            {
                LanguageInfo info = Define.Languages.GetItem(type);
                if (this.Contains(info))
                    return;
                this.Add(info);
            }
            catch { }
        }
        /// <summary>
        /// The empty first entry makes the joined text start with the separator, and Trim then
        /// strips only whitespace. For names A and B, a separator of " " yields "A B" while "; "
        /// yields "; A; B".
        /// </summary>
        public string ToStringJoin(string separator)
        {
            List<string> texts = new List<string>();
            foreach (LanguageInfo item in this)
            {
                texts.Add(item.NativeName);
            }
            texts.Insert(0, string.Empty);
            return string.Join(separator, texts.ToArray()).Trim();
        }
    }
}
