/*
 * Holds a list of formulas and turns each into bytes. A formula has a type, two 16-bit numbers N
 * and M, and three operands: Alpha, Beta and Gamma. Each operand stores one value, and its kind
 * comes from that value: a Guid means a variable code, and an integer is classed by its range.
 * Formula.ToByteArray packs the formula type and the three operand kinds into one 16-bit word, and
 * N and M into a second. It then appends each operand's own bytes. Setting a formula's Parent
 * passes the same parent down to all three operands.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Interface;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class Formulas : MyBaseDataList<Formula>, IComparable
    {
        public List<byte> GetN()
        {
            return new List<byte>() { 0x01 };
        }
        /// <summary>
        /// The count is cast to a single byte, so in an unchecked context a list of 256 formulas
        /// gives 0.
        /// </summary>
        public List<byte> GetN0()
        {
            List<byte> lRet = new List<byte>();
            lRet.Add((byte)(this.Count));
            return lRet;
        }
        /// <summary>
        /// Appends each formula's bytes in list order, with no separator or length, so a reader
        /// needs GetN0's count and the word layout to split them.
        /// </summary>
        public List<byte> GetDataN0()
        {
            List<byte> lRet = new List<byte>();
            foreach (Formula f in this)
            {
                lRet.AddRange(f.ToByteArray());
            }
            return lRet;
        }
        /// <summary>
        /// Gives 0 only when the shared list comparison finds the lists equal, and -1 otherwise,
        /// never a positive value.
        /// </summary>
        public int CompareTo(object obj)
        {
            Formulas fs = obj as Formulas;

            if (SharedMethods.AreListsEquals<Formula>(fs, this, true))
                return 0;

            return -1;
        }
    }

    [Serializable]
    public class Formula : BaseDataWithModule, IDataList
    {
        public const int CONST_MAX = 7;
        public const int CONST_MIN = -8;

        private OperandoFormula m_Alpha = new OperandoFormula();
        private OperandoFormula m_Beta = new OperandoFormula();
        private OperandoFormula m_Gamma = new OperandoFormula();

        private eTypeFormula m_type;
        private Int16 m_n;
        private Int16 m_m;

        public override object Parent
        {
            get
            {
                return base.Parent;
            }
            // Alpha, Beta and Gamma get the new parent here.
            set
            {
                base.Parent = value;
                // All three operands must be non-null here; reading Gamma through its getter
                // creates it if it was null.
                Alpha.SetParent(value);
                Beta.SetParent(value);
                Gamma.SetParent(value);

            }
        }
        public eTypeFormula Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        public Int16 N
        {
            get { return m_n; }
            set { m_n = value; }
        }
        public Int16 M
        {
            get { return m_m; }
            set { m_m = value; }
        }
        public OperandoFormula Alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = value; }
        }
        public OperandoFormula Beta
        {
            get { return m_Beta; }
            set { m_Beta = value; }
        }
        public OperandoFormula Gamma
        {
            get
            {
                // il gamma è opzionale, quindi potrebbe essere null se caricato da vecchie versioni
                if (m_Gamma == null)
                    m_Gamma = new OperandoFormula();

                return m_Gamma;
            }
            set { m_Gamma = value; }
        }

        /// <summary>
        /// Only Desc is offered as this formula's array of values.
        /// </summary>
        protected override object[] GetArray()
        {
            return new object[] { Desc };
        }
        /// <summary>
        /// The base comparison runs first; then every field and all three operands must match. Any
        /// difference gives -1, never a positive value.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;

            Formula f = obj as Formula;

            if (f.Type == this.Type &&
                f.N == this.N &&
                f.M == this.M &&
                f.Alpha.CompareTo(this.Alpha) == 0 &&
                f.Beta.CompareTo(this.Beta) == 0 &&
                f.Gamma.CompareTo(this.Gamma) == 0)
                return 0;

            return -1;
        }
        public override List<byte> ToByteArray()
        {
            List<byte> lRet = new List<byte>();

            UInt16 un16 = 0;

            // Each operand kind is read from OperandoFormula.Type, so it follows the operand's
            // current Value rather than any stored field.
            Tools.ByteArray.SetBits(ref un16, 15, 3, (byte)this.Type);
            Tools.ByteArray.SetBits(ref un16, 7, 2, (byte)this.Beta.Type);
            Tools.ByteArray.SetBits(ref un16, 5, 2, (byte)this.Alpha.Type);
            Tools.ByteArray.SetBits(ref un16, 3, 2, (byte)this.Gamma.Type);
            lRet.AddRange(Tools.ByteArray.Get(un16));

            un16 = 0;
            // N and M are passed as Int16 but packed into narrow bit fields, so bits outside those
            // fields depend on how SetBits handles them.
            Tools.ByteArray.SetBits(ref un16, 15, 4, N);
            Tools.ByteArray.SetBits(ref un16, 11, 4, M);
            lRet.AddRange(Tools.ByteArray.Get(un16));


            // The operand bytes follow in the order Alpha, Gamma, Beta, which differs from the
            // order their kinds take in the first word.
            lRet.AddRange(this.Alpha.ToByteArray());
            lRet.AddRange(this.Gamma.ToByteArray());
            lRet.AddRange(this.Beta.ToByteArray());

            return lRet;
        }
        /// <summary>
        /// Example: with N=2, Alpha=3, a Guid in Gamma, M=1 and Beta=5, the result is "2^2 3/γ *
        /// &lt;var&gt; + 2^1 5".
        /// </summary>
        public string ToEquation()
        {
            return string.Format("2^{0} {1}/{2} * <var> + 2^{3} {4}",
                N,
                Alpha.GetValueString("α"),
                Gamma.GetValueString("γ"),
                M,
                Beta.GetValueString("β"));
        }

    }
    [Serializable]
    public class OperandoFormula : BaseElementWithModule, IComparable
    {
        [Obsolete]
        private eTypeOperando m_type = eTypeOperando.Const;

        /// <summary>
        /// The default boxed int 0 gives the kind Unsigned_Short until another value is set.
        /// </summary>
        private object m_value = (object)0;

        [System.Runtime.Serialization.OnDeserialized()]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // per la compatibilità con le versioni precedenti si converte in int
            if (!ProjectManager.InLoading)
                return;

            // CompareTo unboxes numeric values as Int32, and a boxed Int16 or UInt16 would throw
            // there, so such values are widened to Int32 after loading.
            if (Value is UInt16)
                Value = Convert.ToInt32(Value);

            if (Value is Int16)
                Value = Convert.ToInt32(Value);

        }
        public eTypeOperando Type
        {
            get
            {
                // Guid is checked first because Convert.ToInt32 throws on a Guid.
                if (Value is Guid)
                    return eTypeOperando.Variable_Code;

                Int32 i = Convert.ToInt32(Value);
                // The unsigned range is tested first, so 0 to 32767 always counts as
                // Unsigned_Short. Examples: -5 gives Signed_Short, 40000 gives Unsigned_Short, and
                // 100000 gives Const.
                if (i >= UInt16.MinValue &&
                    i <= UInt16.MaxValue)
                    return eTypeOperando.Unsigned_Short;
                if (i >= Int16.MinValue &&
                    i <= Int16.MaxValue)
                    return eTypeOperando.Signed_Short;

                return eTypeOperando.Const;
            }
        }
        /// <summary>
        /// Merges the three numeric kinds into Const and leaves Variable_Code as it is.
        /// </summary>
        public eTypeOperando GetTypeValue()
        {
            switch (Type)
            {
                case eTypeOperando.Unsigned_Short:
                case eTypeOperando.Signed_Short:
                case eTypeOperando.Const:
                    return eTypeOperando.Const;
            }
            return Type;
        }
        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
        public int CompareTo(object obj)
        {
            OperandoFormula o = obj as OperandoFormula;
            // The values are compared only when both kinds match; otherwise the result is -1.
            if (o.Type == this.Type)
            {
                switch (Type)
                {
                    case eTypeOperando.Variable_Code:
                        if ((Guid)o.Value == (Guid)Value)
                            return 0;
                        break;
                    default:
                        // This cast needs Value to be a boxed Int32, which is why OnDeserialized
                        // widens the older 16-bit values.
                        if ((Int32)o.Value == (Int32)Value)
                            return 0;
                        break;
                }
            }

            return -1;
        }
        public override string ToString()
        {
            switch (Type)
            {
                case eTypeOperando.Unsigned_Short:
                case eTypeOperando.Signed_Short:
                case eTypeOperando.Const:
                    return Value.ToString();

                case eTypeOperando.Variable_Code:
                    bool bFind;
                    Guid gID = GetGuidValue();

                    string sRet = this.Module.VariablesIncomingData.GetDescriptionByID(gID, out bFind);
                    if (bFind) // prima cerco se è un ingresso VCD
                        return sRet;

                    // This fallback returns the second lookup's text whatever bFind reports.
                    return this.Module.Variables.GetDescriptionByID(gID, out bFind);
            }
            return string.Empty;
        }
        /// <summary>
        /// Convert.ToInt16 throws OverflowException outside -32768..32767, so it is called only
        /// when Type is Signed_Short.
        /// </summary>
        public Int16 GetInt16Value()
        {
            return Convert.ToInt16(Value);
        }
        public UInt16 GetUInt16Value()
        {
            return Convert.ToUInt16(Value);
        }
        public Guid GetGuidValue()
        {
            return (Guid)Value;
        }

        /// <summary>
        /// Looks up the Guid only among the module's incoming variable codes and returns null when
        /// none matches.
        /// </summary>
        public VariableCode GetVariableValue()
        {
            VariableCode vInModule = this.Module.GetVariableCodeIncoming(GetGuidValue());
            if (vInModule != null)
                return vInModule;

            return null;
        }

        public List<byte> ToByteArray()
        {
            List<byte> lRet = new List<byte>();
            if (Type == eTypeOperando.Signed_Short)
                lRet.AddRange(Tools.ByteArray.Get(GetInt16Value()));

            if (Type == eTypeOperando.Unsigned_Short)
                lRet.AddRange(Tools.ByteArray.Get(GetUInt16Value()));

            // Here the Guid is resolved in Module.Variables, not in the incoming list used by
            // GetVariableValue, and that variable's code is appended.
            if (Type == eTypeOperando.Variable_Code)
            {
                VariableCode v = this.Module.Variables.GetElementByID(GetGuidValue());

                lRet.AddRange(v.GetCode());
            }
            // A Const operand, such as 100000, adds no bytes at all.
            return lRet;
        }


        /// <summary>
        /// Utilizzato per la stampa delle formule.
        /// Un operando VCD, verrà rappresentato con il simbolo impostato
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public string GetValueString(string symbol)
        {
            if (Type == eTypeOperando.Signed_Short)
                return GetInt16Value().ToString();

            if (Type == eTypeOperando.Unsigned_Short)
                return GetUInt16Value().ToString();

            // Both Variable_Code and Const operands print as the symbol, so 100000 prints as the
            // symbol too.
            return symbol;

        }
    }

}
