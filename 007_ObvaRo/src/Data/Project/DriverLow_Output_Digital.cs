/*
 * Holds the settings of a digital output driver (polarity and an on/off default) and packs them,
 * with the driver class, into one 16-bit word. It also tests two drivers for equality.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Output_Digital : DriverLow_Output_Base
    {

        private Enum.eFlagPolarita m_fp = Enum.eFlagPolarita.Direct_logical;
        public Enum.eFlagPolarita FP
        {
            get { return m_fp; }
            set { m_fp = value; }
        }

        private bool m_defaultValue = false;
        public bool DefaultValue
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
            // The class goes in the top four bits. Polarity sits at bit 7 here, not bit 11 as in
            // the analog driver, and the default state takes bit 6 alone.
            ByteArray.SetBits(ref code, 15, 4, Class);
            ByteArray.SetBits(ref code, 7, 1, (byte)FP);

            ByteArray.SetBit(ref code, 6, DefaultValue);
            

            bytes.AddRange(ByteArray.Get(code));


            return bytes;
        }


        /// <summary>
        /// Returns 0 only when the base data, polarity and default value all match, otherwise -1.
        /// Callers can use it to test equality but not to sort.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;

            DriverLow_Output_Digital data = obj as DriverLow_Output_Digital;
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
