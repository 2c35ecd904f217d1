/*
 * Describes one step of an LED pattern: a Type, a value that is either a number or a variable
 * reference, a Blk field and a formula reference. LedPattern packs Type, Blk, IndexFormula and
 * GetValueByteArray into its record, resolving the formula and the variable through Module at
 * encoding time. Setting Type keeps the kind of Value in line with it.
 */
using System;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    /// <summary>
    /// Next Step
    /// - PWM, Flash, Pulse, Single are like each other.
    /// - Unsigned_Short larger than 0 Refers to the value required to jump to this stage.
    /// </summary>
    [Serializable]
    public class Step : BaseElementWithModule, IComparable
    {
        eTypeStep m_type;
        object m_value = (ushort)0;
        byte m_blk;
        Guid m_formulaID = Guid.Empty;

        public eTypeStep Type
        {
            get { return m_type; }
            // Setting Type after Value discards a Value of the wrong kind; assigning Value
            // directly is not checked.
            set { m_type = value; RefreshValue(); }
        }
        /// <summary>
        /// E_Type(Unsigned_Short) -> False: 0 // True: Any Number
        /// E_Type(Variable_Code) -> False: Guid.Empty // True: Any GUID
        /// </summary>
        void RefreshValue()
        {
            switch (Type)
            {
                case eTypeStep.Unsigned_Short:
                    if (Value is Guid) Value = (ushort)0;
                    break;
                case eTypeStep.Variable_Code:
                    if (!(Value is Guid)) Value = Guid.Empty;
                    break;
                // Other types, such as Current_Value, keep whatever Value holds.
                default:
                    break;
            }
        }

        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public byte Blk
        {
            get { return m_blk; }
            set { m_blk = value; }
        }

        public Guid FormulaID
        {
            get { return m_formulaID; }
            set { m_formulaID = value; }
        }

        public byte IndexFormula
        {
            get
            {
                int index = Module.FormulaList.GetElementPositionByID(FormulaID);

                if (index == -1)
                {
                    // A formula missing from the module's formula list is encoded as 255.
                    return byte.MaxValue;
                }

                return (byte)index;
            }
        }

        public int CompareTo(object obj)
        {
            Step step = obj as Step;

            // Returns 0 only when Type, Blk and FormulaID match and the values match for that
            // Type; Current_Value ignores Value, and any other type gives -1 even when the steps
            // are identical.
            if (step.Type == this.Type && step.Blk == this.Blk && step.FormulaID == this.FormulaID)
            {
                switch (this.Type)
                {
                    case eTypeStep.Unsigned_Short:
                        // Direct unbox, so Value must be a boxed ushort on both steps here.
                        if ((UInt16)step.Value == (UInt16)this.Value)
                        {
                            return 0;
                        }
                        break;
                    case eTypeStep.Variable_Code:
                        if ((Guid)step.Value == (Guid)this.Value)
                        {
                            return 0;
                        }
                        break;
                    case eTypeStep.Current_Value:
                        return 0;
                }
            }

            return -1;
        }

        public byte[] GetValueByteArray()
        {
            switch (this.Type)
            {
                case eTypeStep.Unsigned_Short:
                    return ByteArray.Get(ValueUInt16);
                case eTypeStep.Variable_Code:
                    VariableCode var = GetVariable();
                    if (var != null)
                    {
                        return var.GetCode();
                    }
                    break;
            }

            // Types other than the two above, and a variable that cannot be resolved, encode as a
            // ushort 0.
            return ByteArray.Get((ushort)0);
        }

        public ushort ValueUInt16
        {
            get
            {
                if (this.Value is Guid)
                {
                    return 0;
                }

                // Convert.ToUInt16 accepts other numeric boxes, unlike the direct unbox in
                // CompareTo, and throws OverflowException when the number is out of range.
                return Convert.ToUInt16(this.Value);
            }
        }

        public Guid ValueVariableID
        {
            get
            {
                if (!(this.Value is Guid))
                {
                    return Guid.Empty;
                }

                return (Guid)this.Value;
            }
        }

        public VariableCode GetVariable()
        {
            return Module.GetVariableCodeIncoming(ValueVariableID);
        }

        public bool IsValid()
        {
            // Only an unresolvable variable reference fails this check; LedPattern's own IsValid
            // does not call it.
            if (
                this.Type == eTypeStep.Variable_Code
                && this.GetVariable() == null
                )
            {
                return false;
            }

            return true;
        }
    }
}
