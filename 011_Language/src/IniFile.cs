using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Language
{
    /// <summary>
    /// Reads and writes a language file: "[section]" lines followed by "key=value" lines, saved as
    /// UTF-16 with a byte order mark (the layout of Editor/IniRows). Sections and keys are matched
    /// without regard to case; every write saves the whole file at once.
    /// </summary>
    public class IniFile
    {
        #region Fields

        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> m_sections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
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
            List<KeyValuePair<string, string>> rows = this.GetSection(section, false);
            if (rows == null)
            {
                return string.Empty;
            }
            int index = IndexOfKey(rows, key);
            return index < 0 ? string.Empty : rows[index].Value;
        }

        public void WriteValue(string section, string key, string value)
        {
            List<KeyValuePair<string, string>> rows = this.GetSection(section, true);
            KeyValuePair<string, string> row = new KeyValuePair<string, string>(key, value ?? string.Empty);
            int index = IndexOfKey(rows, key);
            if (index < 0)
            {
                rows.Add(row);
            }
            else
            {
                rows[index] = row;
            }
            this.Save();
        }

        public Dictionary<string, string> GetKeyValuesPair(string section)
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            List<KeyValuePair<string, string>> rows = this.GetSection(section, false);
            if (rows != null)
            {
                foreach (KeyValuePair<string, string> row in rows)
                {
                    items[row.Key] = row.Value;
                }
            }
            return items;
        }

        public List<string> GetKeysOnly(string section)
        {
            List<string> items = new List<string>();
            List<KeyValuePair<string, string>> rows = this.GetSection(section, false);
            if (rows != null)
            {
                foreach (KeyValuePair<string, string> row in rows)
                {
                    items.Add(row.Key);
                }
            }
            return items;
        }

        public List<string> GetSectionsA()
        {
            this.Load();
            List<string> items = new List<string>();
            foreach (var section in m_sections)
            {
                items.Add(section.Key);
            }
            return items;
        }

        #endregion

        #region Methods private

        private static int IndexOfKey(List<KeyValuePair<string, string>> rows, string key)
        {
            return rows.FindIndex(row => string.Equals(row.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        private List<KeyValuePair<string, string>> GetSection(string section, bool create)
        {
            this.Load();
            foreach (var item in m_sections)
            {
                if (string.Equals(item.Key, section, StringComparison.OrdinalIgnoreCase))
                {
                    return item.Value;
                }
            }
            if (!create)
            {
                return null;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            m_sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(section, rows));
            return rows;
        }

        /// <summary>
        /// Reads the file again only when it changed (or was deleted) since it was last read or
        /// written. The reader detects the byte order mark, so UTF-16 and UTF-8 files both read.
        /// </summary>
        private void Load()
        {
            FileInfo info = new FileInfo(m_pathName);
            if (!info.Exists)
            {
                m_sections.Clear();
                m_loadedLength = -1;
                return;
            }
            if (info.LastWriteTimeUtc == m_loadedTime && info.Length == m_loadedLength)
            {
                return;
            }
            m_sections.Clear();
            List<KeyValuePair<string, string>> rows = null;
            foreach (string line in File.ReadAllLines(m_pathName))
            {
                string row = line.Trim();
                if (row.StartsWith("[") && row.EndsWith("]"))
                {
                    rows = new List<KeyValuePair<string, string>>();
                    m_sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(row.Substring(1, row.Length - 2).Trim(), rows));
                }
                else if (rows != null && row.Length > 0 && !row.StartsWith(";"))
                {
                    string[] items = row.Split("=".ToCharArray(), 2);
                    rows.Add(new KeyValuePair<string, string>(items[0].Trim(), items.Length > 1 ? items[1].Trim() : string.Empty));
                }
            }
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
            using (StreamWriter writer = new StreamWriter(m_pathName, false, Encoding.Unicode))
            {
                foreach (var section in m_sections)
                {
                    writer.WriteLine("[{0}]", section.Key);
                    foreach (KeyValuePair<string, string> row in section.Value)
                    {
                        writer.WriteLine("{0}={1}", row.Key, row.Value);
                    }
                    writer.WriteLine();
                }
            }
            FileInfo info = new FileInfo(m_pathName);
            m_loadedTime = info.LastWriteTimeUtc;
            m_loadedLength = info.Length;
        }

        #endregion
    }
}
