/*
 * Builds byte lists from a collection of LED patterns grouped by block. GetBlock filters the
 * patterns by SubType. The count methods emit one byte holding how many patterns fall in Block0 or
 * Block1. The data methods join the ToByteArray output of each matching pattern, in list order.
 * GetN yields a fixed one-byte list, and CompareTo only tells equal from not equal.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class LedPatternList : MyBaseDataList<LedPattern>, IComparable
    {
        /// <summary>
        /// Keeps the list's enumeration order, and returns an empty list rather than null when no
        /// pattern has that SubType.
        /// </summary>
        private List<LedPattern> GetBlock(eBlock type)
        {
            List<LedPattern> list = new List<LedPattern>();

            foreach (LedPattern pattern in this)
            {
                if (pattern.SubType == type)
                    list.Add(pattern);
            }

            return list;
        }

        public List<byte> GetN()
        {
            return new List<byte>()
            {
                0x02
            };
        }

        public List<byte> GetN0()
        {
            List<byte> list = new List<byte>();

            List<LedPattern> patterns = GetBlock(eBlock.Block0);
            // The count is cast to a single byte, so in an unchecked context a count of 300 would
            // be written as 44.
            list.Add((byte)patterns.Count);

            return list;
        }

        public List<byte> GetN1()
        {
            List<byte> list = new List<byte>();

            List<LedPattern> patterns = GetBlock(eBlock.Block1);
            list.Add((byte)patterns.Count);

            return list;
        }

        public List<byte> GetDataN0()
        {
            List<byte> list = new List<byte>();

            List<LedPattern> patterns = GetBlock(eBlock.Block0);

            foreach (LedPattern pattern in patterns)
            {
                // Each pattern's bytes are appended right after the previous pattern's bytes, with
                // no separator or length prefix between them.
                list.AddRange(pattern.ToByteArray());
            }

            return list;
        }

        public List<byte> GetDataN1()
        {
            List<byte> list = new List<byte>();

            List<LedPattern> patterns = GetBlock(eBlock.Block1);

            foreach (LedPattern pattern in patterns)
            {
                list.AddRange(pattern.ToByteArray());
            }

            return list;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            LedPatternList list = obj as LedPatternList;

            // Returns 0 when SharedMethods.AreListsEquals reports the lists equal and -1
            // otherwise, never 1, so this works as an equality test rather than an ordering.
            if (ObvaRo.Tools.SharedMethods.AreListsEquals(list, this, true))
                return 0;

            return -1;
        }

        #endregion IComparable Members
    }
}
