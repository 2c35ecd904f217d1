/*
 * A byte list created with a fixed number of zero bytes, whose Set overwrites a single position.
 */
using System.Collections.Generic;
using ObvaRo.Tools;

namespace LannoTro.Setting
{
    public class DataList : List<byte>
    {
        public DataList(int count)
        {
            Clear();
            AddRange(new byte[count]);
        }

        public void Set(int i, byte item)
        {
            this[i] = item;
        }
    }
}
