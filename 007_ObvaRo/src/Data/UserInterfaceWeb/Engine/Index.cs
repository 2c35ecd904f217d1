/*
 * Holds the sections of a web index, tests two indexes for equality through their sections, and
 * tells each section to refresh.
 */
using System;
using ObvaRo.Tools;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class Index : IComparable
    {
        private IndexSectionList m_sections = new IndexSectionList();
        public IndexSectionList Sections
        {
            get { return m_sections; }
            set { m_sections = value; }
        }

        /// <summary>
        /// obj must be an Index, because the cast result is used without a null check. The method
        /// returns 0 when the section lists compare equal, and -1 otherwise.
        /// </summary>
        public int CompareTo(object obj)
        {
            Index data = obj as Index;

            if (data.Sections.CompareTo(Sections) == 0)
                return 0;

            return -1;
        }

        public bool IsEmpty()
        {
            return Sections.Count == 0;
        }
        public void Refresh()
        {
            foreach (IndexSection item in Sections)
            {
                item.Refresh();
            }
        }
    }
}
