/*
 * Bit and byte helpers for 16-bit and 8-bit values used in frame fields: setting or testing single
 * bits, writing a run of bits from a value, and splitting numbers into high and low bytes. SetBits
 * writes its bits most significant first through SetBit.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;

namespace Priletix.CommLibrary.Tools
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// helper extensions to read/write bits from an unsigned integer
    /// </summary>
    /// 
    public static class ByteArray
    {
        #region SET_BIT

        /// <summary>
        /// Sets or clears one bit, with index 0 as the least significant bit.
        /// </summary>
        public static void SetBit(ref ushort aUInt16, int index, bool value)
        {
            
            if (value)
            {
                aUInt16 = (ushort)(aUInt16 | ((ushort)(1 << index)));
            }
            else
            {
                aUInt16 = (ushort)(aUInt16 & ((ushort)~(1 << index)));
            }
        }


        public static bool GetBit(ushort value, int index)
        {
            return (value & (ushort)(1 << index)) != 0;
        }

        #endregion

        #region

        public static void SetBit(ref byte aByte, int index, bool value)
        {

            if (value)
            {
                aByte = (byte)(aByte | ((byte)(1 << index)));
            }
            else
            {
                aByte = (byte)(aByte & ((byte)~(1 << index)));
            }
        }

        public static bool GetBit (byte value,int index)
        {
            return (value & (byte)(1 << index)) !=0;
        }
        #endregion

        #region GET BYTE 
        /// <summary>
        /// BitConverter gives host byte order; reversing it yields high byte first on a
        /// little-endian host, so 0x1234 gives 12 34.
        /// </summary>
        public static byte[] Get(ushort value)
        {
            List<byte> l = new List<byte>();

            l.AddRange (BitConverter.GetBytes(value));

            l.Reverse();

            return l.ToArray();
        }

        /// <summary>
        /// Truncates to 16 bits before splitting: 0x12345 gives 23 45 on a little-endian host.
        /// </summary>
        public static byte[] Get(int value)
        {
            List<byte> l = new List<byte>();

            l.AddRange(BitConverter.GetBytes((ushort)value));

            l.Reverse();

            return l.ToArray();
        }
        #endregion

        /// <summary>
        /// Copies the low count bits of value, most significant first, into positions index down to
        /// index - count + 1, leaving other bits alone. SetBits(ref x, 15, 8, 0xAB) makes the high
        /// byte 0xAB. A count above 8 makes Remove throw ArgumentOutOfRangeException.
        /// </summary>
        public static void SetBits(ref ushort aUInt16, int index, int count, byte value)
        { 
    
            string str =Convert.ToString(value, 2).PadLeft(8, '0');
            str = str.Remove(0, str.Length - count);


            for (int i = 0; i < count; i++)
            {
                bool b = str[i] == '1' ? true : false;

                SetBit(ref aUInt16, index - i, b);
            }

        }


        /// <summary>
        /// Same as the byte overload but padded to 16 digits, so count may be up to 16.
        /// </summary>
        public static void SetBits(ref ushort aUInt16, int index, int count, ushort value)
        {
            string str = Convert.ToString(value, 2).PadLeft(16, '0');

            str = str.Remove(0, str.Length - count);


            for (int i = 0; i < count; i++)
            {
                bool b = str[i] == '1' ? true : false;

                SetBit(ref aUInt16, index - i, b);
            }

        }

        /// <summary>
        /// get high part of address 
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static byte GetHigh(int address)
        {

            // Bits 15..8 of address, so 0x1234 gives 0x12 here and 0x34 from GetLow; higher bits
            // are ignored.
            return (byte)((address >> 8) & 0xFF);
        }


        public static byte GetLow(int address)
        {
            return (byte)(address & 0x00FF);
        }

    }
}
