/*
 * Builds the Locales gateway file by replacing its LIST tag with one block per checked language,
 * each made from the Locales_Lang template. For every language, the user-defined section of the
 * global locale file is overwritten with that language's user-defined entries. Every section of
 * the locale file is then rendered as JSON key/value lines into its "[section]" tag. Keys in the
 * user-defined section are first looked up in the default locale.
 */
using System;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Json;
using System.Collections.Generic;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using LannoTro.Tools;
using ObvaRo.Data.Gateway;
using LannoTro.Gateway.Base;

namespace LannoTro.Gateway
{
    public class LocalesJson : Base.TemplateBase
    {
        protected string SECTION_USER_DEFINED {get{return Locale.SECTION_USER_DEFINED;}}

        public override eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.Locales;
        }

        /// <summary>
        /// This is null when SelectedObject is not an IUserInterfaceManager.
        /// </summary>
        IUserInterfaceManager UserInterfaceEngine { get { return (SelectedObject as IUserInterfaceManager); } }

        /// <summary>
        /// The dictionary is built on first read and cached in m_tags. LIST is given an empty
        /// marker string.
        /// </summary>
        public override Dictionary<object, string> Tags
        {
            get
            {
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();

                    m_tags.Add(eSubTag.LIST, String.Empty);
                }

                return m_tags;
            }
        }

        /// <summary>
        /// Starts from the base replacements and adds LIST, so GetList runs again on every read.
        /// </summary>
        public override Dictionary<object, string> TagsReplace
        {
            get
            {
                Dictionary<object, string> outCollection = base.TagsReplace;

                outCollection.Add(eSubTag.LIST, GetList(UserInterfaceEngine));

                return outCollection;
            }
        }

        private string GetList(IUserInterfaceManager uiEngine)
        {
            TemplateBase template = Templates[eTemplatesFile.Locales_Lang];
            Lines lines = new Lines();

            //aggiungo eventuali variabili contenuti aggiuntivi definiti dall'utente
            LocaleItemCollection list = uiEngine.GetKeyLabels();
            // The locales are refreshed with the current key labels before the default locale is
            // taken and the languages are walked.
            uiEngine.Locales.Refresh(list);
            Locale defaultLocale = uiEngine.Locales.GetDefault();

            // genero i files per le lingue attive
            foreach (var item in uiEngine.Locales)
            {
                if (!item.Checked)
                    continue;

                //reperisco la lingua dal file
                Locale localeFile = ObvaRo.Global.Instance.LocalesManager.GetElementByLanguage(item.Language, false);

                //se manca la sezione la aggiungo
                if (!localeFile.Sections.ContainsKey(SECTION_USER_DEFINED))
                    localeFile.Sections.Add(SECTION_USER_DEFINED, new LocaleItemCollection());

                //migro le variabili definite dall'utente nella lingua specificata
                localeFile.Sections[SECTION_USER_DEFINED].Clear();
                // The Clear before AddRange means entries from an earlier run do not stay in the
                // user-defined section.
                localeFile.Sections[SECTION_USER_DEFINED].AddRange(item.Sections[SECTION_USER_DEFINED], true);
                
                //aggiungo riga con la lingua
                string localeOut = string.Empty;
                // Each language block starts from the template with LANG filled from the locale's
                // text. Every later section replacement is applied to this same string.
                localeOut = template.GetContents(SubTags[eSubTag.LANG], item.ToString());

                //replico per le sezioni presenti
                foreach (var section in localeFile.Sections)
                {
                    Lines itemsSection = new Lines();

                    //ciclo tutte le variabili
                    foreach (var itemLocale in section.Value)
                    {
                        //recupero il valore dalla lingua di default qualora non compilato
                        object key = null;
                        // Only in the user-defined section is the key swapped for the default
                        // locale's label for that key. When that lookup gives null, the original
                        // key is kept.
                        if (object.Equals(section.Key,SECTION_USER_DEFINED))
                            key = defaultLocale.GetKeyLabel(itemLocale.Key);

                        //preservo i dati che non rientrano nelle variabili personalizzate
                        if(key == null)
                            key = itemLocale.Key;

                        //scarto valori non compilati su campi liberi
                        if (String.IsNullOrEmpty(key.ToString()))
                            continue;

                        string labelLocale = itemLocale.Value;

                        // Both key and value pass through JsonTools.Normalize. For example, key
                        // greeting with value Hello gives the line    "greeting": "Hello".
                        string outCollectionItem = String.Format("    \"{0}\": \"{1}\"", JsonTools.Normalize(key.ToString()), JsonTools.Normalize(labelLocale));
                        
                        itemsSection.Add(outCollectionItem);
                    }

                    // Passing localeOut as the last argument makes the replacements pile up on the
                    // same block, one section tag at a time.
                    localeOut = template.GetContents(GetTag(section.Key), itemsSection.JoinList, localeOut);
                }

                lines.Add(localeOut);
            }

            return lines.JoinList;
        }

        /// <summary>
        /// For example, a tag printed as USER becomes "[USER]", the same form used to find section
        /// placeholders in the template.
        /// </summary>
        public string GetTag(object tag)
        {
            return String.Format("[{0}]", tag);
        }
    }
}
