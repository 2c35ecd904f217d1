/*
 * Holds four on/off options for an embedded function. It compares them flag by flag, deep-copies
 * itself through SharedMethods.CloneObject and packs the options into a two-byte form.
 */
namespace ObvaRo.Data.Project
{
    using ObvaRo.Tools;
    using ObvaRo.Interface;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class EmbeddedFunction : IComparable, IDataList
    {
        private bool m_CheckAlignmentConfiguration;
        private bool m_DefaultConfiguration;
        private bool m_keepAlive;
        private bool m_Memory;

        /// <summary>
        /// Returns 0 when all four flags match and -1 otherwise; there is no ordering.
        /// </summary>
        public int CompareTo(object obj)
        {
            EmbeddedFunction function = obj as EmbeddedFunction;
            if (((function.CheckAlignmentConfiguration == this.CheckAlignmentConfiguration) && (function.DefaultConfiguration == this.DefaultConfiguration)) && (function.Memory == this.Memory) && (function.KeepAlive == this.KeepAlive))
            {
                return 0;
            }
            return -1;
        }

        public EmbeddedFunction Clone()
        {
            return SharedMethods.CloneObject<EmbeddedFunction>(this);
        }

        /// <summary>
        /// The output always has exactly two bytes: the first is always 0, and the second starts at
        /// 0 and carries the four flags at bit positions 0 to 3 through ByteArray.SetBit.
        /// </summary>
        public List<byte> ToByteArray()
        {
            List<byte> list = new List<byte>();
            byte item = 0;
            byte b = 0;
            // The bit order is fixed for the reader of these bytes: 0 is alignment check, 1
            // default configuration, 2 memory and 3 keep-alive, which is not the order in which
            // the properties are declared.
            ByteArray.SetBit(ref b, 0, this.CheckAlignmentConfiguration);
            ByteArray.SetBit(ref b, 1, this.DefaultConfiguration);
            ByteArray.SetBit(ref b, 2, this.Memory);
            ByteArray.SetBit(ref b, 3, this.KeepAlive);
            list.Add(item);
            list.Add(b);
            return list;
        }

        public bool CheckAlignmentConfiguration
        {
            get
            {
                return this.m_CheckAlignmentConfiguration;
            }
            set
            {
                this.m_CheckAlignmentConfiguration = value;
            }
        }

        public bool DefaultConfiguration
        {
            get
            {
                return this.m_DefaultConfiguration;
            }
            set
            {
                this.m_DefaultConfiguration = value;
            }
        }

        public bool KeepAlive
        {
            get
            {
                return this.m_keepAlive;
            }
            set
            {
                this.m_keepAlive = value;
            }
        }

        public bool Memory
        {
            get
            {
                return this.m_Memory;
            }
            set
            {
                this.m_Memory = value;
            }
        }
    }
}
