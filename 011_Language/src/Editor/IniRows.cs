/*
 * Loads INI-style text files into sections of key=value rows, edits them and writes them back.
 * Read creates a Section for each bracketed line and adds the lines that follow it as Rows. Write
 * emits each section header, its rows and a blank line. Each Row keeps its Section as Owner, which
 * GetRow uses to find the same section in another file. Synchronize reshapes a file to a reference
 * file's layout, and IniRowsCollection holds several files, an optional base file and key renames
 * applied across them.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using Language.Data;
namespace Language.Editor
{
    class IniRowsCollection : List<IniRows>
    {
        IniRows m_fileRif;
        /// <summary>
        /// Matches the stored full path by exact string equality, so a relative path or a
        /// differently cased path does not match.
        /// </summary>
        public bool Contains(string fileName)
        {
            foreach (var item in this)
            {
                if (item.FileInfo.FullName == fileName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Renames the key only in the files held in the list. A base file set through SetBase is
        /// not in the loop.
        /// </summary>
        public void Synchronize(string section, string oldKey, string newKey)
        {
            foreach (var item in this)
            {
                item.Synchronize(section, oldKey, newKey);
            }
        }
        public void SetBase(IniRows fileRif)
        {
            m_fileRif = fileRif;
        }
        /// <summary>
        /// The base file's language comes first when set, followed by each listed file's language
        /// in list order.
        /// </summary>
        public System.Collections.ArrayList GetLanguages()
        {
            System.Collections.ArrayList items = new System.Collections.ArrayList();
            if (m_fileRif != null)
                items.Add(m_fileRif.Language);
            foreach (var item in this)
            {
                items.Add(item.Language);
            }
            return items;
        }
    }

    class IniRows : List<Section>
    {
        public override string ToString()
        {
            return string.Format("{0} | Count : {1}", FileName, this.Count);
        }
        public FileInfo FileInfo { get; set; }
        public string FileName { get; set; } = string.Empty;
        public string Filter { get; set; } = string.Empty;
        public eLanguage Language { get; set; }
        /// <summary>
        /// True until Init or Load has assigned FileInfo.
        /// </summary>
        public bool IsEmpty()
        {
            return (FileInfo == null);
        }
        public void Init(string path)
        {
            this.FileInfo = new FileInfo(path);
            this.FileName = this.FileInfo.Name;
            // Language is set before Filter because the filter lookup takes the language as an
            // argument.
            this.Language = LanguageManager.GetLanguage(this.FileName);
            this.Filter = LanguageManager.GetFilter(FileName, Language);
        }
        public void Load(string path)
        {
            Init(path);
            this.Read(this.FileInfo.FullName);
        }
        /// <summary>
        /// Does nothing on an instance that was never loaded.
        /// </summary>
        public void Save()
        {
            if (this.FileInfo == null)
                return;
            this.Save(this.FileInfo.FullName);
        }
        public void Save(string path)
        {
            this.Write(path); ;
        }
        /// <summary>
        /// Lines are trimmed and blank ones skipped. Lines before the first section header are
        /// dropped because there is no current section yet. Any exception stops reading silently,
        /// leaving whatever sections were read so far, or none.
        /// </summary>
        private void Read(string path)
        {
            Clear();
            Section curSection = null;
            try
            {
                using (StreamReader r = new StreamReader(path))
                {
                    while (!r.EndOfStream)
                    {
                        string row = r.ReadLine().Trim();
                        if (string.IsNullOrEmpty(row))
                            continue;
                        if (IsSection(row))
                        {
                            // è la sezione
                            // continua a leggere il file fino a che non incontra un'altra sezione
                            curSection = new Section();
                            // The name keeps its brackets, for example "[General]", so Write can
                            // emit it unchanged.
                            curSection.Name = row;
                            Add(curSection);
                        }
                        else if (IsKeyValue(row) && curSection != null)
                        {
                            // è una riga
                            // continua a scorrere la lista fino a che non ci sono più righe
                            curSection.Add(row);
                        }
                    }
                }
            }
            catch (System.Exception ) { }
        }
        private void Write(string path)
        {
            // Overwrites the file in UTF-16. Rows are written through Row.ToString, so "a = b" is
            // saved as "a=b".
            using (StreamWriter s = new StreamWriter(path, false, System.Text.Encoding.Unicode))
            {
                foreach (Section section in this)
                {
                    s.WriteLine(section.Name);
                    foreach (Row row in section)
                    {
                        s.WriteLine(row.ToString());
                        s.Flush();
                    }
                    s.WriteLine(string.Empty);
                }
            }
        }
        private bool IsSection(string text)
        {
            return (text.StartsWith("[") && text.EndsWith("]"));
        }
        private bool IsKeyValue(string text)
        {
            return (text.Split('=').Length > 0);
        }
        public Section GetSection(Section section)
        {
            foreach (var item in this)
            {
                if (item.Name == section.Name)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// The row must have an Owner. The lookup finds this file's section with the same name,
        /// then the first row there with the same key.
        /// </summary>
        public Row GetRow(Row row)
        {
            Section section = GetSection(row.Owner);
            if (section == null)
                return null;
            foreach (var item in section)
            {
                if (item.Key == row.Key)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Builds a file-dialog filter of the form "description|pattern". For example, a Filter of
        /// *.txt gives "File INI *.txt|*.txt".
        /// </summary>
        public string GetFilter()
        {
            if (Filter == string.Empty)
                return "File INI *.ini|*.ini";
            return string.Format("File INI {0}|{0}", Filter);
        }
        /// <summary>
        /// Rebuilds this file in the reference's section and row order. Matching rows are reused
        /// with their values, missing ones are added with an empty value, and sections or keys
        /// found only in this file are dropped. For example, reference [A] x,y against [A] x=1,z=2
        /// gives [A] x=1,y=.
        /// </summary>
        public void Synchronize(IniRows fileRif)
        {
            IniRows fileFix = new IniRows();
            foreach (Section sectionRif in fileRif)
            {
                Section section = new Section();
                section.Name = sectionRif.Name;
                fileFix.Add(section);
                foreach (Row rowRif in sectionRif)
                {
                    Row row = GetRow(rowRif);
                    if (row == null)
                    {
                        row = new Row(rowRif.Key);
                        row.Owner = section;
                    }
                    section.Add(row);
                }
            }
            // Contents are replaced only after the new layout is built, because GetRow reads the
            // current sections during the loop.
            this.Clear();
            this.AddRange(fileFix);
        }
        /// <summary>
        /// Renames only in the first section with that name, and Section.Synchronize changes only
        /// the first row carrying oldKey.
        /// </summary>
        public void Synchronize(string section, string oldKey, string newKey)
        {
            foreach (var item in this)
            {
                if (item.Name == section)
                {
                    item.Synchronize(oldKey, newKey);
                    return;
                }
            }
        }
        public int GetRowCount()
        {
            int count = 0;
            foreach (var section in this)
            {
                count += section.Count;
            }
            return count;
        }
    }
    class Section : List<Row>
    {
        public override string ToString()
        {
            return string.Format("{0} | Count : {1}",Name, this.Count);
        }

        public string Name { get; set; }
        /// <summary>
        /// Parses one line into a Row and sets its Owner, unlike the inherited Add(Row), which
        /// leaves Owner as it is.
        /// </summary>
        public void Add(string text)
        {
            Row row = new Row(text);
            row.Owner = this;
            this.Add(row);
        }
        public void Synchronize(string oldKey, string newKey)
        {
            foreach (var item in this)
            {
                if (item.Key == oldKey)
                {
                    item.Key = newKey;
                    return;
                }
            }
        }

        /// <summary>
        /// Joins the row values one per line in row order, the counterpart of
        /// ToArrayString(string).
        /// </summary>
        public string ToArrayString()
        {
            List<string> items = new List<string>();
            foreach (var item in this)
            {
                items.Add(item.Value);
            }
            return string.Join(System.Environment.NewLine, items.ToArray());
        }
        /// <summary>
        /// Assigns the i-th text line to the i-th row after dropping carriage returns and trimming.
        /// Surplus lines are ignored, and rows past the last line keep their values. For example,
        /// "a\r\nb" on three rows sets "a" and "b" and leaves the third unchanged.
        /// </summary>
        public void ToArrayString(string text)
        {
            List<string> items = new List<string>(text.Split('\n'));

            int i = 0;
            foreach (var item in this)
            {
                if (i < items.Count)
                    item.Value = items[i++].Replace('\r', ' ').Trim();
            }
        }
    }
    class Row
    {
        public override string ToString()
        {
            return string.Format("{0}={1}", m_key.Trim(), m_value.Trim());
        }
        internal Section Owner { get; set; }

        string m_key = string.Empty;
        string m_value = string.Empty;
        public string Key { get { return m_key; } set { m_key = value; } }
        public string Value { get { return m_value; } set { m_value = value; } }
        public Row(string text)
        {
            // Splits at the first '=' only, so "k=a=b" gives key "k" and value "a=b". Text without
            // '=' becomes the key with an empty value.
            string[] items = text.Split("=".ToCharArray(), 2);
            m_key = items[0].Trim();
            if (items.Length > 1)
                m_value = items[1].Trim();
        }
    }
}
