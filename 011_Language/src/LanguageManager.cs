/*
 * Loads and saves translated texts as INI files, one per language and key file, in a Languages
 * folder under RootFolder. A file name is the prefix that FileNameList maps to the keyFile plus
 * "_<code>.ini", so prefix "Main" with EN gives Languages\Main_EN.ini. The Select methods read
 * each ILanguage's section, or each LanguageEnum's type name, into forms, controls, tooltips and
 * enum descriptions. The SaveDefault methods write current texts out and re-encode the file as
 * UTF-16. The base class supplies empty file-name maps and no tooltip controls, so subclasses
 * override FileNameList, FileNameMaskList and GetToolTipControls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using Language.Data;
using Language.Interface;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text;

namespace Language
{
	public class LanguageManager
	{
        #region Fields

        /// <summary>
        /// Formatted with a language code, "_{0}.ini" becomes "_EN.ini". GetLanguages instead fills
        /// it with "*" to build a search pattern.
        /// </summary>
        protected static string FileNameSuffix = "_{0}.ini";
        private const string MASK_LANGUAGE_X = "*.ini";
        /// <summary>
        /// GetMask turns a code into "EN.ini", and GetLanguage and GetFilter match file names on
        /// that ending.
        /// </summary>
        private const string MASK_LANGUAGE = "{0}.ini";

        private static string GetMask(string caption)
        {
            return string.Format(MASK_LANGUAGE, caption);
        }

        #endregion

        #region Properties

        protected virtual string FOLDER
        {
            get { return "Languages"; }
        }

        private string m_RootFolder = string.Empty;
        public string RootFolder
        {
            get
            {
                return m_RootFolder;
            }
            set
            {
                m_RootFolder = value;
            }
        }

        /// <summary>
        /// Creates the folder on first access, so every path built from it can be written without
        /// further checks.
        /// </summary>
        public string Folder
        {
            get
            {
                string folder = Path.Combine(RootFolder, FOLDER);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return folder;
            }
        }
        /// <summary>
        /// The language used by the public overloads that take no explicit language.
        /// </summary>
        Data.eLanguage m_languageSelected = Data.eLanguage.EN;
        public Data.eLanguage LanguageSelected
        {
            get { return m_languageSelected; }
            set { m_languageSelected = value; }
        }
        /// <summary>
        /// A boxed int is unboxed straight to eLanguage, so 1 selects EN. Any other argument type
        /// leaves the selection unchanged.
        /// </summary>
        public void SetLanguage(object language)
        {
            if (language is eLanguage)
            {
                this.LanguageSelected = (eLanguage)language;
            }
            if (language is Int32)
            {
                this.LanguageSelected = (eLanguage)language;
            }
        }
        /// <summary>
        /// Returns a fresh empty map here, so without an override every keyFile gets an empty
        /// prefix and files are named like "_EN.ini".
        /// </summary>
        protected virtual Dictionary<object, string> FileNameList
        {
            get { return new Dictionary<object, string>(); }
        }
        protected virtual Dictionary<object, string> FileNameMaskList
        {
            get { return new Dictionary<object, string>(); }
        }

        #endregion

        #region Methods public

        public string GetLanguageName(eLanguage item)
        {
            return Define.Languages[item];
        }

        /// <summary>
        /// Deletes the file for the given language and keyFile if it exists; a missing file is not
        /// an error.
        /// </summary>
        public void DeleteDefaultLanguage(eLanguage language, object keyFile)
        {
            string path = this.GetFileName(keyFile, language);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        /// <summary>
        /// These overridable hooks do nothing in this class. The keyFile overloads below do the
        /// work with the current LanguageSelected.
        /// </summary>
        public virtual void SelectLanguage(ILanguage objectLanguage)
        {
        }
        public virtual void SaveDefaultLanguage(ILanguage objectLanguage)
        {
        }
        public void SelectLanguage(ILanguage objectLanguage, object keyFile)
        {
            this.SelectLanguage(this.m_languageSelected, objectLanguage, keyFile);
        }
        public void SelectLanguage(List<LanguageEnum>[] list, object keyFile)
        {
            this.SelectLanguage(this.m_languageSelected, list, keyFile);
        }
        public void SaveDefaultLanguage(ILanguage objectLanguage, object keyFile)
        {
            this.SaveDefaultLanguage(this.m_languageSelected, objectLanguage, keyFile);
        }
        public void SaveDefaultLanguage(List<LanguageEnum>[] list, object keyFile)
        {
            this.SaveDefaultLanguage(this.m_languageSelected, list, keyFile);
        }
        #endregion

        #region Methods protected

        /// <summary>
        /// The form caption comes from the key equal to the form's Name. An empty value leaves both
        /// caption and Tag untouched, while a non-null Tag of any type is replaced by the caption
        /// text.
        /// </summary>
        protected void SelectLanguage(eLanguage language, ILanguage objectLanguage, object keyFile)
        {
            IniFile ini = this.GetFileLanguage(keyFile, language);
            string section = objectLanguage.LanguageSection;
            string key = string.Empty;
            string value = string.Empty;
            string toolTip = string.Empty;
            if (objectLanguage is Form)
            {
                Form form = objectLanguage as Form;
                value = ini.ReadValue(section, form.Name);
                if (!string.IsNullOrEmpty(value))
                {
                    if (form.Tag != null)
                    {
                        form.Tag = value;
                    }
                    form.Text = value;
                }
            }
            if (objectLanguage.LanguageKeys.Length == 0)
            {
                return;
            }
            // Composites recurse with the same file and language but read their own section.
            // Tooltips read "<ControlName>.ToolTip" for each control that GetToolTipControls
            // returns. Every other element reads its Key, and SetValue ignores empty values.
            foreach (LanguageElement item in objectLanguage.LanguageKeys)
            {
                if (item.IsComposite())
                {
                    this.SelectLanguage(language, item.GetComposite(), keyFile);
                }
                else if (item.IsToolTip())
                {
                    ToolTip ToolTip = item.GetToolTip();
                    ArrayList list = this.GetToolTipControls(item);
                    foreach (Control control in list)
                    {
                        if (!string.IsNullOrEmpty(control.Name))
                        {
                            key = string.Format("{0}.ToolTip", control.Name);
                            value = ini.ReadValue(section, key);
                            // Unlike plain elements, an empty value is still passed to SetToolTip,
                            // and the control's cursor becomes the help cursor.
                            ToolTip.SetToolTip(control, value);
                            control.Cursor = Cursors.Help;
                        }
                    }
                }
                else
                {
                    key = item.Key;
                    value = ini.ReadValue(section, key);
                    item.Value = value;
                }
            }
        }

        /// <summary>
        /// Returns true when there are no keys or when any key is null, meaning some element wraps
        /// a type that GetKey does not know, such as a ToolTip.
        /// </summary>
        private bool KeysIsNullOrEmpty(ILanguage objectLanguage)
        {
            if (objectLanguage.LanguageKeys.Length == 0)
            {
                return true;
            }
            foreach (var item in objectLanguage.LanguageKeys)
            {
                if (item.Key == null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the form caption and then each element's current text into its section, recursing
        /// into composites. Unlike the LanguageEnum overload, this does not delete the file first.
        /// </summary>
        protected void SaveDefaultLanguage(eLanguage language, ILanguage objectLanguage, object keyFile)
        {
            IniFile ini = this.GetFileLanguage(keyFile, language);
            string section = objectLanguage.LanguageSection;
            string key = string.Empty;
            string value = string.Empty;
            if (objectLanguage is Form)
            {
                Form form = objectLanguage as Form;
                ini.WriteValue(objectLanguage.LanguageSection, form.Name, form.Text);
            }
            foreach (LanguageElement item in objectLanguage.LanguageKeys)
            {
                if (item.IsComposite())
                {
                    this.SaveDefaultLanguage(language, item.GetComposite(), keyFile);
                }
                else if (item.IsToolTip())
                {
                    ToolTip ToolTip = item.GetToolTip();
                    ArrayList list = this.GetToolTipControls(item);
                    foreach (Control control in list)
                    {
                        key = string.Format("{0}.ToolTip", control.Name);
                        value = ToolTip.GetToolTip(control);
                        ini.WriteValue(section, key, value);
                    }
                }
                else
                {
                    key = item.Key;
                    value = item.Value;
                    ini.WriteValue(section, key, value);
                }
            }
            // Nested calls for composites also convert and open the same file. StreamReader
            // detects the UTF-16 byte order mark, so a file that was already converted is re-read
            // correctly.
            ConvertToUnicode(ini.PathName);
        }
        /// <summary>
        /// Each LanguageEnum uses the full name of its enum type as the section and the member name
        /// as the key, such as section "MyApp.eColor" and key "Red". Empty values keep the current
        /// Description.
        /// </summary>
        protected void SelectLanguage(eLanguage language, List<LanguageEnum>[] list, object keyFile)
        {
            IniFile ini = this.GetFileLanguage(keyFile, language);
            foreach (var items in list)
            {
                foreach (LanguageEnum item in items)
                {
                    string key = Enum.GetName(item.Type, item.Value);
                    string value = ini.ReadValue(item.Type.ToString(), key);
                    if (!string.IsNullOrEmpty(value))
                    {
                        item.Description = value;
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the file first, so the result holds only the entries listed now. Values come
        /// from DescriptionDefault, not the current Description.
        /// </summary>
        protected void SaveDefaultLanguage(eLanguage language, List<LanguageEnum>[] list, object keyFile)
        {
            IniFile ini = this.GetFileLanguage(keyFile, language);
            if (File.Exists(ini.PathName))
            {
                File.Delete(ini.PathName);
            }
            foreach (var items in list)
            {
                foreach (LanguageEnum item in items)
                {
                    string key = Enum.GetName(item.Type, item.Value);
                    string value = item.DescriptionDefault;
                    ini.WriteValue(item.Type.ToString(), key, value);
                }
            }
            ConvertToUnicode(ini.PathName);
        }
        protected virtual ArrayList GetToolTipControls(LanguageElement item)
        {
            return new ArrayList();
        }
        /// <summary>
        /// Builds a pattern such as "Main_*.ini" and lists the matching files. Splitting the
        /// pattern at "*" gives "Main_" and ".ini", and both are replaced with spaces, so
        /// "Main_EN.ini" trims to "EN". LanguageInfoCollection.Add then parses that name, and names
        /// that are not eLanguage members are dropped.
        /// </summary>
        protected virtual LanguageInfoCollection GetLanguages(object keyFile)
        {
            string mask = this.GetFileNameMask(keyFile);
            mask = string.Format("{0}{1}", mask, FileNameSuffix);
            mask = string.Format(mask, "*");
            LanguageInfoCollection items = new LanguageInfoCollection();
            string[] files = Directory.GetFiles(this.Folder, mask);
            string[] texts = mask.Split('*');
            foreach (string file in files)
            {
                FileInfo item = new FileInfo(file);
                string name = item.Name;
                foreach (string text in texts)
                {
                    name = name.Replace(text, " ");
                }
                name = name.Trim();
                items.Add(name);
            }
            return items;
        }
        protected IniFile GetFileLanguage(object keyFile, eLanguage language)
        {
            string pathName = this.GetFileName(keyFile, language);
            return new IniFile(pathName);
        }
        /// <summary>
        /// A keyFile without an entry falls back to an empty prefix instead of failing.
        /// </summary>
        protected string GetFileName(object keyFile, eLanguage language)
        {
            string fileName = string.Empty;
            if (this.FileNameList.ContainsKey(keyFile))
            {
                fileName = this.FileNameList[keyFile];
            }
            fileName = string.Format("{0}{1}", fileName, FileNameSuffix);
            string value = string.Format(fileName, language.ToString());
            return Path.Combine(this.Folder, value);
        }
        /// <summary>
        /// Indexes the map directly, so a keyFile with no mask throws KeyNotFoundException.
        /// </summary>
        protected string GetFileNameMask(object keyFile)
        {
            return this.FileNameMaskList[keyFile];
        }

        #endregion

        #region Methods static

        /// <summary>
        /// Reads all lines with the reader's detected encoding and rewrites them as UTF-16 with a
        /// byte order mark. It then passes the path to Process.Start, which opens the file with the
        /// program associated with .ini files. Any exception along the way is swallowed.
        /// </summary>
        public static void ConvertToUnicode(string pathName)
        {
            try
            {
                List<string> items = new List<string>();
                using (StreamReader sr = new StreamReader(pathName))
                {
                    while (!sr.EndOfStream)
                    {
                        string item = sr.ReadLine();
                        items.Add(item);
                    }
                    sr.Close();
                }
                using (StreamWriter sw = new StreamWriter(pathName, false, Encoding.Unicode))
                {
                    foreach (string item in items)
                    {
                        sw.WriteLine(item);
                        sw.Flush();
                    }
                    sw.Close();
                }
                Process.Start(pathName);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Methods public

        public string GetLanguageName()
        {
            return GetLanguageName(this.LanguageSelected);
        }
        /// <summary>
        /// Tries each member name as an "XX.ini" ending in declaration order, so "Main_EN.ini"
        /// gives EN. The first match wins, and a name with no match gives IT.
        /// </summary>
        public static eLanguage GetLanguage(string fileName)
        {
            string[] names = Enum.GetNames(typeof(eLanguage));
            foreach (string item in names)
            {
                string mask = GetMask(item);
                if (fileName.EndsWith(mask))
                {
                    return (eLanguage)Enum.Parse(typeof(eLanguage), item);
                }
            }
            return eLanguage.IT;

        }
        /// <summary>
        /// Swaps the language's "EN.ini" ending for "*.ini", so "Main_EN.ini" becomes "Main_*.ini",
        /// a pattern covering every language of that file.
        /// </summary>
        public static string GetFilter(string fileName, eLanguage language)
        {
            string mask = GetMask(language.ToString());
            return fileName.Replace(mask, MASK_LANGUAGE_X);
        }
        /// <summary>
        /// Casts the LanguageEnum's Value to eLanguage and puts its code in place of every "*", so
        /// "Main_*.ini" with value 1 gives "Main_EN.ini".
        /// </summary>
        public static string GetFilter(string filter, LanguageEnum language)
        {
            eLanguage l = (eLanguage)language.Value;
            return filter.Replace("*", l.ToString());
        }
        /// <summary>
        /// Returns RightToLeft.No whatever LanguageSelected is.
        /// </summary>
        public RightToLeft GetRightToLeft()
        {
            return RightToLeft.No;
        }
        #endregion
    }
}
