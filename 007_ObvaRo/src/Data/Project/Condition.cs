/*
 * Base condition holding a type byte and an operand count. Its constructor calls the overridable
 * Initialize so that subclasses can fill their own lists. OnCompareTo gives the strict comparison
 * and OnCompare a looser match.
 */
using System;
using ObvaRo.Base;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable()]
    public class Condition : ObvaRo.Data.Base_Class.BaseDataWithModule, ICondition
    {
        #region Constant

        /// <summary>
        /// Sizes the operand and operator lists that Proposition.Initialize creates; a
        /// three-operand condition uses both operators.
        /// </summary>
        public const int MAX_OPERANDI = 3;
        public const int MAX_OPERATOR = 2;

        #endregion
        #region Variables

        private byte m_type;
        /// <summary>
        /// Starts at two operands; Proposition reads 2 as its two-operand form and any other value
        /// as three.
        /// </summary>
        private byte nOperand = 2;

        public Condition()
        {
            Initialize();
        }
        #endregion
        #region Method

        public virtual void Initialize()
        {
        }

        #endregion
        #region Properties

        public byte Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        public byte NOperand
        {
            get { return nOperand; }
            set { nOperand = value; }
        }
        #endregion
        #region Other

        protected override object[] GetArray()
        {
            return new object[] { Desc, NOperand };
        }

        public virtual string ToEquation()
        {
            string StringValues = string.Empty;

            return StringValues;
        }
        #endregion

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;

            Condition c = obj as Condition;
            if (c.Type == this.Type && c.NOperand == this.NOperand)
                return 0;

            return -1;
        }


        /// <summary>
        /// Falls back to matching only Type and NOperand, so two conditions whose CompareTo differs
        /// elsewhere still count as the same here.
        /// </summary>
        protected override bool OnCompare(object obj)
        {
            if (this.CompareTo(obj) == 0)
                return true;

            Condition c = obj as Condition;
            if (c.Type == this.Type && c.NOperand == this.NOperand)
                return true;
            return false;
        }
    }
}
