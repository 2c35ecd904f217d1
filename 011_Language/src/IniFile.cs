using System;
using System.Collections.Generic;
using System.IO;
using Language.Editor;

namespace Language
{
    /// <summary>
    /// Reads and writes a language file through Editor/IniRows ("[section]" lines followed by
    /// "key=value" lines, saved as UTF-16 with a byte order mark). Sections and keys are matched
    /// without regard to case; every write saves the whole file at once.
    /// </summary>
    public class IniFile
    {
        #region Fields

        private readonly IniRows m_rows = new IniRows();
        private DateTime m_loadedTime = DateTime.MinValue;
        private long m_loadedLength = -1;

        #endregion

        #region Properties

        private string m_pathName = string.Empty;
        public string PathName
        {
            get { return m_pathName; }
        }

        #endregion

        public IniFile(string path)
        {
            m_pathName = path;
        }

        #region Methods public

        /// <summary>
        /// Returns "" when the file, the section or the key is absent.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            Row row = this.GetRow(section, key, false);
            return row == null ? string.Empty : row.Value;
        }

        public void WriteValue(string section, string key, string value)
        {
            this.GetRow(section, key, true).Value = value ?? string.Empty;
            this.Save();
        }

        public Dictionary<string, string> GetKeyValuesPair(string section)
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            foreach (Row row in this.GetSection(section, false) ?? new Section())
            {
                items[row.Key] = row.Value;
            }
            return items;
        }

        public List<string> GetKeysOnly(string section)
        {
            return (this.GetSection(section, false) ?? new Section()).ConvertAll(row => row.Key);
        }

        public List<string> GetSectionsA()
        {
            this.Load();
            return m_rows.ConvertAll(NameOf);
        }

        #endregion

        #region Methods private

        /// <summary>
        /// The name of a section without its brackets.
        /// </summary>
        private static string NameOf(Section section)
        {
            return section.Name.Substring(1, section.Name.Length - 2).Trim();
        }

        private Section GetSection(string section, bool create)
        {
            this.Load();
            Section found = m_rows.Find(item => string.Equals(NameOf(item), section, StringComparison.OrdinalIgnoreCase));
            if (found == null && create)
            {
                found = new Section { Name = "[" + section + "]" };
                m_rows.Add(found);
            }
            return found;
        }

        private Row GetRow(string section, string key, bool create)
        {
            Section rows = this.GetSection(section, create);
            Row found = rows == null ? null : rows.Find(row => string.Equals(row.Key, key, StringComparison.OrdinalIgnoreCase));
            if (found == null && create)
            {
                found = new Row(key) { Owner = rows };
                rows.Add(found);
            }
            return found;
        }

        /// <summary>
        /// Reads the file again only when it changed (or was deleted) since it was last read or
        /// written.
        /// </summary>
        private void Load()
        {
            FileInfo info = new FileInfo(m_pathName);
            if (!info.Exists)
            {
                m_rows.Clear();
                m_loadedLength = -1;
                return;
            }
            if (info.LastWriteTimeUtc == m_loadedTime && info.Length == m_loadedLength)
            {
                return;
            }
            m_rows.Load(m_pathName);
            m_loadedTime = info.LastWriteTimeUtc;
            m_loadedLength = info.Length;
        }

        private void Save()
        {
            string folder = Path.GetDirectoryName(m_pathName);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            m_rows.Save(m_pathName);
            FileInfo info = new FileInfo(m_pathName);
            m_loadedTime = info.LastWriteTimeUtc;
            m_loadedLength = info.Length;
        }

        #endregion
    }
}
