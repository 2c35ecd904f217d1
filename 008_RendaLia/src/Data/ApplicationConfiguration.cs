/*
 * Holds user settings marked for both binary and XML serialization: the Metro theme and colour,
 * gateway addresses and ports, serial port number, language and login-related flags. Theme and
 * Style setters drop the cached MetroStyleManager, so the StyleManager getter rebuilds it from
 * current values on next use. FTP credentials live only in non-serialized fields. InfoFTP stores
 * them as Base64 of the serialized user/password pair: setting either credential regenerates
 * InfoFTP, and setting InfoFTP decodes it back. UrlGateway packs two addresses separated by '|',
 * one slot chosen per user type.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ObvaRo.Tools;
using System.Xml.Serialization;
using MetroFramework;
using RendaLia.Enum;
using Language.Data;
using System.Drawing;
using MetroFramework.Components;
using RendaLia;

namespace RendaLia.Data
{
    /// <summary>
    /// NonSerialized fields below are skipped by binary serialization, and XmlIgnore properties by
    /// XML serialization.
    /// </summary>
    [Serializable]
    public class ApplicationConfiguration
    {
        public const string FILENAME = "ApplicationConfiguration.bin";
        public const string FILENAME_GATEWAY_TOOLS = "SeldaRio.exe";
        public const string FILENAME_AUTO_UPDATE = "AutoUpdate.exe";

        #region Theme
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        public MetroThemeStyle Theme
        {
            get { return m_theme; }
            set
            {
                m_theme = value;
                // Nulling the cached manager makes StyleManager build a new one with this value.
                m_styleManager = null;
            }
        }

        private MetroColorStyle m_style = MetroColorStyle.Custom;
        public MetroColorStyle Style
        {
            get { return m_style; }
            set
            {
                m_style = value;
                m_styleManager = null;
            }
        }

        private Color m_styleColor = Color.FromArgb(7, 61, 127);
        /// <summary>
        /// Color is written to XML as a string through StyleColorRaw under the StyleColor element.
        /// Unlike Theme and Style, changing it does not drop an already built StyleManager.
        /// </summary>
        [XmlIgnore]
        public Color StyleColor
        {
            get { return m_styleColor; }
            set { m_styleColor = value; }
        }
        [XmlElement("StyleColor")]
        public string StyleColorRaw
        {
            get { return XmlColor.FromColor(m_styleColor); }
            set { m_styleColor = XmlColor.ToColor(value); }
        }
        #endregion

        #region Info
        /// <summary>
        /// Two gateway URLs separated by '|'; GetUrlGateway and SetUrlGateway read and write the
        /// slot for the current UserType.
        /// </summary>
        private string m_urlGateway = string.Empty;
        public string UrlGateway
        {
            get { return m_urlGateway; }
            set { m_urlGateway = value; }
        }

        private long m_PortGatewayHTTP = 8080;
        public long PortGatewayHTTP
        {
            get { return m_PortGatewayHTTP; }
            set { m_PortGatewayHTTP = value; }
        }

        private long m_PortGatewayFTP = 21;
        public long PortGatewayFTP
        {
            get { return m_PortGatewayFTP; }
            set { m_PortGatewayFTP = value; }
        }

        private string m_MacAddress = string.Empty;
        public string MacAddress
        {
            get { return m_MacAddress; }
            set { m_MacAddress = value; }
        }

        private string m_infoFTP = string.Empty;
        public string InfoFTP
        {
            get { return m_infoFTP; }
            set
            {
                // Setting this decodes into UserFTP and PassFTP, whose setters re-encode m_infoFTP
                // from the decoded pair.
                m_infoFTP = value;
                InfoFTPParse();
            }
        }

        private UserType m_userType;
        public UserType UserType
        {
            get { return m_userType; }
            set { m_userType = value; }
        }

        private bool m_RememberPin = false;
        public bool RememberPin
        {
            get { return m_RememberPin; }
            set { m_RememberPin = value; }
        }

        private int m_language = 0;
        public int Language
        {
            get { return m_language; }
            set { m_language = value; }
        }

        /// <summary>
        /// Serial port number; GetCom turns 3 into COM3.
        /// </summary>
        private int m_com = 0;
        public int Com
        {
            get { return m_com; }
            set { m_com = value; }
        }

        private string m_fileNameGatewayTools = string.Empty;
        public string FileNameGatewayTools
        {
            get 
            {
                // A null or empty stored name falls back to the default executable name.
                if (string.IsNullOrEmpty(m_fileNameGatewayTools)) return FILENAME_GATEWAY_TOOLS;
                return m_fileNameGatewayTools; 
            }
            set { m_fileNameGatewayTools = value; }
        }

        private string m_fileNameAutoUpdate = string.Empty;
        public string FileNameAutoUpdate
        {
            get 
            {
                if (string.IsNullOrEmpty(m_fileNameAutoUpdate)) return FILENAME_AUTO_UPDATE;
                return m_fileNameAutoUpdate; 
            }
            set { m_fileNameAutoUpdate = value; }
        }
        #endregion

        #region Methods
        public string GetCom()
        {
            return string.Format("COM{0}", Com);
        }

        public eLanguage GetLanguage()
        {
            // Plain cast with no range check; the stored value must match an eLanguage member.
            return (eLanguage)Language;
        }

        [XmlIgnore]
        public string UserFTP 
        { 
            get { return m_userFTP; }
            set
            {
                m_userFTP = value;
                InfoFTPRefresh();
            }
        }

        [XmlIgnore]
        public string PassFTP {
            get { return m_passFTP; }
            set
            {
                m_passFTP = value;
                InfoFTPRefresh();
            }
        }

        /// <summary>
        /// Serializes both values as an object array and Base64-encodes the result; an exception
        /// leaves m_infoFTP unchanged.
        /// </summary>
        private void InfoFTPRefresh()
        {
            try
            {
                m_infoFTP = Base64Encode(SharedMethods.SerializeObject(new object[] { UserFTP, PassFTP }));
            }
            catch { }
        }

        /// <summary>
        /// Reverses InfoFTPRefresh: Base64-decodes, deserializes to object[] and assigns element 0
        /// to UserFTP and element 1 to PassFTP. Malformed data is ignored. Each assignment triggers
        /// InfoFTPRefresh.
        /// </summary>
        private void InfoFTPParse()
        {
            try
            {
                if(string.IsNullOrEmpty(InfoFTP)) return;
                object[] obj = (object[])SharedMethods.DeserializeObject(Base64Decode(InfoFTP));
                UserFTP = obj[0].ToString();
                PassFTP = obj[1].ToString();
            }
            catch { }
        }

        /// <summary>
        /// UTF-8 bytes to Base64; for example "ab" becomes "YWI=".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        public bool EmptyInfoFTP()
        {
            if (string.IsNullOrEmpty(UserFTP)) return true;
            if (string.IsNullOrEmpty(PassFTP)) return true;
            return false;
        }

        public string ToStringInfoFTP()
        {
            // Masks the password with one dot per character, so user "u" with a 4-character
            // password gives "u : ●●●●"; a null PassFTP throws on Length.
            return string.Format("{0} : {1}", UserFTP, string.Empty.PadLeft(PassFTP.Length, '●'));
        }

        [NonSerialized]
        private string m_userFTP;
        [NonSerialized]
        private string m_passFTP;
        [NonSerialized]
        private MetroStyleManager m_styleManager;
        [XmlIgnore]
        public MetroStyleManager StyleManager
        {
            get
            {
                // Built lazily from Style, StyleColor and Theme.
                if (m_styleManager == null)
                {
                    m_styleManager = new MetroStyleManager();
                    m_styleManager.Style = Style;
                    m_styleManager.StyleColor = StyleColor;
                    m_styleManager.Theme = Theme;
                }

                return m_styleManager;
            }
        }

        /// <summary>
        /// When the stored MAC matches this machine, User and Administrator return true and other
        /// types follow RememberPin. On a new or different machine it resets RememberPin to false
        /// and UserType to User, records the MAC, saves the configuration and returns true.
        /// </summary>
        public bool ToRememberPin()
        {
            string mac = Global.GetMACAddress();
            if (!string.IsNullOrEmpty(MacAddress) && MacAddress == mac)
            {
                if (UserType == UserType.User) return true;
                if (UserType == UserType.Administrator) return true;
                return RememberPin;
            }

            RememberPin = false;
            MacAddress = mac;
            UserType = UserType.User;
            Global.Instance.SaveApplicationConfiguration();
            return true;
        }

        public string GetUrlGateway()
        {
            // The slot is (int)UserType minus 1, minus one more for Administrator. A negative
            // slot, or one beyond the stored segments, gives an empty string. Example: UrlGateway
            // "a|b" and a non-Administrator type with value 2 give slot 1 and return "b".
            int index = (int)UserType;
            index--;
            if (index < 0) return string.Empty;

            if(UserType == UserType.Administrator)
                index--;

            string[] buffer = UrlGateway.Split('|');
            if (index >= buffer.Length) return string.Empty;

            return buffer[index];
        }

        public void SetUrlGateway(string url)
        {
            int index = (int)UserType;
            index--;
            if (index < 0) return;

            if (UserType == UserType.Administrator)
                index--;

            string[] buffer = UrlGateway.Split('|');
            List<string> list = new List<string>();
            // Always writes exactly two slots, padding missing ones with empty strings and
            // replacing only the current type's slot, so segments after the second are dropped.
            // Example: an empty UrlGateway, slot 1 and url "x" give "|x".
            for (int i = 0; i < 2; i++)
            {
                if (i < buffer.Length)
                    list.Add(buffer[i]);
                else
                    list.Add(string.Empty);

                if (i == index) list[i] = url;
            }
            UrlGateway = string.Join("|", list.ToArray());
        }

        #endregion
    }
}
