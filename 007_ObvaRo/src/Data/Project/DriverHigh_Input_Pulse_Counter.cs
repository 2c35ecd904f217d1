/*
 * Configures a high-level pulse counter input driver with a variable, an optional timer variable
 * and several single-byte timing values. ToByteArray writes a header word, TimeDefault and Time,
 * the variable codes, then TimeOffMin and TimeOnMin, with each timing value as one raw byte. VTime
 * is derived from the timer ID, and IsValid rejects a set timer ID that no longer resolves because
 * serialisation reads that timer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverHigh_Input_Pulse_Counter : DriverHigh_Input_Base
    {
        private Boolean m_emergency = true;

        private Byte m_TimeOffMin;
        private Byte m_TimeOnMin;
        private Byte m_TimeDefault;

        private Byte m_time;
        public override bool IsValid()
        {
            // Only the ID is checked here. The variable itself is resolved later, when ToByteArray
            // reads its code.
            if (this.VariableCodeID == Guid.Empty)
                return false;

            if (this.VTime && VariableCodeTimer == null)
                return false;

            return true;
        }
        #region Publi Property

        #region Emergency

        public Boolean Emergency
        {
            get { return m_emergency; }
            set { m_emergency = value; }
        }
        #endregion

        #region TimeOffMin
        public Byte TimeOffMin
        {
            get { return m_TimeOffMin; }
            set { m_TimeOffMin = value; }
        }
        #endregion

        #region TimeOnMin
        public Byte TimeOnMin
        {
            get { return m_TimeOnMin; }
            set { m_TimeOnMin = value; }
        }
        #endregion

        public Byte TimeDefault
        {
            get { return m_TimeDefault; }
            set { m_TimeDefault = value; }
        }

        #region Time

        public Byte Time
        {
            get { return m_time; }
            set { m_time = value; }
        }
        
        #endregion


        #region VTime
        public Boolean VTime
        {
            get { return VariableCodeTimerID != Guid.Empty; }
        }

        #endregion


        #endregion
        #region override
        public override List<Byte> ToByteArray()
        {
            List<Byte> listData = new List<byte>();
            UInt16 data = 0;
            // Header word: Type in bits 15-8, Emergency at bit 1 and timer presence at bit 0. The
            // bits in between stay clear.
            ByteArray.SetBits(ref data, 15, 8, this.Type);
            ByteArray.SetBit(ref data, 1, Emergency);
            ByteArray.SetBit(ref data, 0, this.VTime);

            listData.AddRange(ByteArray.Get(data));

            // These two bytes come before the variable codes, while the on and off minimums come
            // after them. This order is part of the layout.
            listData.Add(this.TimeDefault);
            listData.Add(this.Time);

            listData.AddRange(this.VariableCode.GetCode());
            if (VTime)
                listData.AddRange(this.VariableCodeTimer.GetCode());

            listData.Add(TimeOffMin);
            listData.Add(TimeOnMin);

            return listData;
        }
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;

            DriverHigh_Input_Pulse_Counter other = obj as DriverHigh_Input_Pulse_Counter;
            if (other == null)
                return -1;

            // Every field that ToByteArray writes, except Type, is compared. Any mismatch gives
            // -1.
            if (
            other.Emergency == this.Emergency &&
            other.TimeOffMin == TimeOffMin &&
            other.TimeOnMin == this.TimeOnMin &&
            other.VariableCodeID == VariableCodeID &&
            other.VariableCodeTimerID == this.VariableCodeTimerID &&
            other.VTime == VTime &&
            other.TimeDefault == TimeDefault &&
            other.Time == Time
            )
                return 0;
            return -1;
        }
        #endregion
    }
}
