/*
 * Represents a timed condition made of a type, a logic status, a time scale and amount, a default
 * value, a condition block and a variable, and encodes it as a byte record. The condition is
 * looked up first among the module's expressions and then among its propositions, both for its CT
 * sub-block and for its position. OnCompareTo treats two conditions as equal only when every
 * stored field matches.
 */
using System;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;
using System.Collections.Generic;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class TemporalCondition : BaseDataWithModule, IDataList
    {
        
        byte m_type;
        eLogicStatus m_logicStatus;
        eTScale m_tScale = eTScale.Seconds;
        bool m_defaultValue;
        byte m_time;
        Guid m_conditionID = Guid.Empty;
        Guid m_variableCodeID = Guid.Empty;

        #region Fields

        public byte TypeSV
        {
            get { return m_type; }
            set { m_type = value; }
        }


        public eLogicStatus LogicStatus
        {
            get { return m_logicStatus; }
            set { m_logicStatus = value; }
        }

        public eTScale TScale
        {
            get { return m_tScale; }
            set { m_tScale = value; }
        }

        public bool DefaultValue
        {
            get { return m_defaultValue; }
            set { m_defaultValue = value; }
        }

        public byte Time
        {
            get { return m_time; }
            set { m_time = value; }
        }

        public eCTSubBlock CT
        {
            get
            {
                eCTSubBlock ct = eCTSubBlock.None;
                ct = Module.Expressions.GetCT(this.ConditionID);
                // Propositions are consulted only when the expressions report None.
                if (ct == eCTSubBlock.None)
                {
                    ct = Module.Propositions.GetCT(this.ConditionID);
                }
                return ct;
            }
        }

        public int IndexCondition
        {
            get
            {
                int index = -1;
                index = Module.Expressions.GetIndexByBlock(ConditionID);
                // A condition found in neither list stays -1, which ToByteArray casts to 255 under
                // default unchecked arithmetic.
                if (index == -1)
                {
                    index = Module.Propositions.GetIndexByBlock(ConditionID);
                }
                return index;
            }
        }

        public Guid ConditionID
        {
            get { return m_conditionID; }
            set { m_conditionID = value; }
        }

        public Guid VariableCodeID
        {
            get { return m_variableCodeID; }
            set { m_variableCodeID = value; }
        }

        public VariableCode VariableCode
        {
            // Looks the variable up in Module.Variables, whereas LedPattern uses
            // GetVariableCodeIncoming.
            get { return Module.Variables.GetElementByID(VariableCodeID); }
        }
        #endregion

        protected override object[] GetArray()
        {
            return new object[]{
                this.Desc
            };
        }


        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1) { return -1; }

            TemporalCondition tempCond = obj as TemporalCondition;

            // Any differing field gives -1; the result is never a positive ordering.
            if (
                tempCond.TypeSV == this.TypeSV
                && tempCond.LogicStatus == this.LogicStatus
                && tempCond.TScale == this.TScale
                && tempCond.DefaultValue == this.DefaultValue
                && tempCond.Time == this.Time
                && tempCond.ConditionID == this.ConditionID
                && tempCond.VariableCodeID == this.VariableCodeID
                )
            {
                return 0;
            }

            return -1;
        }

        public override List<byte> ToByteArray()
        {
            List<byte> list = new List<byte>();

            ushort data = 0;

            // Header word: TypeSV at (15, 3), a flag set only for XOR_1, TScale at (10, 3),
            // DefaultValue at bit 7 and CT at (2, 3).
            ByteArray.SetBits(ref data, 15, 3, TypeSV);
            ByteArray.SetBit(ref data, 12, LogicStatus == eLogicStatus.XOR_1);
            ByteArray.SetBits(ref data, 10, 3, (byte)TScale);
            ByteArray.SetBit(ref data, 7, DefaultValue);

            ByteArray.SetBits(ref data, 2, 3, (byte)CT);

            list.AddRange(ByteArray.Get(data));
                                    
            // Time and the condition position follow as one byte each, then the variable's code
            // bytes.
            list.Add(Time);
            list.Add((byte)IndexCondition);
            // VariableCodeID must resolve in the module's variables, because calling GetCode on a
            // null VariableCode throws here.
            list.AddRange(this.VariableCode.GetCode());

            return list;
        }
    }
}
