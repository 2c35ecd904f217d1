/*
 * Describes a digital input driver with read count, polarity flag, default state and protection
 * time. ToByteArray packs them with the class value into one 16-bit word. CompareTo matches when
 * the base comparison passes and all four fields are equal.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Input_Digital:DriverLow_Input_Base
    {
        public const Byte CONST_MAX_TimeProtection = 63;
        public const Byte CONST_MAX_nRead = 7;

        private Byte m_nRead;
        /// <summary>
        /// TimeProtection starts at 1 here, while the analog driver starts at 0.
        /// </summary>
        private Byte m_timeProtection=1;
        private eFlagPolarita m_fp;
        private Boolean m_defaultValue;

        public Byte NRead
        {
            get { return m_nRead; }
            set { m_nRead = value; }
        }

        public eFlagPolarita FP
        {
            get { return m_fp; }
            set { m_fp = value; }
        }

        public Boolean DefaultValue
        {
            get { return m_defaultValue; }
            set { m_defaultValue = value; }
        }

        public Byte TimeProtection
        {
            get
            {
                return m_timeProtection;
            }
            set
            {
                m_timeProtection = value;
            }
        }

        /// <summary>
        /// Every field goes into a single word: Class with width 4, NRead with width 3, FP with
        /// width 1, DefaultValue as one bit and TimeProtection with width 6; values above 7 or 63
        /// exceed their widths, because the setters do not check them.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            List<byte> lBytes = new List<byte>();
            UInt16 temp = 0;
            ByteArray.SetBits(ref temp, 15,4, Class);
            ByteArray.SetBits(ref temp, 10,3, NRead);
            ByteArray.SetBits(ref temp, 7,1, (Byte)FP);
            ByteArray.SetBit(ref temp, 6, DefaultValue);
            ByteArray.SetBits(ref temp, 5,6, TimeProtection);
            lBytes.AddRange(ByteArray.Get(temp));

            return lBytes;
        }

        /// <summary>
        /// Returns 0 only when the base comparison and NRead, FP, DefaultValue and TimeProtection
        /// all match; otherwise -1.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;

            DriverLow_Input_Digital driver = obj as DriverLow_Input_Digital;

            if (driver == null)
                return -1;

            if (driver.NRead == this.NRead &&driver.FP == this.FP && driver.DefaultValue == this.DefaultValue
                 &&driver.TimeProtection==this.TimeProtection)
            {
                return 0;
            }
            return -1;
        }
    }
}
