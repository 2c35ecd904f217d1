/*
 * Describes two kinds of incoming protocol entries that point at a VariableCode and serialize to
 * bytes. VariableCodeIncomingData adds a blocking flag, with a default value and timeout that are
 * written and displayed only when the flag is set. VariableCodeIncomingNoData adds a message type,
 * delta settings and an event variable looked up in the module. Both compare equal field by field
 * after the base comparison. Both sort by their variable's protocol code, with missing variables
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;
using Language;

namespace ObvaRo.Data
{
    [Serializable]
    public class VariableCodeIncomingData : ProtocolVariableCodeIncoming, IDataList
    {
        #region Members

        bool m_blockN0;

        int m_DefaultValue;

        short m_TimeoutProtection;

        # endregion

        #region Properties

        #region IDataList

        /// <summary>
        ///   Block if true wait writting register otherwis continou
        /// </summary>
        public bool BlockN0
        {
            get { return m_blockN0; }

            set { m_blockN0 = value; }
        }

        /// <summary>
        ///   Value will return if Timeout if blockN0 is true
        /// </summary>
        public int DefaultValue
        {
            get { return m_DefaultValue; }

            set { m_DefaultValue = value; }
        }

        /// <summary>
        ///   Milliseconds after will return DefaultValue and if blockN0 is false write the register with 0x0000
        /// </summary>
        public short TimeoutProtection
        {
            get { return m_TimeoutProtection; }

            set { m_TimeoutProtection = value; }
        }

        #endregion

        #endregion
        #region Overriden Methods

        /// <summary>
        /// Returns only 0 or -1; any base mismatch ends the comparison early.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
            {
                return - 1;
            }
            var ctn = obj as VariableCodeIncomingData;
            if (BlockN0 == ctn.BlockN0 && DefaultValue == ctn.DefaultValue && TimeoutProtection == ctn.TimeoutProtection)
            {
                return 0;
            }
            return - 1;
        }

        /// <summary>
        /// Timer, default value and timeout show as empty text unless BlockN0 is set.
        /// </summary>
        protected override object[] GetArray()
        {
            return new object[]
            {
                Desc,BlockN0,
                BlockN0 ? DescTimer.ToString() : "",
                BlockN0 ? DefaultValue.ToString() : "",
                BlockN0 ? TimeoutProtection.ToString() : ""
            };
        }

        /// <summary>
        ///   Get the content object in byte array
        /// </summary>
        /// <returns> </returns>
        public override List<byte> ToByteArray()
        {
            // Writes the variable's protocol code, then the internal code, then the three blocking
            // fields only when BlockN0 is set. An entry's length therefore depends on the flag,
            // and ProtocolIncomingMsgData keeps the two kinds in separate blocks.
            var ret = new List<byte>();
            ret.AddRange(VariableCode.GetCodeProtocolHigher());
            ret.AddRange(VariableCode.GetCodeProtocolLower());
            ret.AddRange(VariableCodeInternal.GetCode());
            if (BlockN0)
            {
                ret.AddRange(VariableCodeTimer.Data.Get());
                ret.AddRange(DefaultValue.Get());
                ret.AddRange(TimeoutProtection.Get());
            }
            return ret;
        }

        # endregion

        /// <summary>
        ///   Method for comparing objects
        /// </summary>
        /// <param name="p1"> First element to compare </param>
        /// <param name="p2"> Second element to compare </param>
        /// <returns> </returns>
        public static int DelegateSort(VariableCodeIncomingData p1, VariableCodeIncomingData p2)
        {
            // A null VariableCode sorts before any non-null one, and two nulls compare equal.
            if (p1.VariableCode == null)
            {
                return p2.VariableCode == null ? 0 : - 1;
            }
            if (p2.VariableCode == null)
            {
                return 1;
            }
            // Protocol is re-read from each variable's module on every comparison.
            return p1.VariableCode.Protocol.CompareTo(p2.VariableCode.Protocol);
        }
    }

    [Serializable]
    public class VariableCodeIncomingNoData : ProtocolVariableCodeIncoming, IDataList
    {
        #region Members

        eMT m_mt;

        bool m_delta = true;

        Guid m_VariableCodeEventID = Guid.Empty;

        eDeltaType m_DeltaType;

        int m_DeltaValue;

        #endregion

        #region Properties

        #region IDataList

        public eMT MT
        {
            get { return m_mt; }

            set { m_mt = value; }
        }

        /// <summary>
        /// When an event variable is set and VariableCodeID resolves on the bus list, the text is
        /// "event - bus", for example "A - B". Otherwise it is the stored description.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (VariableCodeEventID != Guid.Empty)
                {
                    var vcob = ProjectManager.Instance.VariableCodeOnBusList.GetElementByID(VariableCodeID);
                    if (vcob != null)
                    {
                        return string.Format("{0} - {1}", VariableCodeEvent.Desc, vcob.Desc);
                    }
                }
                return base.Desc;
            }
            set { base.Desc = value; }
        }

        /// <summary>
        /// Defaults to true, so new entries report deltas for Variable_Data messages.
        /// </summary>
        public bool Delta { get { return m_delta; } set { m_delta = value; } }

        /// <summary>
        ///   Delta type
        /// </summary>
        public eDeltaType DeltaType
        {
            get { return m_DeltaType; }

            set { m_DeltaType = value; }
        }

        /// <summary>
        ///   Delta value
        /// </summary>
        public int DeltaValue
        {
            get { return m_DeltaValue; }

            set { m_DeltaValue = value; }
        }

        /// <summary>
        /// Resolved from Module.Variables on each access; an unknown ID follows that lookup's miss
        /// result.
        /// </summary>
        public VariableCode VariableCodeEvent
        {
            get { return Module.Variables.GetElementByID(VariableCodeEventID); }
        }

        public Guid VariableCodeEventID
        {
            get { return m_VariableCodeEventID; }
            set { m_VariableCodeEventID = value; }
        }

        # endregion

        #endregion
        #region Overriden Methods

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
            {
                return - 1;
            }
            var ctn = obj as VariableCodeIncomingNoData;
            if (MT == ctn.MT && Delta == ctn.Delta && DeltaType == ctn.DeltaType && DeltaValue == ctn.DeltaValue && VariableCodeEventID == ctn.VariableCodeEventID)
            {
                return 0;
            }
            return - 1;
        }

        /// <summary>
        /// Delta type and value show only for Variable_Data messages with Delta on.
        /// </summary>
        protected override object[] GetArray()
        {
            return new object[]
            {
                Desc, DescTimer, MT.ToString(), (MT == 
                eMT.Variable_Data && Delta) ? DeltaType.ToString() : "", (MT == eMT.Variable_Data && Delta) ? DeltaValue.ToString() : ""
            };
        }

        /// <summary>
        ///   Get the content object in byte array
        /// </summary>
        /// <returns> </returns>
        public override List<byte> ToByteArray()
        {
            UInt16 mt = 0;
            var ret = new List<byte>();
            // MT goes into the first word. For Variable_Data the word also carries the delta
            // fields, and DeltaValue is cast to a byte, so 300 is stored as 44.
            ByteArray.SetBits(ref mt, 15, 4, (byte) MT);
            if (MT == eMT.Variable_Data)
            {
                ByteArray.SetBits(ref mt, 10, 2, (byte) DeltaType);
                ByteArray.SetBit(ref mt, 8, Delta);
                ByteArray.SetBits(ref mt, 7, 8, (byte) DeltaValue);
                ret.AddRange(mt.Get());
                ret.AddRange(VariableCode.ProtocolHigher.Get());
                ret.AddRange(VariableCode.ProtocolLower.Get());
            }
            else
            {
                // For other message types the MT word is not written; two int zeros are written
                // instead.
                ret.AddRange(((int) 0).Get());
                ret.AddRange(((int) 0).Get());
            }
            mt = 0;
            // The word is reused for the event variable's Order; VariableCodeEventID must resolve,
            // because Order is read unguarded.
            ByteArray.SetBits(ref mt, 9, 10, (UInt16)VariableCodeEvent.Order);
            ret.AddRange(mt.Get());
            if (VariableCodeTimer == null)
            {
                // Without a timer variable, the value 65535 is written in place of its code.
                ret.AddRange(((int) 65535).Get());
            }else
            {
                ret.AddRange(VariableCodeTimer.GetCode());
            }
            return ret;
        }

        # endregion

        /// <summary>
        ///   Method for comparing objects
        /// </summary>
        /// <param name="p1"> First element to compare </param>
        /// <param name="p2"> Second element to compare </param>
        /// <returns> </returns>
        public static int DelegateSort(VariableCodeIncomingNoData p1, VariableCodeIncomingNoData p2)
        {
            if (p1.VariableCode == null)
            {
                return p2.VariableCode == null ? 0 : - 1;
            }
            if (p2.VariableCode == null)
            {
                return 1;
            }
            return p1.VariableCode.Protocol.CompareTo(p2.VariableCode.Protocol);
        }
    }
}
