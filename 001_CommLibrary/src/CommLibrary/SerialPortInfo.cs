/*
 * Describes COM ports for display and for ordering by number. Each instance holds a description,
 * name, device ID and service type, takes a port number from the device ID, and builds its display
 * text from a prefix. The static GetSerialPorts overloads build arrays of these in one of three
 * ways: from a numeric range of generated names, from Win32DeviceMgmt.GetAllCOMPorts entries, or
 * from SerialPort.GetPortNames with duplicates removed. The enumerating overload sorts through
 * CompareTo, so lists come out by port number rather than by text.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace CommLibrary
{
    namespace Tools
    {
        public class SerialPortInfo : IComparable
        {
            /// <summary>
            /// Port number parsed from the device ID; stays 0 when no number can be parsed once
            /// "COM" is removed.
            /// </summary>
            private int m_numPort;
            private string m_description = "";
            private string m_name = "";
            private string m_deviceID = "";
            private string m_type = "";
            private string m_prefix = "";

            public SerialPortInfo(string namePort)
            {
                // Strips trailing non-digit characters until the name ends in a digit, so "COM3x"
                // becomes "COM3". The name must contain at least one digit, since each pass reads
                // its last character.
                while (true)
                {
                    char lastChar = namePort[namePort.Length - 1];
                    if (lastChar >= '0' && lastChar <= '9') break;
                    namePort = namePort.Remove(namePort.Length - 1);
                }
                m_description = namePort;
                m_name = namePort;
                m_deviceID = namePort;
                m_type = "";
                m_prefix = "";
                // "COM12" becomes " 12", trims to "12" and parses to 12; a parse failure is
                // swallowed and leaves 0.
                try { m_numPort = int.Parse(m_deviceID.Replace("COM", " ").Trim()); }
                catch { }
            }

            public SerialPortInfo(string desc, string name, string id, string type)
            {
                m_description = desc;
                m_name = name;
                m_deviceID = id;
                m_type = type;
                // The trimmed description is the default prefix, so GetSerialPorts(1, 3) items
                // show as "COM1 - (COM1)".
                m_prefix = desc.Trim();
                try { m_numPort = int.Parse(m_deviceID.Replace("COM", " ").Trim()); }
                catch { }
                try
                {
                    // A service type starting with "BTHMODEM" replaces the prefix, giving for
                    // example "Bluetooth - (COM7)".
                    if (m_type.StartsWith("BTHMODEM"))
                        m_prefix = "Bluetooth";
                }
                catch { }
            }

            public string Description
            { get { return m_description; } }

            public string Name
            { get { return m_name; } }

            public string DeviceID
            { get { return m_deviceID; } }

            public int NumPort
            { get { return m_numPort; } }

            public string Type
            { get { return m_type; } }

            public override string ToString()
            {
                // An empty prefix, as the single-name constructor sets, shows the bare device ID.
                if (m_prefix == null || m_prefix == "")
                    return m_deviceID;
                else
                    return m_prefix + " - (" + m_deviceID + ")";
            }

            public int CompareTo(object obj)
            {
                // Compares by NumPort only, so COM2 sorts before COM10 and two entries with the
                // same number compare equal.
                SerialPortInfo objToCompare = (SerialPortInfo)obj;
                if (NumPort.CompareTo(objToCompare.NumPort) == 0)
                    return 0;
                else if (NumPort.CompareTo(objToCompare.NumPort) > 0)
                    return 1;
                else
                    return -1;
            }

            public static SerialPortInfo[] GetSerialPorts(int start, int end)
            {
                List<SerialPortInfo> serialPorts = new List<SerialPortInfo>();

                // end is exclusive: (1, 4) yields COM1, COM2 and COM3, already ascending and each
                // typed "SP".
                for(int i = start; i < end; i++)
                {
                    string name = "COM" + i.ToString();
                    string type = "SP"; // serial port by default
                    SerialPortInfo portInfo = new SerialPortInfo(name, name, name, type);
                    serialPorts.Add(portInfo);
                }

                return serialPorts.ToArray();
            }

            public static SerialPortInfo[] GetSerialPorts(bool byWin32)
            {
                List<SerialPortInfo> serialPorts = new List<SerialPortInfo>();

                if (byWin32)
                {
                    // An exception stops enumeration but keeps the entries added before it; this
                    // branch does no duplicate check.
                    try
                    {
                        foreach (Win32DeviceMgmt.DeviceInfo a in Win32DeviceMgmt.GetAllCOMPorts())
                        {
                            SerialPortInfo portInfo = new SerialPortInfo(a.decsription, a.name, a.name, a.service);
                            serialPorts.Add(portInfo);
                        }
                    }
                    catch { }
                }
                else
                {
                    string[] names = System.IO.Ports.SerialPort.GetPortNames();
                    foreach (string name in names)
                    {
                        SerialPortInfo portInfo = new SerialPortInfo(name);
                        // Only the first entry with a given DeviceID is kept.
                        if (!Contains(serialPorts, portInfo)) serialPorts.Add(portInfo);
                    }
                }

                serialPorts.Sort();
                return serialPorts.ToArray();
            }

            static bool Contains(List<SerialPortInfo> serialPorts, SerialPortInfo spi)
            {
                foreach (SerialPortInfo a in serialPorts)
                {
                    // Linear scan with exact, case-sensitive string comparison.
                    if (a.DeviceID == spi.DeviceID) return true;
                }
                return false;
            }
        }
    }
}
