/*
 * Describes how an outgoing variable is sent: priority, power-on and time-life flags, plus either
 * a repetition cadence or a delta threshold. ToByteArray writes a priority byte and a flags byte,
 * adds the delta only when BlockN0 is false, and then appends the variable code bytes when a code
 * is linked. GetArray supplies the display row, and OnCompareTo tests the six settings for
 * equality.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;

namespace ObvaRo.Data
{
    [Serializable]
    public class VariableCodeOutgoing : ProtocolVariableCode, IDataList
    {
        public const int CONST_MAX_Priority = 15;
        private bool m_blockN0 = true;
        public bool BlockN0
        {
            get { return m_blockN0; }
            set { m_blockN0 = value; }
        }

        private int m_Priority;
        public int Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }

        private bool m_PowerOn = true;
        public bool PowerOn
        {
            get { return m_PowerOn; }
            set { m_PowerOn = value; }
        }

        private bool m_TimeLife = true;
        public bool TimeLife
        {
            get { return m_TimeLife; }
            set { m_TimeLife = value; }
        }

        private eCadenceRepetition m_CadenceRepetition;
        public eCadenceRepetition CadenceRepetition
        {
            get { return m_CadenceRepetition; }
            set { m_CadenceRepetition = value; }
        }

        private int m_DeltaValue = 1;
        public int DeltaValue
        {
            get { return m_DeltaValue; }
            set { m_DeltaValue = value; }
        }

        /// <summary>
        /// After the base comparison passes, obj is used as a VariableCodeOutgoing without a null
        /// check. The result is 0 only when all six settings match.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
                return -1;

            VariableCodeOutgoing data = obj as VariableCodeOutgoing;

            if (this.BlockN0 == data.BlockN0 &&
                   this.Priority == data.Priority &&
                   this.PowerOn == data.PowerOn &&
                   this.TimeLife == data.TimeLife &&
                   this.CadenceRepetition == data.CadenceRepetition &&
                   this.DeltaValue == data.DeltaValue)
                return 0;



            return -1;
        }

        /// <summary>
        /// BlockN0 is the inverse of withDelta, and value becomes a delta of 1 or 0. For example,
        /// Create(id, "x", true, true, false, true) gives BlockN0 false, TimeLife false and
        /// DeltaValue 1.
        /// </summary>
        public static VariableCodeOutgoing Create(Guid variableID, string desc, bool powerOn, bool withDelta, bool timeout, bool value)
        {
            VariableCodeOutgoing data = new VariableCodeOutgoing();
            data.Desc = desc;
            data.VariableCodeID = variableID;
            data.PowerOn = powerOn;
            data.BlockN0 = !withDelta;
            data.TimeLife = timeout;
            data.DeltaValue = value ? 1 : 0;
            return data;
        }

        public override Guid VariableCodeID
        {
            get
            {
                return base.VariableCodeID;
            }
            set
            {
                base.VariableCodeID = value;
            }
        }
        /// <summary>
        /// Each call assigns a brand-new random ID and replaces any earlier one.
        /// </summary>
        public override void CreateID()
        {
            ID = Guid.NewGuid();
        }
        /// <summary>
        /// Row values are description, power-on, time-life and delta. The delta column is an empty
        /// string when BlockN0 is set, because the delta is then not in use.
        /// </summary>
        protected override object[] GetArray()
        {
            return new object[]
            {
                Desc,
                PowerOn,
                TimeLife,
                BlockN0?"": DeltaValue.ToString()
            
            };
        }
        public override List<byte> ToByteArray()
        {
            List<byte> bytes = new List<byte>();

           

            // Cast straight to a byte. CONST_MAX_Priority sets the expected top value at 15.
            bytes.Add((byte)Priority);

            
            byte flags = 0;
            // The cadence goes in the flags only when BlockN0 is set. Bits 7 and 6 are then
            // overwritten by PowerOn and TimeLife, so only the cadence's low six bits survive. For
            // example, cadence 3 with PowerOn true and TimeLife false gives 0x83.
            if(BlockN0)
                flags = (byte)CadenceRepetition;

            ByteArray.SetBit(ref flags, 7, PowerOn);
            ByteArray.SetBit(ref flags, 6, TimeLife);

            bytes.Add(flags);

            // The delta bytes are present only when BlockN0 is false, so the message length
            // depends on this flag.
            if (!BlockN0)
            {
                bytes.AddRange(ByteArray.Get(DeltaValue));
                
            }
         
            // Without a linked VariableCode, the message ends after the flags or the delta.
            if (VariableCode != null)
            {
                bytes.AddRange(VariableCode.GetCode());
                bytes.AddRange(VariableCode.GetCodeProtocolHigher());
                bytes.AddRange(VariableCode.GetCodeProtocolLower());
            }
            
            return bytes;
        }
    }
}
