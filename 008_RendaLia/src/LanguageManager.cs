/*
 * Supplies localized text for forms, tooltips, help, the wizard library and locales, reading and
 * writing per-language INI-style files chosen by a file kind and a language. Wizard texts are
 * keyed by enum names used as section names, by element GUIDs and by 1-based channel keys. The
 * loaders, SaveDefaultLanguage and GetStringLanguage all build those sections and keys through the
 * same GetSection and GetKeyChannel helpers, which is how they find each other's entries. Control
 * lookups fall back to the control's own Text when the file has no value, and wizard lookups fall
 * back to the object's current Desc.
 */
using DataSourceChange.Data;
using Control = System.Windows.Forms.Control;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Interface;
using Language.Data;
using MetroFramework.Components;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RendaLia
{
    public class LanguageManager : Language.LanguageManager
    {
        /// <summary>
        /// Member names become INI section names through GetSection's ToString, e.g.
        /// Category_Collection; Description is used as a key name inside a template section, and
        /// Template as the prefix of per-template sections such as Template_5.
        /// </summary>
        public enum eSectionWizard
        {
            Category_Collection,
            SubCategory_Collection,
            Action_Collection,
            Description,
            Template
        }

        #region File
        /// <summary>
        /// Base file names for each language file kind; FileNameList maps each eFileLanguage value
        /// to one of these.
        /// </summary>
        public static string FileInterface = "LanguageInterface";
        public static string FileInterface_ToolTip = "LanguageInterfaceToolTip";
        public static string FileInterface_Help = "LanguageInterfaceHelp";

        public static string FileEngine = "LanguageEngine";

        public static string FileDataStorage_Advanced = "LanguageDatastorageA";
        public static string FileDataStorage_Wizard = "LanguageDatastorageW";
        public static string FileDataStorage_InterfaceWeb = "LanguageDatastorageIW";
        public static string FileDataStorage_Locales = "LanguageLocales";

        public static string FileWizard = "LanguageWizard";

        protected override Dictionary<object, string> FileNameList
        {
            get
            {
                // Extends the base map; Dictionary.Add throws ArgumentException if the base map
                // already holds any of these keys, so each kind can be registered only once.
                var list = base.FileNameList;
                list.Add(eFileLanguage.Interface, FileInterface);
                list.Add(eFileLanguage.Interface_Help, FileInterface_Help);
                list.Add(eFileLanguage.Engine, FileEngine);
                list.Add(eFileLanguage.DataStorage_Advanced, FileDataStorage_Advanced);
                list.Add(eFileLanguage.DataStorage_Wizard, FileDataStorage_Wizard);
                list.Add(eFileLanguage.DataStorage_InterfaceWeb, FileDataStorage_InterfaceWeb);
                list.Add(eFileLanguage.DataStorage_Locales, FileDataStorage_Locales);
                list.Add(eFileLanguage.Wizard, FileWizard);
                list.Add(eFileLanguage.InterfaceToolTip, FileInterface_ToolTip);
                return list;
            }
        }

        protected override Dictionary<object, string> FileNameMaskList
        {
            get
            {
                // Starts from the full name map and adds the interface mask entry, built by
                // substituting "*" for any {0} placeholder in the interface file name.
                var list = FileNameList;
                list.Add(eFileLanguage.Interface_Mask, string.Format(FileNameList[eFileLanguage.Interface], "*"));
                return list;
            }
        }

        #endregion

        #region [INFO]
        protected override System.Collections.ArrayList GetToolTipControls(LanguageElement item)
        {
            // MetroToolTip keeps its own control list, so that list is returned directly; other
            // items use the base lookup.
            if (item.Item is MetroToolTip)
            {
                return ((MetroToolTip)item.Item).Controls;
            }
            return base.GetToolTipControls(item);
        }
        #endregion

        #region [HELP]
        public string GetValueHelp(string section, Control control)
        {
            // Help text sits in the help file of the selected language, keyed by the control's
            // Name inside the caller's section; SetValueHelp writes to the same place, so a saved
            // value is what this returns.
            var file = GetFileLanguage(eFileLanguage.Interface_Help, LanguageSelected);

            var key = control.Name;
            var description = file.ReadValue(section, key);

            return description;
        }

        public void SetValueHelp(string section, Control control, string value)
        {
            var file = GetFileLanguage(eFileLanguage.Interface_Help, LanguageSelected);

            var key = control.Name;
            file.WriteValue(section, key, value);
        }
        #endregion

        #region [INTERFACE USER]
        public override void SelectLanguage(Language.Interface.ILanguage objectLanguage)
        {
            base.SelectLanguage(objectLanguage, eFileLanguage.Interface);
        }

        public override void SaveDefaultLanguage(Language.Interface.ILanguage objectLanguage)
        {
            // Saves through the base with the interface file kind, passing eLanguage.IT as the
            // language argument.
            base.SaveDefaultLanguage(Language.Data.eLanguage.IT, objectLanguage, eFileLanguage.Interface);
        }
        #endregion

        #region [WIZARD MANAGER]
        /// <summary>
        /// Overwrites descriptions in one wizard collection with the values of the matching section
        /// and creates an element for every GUID key not yet present.
        /// </summary>
        public void SelectLanguage(WizardLibrary objWizard, eSectionWizard eSection)
        {
            var file = GetFileLanguage(eFileLanguage.Wizard, LanguageSelected);
            var section = GetSection(eSection);

            // Category is the default, so the Description and Template values fall through the
            // switch and load into CategoryCollection.
            var collection = objWizard.CategoryCollection;
            switch (eSection)
            {
                case eSectionWizard.Category_Collection: { collection = objWizard.CategoryCollection; } break;
                case eSectionWizard.SubCategory_Collection: { collection = objWizard.SubCategoryCollection; } break;
                case eSectionWizard.Action_Collection: { collection = objWizard.ActionCollection; } break;
            }

            var keys = file.GetKeyValuesPair(section);
            foreach (var key in keys)
            {
                // Each key must be a GUID string, since new Guid throws FormatException otherwise
                // and stops the load midway; the value is assigned even when it is empty.
                Guid id = new Guid(key.Key);
                var item = collection.GetElementByID(id);
                if (item == null)
                {
                    item = new BaseData();
                    item.ID = id;
                    collection.Add(item);
                }
                item.Desc = key.Value;
            }
        }

        public void SelectLanguage(WizardLibrary objWizard)
        {
            // Loads the three collections first, then removes duplicate action codes, then reads
            // per-template descriptions and channel names.
            var file = GetFileLanguage(eFileLanguage.Wizard, LanguageSelected);

            SetLanguageCollection(eSectionWizard.Category_Collection, file, objWizard.CategoryCollection);
            SetLanguageCollection(eSectionWizard.SubCategory_Collection, file, objWizard.SubCategoryCollection);
            SetLanguageCollection(eSectionWizard.Action_Collection, file, objWizard.ActionCollection);
            objWizard.ActionCollection.DeleteDuplicateCode();
            foreach (var item in objWizard.ObjectList)
            {
                // For an object with code 5 the section is Template_5, and its description key is
                // Description.
                var section = GetSection(eSectionWizard.Template, item.Info.Code);
                var key = GetSection(eSectionWizard.Description);
                var value = file.ReadValue(section, key);
                // Channel names are read only when the template has a description in the file; an
                // empty channel value leaves the current Desc unchanged.
                if (!string.IsNullOrEmpty(value))
                {
                    item.Desc = value;
                    var list = item.GetChannelList();
                    foreach (var obj in list)
                    {
                        // IndexOf gives the channel's position, and position 0 maps to key
                        // Channel_1.
                        key = GetKeyChannel(list.IndexOf(obj));
                        value = file.ReadValue(section, key);
                        if (!string.IsNullOrEmpty(value))
                        {
                            obj.Desc = value;
                        }
                    }
                }
            }
        }

        private void SetLanguageCollection(eSectionWizard type, Language.IniFile file, ObvaRo.Dictionary.DictionaryGuidString collection)
        {
            var section = GetSection(type);

            // Gets every key of the section, then crosses off each one matching an existing
            // element's GUID string, so the keys left in items are entries with no element yet.
            var items = file.GetKeysOnly(section);
            foreach (var item in collection)
            {
                var id = item.ID;
                var key = id.ToString();
                items.Remove(key);
                var value = file.ReadValue(section, key);
                // A missing or empty value keeps the element's current description.
                if (!string.IsNullOrEmpty(value))
                {
                    item.Desc = value;
                }
            }
            // Leftover keys become new BaseData elements only when their value is non-empty; a key
            // that is not a GUID makes new Guid throw.
            foreach (var item in items)
            {
                var obj = new BaseData();
                obj.ID = new Guid(item);
                var value = file.ReadValue(section, item);
                if (!string.IsNullOrEmpty(value))
                {
                    obj.Desc = value;
                    collection.Add(obj);
                }
            }
        }

        public void SaveDefaultLanguage(WizardLibrary objWizard)
        {
            SaveDefaultLanguage(objWizard, LanguageSelected);
        }

        public void SaveDefaultLanguage(WizardLibrary objWizard, eLanguage language)
        {
            var file = GetFileLanguage(eFileLanguage.Wizard, language);
            // The old file is deleted first so that keys of elements that no longer exist are not
            // carried over; every entry is then rewritten from the current objects, empty
            // descriptions included.
            if (System.IO.File.Exists(file.PathName)) System.IO.File.Delete(file.PathName);

            var section = GetSection(eSectionWizard.Category_Collection);
            foreach (var item in objWizard.CategoryCollection)
            {
                var id = item.ID;
                var key = id.ToString();
                file.WriteValue(section, key, item.Desc);
            }

            section = GetSection(eSectionWizard.SubCategory_Collection);
            foreach (var item in objWizard.SubCategoryCollection)
            {
                var id = item.ID;
                var key = id.ToString();
                file.WriteValue(section, key, item.Desc);
            }

            section = GetSection(eSectionWizard.Action_Collection);
            foreach (var item in objWizard.ActionCollection)
            {
                var id = item.ID;
                var key = id.ToString();
                file.WriteValue(section, key, item.Desc);
            }

            foreach (var item in objWizard.ObjectList)
            {
                // Sections and keys mirror the ones read by SelectLanguage(WizardLibrary) and
                // GetStringLanguage, e.g. section Template_5 with keys Description, Channel_1,
                // Channel_2.
                section = GetSection(eSectionWizard.Template, item.Info.Code);
                var key = GetSection(eSectionWizard.Description);
                file.WriteValue(section, key, item.Desc);
                var list = item.GetChannelList();
                foreach (var obj in list)
                {
                    key = GetKeyChannel(list.IndexOf(obj));
                    file.WriteValue(section, key, obj.Desc);
                }
            }
            // Runs after all writes, so the conversion applies once to the finished file.
            ConvertToUnicode(file.PathName);
        }

        string GetSection(object item)
        {
            // For an enum value this yields the member name, e.g. Action_Collection.
            return item.ToString();
        }

        string GetSection(object item, string code)
        {
            var key = GetSection(item);
            key += "_" + code;
            return key;
        }

        string GetKeyChannel(int index)
        {
            // Channel keys are 1-based, so index 2 gives Channel_3.
            return string.Format("Channel_{0}", index + 1);
        }

        public string GetStringToolTipLanguage(Language.Interface.ILanguage objectLanguage, Control control)
        {
            // Same lookup as GetStringLanguage, but in the tooltip file; when the file has no
            // value, the control's Text is returned.
            var file = GetFileLanguage(eFileLanguage.InterfaceToolTip, LanguageSelected);
            var section = objectLanguage.LanguageSection;
            string description = string.Empty;
            description = file.ReadValue(section, control.Name);
            if (!string.IsNullOrEmpty(description)) return description;
            return control.Text;
        }

        public string GetStringLanguage(Language.Interface.ILanguage objectLanguage, Control control)
        {
            var file = GetFileLanguage(eFileLanguage.Interface, LanguageSelected);
            var section = objectLanguage.LanguageSection;
            string description = string.Empty;
            description = file.ReadValue(section, control.Name);
            if (!string.IsNullOrEmpty(description)) return description;
            return control.Text;
        }

        public string GetStringLanguage(ObjectVirtual objectLanguage, BaseData item, int index)
        {
            var file = GetFileLanguage(eFileLanguage.Wizard, LanguageSelected);
            var section = GetSection(eSectionWizard.Template, objectLanguage.Info.Code);
            var key = GetSection(eSectionWizard.Description);
            // A non-null item switches the lookup to the channel key for index, otherwise the
            // template's Description key is read; the fallback follows the same choice, returning
            // item.Desc or the object's Desc.
            if (item != null) key = GetKeyChannel(index);
            string description = string.Empty;
            description = file.ReadValue(section, key);
            if (!string.IsNullOrEmpty(description)) return description;
            if (item != null) return item.Desc;
            return objectLanguage.Desc;
        }
        #endregion

        #region GET LANGUAGES

        public LanguageInfoCollection GetLanguages()
        {
            // Passes the Interface_Mask file kind, which FileNameMaskList registers and
            // FileNameList does not.
            return GetLanguages(eFileLanguage.Interface_Mask);
        }
        #endregion

        #region [Locale]
        public void Load(Locales objLocales)
        {
            var list = GetLanguages();
            // Rebuilds all locales from scratch: the container is cleared, then one Locale per
            // language from GetLanguages is added before its sections are filled.
            objLocales.Clear();
            foreach (var item in list)
            {
                var file = GetFileLanguage(eFileLanguage.DataStorage_Locales, item.Type);
                var sections = file.GetSectionsA();
                Locale locale = new Locale();
                locale.Language = item.Type;
                objLocales.Add(locale);
                foreach (var section in sections)
                {
                    // For each section, the key names go to objLocales.AddKeys and the key-value
                    // pairs are stored on this language's Locale under the section name.
                    objLocales.AddKeys(file.GetKeysOnly(section));
                    locale.Add(section, file.GetKeyValuesPair(section));
                }
            }
        }
        #endregion
    }
}
