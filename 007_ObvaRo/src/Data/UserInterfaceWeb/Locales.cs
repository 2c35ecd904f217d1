/*
 * The set of locales, where lookups return the first locale with a given language, together with a
 * list of key strings kept free of duplicates. Add creates a locale, makes it the default if it is
 * the first one, and gives it an empty user-defined section. GetDefault returns the first locale
 * flagged as default. CanDelete refuses the default's language, and refuses any language when no
 * default exists. Refresh passes a default label set down to every locale.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class Locales : MyBaseDataList<Locale>
    {
        #region Members

        private List<string> m_keys = new List<string>();

        #endregion Members

        #region Properties

        public List<string> Keys
        {
            get { return m_keys; }
            set { m_keys = value; }
        }

        #endregion Properties

        #region Methods

        public void Clear()
        {
            // Empties the key list along with the stored locales.
            Keys.Clear();
            base.Clear();
        }

        public void AddKeys(List<string> list)
        {
            // Keeps the order of first appearance; for example, adding [a, b, a] to [b] gives [b,
            // a].
            foreach(string key in list)
            {
                if (Keys.Contains(key))
                    continue;

                Keys.Add(key);
            }
        }

        public override bool Equals(object obj)
        {
            Locales l = obj as Locales;

            // The key lists are compared first, and the base equality then decides.
            if (!ObvaRo.Tools.SharedMethods.AreListsEquals(l.Keys, Keys, true))
                return false;

            return base.Equals(obj);
        }

        public Locale GetElementByLanguage(Language.Data.eLanguage language, bool clone = false)
        {
            foreach (Locale l in this)
            {
                if (l.Language == language)
                {
                    // With clone set, the result of Clone() is returned instead of the stored
                    // instance.
                    if (clone)
                        return l.Clone() as Locale;
                    else
                        return l;
                }
            }

            return null;
        }

        public bool Contains(Language.Data.eLanguage lang)
        {
            foreach (Locale l in this)
            {
                if (l.Language == lang)
                    return true;
            }

            return false;
        }

        public Locale Add(Language.Data.eLanguage lang)
        {
            Locale locale = new Locale();
            locale.Language = lang;

            // Only the first locale becomes the default automatically; later ones start as
            // non-default.
            if (Count == 0)
                locale.Default = true;

            locale.Sections.Add(Locale.SECTION_USER_DEFINED, new LocaleItemCollection());

            Add(locale, false);

            return locale;
        }

        public void Refresh(LocaleItemCollection labelDefault)
        {
            foreach (Locale l in this)
            {
                l.Refresh(labelDefault);
            }
        }

        public Locale GetDefault()
        {
            foreach (Locale l in this)
            {
                if (l.Default == true)
                    return l;
            }

            return null;
        }

        /// <summary>
        /// Returns false when no default exists or when lang is the default's language. For
        /// example, with language A as the default, CanDelete(A) is false and CanDelete for any
        /// other language is true.
        /// </summary>
        public bool CanDelete(Language.Data.eLanguage lang)
        {
            Locale locale = GetDefault();

            if (locale == null)
                return false;

            if (locale.Language == lang && locale.Default)
                return false;

            return true;
        }

        #endregion Methods
    }
}
