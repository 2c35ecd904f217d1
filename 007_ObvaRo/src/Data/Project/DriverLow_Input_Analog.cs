/*
 * Describes an analog input driver: filter type, read count, variation, protection time, default
 * value and sample count. ToByteArray packs these into 16-bit words with ByteArray, adding a third
 * word only for the fixed-average filter. CompareTo requires the base comparison to pass and then
 * every analog field to match.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Input_Analog : DriverLow_Input_Base
    {
        /// <summary>
        /// Each limit fits the bit width it gets in ToByteArray: 7 fits 3 bits, 63 fits 6 bits and
        /// 1023 fits 10 bits; the property setters do not clamp, so callers must keep values within
        /// these limits.
        /// </summary>
        public const Byte CONST_MAX_nRead = 7;
        public const Byte CONST_MAX_Variation = 7;
        public const int CONST_MAX_DefaultValue = 1023;
        public const Byte CONST_MAX_TimeProtection = 63;

        private eFilterType m_filterType;
        private Byte m_nRead;
        private Boolean m_absolute;
        private Byte m_variation;
        private Byte m_timeProtection=0;
        private UInt16 m_defaultValue;
        private Byte m_nSamples = 0;

        public eFilterType FilterType
        {
            get { return m_filterType; }
            set { m_filterType = value; }
        }

        public Byte NRead
        {
            get { return m_nRead; }
            set { m_nRead = value; }
        }

        public Boolean Absolute
        {
            get { return m_absolute; }
            set { m_absolute = value; }
        }

        public Byte Variation
        {
            get { return m_variation; }
            set { m_variation = value; }
        }

        public Byte TimeProtection
        {
            get { return m_timeProtection; }
            set { m_timeProtection = value; }
        }

        public UInt16 DefaultValue
        {
            get { return m_defaultValue; }
            set { m_defaultValue = value; }
        }

        public Byte NSamples
        {
            get { return m_nSamples; }
            set { m_nSamples = value; }
        }

        /// <summary>
        /// The output is two 16-bit words, or three when FilterType is Average_Fixed; the field
        /// order and widths are the wire layout, so changing any SetBits call changes what the
        /// receiver decodes.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            List<byte> lBytes = new List<byte>();
            UInt16 temp = 0;
            ByteArray.SetBits(ref temp, 15, 4, Class);
            ByteArray.SetBit(ref temp, 11, Absolute);
            ByteArray.SetBits(ref temp, 9, 2, (byte)FilterType);
            ByteArray.SetBits(ref temp, 6, 3, NRead);
            ByteArray.SetBits(ref temp, 2, 3, Variation);

            lBytes.AddRange(ByteArray.Get(temp));
            temp = 0;
            // TimeProtection (width 6) and DefaultValue (width 10) together take all 16 bits of
            // the second word.
            ByteArray.SetBits(ref temp, 15,6, TimeProtection);
            ByteArray.SetBits(ref temp, 9, 10, DefaultValue);
            lBytes.AddRange(ByteArray.Get(temp));

            // Only Average_Fixed adds the NSamples word; No_Filter and any other filter type add
            // nothing, so NSamples is encoded only for that filter.
            switch (FilterType)
            {
                case eFilterType.Average_Fixed:
                    temp = 0;
                    ByteArray.SetBits(ref temp, 15,8, NSamples);
                    lBytes.AddRange(ByteArray.Get(temp));
                    break;
                case eFilterType.No_Filter:
                    break;
            }
            return lBytes;
        }

        /// <summary>
        /// Returns 0 only when the base check passes and all seven analog fields are equal;
        /// otherwise -1.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;

            DriverLow_Input_Analog driver = obj as DriverLow_Input_Analog;

            if (driver == null)
                return -1;

            if (driver.Absolute == this.Absolute && driver.FilterType == this.FilterType && driver.NRead == this.NRead && driver.Variation == this.Variation
                && driver.TimeProtection == this.TimeProtection && driver.DefaultValue == this.DefaultValue && driver.NSamples == this.NSamples)
            {
                return 0;
            }
            return -1;
        }
    }
}
