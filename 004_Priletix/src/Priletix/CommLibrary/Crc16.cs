/*
 * Computes two checks over bytes: a 16-bit CRC worked out one nibble at a time with the constant
 * 0x1081, and a plain additive sum.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Priletix.CommLibrary
{
    public class CRC16
    {

  
        public static byte[] GetChecksumBytes(byte[] buffer)
        {
            ushort crc = CRC16.GetChecksum(buffer);

            crc = ReverseBytes(crc);

            byte[] bytes = BitConverter.GetBytes(crc);
            
            return bytes;
        }


        public static ushort GetChecksum(byte[] buffer)
        {
            long crc = 0;
            long q;

            for (int i=0;i < buffer.Length;i++)
            {
               byte dat = buffer[i];

               // Each byte feeds the low nibble and then the high nibble, and each step keeps crc
               // within 16 bits.
               q = (crc ^ dat) & 0x0f;

               crc = (crc >> 4) ^ (q * 0x1081);

               q =  (crc ^ (dat >> 4)) & 0xf;

               crc = (crc >> 4) ^ (q * 0x1081);
            }

            // Swapping and then reversing gives back crc's low 16 bits, for example 0x1234 →
            // 0x3412 → 0x1234.
            ushort swap = (ushort)((byte)crc << 8 | (byte)(crc >> 8));

            return CRC16.ReverseBytes(swap);
        }
        

        public static ushort ReverseBytes(ushort value)
        {
            return (ushort)((value & 0xFF) << 8 | (value & 0xFF00) >> 8);
        }




        public static byte[] GetChecksum(List<byte> buffer)
        {
            ushort sum = 0;

            // The ushort sum wraps modulo 65536 when it overflows.
            foreach (byte b in buffer)
            {
                sum += b;
            }

            return Priletix.CommLibrary.Tools.ByteArray.Get(sum);


        }




    }
}
