/*
 * Keeps the list of recently opened project files, persisted in the Recent_Projects setting as
 * paths joined by ';'. One shared instance is created lazily through the Nested holder, and its
 * constructor loads the setting. Add puts a new path first, trims the list to MAX entries and
 * saves; the finalizer saves as well. GetMenuItems turns the entries into menu items whose click
 * reopens that project through Global.Instance.ProjectLoadByPath. Recent wraps one FileInfo and
 * builds the shortened text shown in the menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;


namespace EvvaRio.Data
{
    public class RecentManager
    {
        /// <summary>
        /// The instance is created the first time Nested is touched, which happens on the first
        /// read of RecentManager.Instance. The RecentManager constructor itself is public, so
        /// calling new directly makes a separate list that loads and saves the same setting.
        /// </summary>
        private class Nested
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static Nested()
            {
                m_instance = new RecentManager();
                var t = LicenseManager.UsageMode;
            }

            static readonly RecentManager m_instance;
            public static RecentManager Instance { get { return m_instance; } }
        }

        #region const
        /// <summary>
        /// Most entries kept; RemoveOld trims down to this after each Add.
        /// </summary>
        const int MAX = 5;
        const char CHAR_SPLIT = ';';
        #endregion

        #region Members
        List<Recent> m_items = new List<Recent>();
        #endregion

        #region CTor - Dtor
        public RecentManager()
        { Load(); }

        ~RecentManager()
        { Save(); }
        #endregion

        #region Methodes private
        /// <summary>
        /// Paths whose file no longer exists are dropped here, so the next Save also removes them
        /// from the setting. An empty setting splits into one empty string, which fails File.Exists
        /// and leaves the list empty.
        /// </summary>
        private void Load()
        {
            String[] pathes = Properties.Settings.Default.Recent_Projects.Split(CHAR_SPLIT);

            Items.Clear();
            foreach (String path in pathes)
            {
                if (System.IO.File.Exists(path))
                {
                    Recent r = new Recent();
                    r.FileInfo = new FileInfo(path);
                    Items.Add(r);
                }
            }
        }

        /// <summary>
        /// Writes the current Items order, newest first, back to the setting and persists it.
        /// </summary>
        private void Save()
        {
            Properties.Settings.Default.Recent_Projects = string.Empty;
            List<string> list = new List<string>();
            foreach (Recent r in Items)
            {
                list.Add(r.FileInfo.FullName);
            }
            Properties.Settings.Default.Recent_Projects = string.Join(CHAR_SPLIT.ToString(), list.ToArray());
            Properties.Settings.Default.Save();
        }
        #endregion

        #region Methodes static publics
        /// <summary>
        /// The first access runs Nested's static constructor, which builds the manager and loads
        /// the list.
        /// </summary>
        public static RecentManager Instance
        {
            get
            {
                try
                {
                    return Nested.Instance;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Replacing the list is not checked against MAX until the next Add trims it.
        /// </summary>
        public List<Recent> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }
        #endregion

        #region Methodes public
        /// <summary>
        /// A path already present, compared as an exact string against FullName, returns without
        /// being moved to the front and without saving.
        /// </summary>
        public void Add(String path)
        {
            if (String.IsNullOrEmpty(path)) return;

            foreach (Recent r in Items)
                if (r.FileInfo.FullName == path) return;

            Recent rec = new Recent();
            rec.FileInfo = new FileInfo(path);
            // Example: with 5 entries A..E, adding F gives F,A,B,C,D,E (Count 6), and RemoveOld
            // drops E, the oldest.
            Items.Insert(0, rec);
            RemoveOld();

            Save();
        }

        private void RemoveOld()
        {
            if (Items.Count <= MAX) return;
            // Removes everything from index MAX onward; for Count 7 it removes 2 entries starting
            // at index 5.
            Items.RemoveRange(MAX, Items.Count - MAX);
        }

        /// <summary>
        /// Files missing on disk, and files other than .febwprj outside Development_Advanced, get
        /// no menu item but stay in Items.
        /// </summary>
        public ToolStripMenuItem[] GetMenuItems(Form form)
        {
            List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();
            foreach (Recent recent in Items)
            {
                if (System.IO.File.Exists(recent.FileInfo.FullName))
                {
                    if (Global.Instance.DevelopmentType != RendaLia.Enum.eGlobalType.Development_Advanced)
                    {
                        if (recent.FileInfo.Extension != ".febwprj")
                            continue;
                    }

                    ToolStripMenuItem tsitem = new ToolStripMenuItem();
                    tsitem.Text = recent.ToString();
                    // The click handler reads the owning form and the entry back from this array,
                    // in this order.
                    tsitem.Tag = new object[] { form, recent };
                    tsitem.Click += new EventHandler(menuItem_Click);
                    list.Add(tsitem);
                }
            }
            return list.ToArray();
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            var tsmi = sender as ToolStripMenuItem;
            var tmp = tsmi.Tag as object[];
            var form = tmp[0] as Form;
            var recent = tmp[1] as Recent;

            Global.Instance.ProjectLoadByPath(form, form.Text, recent.FileInfo.FullName);
        }
        #endregion
    }


    public class Recent
    {
        FileInfo m_fileInfo;

        public FileInfo FileInfo
        {
            get { return m_fileInfo; }
            set { m_fileInfo = value; }
        }

        /// <summary>
        /// Splits the path on backslashes. Example: "C:\a\b\p.febwprj" has 4 parts, so the second
        /// test fails and it returns "C:\...\b\p.febwprj"; "C:\a\p.febwprj" has 3 parts and is
        /// short, so only "p.febwprj" is returned.
        /// </summary>
        public override string ToString()
        {
            var tmp = FileInfo.FullName.Split('\\');
            if (tmp.Length <= 2)
                return FileInfo.Name;

            if (FileInfo.FullName.Length <= 50 && tmp.Length < 4)
                return FileInfo.Name;

            return tmp[0] + @"\...\" + tmp[tmp.Length - 2] + @"\" + tmp[tmp.Length - 1];
        }
    }
}
