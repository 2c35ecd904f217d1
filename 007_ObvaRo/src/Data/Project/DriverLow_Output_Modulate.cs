/*
 * Holds the settings of a modulated output driver: polarity, pilot type, default value and an
 * ExtraInfo block whose content depends on the pilot type. ToByteArray writes a header word, then
 * the default value, then the bytes that ExtraInfo produces for the current TypePilot. CompareTo
 * treats two drivers as equal only when all of these match, including every ExtraInfo field.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Tools;
namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Output_Modulate : DriverLow_Output_Base
    {
        public const int CONST_MAX_DefaultValue = 1023;
        
        /// <summary>
        /// Unlike the other output drivers this field has no initializer, so it starts at the
        /// enum's zero value.
        /// </summary>
        private Enum.eFlagPolarita m_fp;
        public Enum.eFlagPolarita FP
        {
            get { return m_fp; }
            set { m_fp = value; }
        }

        private Enum.eTypePilot m_typePilot = Enum.eTypePilot.Normal;
        public Enum.eTypePilot TypePilot
        {
            get { return m_typePilot; }
            set { m_typePilot = value; }
        }
        
        private ushort m_defaultValue = 0;
        public ushort DefaultValue
        {
            get { return m_defaultValue; }
            set { m_defaultValue = value; }
        }

        /// <summary>
        /// ExtraInfo is created here so that ToByteArray and CompareTo never receive a null block
        /// unless a caller assigns null.
        /// </summary>
        private ExtraInfo m_extraInfo = new ExtraInfo();
        public ExtraInfo ExtraInfoRef
        {
            get { return m_extraInfo; }
            set { m_extraInfo = value; }
        }

        public override List<byte> ToByteArray()
        {
            List<byte> bytes = new List<byte>();


            //Creo il codice
            UInt16 code = 0;
            // Header word: class in bits 15–12, polarity in bit 11, and pilot type in bits 3–0.
            // The default value is not packed into this word; it follows as a value of its own.
            ByteArray.SetBits(ref code, 15, 4, Class);
            ByteArray.SetBits(ref code, 11, 1, (byte)FP);
            ByteArray.SetBits(ref code, 3, 4, (byte)TypePilot);
            
            bytes.AddRange(ByteArray.Get(code));
            bytes.AddRange(ByteArray.Get(DefaultValue));
            // TypePilot is passed to ExtraInfo, so changing the pilot type changes how many bytes
            // follow and what they mean.
            bytes.AddRange(ExtraInfoRef.ToByteArray(TypePilot));

            return bytes;
        }
       
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;
            
            DriverLow_Output_Modulate data = obj as DriverLow_Output_Modulate;
            if (data == null)
            {
                return -1;
            }

            // Compares every field of ExtraInfo, even those that the current pilot type does not
            // serialize.
            if (data.FP == this.FP && data.TypePilot == this.TypePilot &&
               data.DefaultValue == this.DefaultValue && data.ExtraInfoRef.CompareTo(this.ExtraInfoRef) == 0)
                return 0;

            return -1;
        }


        /// <summary>
        /// Holds the extra parameters of a modulated output. Frequency is used by the Normal pilot
        /// type, while EqualX, EqualY and the ignition advance angle are used by the two phase
        /// types.
        /// </summary>
        [Serializable]
        public class ExtraInfo : DataProperty, IComparable
        {
            /// <summary>
            /// 16383 is the largest value that fits in the 14 bits Frequency takes when serialized.
            /// </summary>
            public const int CONST_MAX_Frequency = 16383;
            private ushort m_frequency;//[0..16383]
            public ushort Frequency
            {
                get { return m_frequency; }
                set { m_frequency = value; }
            }

            private byte m_equalX;
            public byte EqualX
            {
                get { return m_equalX; }
                set { m_equalX = value; }
            }

            private byte m_equalY;
            public byte EqualY
            {
                get { return m_equalY; }
                set { m_equalY = value; }
            }

            private byte m_IgnitionAdvanceAngle;
            public byte IgnitionAdvanceAngle
            {
                get { return m_IgnitionAdvanceAngle; }
                set { m_IgnitionAdvanceAngle = value; }
            }

            /// <summary>
            /// The pilot type selects the layout. Normal writes the frequency word followed by a
            /// zero ushort as padding. Forward and reverse phase write exactly four bytes: X, Y,
            /// the angle and a zero. Control_Wave and any other value produce an empty list.
            /// </summary>
            public List<byte> ToByteArray(Enum.eTypePilot type)
            {
                List<byte> bytes = new List<byte>();
                ushort code = 0;
                switch (type)
                {
                    case Enum.eTypePilot.Normal:
                        // The frequency fills bits 13–0. A value above 16383 would not fit the 14
                        // bits.
                        ByteArray.SetBits(ref code, 13, 14, this.Frequency);
                        bytes.AddRange(ByteArray.Get(code));
                        bytes.AddRange(ByteArray.Get((ushort)0));
                        break;
                    case Enum.eTypePilot.Forward_Phase:
                    case Enum.eTypePilot.Reverse_Phase:

                        bytes.Add(this.EqualX);
                        bytes.Add(this.EqualY);
                        bytes.Add(this.IgnitionAdvanceAngle);
                        bytes.Add(0);

                        break;
                    case Enum.eTypePilot.Control_Wave:
                        break;
                    default:
                        break;
                }

                return bytes;
            }

            #region IComparable Members

            /// <summary>
            /// Returns 0 when obj is an ExtraInfo whose four fields all match, and -1 otherwise,
            /// including for null or another type.
            /// </summary>
            public int CompareTo(object obj)
            {
                ExtraInfo data = obj as ExtraInfo;
                if (data == null)
                {
                    return -1;
                }

                if (data.Frequency == this.Frequency && data.EqualX == this.EqualX &&
                   data.EqualY == this.EqualY && data.IgnitionAdvanceAngle == this.IgnitionAdvanceAngle)
                    return 0;

                return -1;
            }

            #endregion
        }
    }
}
