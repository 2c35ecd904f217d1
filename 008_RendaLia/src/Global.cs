/*
 * Turns the map and tool versions into byte lists and dotted strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RendaLia.Data;

namespace RendaLia
{
    public partial class Global
    {
        private Version m_toolVersion;

        public Version MapVersion
        {
            get
            {
                return BoardSettings.ConfigurationInfo.MapVersion;
            }
        }

        public Version ToolVersion
        {
            get { return m_toolVersion; }
            set { m_toolVersion = value; }
        }

        public List<byte> GetMapVersion()
        {
            List<byte> list = new List<byte>();
            
            // Each part is cast to byte without a check, so 300 becomes 44.
            list.Add((byte)this.MapVersion.Major);
            list.Add((byte)this.MapVersion.Minor);
            return list;
        }

        public List<byte> GetToolVersion()
        {

            List<byte> list = new List<byte>();

            // ToolVersion must be set first. A Version built with two parts has Build -1, which is
            // cast to 255; the fourth byte is always 0.
            list.Add((byte)this.ToolVersion.Major);
            list.Add((byte)this.ToolVersion.Minor);
            list.Add((byte)this.ToolVersion.Build);
            list.Add(0);
            return list;
        }

        public string GetVersion(List<byte> list, int totWidth = 0, char paddingChar = '0')
        {
            string[] sList = new string[list.Count];
            for (int i =0;i<list.Count;i++)
            {
                sList[i] = list[i].ToString().PadLeft(totWidth, paddingChar);
            }
            return String.Join(".", sList);
        }
    }
}
