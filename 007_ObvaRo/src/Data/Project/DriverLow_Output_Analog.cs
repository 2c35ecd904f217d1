/*
 * Holds the settings of an analog output driver (polarity and default value) and packs them, with
 * the driver class, into one 16-bit word. It also tests two drivers for equality.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Output_Analog : DriverLow_Output_Base
    {
        public const int CONST_MAX_DefaultValue = 1023;
        
        private Enum.eFlagPolarita m_fp = Enum.eFlagPolarita.Direct_logical;
        public Enum.eFlagPolarita FP
        {
            get { return m_fp; }
            set { m_fp = value; }
        }

        private ushort m_defaultValue = 0;
        public ushort DefaultValue
        {
            get { return m_defaultValue; }
            set { m_defaultValue = value; }
        }


        #region Pubbliche

        public override List<byte> ToByteArray()
        {
            List<byte> bytes = new List<byte>();

            //Creo il codice
            UInt16 code = 0;
            // Judging by the arguments, the class goes in bits 15–12, polarity in bit 11 and the
            // default value in the ten bits 9–0. Ten bits hold at most 1023, which matches
            // CONST_MAX_DefaultValue.
            ByteArray.SetBits(ref code, 15, 4, Class);
            ByteArray.SetBits(ref code, 11, 1, (byte)FP);

            ByteArray.SetBits(ref code, 9, 10, DefaultValue);


            bytes.AddRange(ByteArray.Get(code));


            return bytes;
        }
      


        /// <summary>
        /// Works as an equality test, not an ordering. It returns 0 only when the base data,
        /// polarity and default value all match, and -1 in every other case.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;

            DriverLow_Output_Analog data = obj as DriverLow_Output_Analog;
            if (data == null)
            {
                return -1;
            }

            if (data.FP == this.FP && data.DefaultValue == this.DefaultValue)
                return 0;

            return -1;

        }
        #endregion
    }
}
