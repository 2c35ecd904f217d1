// Stand-in for the outside wrapper over the Windows WLAN API, written from its callers (SeldaRio's list of
// wireless networks). Under Mono on Linux there is no WLAN API: the interfaces are those with a "wireless"
// folder in /sys/class/net (none on a machine without Wi-Fi, so the list is empty), and the networks are those
// that `iw` reports for an interface (none when iw is missing or may not scan).
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace WiFiManager
{
    public class WlanClient
    {
        private const string NetFolder = "/sys/class/net";

        /// <summary>The wireless interfaces of this machine.</summary>
        public WlanInterface[] Interfaces
        {
            get
            {
                if (!Directory.Exists(NetFolder))
                    return new WlanInterface[0];
                return Directory.GetDirectories(NetFolder)
                    .Where(d => Directory.Exists(Path.Combine(d, "wireless")))
                    .Select(d => new WlanInterface(Path.GetFileName(d)))
                    .ToArray();
            }
        }

        public class WlanInterface
        {
            private readonly string m_name;

            internal WlanInterface(string name)
            {
                m_name = name;
            }

            /// <summary>Asks the interface to scan; the results come some time later.</summary>
            public void Scan()
            {
                Iw("scan trigger");
            }

            /// <summary>The networks the last scans found, one per SSID (ad-hoc ones included).</summary>
            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                return Iw("scan dump").Split('\n')
                    .Select(line => line.Trim())
                    .Where(line => line.StartsWith("SSID: "))
                    .Select(line => line.Substring(6))
                    .Distinct()
                    .Select(ssid => new Wlan.WlanAvailableNetwork(ssid))
                    .ToArray();
            }

            /// <summary>Output of `iw dev NAME args`, empty when iw is missing or fails.</summary>
            private string Iw(string args)
            {
                try
                {
                    ProcessStartInfo info = new ProcessStartInfo("iw", "dev " + m_name + " " + args)
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    };
                    using (Process process = Process.Start(info))
                    {
                        string output = process.StandardOutput.ReadToEnd();
                        process.WaitForExit();
                        return process.ExitCode == 0 ? output : string.Empty;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    return string.Empty;
                }
            }
        }
    }

    public static class Wlan
    {
        public enum WlanGetAvailableNetworkFlags
        {
            IncludeAllAdhocProfiles = 1
        }

        public struct WlanAvailableNetwork
        {
            /// <summary>The network's profile name: on Linux, where there are no WLAN profiles, its SSID.</summary>
            public string profileName;

            internal WlanAvailableNetwork(string ssid)
            {
                profileName = ssid;
            }

            /// <summary>The SSID.</summary>
            public override string ToString()
            {
                return profileName;
            }
        }
    }
}
