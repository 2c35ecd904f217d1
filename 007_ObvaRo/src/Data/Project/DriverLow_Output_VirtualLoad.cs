/*
 * Packs a virtual load driver as one 16-bit word that carries only its class in the top four bits.
 * It has no settings of its own and uses the base equality test.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Output_VirtualLoad : DriverLow_Output_Base
    {
        public override List<byte> ToByteArray()
        {
            List<byte> bytes = new List<byte>();

            //Creo il codice
            UInt16 code = 0;
            ByteArray.SetBits(ref code, 15, 4, Class);

            bytes.AddRange(ByteArray.Get(code));

            return bytes;
        }
    }
}
