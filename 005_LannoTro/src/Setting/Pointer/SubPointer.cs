/*
 * A named slot of a pointer: Description names it, NByte gives its size, and Data holds its bytes
 * in a DataList created with that size. Set copies a byte list into the slot according to NByte.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LannoTro.Setting.Pointer
{
    public class SubPointer
    {
        private string m_description = string.Empty;
        private int m_nByte = 0;
        private DataList m_data = null;

        public string Description
        {
            set
            {
                m_description = value;
            }
            get
            {
                return m_description;
            }
        }

        public int NByte
        {
            set
            {
                m_nByte = value;
            }
            get
            {
                return m_nByte;
            }
        }

        public DataList Data
        {
            set
            {
                m_data = value;
            }
            get
            {
                return m_data;
            }
        }

        public SubPointer(string description, int nByte)
        {
            m_description = description;
            m_nByte = nByte;
            m_data = new DataList(nByte);
        }

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// With NByte 0, Set replaces the contents with the whole list and the loop does nothing.
        /// Otherwise it writes bytes by position up to NByte, ignoring extra bytes and stopping
        /// early on a short list. With NByte 2, [A, B, C] writes A and B, and [A] writes only A.
        /// </summary>
        public void Set(List<byte> list)
        {
            if (NByte == 0)
            {
                m_data.Clear();
                m_data.AddRange(list);
            }

            for (int i = 0; i < m_nByte; i++)
            {
                if (i >= list.Count)
                {
                    return;
                }

                m_data.Set(i, list[i]);
            }
        }
    }
}
