/*
 * Bit and byte helpers for building and reading 16-bit words and byte frames. Bits are indexed
 * from 0 at the least significant end. The Get overloads and GetUInt16 reverse the BitConverter
 * bytes, which on a little-endian machine yields big-endian order. DriverHigh_Output_Base packs
 * header fields with SetBit and SetBits into one ushort, then emits it as two bytes with Get.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace ObvaRo.Tools
{
    public static class ByteArray
    {
        public static void SetBit(ref ushort aUInt16, int index, bool value)
        {
            if (value)
            {
                aUInt16 = (ushort)(aUInt16 | (1 << index));
            }
            else
            {
                aUInt16 = (ushort)(aUInt16 & ~(1 << index));
            }
        }
        #region GetBit
        public static bool GetBit(ushort value, int index)
        {
            return (value & (1 << index)) != 0;
        }
        /// <summary>
        /// Returns the position of the lowest set bit counted from the right. For example, 12
        /// (binary 1100) gives 2 and 0 gives -1. A negative value uses its full 32-bit two's
        /// complement text, so -8 gives 3.
        /// </summary>
        public static int GetBitIndex(int value)
        {
            string val = Convert.ToString(value, 2).PadLeft(8, '0');
            for (int i = 0, ls = val.Length; i < ls; i++)
            {
                if (val[ls - 1 - i] == '1') return i;
            }
            return -1;
        }
        #endregion
        public static void SetBit(ref byte aByte, int index, bool value)
        {
            if (value)
            {
                aByte = (byte)(aByte | (1 << index));
            }
            else
            {
                aByte = (byte)(aByte & ~(1 << index));
            }
        }
        public static bool GetBit(byte value, int index)
        {
            return (value & (1 << index)) != 0;
        }
        /// <summary>
        /// For example, 0x0581 becomes {0x05, 0x81}.
        /// </summary>
        public static byte[] Get(this ushort value)
        {
            List<byte> res = new List<byte>();
            res.AddRange(BitConverter.GetBytes(value));
            res.Reverse();
            return res.ToArray();
        }
        public static byte[] Get(this Int16 value)
        {
            List<byte> res = new List<byte>();
            res.AddRange(BitConverter.GetBytes(value));
            res.Reverse();
            return res.ToArray();
        }
        /// <summary>
        /// Always writes two bytes: negatives go through Int16 and others through UInt16, so values
        /// outside -32768..65535 lose their upper bits. For example, 300 gives {0x01, 0x2C} and -1
        /// gives {0xFF, 0xFF}.
        /// </summary>
        public static byte[] Get(this int value)
        {
            List<byte> res = new List<byte>();
            if (value < 0)
            {
                res.AddRange(BitConverter.GetBytes((Int16)value));
            }
            else
            {
                res.AddRange(BitConverter.GetBytes((UInt16)value));
            }
            res.Reverse();
            return res.ToArray();
        }
        /// <summary>
        /// Takes the lowest nByte bytes of the little-endian int and reverses them, so
        /// Get(0x010203, 2) gives {0x02, 0x03}. An nByte above 4 throws ArgumentException.
        /// </summary>
        public static byte[] Get(int value, int nByte)
        {
            List<byte> res = new List<byte>();
            res.AddRange(BitConverter.GetBytes(value));
            res = res.GetRange(0, nByte);
            res.Reverse();
            return res.ToArray();
        }
        #region Set_n-bit
        /// <summary>
        /// Writes the low count bits of value into bits index down to index - count + 1, most
        /// significant first. For example, index 15, count 8 and value 0x05 set bits 15..8 to
        /// 00000101. A count above 8 throws, because Remove gets a negative count.
        /// </summary>
        public static void SetBits(ref ushort aUInt16, int index, int count, byte value)
        {
            string val = Convert.ToString(value, 2).PadLeft(8, '0');
            val = val.Remove(0, val.Length - count);
            for (int i = 0; i < count; i++)
            {
                bool v = val[i] == '1';
                ByteArray.SetBit(ref aUInt16, index - i, v);
            }
        }
        public static void SetBits(ref ushort aUInt16, int index, int count, ushort value)
        {
            string val = Convert.ToString(value, 2).PadLeft(16, '0');
            val = val.Remove(0, val.Length - count);
            for (int i = 0; i < count; i++)
            {
                bool v = val[i] == '1';
                ByteArray.SetBit(ref aUInt16, index - i, v);
            }
        }
        /// <summary>
        /// A negative short converts to its 16-bit two's complement text, so its low count bits are
        /// written just as with the ushort overload.
        /// </summary>
        public static void SetBits(ref ushort aUInt16, int index, int count, short value)
        {
            string val = Convert.ToString(value, 2).PadLeft(16, '0');
            val = val.Remove(0, val.Length - count);
            for (int i = 0; i < count; i++)
            {
                bool v = val[i] == '1';
                ByteArray.SetBit(ref aUInt16, index - i, v);
            }
        }
        #endregion
        /// <summary>
        /// GetHigh(0x1234) gives 0x12, and GetLow(0x1234) gives 0x34.
        /// </summary>
        public static byte GetHigh(int address)
        {
            return (byte)((address >> 8) & 0xFF);
        }
        public static byte GetLow(int address)
        {
            return (byte)(address & 0xFF);
        }
        /// <summary>
        /// Reads two bytes at index in the reverse of Get(ushort), so {0x05, 0x81} gives 0x0581.
        /// </summary>
        public static UInt16 GetUInt16(List<byte> list, int index)
        {
            List<byte> raw = list.GetRange(index, 2);
            raw.Reverse();
            return BitConverter.ToUInt16(raw.ToArray(), 0);
        }
        /// <summary>
        /// Bits are collected from bit 0 upward, then reversed so element 0 is bit 15. Keeping the
        /// first count elements gives the top count bits, e.g. count 2 for 0x8000 gives {true,
        /// false}. A count above 16 or below 0 throws.
        /// </summary>
        public static bool[] GetArray(ushort value, int count)
        {
            List<bool> res = new List<bool>();
            for (int i = 0; i < 16; i++)
            {
                res.Add(ByteArray.GetBit(value, i));
            }
            res.Reverse();
            res.RemoveRange(count, res.Count - count);
            return res.ToArray();
        }
    }
}
