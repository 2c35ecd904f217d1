using RendaLia.Data;
using ObvaRo.Data;

namespace RendaLia
{
    public partial class Global
    {
        public ObvaRo.Global DataStorage
        {
            get { return ObvaRo.Global.Instance; }
        }

        /// <summary>
        /// Returns the MAC address of the first adapter whose IPEnabled is true, in WMI enumeration
        /// order; when WMI fails, that of the first non-loopback adapter that is up. It returns an
        /// empty string when there is no such adapter.
        /// </summary>
        public static string GetMACAddress()
        {
            System.Management.ManagementClass mc;
            System.Management.ManagementObjectCollection moc;
            string MACAddress = string.Empty;
            try
            {
                mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
                moc = mc.GetInstances();

                MACAddress = string.Empty;
                foreach (System.Management.ManagementObject mo in moc)
                {
                    if (MACAddress == string.Empty)
                    {
                        if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                    }
                    // Every enumerated object is disposed, including the ones visited after a
                    // match is found.
                    mo.Dispose();
                }
                return MACAddress;
            }
            catch
            {
                // WMI is missing under Mono: the first adapter that is up gives the address.
                foreach (var ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                    if (ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && ni.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                        return ni.GetPhysicalAddress().ToString();
            }
            return string.Empty;
        }
    }
}
