/*
 * Keeps a list of baskets and writes them back to back as one byte stream. It finds a basket's
 * byte offset by adding up the sizes of the baskets before it, which matches the order GetData
 * writes them in.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class Baskets : MyBaseDataList<Project.Basket>, IComparable
    {
        public List<byte> GetData()
        {
            List<byte> value = new List<byte>();

            foreach (Basket basket in this)
                value.AddRange(basket.ToByteArray());
            
            return value;
        }

        #region IComparable Members

        public new int CompareTo(object obj)
        {
            Baskets list = obj as Baskets;

            if (ObvaRo.Tools.SharedMethods.AreListsEquals(list, this, true))
                return 0;

            return -1;
        }

        #endregion

        /// <summary>
        /// Walks the list in order, adding each earlier basket's GetSize. If the baskets before the
        /// match have sizes 6 and 9, the offset is 15. When no basket has the ID, the result is the
        /// total size of all baskets.
        /// </summary>
        public int GetElementOffsetByID(Guid id)
        {
            int pos = 0;
            foreach (Basket basket in this)
            {
                if (basket.ID == id)
                    return pos;
                pos += basket.GetSize();
            }
            return pos;
        }


    }
}
