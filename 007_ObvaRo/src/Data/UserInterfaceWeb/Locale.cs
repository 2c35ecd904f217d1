/*
 * Holds the labels of one language as named sections, each a LocaleItemCollection keyed by an
 * object. Add replaces a whole section from a string dictionary, and GetKeyLabel searches all
 * sections for a key. Refresh aligns every section with a default label set and passes along
 * whether this locale is the default. OnCompareTo checks the base data, then the language, then
 * each section by key.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data.Base_Class;
using Language.Data;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class Locale : BaseData
    {
        #region Members

        /// <summary>
        /// Sections are keyed by object, so lookups rely on the key's Equals; Locales.Add seeds a
        /// section under SECTION_USER_DEFINED.
        /// </summary>
        private Dictionary<object, LocaleItemCollection> m_sections = new Dictionary<object, LocaleItemCollection>();

        private bool m_default;
        private eLanguage m_language;

        #endregion Members

        #region Properties

        public static string SECTION_USER_DEFINED
        {
            // Returns the constant text used as the key of the user-defined section.
            get { return "SECTION_USER_DEFINED"; }
        }

        public bool Default
        {
            get { return m_default; }
            set { m_default = value; }
        }

        public eLanguage Language
        {
            get { return m_language; }
            set { m_language = value; }
        }

        public Dictionary<object, LocaleItemCollection> Sections
        {
            get { return m_sections; }
            set { m_sections = value; }
        }

        #endregion Properties

        #region Methods

        public Locale()
        {
            Checked = true;
        }

        public void Add(object key, Dictionary<string, string> value)
        {
            // The placeholder collection is replaced at once, so the section ends up holding only
            // the entries of value, and any earlier items in it are dropped.
            if (!Sections.ContainsKey(key))
                Sections.Add(key, new LocaleItemCollection());

            Sections[key] = new LocaleItemCollection(value);
        }

        public override string ToString()
        {
            // Returns the enum member name of the language in lower case.
            return Language.ToString().ToLower();
        }

        protected override int OnCompareTo(object obj)
        {
            // Only a -1 from the base stops here; any other nonzero base result still lets the
            // language and the sections decide.
            if (base.OnCompareTo(obj) == -1)
                return -1;

            Locale locale = obj as Locale;

            if (locale.Language != Language)
                return -1;

            Dictionary<object, LocaleItemCollection> sectionsSource = locale.Sections;
            Dictionary<object, LocaleItemCollection> sectionsTarget = Sections;

            // Two null dictionaries count as equal, while exactly one null counts as different.
            if (sectionsSource == null && sectionsTarget == null)
                return 0;

            if (sectionsSource == null || sectionsTarget == null)
                return -1;

            if (sectionsSource.Count != sectionsTarget.Count)
                return -1;

            // An equal count, plus every source key being found in the target, means the key sets
            // match; each pair of collections is then compared with Equals.
            foreach (KeyValuePair<object, LocaleItemCollection> kvp in sectionsSource)
            {
                if (!sectionsTarget.ContainsKey(kvp.Key))
                    return -1;

                LocaleItemCollection collectionSource = kvp.Value;
                LocaleItemCollection collectionTarget = sectionsTarget[kvp.Key];

                if (!collectionSource.Equals(collectionTarget))
                    return -1;
            }

            return 0;
        }

        public string GetKeyLabel(object key)
        {
            // The first matching item found across the sections wins, and when nothing matches an
            // empty string is returned.
            foreach (KeyValuePair<object, LocaleItemCollection> kvp in Sections)
            {
                foreach (LocaleItem item in kvp.Value)
                {
                    if (Equals(item.Key, key))
                        return item.Value;
                }
            }

            return string.Empty;
        }

        public void Refresh(LocaleItemCollection labelDefault)
        {
            foreach (KeyValuePair<object, LocaleItemCollection> kvp in Sections)
                kvp.Value.Refresh(labelDefault, Default);
        }

        #endregion Methods
    }
}
