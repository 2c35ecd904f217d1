/*
 * Wraps a DataDriverVaribleType as driver data. Comparison, byte output and validation all go to
 * Type, and setting Module passes the module on to Type as its parent.
 */
namespace ObvaRo.Data.Project
{
    using ObvaRo.Tools;
    using ObvaRo.Interface;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class DriverHigh_Base : DataDriver, IDataList, IComparable
    {
        private object m_module;
        private DataDriverVaribleType m_type = new DataDriverVaribleType();

        /// <summary>
        /// Returns 0 only when Type.CompareTo reports a match; any other result gives -1.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            DriverHigh_Base base2 = obj as DriverHigh_Base;
            if (base2.Type.CompareTo(this.Type) == 0)
            {
                return 0;
            }
            return -1;
        }

        public List<byte> ToByteArray()
        {
            List<byte> list = new List<byte>();
            // A null Type yields an empty list instead of throwing.
            if (this.Type != null)
            {
                DataDriverVaribleType type = this.Type;
                list.AddRange(type.ToByteArray());
            }
            return list;
        }

        public override void Validate()
        {
            if (this.Type != null)
            {
                this.Type.Validate();
            }
        }

        public object Module
        {
            get
            {
                return this.m_module;
            }
            // Only the Type present at this moment gets SetParent; a Type assigned later isn't
            // given the module, so set Type before Module.
            set
            {
                this.m_module = value;
                if (this.Type != null)
                {
                    this.Type.SetParent(value);
                }
            }
        }

        public DataDriverVaribleType Type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }
    }
}
