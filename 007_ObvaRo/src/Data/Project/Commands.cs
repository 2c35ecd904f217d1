/*
 * A list of Command items that supplies the parts of its byte encoding: a fixed one-byte marker, a
 * count byte, and the concatenated bytes of each command in list order.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class Commands : ObvaRo.Data.Base_Class.MyBaseDataList<Command>,IComparable
    {
        public List<Byte> GetN()
        {
            return new List<Byte>()
            {
                0x01
            };
        }

      

        public List<Byte> GetN0()
        {
            List<Byte> listData = new List<byte>();
            Commands cmd = this;
            // Count is cast to a byte, so a list of more than 255 commands wraps around.
            listData.Add((Byte)cmd.Count);

            return listData;
        }

        public List<Byte> GetDataN0()
        {
            List<Byte> listData = new List<byte>();
            Commands cmds = this;
            foreach (Command item in cmds)
            {
                // Each ToByteArray call also refreshes that command's IndexPattern.
                listData.AddRange(item.ToByteArray());
            }
            return listData;
        }

        public int CompareTo(object obj)
        {
            Commands other = obj as Commands;
            if (SharedMethods.AreListsEquals(other, this, true))
                return 0;
            return -1;
        }
    }
}
