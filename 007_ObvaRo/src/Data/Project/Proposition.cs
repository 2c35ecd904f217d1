/*
 * Extends Condition into a comparison of two or three operands joined by one or two operators,
 * with trigger and hysteresis settings. Initialize, called from the Condition constructor, fills
 * three operands and two operators, and NOperand decides how many of them are used. ToEquation
 * renders the text form. ToByteArray picks one of four header layouts through getType, then
 * appends each used operand's value or variable code. Setting Parent also passes it to the operand
 * list, so operand lookups resolve through the same Module.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Interface;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Data.Base_Class;
using ObvaRo.Tools;
namespace ObvaRo.Data.Project
{
    [Serializable()]
    public class Proposition : Condition, IDataList
    {
        #region Variables

        private bool m_triggerBool;
        private eTrigger m_trigger;
        private eHysteresis m_hysteresisMode;
        /// <summary>
        /// Field initializers run before the Condition constructor calls Initialize, so these lists
        /// already exist when Initialize clears and fills them.
        /// </summary>
        private List<eOperatorProp> m_operatorList = new List<eOperatorProp>();
        private MyBaseElementList<OperandoProp> m_operandoList = new MyBaseElementList<OperandoProp>();

        #endregion
        public override object Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
                OperandoList.SetParent(value);
            }
        }
        #region Method
        /// <summary>
        /// Always keeps three operands and two operators, whatever NOperand is, so ToEquation and
        /// ToByteArray can index operands up to 2 and operators up to 1.
        /// </summary>
        public override void Initialize()
        {
            OperandoList.Clear();
            for (int i = 0; i < MAX_OPERANDI; i++)
                OperandoList.Add(new OperandoProp());

            OperatorList.Clear();
            for (int i = 0; i < MAX_OPERATOR; i++)
                OperatorList.Add(eOperatorProp.Equal);
        }
        /// <summary>
        /// Only 2 maps to Two_Operand; every other count, including 0 or 1, is treated as
        /// Three_Operand.
        /// </summary>
        public eProposition GetOperandoCount()
        {
            if (NOperand == 2)
                return eProposition.Two_Operand;
            else
                return eProposition.Three_Operand;
        }
        #endregion
        #region Properties

        public bool TriggerBool
        {
            get { return m_triggerBool; }
            set { m_triggerBool = value; }
        }
        public eTrigger Trigger
        {
            get { return m_trigger; }
            set { m_trigger = value; }
        }
        public eHysteresis HysteresisMode
        {
            get { return m_hysteresisMode; }
            set { m_hysteresisMode = value; }
        }
        public List<eOperatorProp> OperatorList
        {
            get { return m_operatorList; }
            set { m_operatorList = value; }
        }
        public MyBaseElementList<OperandoProp> OperandoList
        {
            get { return m_operandoList; }
            set { m_operandoList = value; }
        }
        #endregion
        #region Other
        /// <summary>
        /// Writes operands and operators alternately. With three operands and Hysteresis first, the
        /// second separator is a plain "-", giving for example "A op B - C", where op is the text
        /// for Hysteresis. Each piece is followed by a space, and the final Trim removes the
        /// trailing one.
        /// </summary>
        public override string ToEquation()
        {
            string StringValues = string.Empty;

            for (int i = 0; i < NOperand; i++)
            {
                StringValues += String.Format("{0} ", OperandoList[i]);
                if (i < NOperand - 1)
                {
                    if (NOperand == 3 && i == 1 && OperatorList[0] == eOperatorProp.Hysteresis)
                    {
                        StringValues += "- ";
                    }
                    else
                    {
                        object obj = OperatorsPropDefine.GetItem((int)OperatorList[i]);
                        StringValues += String.Format("{0} ", obj);
                    }
                }
            }

            return StringValues.Trim();
        }
        #endregion
        /// <summary>
        /// Requires the Condition checks first. Then trigger, trigger flag and hysteresis mode must
        /// match, and SharedMethods.AreListsEquals must accept the full operator and operand lists,
        /// including entries beyond NOperand.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;

            Proposition p = obj as Proposition;

            if (p.Trigger == this.Trigger && p.TriggerBool == this.TriggerBool && p.HysteresisMode == this.HysteresisMode
                && SharedMethods.AreListsEquals<eOperatorProp>(p.OperatorList, this.OperatorList, true)
                    && SharedMethods.AreListsEquals<OperandoProp>(p.OperandoList, this.OperandoList, true))
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Replaces Condition's looser match with full equality.
        /// </summary>
        protected override bool OnCompare(object obj)
        {
            if (this.OnCompareTo(obj) == 0)
                return true;
            return false;
        }
        /// <summary>
        /// Adds this proposition at most once: it returns early when the base already listed it and
        /// stops after the first operand holding the Guid.
        /// </summary>
        public override BaseDataList GetItemsContainsID(ref BaseDataList list, Guid id)
        {
            list = base.GetItemsContainsID(ref list, id);
            if (list.Contains(this))
                return list;

            foreach (OperandoProp op in OperandoList)
            {
                if (op.Value is Guid && Object.Equals(op.Value, id))
                {
                    list.Add(this, true);
                    break;
                }
            }
            return list;
        }

        /// <summary>
        /// The header keeps Condition.Type in bits 15-14. The rest of the word depends on the
        /// layout from getType, and the values of the first NOperand operands follow it.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            eProposition eProp = this.getType();
            List<byte> bytes = new List<byte>();

            UInt16 iBits = 0;
            ByteArray.SetBits(ref iBits, 15, 2, this.Type);
            VariableCode varCode;

            switch (eProp)
            {
                // Delta layout: Trigger goes in bits 13-12 unless the operator is Delta2, in which
                // case TriggerBool sets bit 12. The kinds of the second and first operands go in
                // bits 11-10 and 9-8, and the operator in bits 3-0.
                case eProposition.One_Operand_6:
                    if (this.OperatorList[0] != eOperatorProp.Delta2)
                        ByteArray.SetBits(ref iBits, 13, 2, (byte)this.Trigger);
                    else
                        ByteArray.SetBit(ref iBits, 12, this.TriggerBool);
                    ByteArray.SetBits(ref iBits, 11, 2, (byte)this.OperandoList[1].Type);
                    ByteArray.SetBits(ref iBits, 09, 2, (byte)this.OperandoList[0].Type);
                    ByteArray.SetBits(ref iBits, 03, 4, (byte)this.OperatorList[0]);
                    bytes.AddRange(ByteArray.Get(iBits));
                    break;
                // Hysteresis layout: the three operand kinds fill bits 13-8, with the third
                // operand highest.
                case eProposition.One_Operand_8:
                    ByteArray.SetBits(ref iBits, 13, 2, (byte)this.OperandoList[2].Type);
                    ByteArray.SetBits(ref iBits, 11, 2, (byte)this.OperandoList[1].Type);
                    ByteArray.SetBits(ref iBits, 09, 2, (byte)this.OperandoList[0].Type);
                    // Always true in this form, because getType picks One_Operand_8 only when the
                    // operator is Hysteresis, so the mode is written to bits 7-4.
                    if (this.OperatorList[0] == eOperatorProp.Hysteresis)
                        ByteArray.SetBits(ref iBits, 07, 4, (byte)this.HysteresisMode);
                    ByteArray.SetBits(ref iBits, 03, 4, (byte)this.OperatorList[0]);
                    bytes.AddRange(ByteArray.Get(iBits));
                    break;
                // Two-operand layout adds a negate flag per operand in bits 13 and 12 and a
                // quantization flag per operand in bits 7 and 6, around the kind fields.
                case eProposition.Two_Operand:
                    ByteArray.SetBit(ref iBits, 13, this.OperandoList[0].Negate);
                    ByteArray.SetBit(ref iBits, 12, this.OperandoList[1].Negate);
                    ByteArray.SetBits(ref iBits, 11, 2, (byte)this.OperandoList[1].Type);
                    ByteArray.SetBits(ref iBits, 09, 2, (byte)this.OperandoList[0].Type);
                    ByteArray.SetBit(ref iBits, 07, this.OperandoList[0].Quantization);
                    ByteArray.SetBit(ref iBits, 06, this.OperandoList[1].Quantization);
                    ByteArray.SetBits(ref iBits, 03, 4, (byte)this.OperatorList[0]);
                    bytes.AddRange(ByteArray.Get(iBits));
                    break;
                // Three-operand layout puts the second operator in bits 7-4 and the first in bits
                // 3-0.
                case eProposition.Three_Operand:
                    ByteArray.SetBits(ref iBits, 13, 2, (byte)this.OperandoList[2].Type);
                    ByteArray.SetBits(ref iBits, 11, 2, (byte)this.OperandoList[1].Type);
                    ByteArray.SetBits(ref iBits, 09, 2, (byte)this.OperandoList[0].Type);
                    ByteArray.SetBits(ref iBits, 07, 4, (byte)this.OperatorList[1]);
                    ByteArray.SetBits(ref iBits, 03, 4, (byte)this.OperatorList[0]);
                    bytes.AddRange(ByteArray.Get(iBits));
                    break;
            }

            // Signed and unsigned kinds add two bytes each, and a variable code adds its GetCode
            // bytes. A Const operand, or a variable code the module cannot find, adds nothing.
            for (int i = 0; i < this.NOperand; i++)
            {
                if (this.OperandoList[i].Type == eTypeOperando.Signed_Short)
                {
                    bytes.AddRange(ByteArray.Get(this.OperandoList[i].GetInt16Value()));
                }
                else if (this.OperandoList[i].Type == eTypeOperando.Unsigned_Short)
                {
                    bytes.AddRange(ByteArray.Get(this.OperandoList[i].GetUInt16Value()));
                }
                else if (this.OperandoList[i].Type == eTypeOperando.Variable_Code)
                {
                    varCode = this.OperandoList[i].GetVariableValue();
                    if (varCode != null)
                    {
                        bytes.AddRange(varCode.GetCode());
                    }
                }
            }

            return bytes;
        }

        /// <summary>
        /// Checks run in order, so Delta with two operands and Hysteresis with three take the
        /// special layouts. For example, three operands with Equal first fall through to
        /// Three_Operand.
        /// </summary>
        private eProposition getType()
        {
            if (this.NOperand == 2 && this.OperatorList[0] == eOperatorProp.Delta)
            {
                return eProposition.One_Operand_6;
            }
            else if (this.NOperand == 3 && this.OperatorList[0] == eOperatorProp.Hysteresis)
            {
                return eProposition.One_Operand_8;
            }
            else if (this.NOperand == 2)
            {
                return eProposition.Two_Operand;
            }
            else
            {
                return eProposition.Three_Operand;
            }
        }
        /// <summary>
        /// Orders by NOperand ascending, so two-operand propositions sort before three-operand ones
        /// when used as a Comparison for List.Sort.
        /// </summary>
        public static int DelegateSort(Proposition p1, Proposition p2)
        {
            return p1.NOperand.CompareTo(p2.NOperand);
        }
    }
}
