/*
 * Holds the gateway's network settings for Wi-Fi, Ethernet, DNS, NTP, cloud and VPN, all as
 * strings. GetContent serializes them through JsonBase. The enum-like fields hold the
 * DescriptionExtra text of table entries, and the Get methods parse that text back into enums.
 * Crypto and mode parsing pass any parse failure through to the caller, while NTP and channel
 * parsing fall back to fixed values. CheckFile repairs a loaded channel value of "0".
 */
using ObvaRo.Data.Gateway;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Json;

namespace ObvaRo.Gateway
{
    public class GatewayConfiguration : JsonBase, IGatewayFile
    {

        /// <summary>
        /// Used by the constructor as the default Ethernet alias address.
        /// </summary>
        public const string DEFAULT_IP = "169.254.100.100";

        #region Fields

        /// <summary>
        /// Every field starts empty; the essid, password, gateways, DNS, cloud and VPN fields are
        /// still empty after construction.
        /// </summary>
        string m_wlan_essid = string.Empty;
        string m_wlan_crypto = string.Empty;
        string m_wlan_password = string.Empty;
        string m_wlan_interface = string.Empty;
        string m_wlan_ip = string.Empty;
        string m_wlan_subnet = string.Empty;
        string m_wlan_mode = string.Empty;
        string m_wlan_gateway = string.Empty;
        string m_wlan_channel = string.Empty;
        string m_eth_interface = string.Empty;
        string m_eth_ip = string.Empty;
        string m_eth_subnet = string.Empty;
        string m_eth_mode = string.Empty;
        string m_eth_gateway = string.Empty;
        string m_eth_alias = string.Empty;
        string m_eth_aliasSubnet = string.Empty;
        string m_eth_aliasGateway = string.Empty;
        string m_dns1 = string.Empty;
        string m_dns2 = string.Empty;
        string m_ntp = string.Empty;
        string m_cloud = string.Empty;
        string m_vpn = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// The defaults are no Wi-Fi security, static addressing with a 24-bit mask on wlan0 and
        /// eth0, and Wi-Fi channel 1. The text for each comes from the tables, so the Get methods
        /// can parse it back.
        /// </summary>
        public GatewayConfiguration()
        {
            this.wlan_crypto = SecurityDefine.GetItem(eSecurity.none).DescriptionExtra;
            this.wlan_interface = "wlan0";
            this.wlan_ip = "192.168.1.1";
            this.wlan_subnet = "255.255.255.0";
            this.wlan_mode = GWModeDefine.GetItem(eGWMode.Static).DescriptionExtra;
            this.wlan_channel = ChannelDefine.GetItem(eWFChannel.Channel1).DescriptionExtra;


            this.eth_interface = "eth0";
            this.eth_ip = "192.168.50.1";
            this.eth_subnet = "255.255.255.0";
            this.eth_mode = GWModeDefine.GetItem(eGWMode.Static).DescriptionExtra;

            // The alias uses a 16-bit mask, wider than the 24-bit masks on the main interfaces.
            this.eth_alias = DEFAULT_IP;
            this.eth_aliasSubnet = "255.255.0.0";





        }

        #endregion

        #region Public Properties

        public string wlan_essid
        {
            get { return this.m_wlan_essid; }
            set { this.m_wlan_essid = value; }
        }
        public string wlan_crypto
        {
            get { return this.m_wlan_crypto; }
            set { this.m_wlan_crypto = value; }
        }
        public string wlan_password
        {
            get { return this.m_wlan_password; }
            set { this.m_wlan_password = value; }
        }
        public string wlan_interface
        {
            get { return this.m_wlan_interface; }
            set { this.m_wlan_interface = value; }
        }
        public string wlan_ip
        {
            get { return this.m_wlan_ip; }
            set { this.m_wlan_ip = value; }
        }
        public string wlan_subnet
        {
            get { return this.m_wlan_subnet; }
            set { this.m_wlan_subnet = value; }
        }
        public string wlan_mode
        {
            get { return this.m_wlan_mode; }
            set { this.m_wlan_mode = value; }
        }
        public string wlan_gateway
        {
            get { return this.m_wlan_gateway; }
            set { this.m_wlan_gateway = value; }
        }
        public string wlan_channel
        {
            get { return this.m_wlan_channel; }
            set { this.m_wlan_channel = value; }
        }
        public string eth_interface
        {
            get { return this.m_eth_interface; }
            set { this.m_eth_interface = value; }
        }
        public string eth_ip
        {
            get { return this.m_eth_ip; }
            set { this.m_eth_ip = value; }
        }
        public string eth_subnet
        {
            get { return this.m_eth_subnet; }
            set { this.m_eth_subnet = value; }
        }
        public string eth_mode
        {
            get { return this.m_eth_mode; }
            set { this.m_eth_mode = value; }
        }
        public string eth_gateway
        {
            get { return this.m_eth_gateway; }
            set { this.m_eth_gateway = value; }
        }
        public string eth_alias
        {
            get { return this.m_eth_alias; }
            set { this.m_eth_alias = value; }
        }
        public string eth_aliasSubnet
        {
            get { return this.m_eth_aliasSubnet; }
            set { this.m_eth_aliasSubnet = value; }
        }
        public string eth_aliasGateway
        {
            get { return this.m_eth_aliasGateway; }
            set { this.m_eth_aliasGateway = value; }
        }
        public string dns1
        {
            get { return this.m_dns1; }
            set { this.m_dns1 = value; }
        }
        public string dns2
        {
            get { return this.m_dns2; }
            set { this.m_dns2 = value; }
        }
        /// <summary>
        /// A null or empty value reads as the text of the table's Default entry, so the stored
        /// field can stay empty while the property never returns empty text.
        /// </summary>
        public string ntp
        {
            get
            {

                if (string.IsNullOrEmpty(m_ntp))
                {
                    return NTPDefine.GetItem(eNTP.Default).DescriptionExtra;
                }

                return m_ntp;
            }
            set { this.m_ntp = value; }
        }
        public string cloud
        {
            get { return this.m_cloud; }
            set { this.m_cloud = value; }
        }
        public string vpn
        {
            get { return this.m_vpn; }
            set { this.m_vpn = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// There is no fallback here, so text that SecurityDefine cannot parse is handled by Parse
        /// itself; the same applies to both mode getters.
        /// </summary>
        public eSecurity GetCrypto()
        {
            return SecurityDefine.Parse(wlan_crypto);
        }

        public eGWMode GetModeWLan()
        {
            return GWModeDefine.Parse(wlan_mode);
        }
        public eGWMode GetModeEth()
        {
            return GWModeDefine.Parse(eth_mode);
        }

        /// <summary>
        /// Any parse failure becomes eNTP.none instead of an exception.
        /// </summary>
        public eNTP GetNTP()
        {

            try
            {
                return NTPDefine.Parse(ntp);
            }
            catch
            {
                return eNTP.none;
            }

        }

        /// <summary>
        /// Any parse failure falls back to channel 1, which matches the constructor's default.
        /// </summary>
        public eWFChannel GetChannel()
        {

            try
            {
                return ChannelDefine.Parse(wlan_channel);
            }
            catch
            {
                return eWFChannel.Channel1;
            }

        }

        public eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.NetworkConf;
        }

        /// <summary>
        /// The content is the JsonBase serialization of this whole object.
        /// </summary>
        public string GetContent()
        {
            return ToJson();
        }

        /// <summary>
        /// Customizing is blocked only for NotUsed and Default, so a value that failed to parse,
        /// returned as none, still allows it.
        /// </summary>
        public bool CanCustomizeNTP()
        {
            if (this.GetNTP() == eNTP.NotUsed) return false;
            if (this.GetNTP() == eNTP.Default) return false;
            return true;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Only the exact text "0" is rewritten, to "1"; every other channel value is left as it
        /// is.
        /// </summary>
        public static void CheckFile(ref GatewayConfiguration item)
        {

            if (item.wlan_channel == "0")
            {
                item.wlan_channel = "1";
            }

        }

        #endregion


    }

}
