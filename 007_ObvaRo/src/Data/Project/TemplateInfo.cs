/*
 * Identifies a template by a code string and a version, with a Define flag that becomes true once
 * either of them is assigned. Comparison and Equals need code, version and flag to match, while
 * Contains checks only the code and a three-part version string.
 */
using System;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Enum;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class TemplateInfo : IComparable
    {

        string m_code = "0";
        Version m_version = new Version("1.0.0");
        /// <summary>
        /// The defaults of code "0" and version 1.0.0 leave Define false; Create assigns both and
        /// so always gives Define true.
        /// </summary>
        bool m_define = false;

        public static TemplateInfo Create(string code, Version version)
        {
            return new TemplateInfo() { Code = code, Version = version };
        }

        public bool Define
        {
            get { return m_define; }
            set { m_define = value; }
        }

        public string Code
        {
            get { return m_code; }
            set { m_code = value; this.Define = true; }
        }

        public Version Version
        {
            get
            {

                // A null version, for example one left null after deserialization, is replaced by
                // 0.0 on first read.
                if (m_version == null)
                {
                    m_version = new Version();
                }

                return m_version;
            }
            set { m_version = value; this.Define = true; }
        }

        #region IComparable Members

        /// <summary>
        /// Equality only: returns 0 or -1, never 1. obj must be a TemplateInfo.
        /// </summary>
        public int CompareTo(object obj)
        {

            TemplateInfo item = obj as TemplateInfo;

            if (this.Code != item.Code) return -1;
            if (this.Version.CompareTo(item.Version) != 0) return -1;
            if (this.Define != item.Define) return -1;

            return 0;

        }

        #endregion

        public override bool Equals(object obj)
        {

            return this.CompareTo(obj) == 0;

        }

        public override string ToString()
        {
            return string.Format("Code: {0} - Vers: {1}", this.Code, this.VersionText());
        }

        internal string VersionText()
        {
            // A Version built without a build part has Build -1, which is clamped to 0, so version
            // 2.1 gives "2.1.0".
            return new Version(this.Version.Major, this.Version.Minor, Math.Max(this.Version.Build, 0)).ToString(3);
        }

        /// <summary>
        /// version has to be the full three-part text; "2.1" does not match a version of 2.1.0.
        /// </summary>
        public bool Contains(string code, string version)
        {

            if (code != this.Code) return false;
            if (version != this.VersionText()) return false;

            return true;

        }

    }

}
