/*
 * Supplies the values for the gateway version template. The caller sets SelectedObject to an Info
 * carrying the name, version, GUI version, package version and OS name. TagsReplace stamps that
 * Info with the current time through RefreshDateTime. It then adds all six values, the timestamp
 * as a decimal string, to the base replacement table. Tags declares the same six sub-tags with
 * empty placeholders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataSourceChange.Data;
using DataSourceChange.Interface;

using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.Gateway;
using ObvaRo.Enum;
using ObvaRo.Tools;

using LannoTro.Base;
using LannoTro.Setting;
using LannoTro.Data;
using LannoTro.Gateway.Base;

using Language.Data;

namespace LannoTro.Gateway
{
    public class VersionJs : TemplateBase
    {
        public override eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.Version;
        }

        /// <summary>
        /// Plain holder of the version strings written into the generated file; all strings start
        /// empty and Created starts at 0 until RefreshDateTime runs.
        /// </summary>
        public class Info
        {
            private long m_created = 0;
            private string m_name = string.Empty;
            private string m_version = string.Empty;
            private string m_versionGUI = string.Empty;
            private string m_versionPACKAGE = string.Empty;
            private string m_osName = string.Empty;

            public string Name
            {
                set
                {
                    m_name = value;
                }
                get
                {
                    return m_name;
                }
            }

            public string Version
            {
                set
                {
                    m_version = value;
                }
                get
                {
                    return m_version;
                }
            }

            public string VersionGUI
            {
                set
                {
                    m_versionGUI = value;
                }
                get
                {
                    return m_versionGUI;
                }
            }

            public string VersionPACKAGE
            {
                set
                {
                    m_versionPACKAGE = value;
                }
                get
                {
                    return m_versionPACKAGE;
                }
            }

            public string OsName
            {
                set
                {
                    m_osName = value;
                }
                get
                {
                    return m_osName;
                }
            }

            public long Created
            {
                set
                {
                    m_created = value;
                }
                get
                {
                    return m_created;
                }
            }

            /// <summary>
            /// Overwrites Created with SharedMethods.GetUniversalTime(), so the value reflects the
            /// most recent call, not when the object was constructed.
            /// </summary>
            public void RefreshDateTime()
            {
                Created = ObvaRo.Tools.SharedMethods.GetUniversalTime();
            }
        }

        /// <summary>
        /// Built into m_tags on the first read and reused after that.
        /// </summary>
        public override Dictionary<object, string> Tags
        {
            get
            {
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();

                    m_tags.Add(eSubTag.NAME, string.Empty);
                    m_tags.Add(eSubTag.VERSION, string.Empty);
                    m_tags.Add(eSubTag.OS_NAME, string.Empty);
                    m_tags.Add(eSubTag.DATE_TIME_UNIX, string.Empty);
                    m_tags.Add(eSubTag.VERSION_GUI, string.Empty);
                    m_tags.Add(eSubTag.VERSION_PACKAGE, string.Empty);
                }

                return m_tags;
            }
        }

        /// <summary>
        /// null when SelectedObject is not an Info; TagsReplace then throws NullReferenceException
        /// on its first line.
        /// </summary>
        private Info Info_Version
        {
            get
            {
                return SelectedObject as Info;
            }
        }

        public override Dictionary<object, string> TagsReplace
        {
            get
            {
                // Each read of TagsReplace changes the Info object: Created is re-stamped before
                // the values are copied, so two reads can give different DATE_TIME_UNIX values.
                Info_Version.RefreshDateTime();

                // base.TagsReplace supplies the starting table; Add throws ArgumentException if it
                // already holds one of these keys.
                Dictionary<object, string> dictionary = base.TagsReplace;

                dictionary.Add(eSubTag.NAME, Info_Version.Name);
                dictionary.Add(eSubTag.VERSION, Info_Version.Version);
                dictionary.Add(eSubTag.OS_NAME, Info_Version.OsName);
                // Created is the only non-string value; it is written as its decimal digits, with
                // no padding or separators.
                dictionary.Add(eSubTag.DATE_TIME_UNIX, Info_Version.Created.ToString());
                dictionary.Add(eSubTag.VERSION_GUI, Info_Version.VersionGUI);
                dictionary.Add(eSubTag.VERSION_PACKAGE, Info_Version.VersionPACKAGE);

                return dictionary;
            }
        }
    }
}
