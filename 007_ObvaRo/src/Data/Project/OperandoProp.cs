/*
 * Holds one operand of a proposition as either a Guid naming a variable or an Int32 constant, plus
 * negate and quantization flags. The kind is not stored; it is derived from the value each time
 * Type is read, and setting Type only resets the value to a default of the new kind.
 * Deserialization widens 16-bit values to Int32 so that the unboxing casts in CompareTo and
 * ValueInt hold. Variable descriptions and codes are looked up through the parent Module set with
 * SetParent.
 */
using System;
using ObvaRo.Base;
using ObvaRo.Enum;
using System.Runtime.Serialization;

namespace ObvaRo.Data.Project
{
    [Serializable()]
    public class OperandoProp : ObvaRo.Data.Base_Class.BaseElementWithModule, IComparable
    {
        [Obsolete()]
        private eTypeOperando m_type = eTypeOperando.Const;
        private object m_value = 0;
        private bool m_negate = false;
        private bool m_quantization = false;

        #region Metodi di classe OperandoProp

        /// <summary>
        /// Runs after deserialization only while ProjectManager.InLoading is set. It converts Int16
        /// and UInt16 values to Int32, because the rest of the class unboxes numbers with (int),
        /// which throws on a boxed short.
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            if (ProjectManager.InLoading == false)
                return;

            //operando.Value è sempre uno Int32
            if (this.Value is UInt16) this.Value = Convert.ToInt32(this.Value);
            if (this.Value is Int16) this.Value = Convert.ToInt32(this.Value);
        }


        #endregion

        /// <summary>
        /// Ranges are tested in order, so 0 to 65535 is Unsigned_Short, only -32768 to -1 reaches
        /// Signed_Short, and any other number is Const. For example, -5 gives Signed_Short and
        /// 70000 gives Const.
        /// </summary>
        public eTypeOperando Type
        {
            get
            {
                if (this.Value is Guid)
                    return eTypeOperando.Variable_Code;
                int i = Convert.ToInt32(this.Value);
                if (i >= 0 && i <= 65535)
                    return eTypeOperando.Unsigned_Short;
                if (i >= -32768 && i <= 32767)
                    return eTypeOperando.Signed_Short;
                return eTypeOperando.Const;
            }
            // Assigning a different kind resets Value to Guid.Empty or 0. Because the kind is
            // derived, 0 then reads back as Unsigned_Short whichever numeric kind was assigned.
            set
            {
                if (Type != value)
                {
                    if (value == eTypeOperando.Variable_Code)
                        Value = Guid.Empty;
                    else
                        Value = 0;
                }
            }
        }

        public bool Negate
        {
            get { return m_negate; }
            set { m_negate = value; }
        }
        public bool Quantization
        {
            get { return m_quantization; }
            set { m_quantization = value; }
        }


        /// <summary>
        /// Collapses the three numeric kinds into Const, so callers only tell constants from
        /// variable codes.
        /// </summary>
        public eTypeOperando GetTypeValue()
        {
            switch (this.Type)
            {
                case eTypeOperando.Unsigned_Short:
                case eTypeOperando.Signed_Short:
                case eTypeOperando.Const:
                    return eTypeOperando.Const;
                case eTypeOperando.Variable_Code:
                    return eTypeOperando.Variable_Code;
                default:
                    return Type;
            }
        }
        public object Value
        {
            get { return m_value; }
            // Every non-Guid input is converted to Int32, which keeps the invariant the casts
            // below rely on; Convert throws for values outside the Int32 range.
            set
            {
                if (value is Guid)
                    m_value = value;
                else
                    m_value = Convert.ToInt32(value);
            }
        }
        public Guid ValueID
        {
            get
            {
                if (m_value is Guid)
                    return (Guid)m_value;
                return Guid.Empty;
            }
            set { m_value = value; }
        }
        /// <summary>
        /// Reports -1 when the stored value is a Guid.
        /// </summary>
        public int ValueInt
        {
            get
            {
                if (m_value is Guid)
                    return -1;
                return (int)m_value;
            }
            set { m_value = value; }
        }
 
        /// <summary>
        /// Equal only when both flags, the derived kind and the value all match; any difference
        /// gives -1, and no positive result is returned.
        /// </summary>
        public int CompareTo(object obj)
        {
            OperandoProp operand = obj as OperandoProp;

            if (operand.Negate == this.Negate && operand.Quantization == this.Quantization
                                     && operand.Type == this.Type)
            {
                switch (this.Type)
                {
                    case eTypeOperando.Variable_Code:
                        if ((Guid)operand.Value == (Guid)this.Value)
                            return 0;
                        break;
                    default:
                        if ((int)operand.Value == (int)this.Value)
                            return 0;
                        break;
                }
            }

            return -1;
        }

        /// <summary>
        /// A variable code is described from the module's incoming variables first, falling back to
        /// its ordinary variables when the Guid is not found there.
        /// </summary>
        public override string ToString()
        {
            string value;
            switch (this.Type)
            {
                case eTypeOperando.Unsigned_Short:
                case eTypeOperando.Signed_Short:
                case eTypeOperando.Const:
                    return this.Value.ToString();
                case eTypeOperando.Variable_Code:
                    bool isIncomingVariable;

                    Guid guid = this.GetGuidValue();
                    value = this.Module.VariablesIncomingData.GetDescriptionByID(guid, out isIncomingVariable);
                    if (isIncomingVariable)
                        return value;
                    else
                        return this.Module.Variables.GetDescriptionByID(guid, out isIncomingVariable);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Convert.ToInt16 and Convert.ToUInt16 throw OverflowException outside their ranges;
        /// Proposition calls each one only for the matching derived kind, where the value fits.
        /// </summary>
        public short GetInt16Value()
        {
            return Convert.ToInt16(this.Value);
        }
        public UInt16 GetUInt16Value()
        {
            return Convert.ToUInt16(this.Value);
        }
        public Guid GetGuidValue()
        {
            return (Guid)this.Value;
        }
        /// <summary>
        /// Returns whatever the module's incoming-variable lookup gives, including null.
        /// </summary>
        public VariableCode GetVariableValue()
        {
            VariableCode variable = this.Module.GetVariableCodeIncoming(this.GetGuidValue());
            if (variable != null)
                return variable;

            return null;
        }
    }
}
