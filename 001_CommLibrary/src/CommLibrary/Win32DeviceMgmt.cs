using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace CommLibrary
{
    /// <summary>
    /// The COM ports of this machine. Windows' device tree is not there under Mono: on Linux they are the
    /// serial devices, and the COMn names in the working folder (links to a device), which are the names
    /// the COM option opens.
    /// </summary>
    public static class Win32DeviceMgmt
    {
        public struct DeviceInfo
        {
            public string name;
            public string decsription;
            public string service;
        }

        public static List<DeviceInfo> GetAllCOMPorts()
        {
            List<DeviceInfo> ports = new List<DeviceInfo>();
            foreach (string name in SerialPort.GetPortNames())
                ports.Add(new DeviceInfo { name = name, decsription = name, service = "SP" });
            foreach (string path in Directory.GetFiles(".", "COM*"))
            {
                string name = Path.GetFileName(path);
                if (Regex.IsMatch(name, "^COM[0-9]+$"))
                    ports.Add(new DeviceInfo { name = name, decsription = name, service = "SP" });
            }
            return ports;
        }
    }
}
