/*
 * Holds gateway settings as serializable string fields with built-in defaults, plus a list of
 * gateway files. Because XmlSerializer creates the object through the parameterless constructor
 * and then sets only the elements it finds, any value missing from a stored file keeps the default
 * given here.
 */
using ObvaRo.Gateway;
using System;
using System.Xml.Serialization;

namespace ObvaRo.Data
{
    [Serializable]
    public class GatewaySettings
    {
        string m_default_FTP_Folder = string.Empty;
        string m_versionGUI = "0.15.5";
        string m_versionPACKAGE = "1";
        string m_command_storeFile = "/store/file";
        string m_command_applyNetConf = "/system/applyNetConf";
        string m_command_execCommand = "/system/execCommand";
        GatewayFiles m_items = new GatewayFiles();

        public GatewaySettings()
        {

        }

        public string Default_FTP_Folder
        {
            get { return m_default_FTP_Folder; }
            set { m_default_FTP_Folder = value; }
        }

        public string VersionGUI
        {
            get { return m_versionGUI; }
            set { m_versionGUI = value; }
        }

        public string VersionPACKAGE
        {
            get { return m_versionPACKAGE; }
            set { m_versionPACKAGE = value; }
        }

        public string Command_storeFile
        {
            get { return m_command_storeFile; }
            set { m_command_storeFile = value; }
        }

        public string Command_applyNetConf
        {
            get { return m_command_applyNetConf; }
            set { m_command_applyNetConf = value; }
        }

        public string Command_execCommand
        {
            get { return m_command_execCommand; }
            set { m_command_execCommand = value; }
        }

        /// <summary>
        /// Each entry of the list is written as an element named Item. The setter replaces the
        /// whole list, so a null assigned here stays null.
        /// </summary>
        [XmlArrayItem("Item")]
        public GatewayFiles Items
        {
            get { return m_items; }
            set { m_items = value; }
        }
    }
}
