/*
 * Holds a four-byte board code and reads it several ways: as a big-endian Int32, as a six-bit
 * board type taken from the top of the first byte, or as hex text. Int32 and Type both read and
 * write the same m_raw array, so changing one can change the other; Empty relies on this to clear
 * the code while keeping the type. When RandomCode is on, the protocol high and low words come
 * from a separate random value instead of the stored code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using ObvaRo.Tools;

using ObvaRo.Data.Project.Wizard;
using ObvaRo.Interface;
using ObvaRo.Enum;
using ObvaRo.Data.Project;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data
{
    [Serializable]
    public class CodeBoard : IComparable
    {

        /// <summary>
        /// The first byte is the most significant one in Int32, and its upper six bits also hold
        /// the Type; every accessor here expects exactly four bytes.
        /// </summary>
        byte[] m_raw = new byte[]{0,0,0,0};

        /// <summary>
        /// The assignment inside the if means only setting true generates a new Int32Random, and
        /// each true assignment replaces it; setting false keeps the old random value.
        /// </summary>
        bool m_randomCode = false;                                                  public bool RandomCode { get { return m_randomCode; } set { if (m_randomCode = value) this.SetRandomCode(); } }

        int m_int32Random = 0;                                                      public int Int32Random { get { return m_int32Random; } set { m_int32Random = value; } }
        /// <summary>
        /// The bytes are reversed around BitConverter so that m_raw[0] is the high byte on a
        /// little-endian host. For example, {0x12,0x34,0x56,0x78} reads as 0x12345678, and writing
        /// 0x12345678 stores the same array back.
        /// </summary>
        public int Int32
        {

            get
            {

                var list = new List<byte>(m_raw);
                list.Reverse();
                return BitConverter.ToInt32(list.ToArray(), 0);
                
            }

            set
            {

                var list = new List<byte>(BitConverter.GetBytes(value));
                list.Reverse();
                this.m_raw = list.ToArray();


            }

        }


        /// <summary>
        /// The getter shifts byte 0 right by two, so a first byte of 0x0C reads as type 3.
        /// </summary>
        eBoard m_type { get { return (eBoard)(this.m_raw[0] >> 2); } set { byte a = (byte)value; ushort b = this.m_raw[0]; ByteArray.SetBits(ref b, 7, 6, a); this.m_raw[0] = (byte)b; } }                                          public eBoard Type { get { return m_type; } set { m_type = value; } }  

        public void Initialize(byte[] raw)
        {
            this.m_raw = raw;
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that edits it changes this code.
        /// </summary>
        public byte[] ToArray()
        {

            return this.m_raw;

        }

        public byte[] ToArrayEmpty()
        {

            byte[] item = new byte[] { 255, 255, 255, 255 };
            return item;

        }

        public override string ToString()
        {

            return string.Format("{0}{1}{2}{3}",
                this.m_raw[0].ToString("X").PadLeft(2,'0'),
                this.m_raw[1].ToString("X").PadLeft(2, '0'),
                this.m_raw[2].ToString("X").PadLeft(2, '0'),
                this.m_raw[3].ToString("X").PadLeft(2, '0')
                );

        }

        public string ToStringFull()
        {

            return string.Format("{0} - ({1})",
                this.Type,
                this.ToString()
                );

        }

        /// <summary>
        /// Only equality is tested: the result is 0 when both Int32 values match and -1 otherwise,
        /// never 1. obj must be a CodeBoard.
        /// </summary>
        public int CompareTo(object obj)
        {

            CodeBoard item = obj as CodeBoard;

            if (item.Int32 != this.Int32) return -1;

            return 0;

        }

        /// <summary>
        /// The loop starts at 1 because byte 0 can still hold the type bits after Empty; for
        /// example {0x0C,0,0,0} has a nonzero Int32 but still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (this.Int32 == 0) return true;
            for (int f = 1; f < this.m_raw.Length; f++)
                if (this.m_raw[f] != 0) return false;

            return true;
        }

        /// <summary>
        /// Zeroing Int32 wipes the type bits too, so Type is saved first and written back
        /// afterwards.
        /// </summary>
        public void Empty()
        {
            eBoard type = this.Type;
            this.Int32 = 0;
            this.Type = type;
        }       

        #region Others..

        /// <summary>
        /// Unlike ToString, this text has no padding, so {0x00,0x01,0x02,0x03} gives "10203" rather
        /// than "00010203".
        /// </summary>
        public string GetGuid()
        {

            return this.Int32.ToString("X");

        }

        public string ToText()
        {

            return this.Int32.ToString("X");

        }

        /// <summary>
        /// Takes the last eight hex digits of a new Guid and parses them as a 32-bit value, which
        /// can come out negative.
        /// </summary>
        private void SetRandomCode()
        {
            var guid = Guid.NewGuid();
            string temp = guid.ToString();
            temp = temp.Substring(temp.Length - 8);
            this.Int32Random = int.Parse(temp, System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Returns the upper 16 bits, for example 0x1234 from 0x12345678; GetProtocolCodeL returns
        /// the lower 0x5678.
        /// </summary>
        public ushort GetProtocolCodeH() {

            if (this.RandomCode) return (ushort)(this.Int32Random >> 16);

            return (ushort)(this.Int32 >> 16);

        }

        public ushort GetProtocolCodeL()
        {

            if (this.RandomCode) return (ushort)(this.Int32Random);

            return (ushort)this.Int32;

        }

        #endregion

    }

}
