/*
 * A logic-function channel whose condition is either a proposition or an expression: a list of
 * operands joined by operators. Initialize(ObjectVirtual) picks the mode from the referenced
 * Expression or Proposition, then builds one Operando per condition operand and one default
 * operator between each adjacent pair. OperatorList switches between two backing lists according
 * to IsProposition, so that flag must be set before operators are read or written. Operands point
 * to channels and variables by Guid and resolve them through ProjectManager.Instance.WizardManager
 * on each access; Contains, IsUsed and IsValid also follow operands that are themselves logic
 * functions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ObvaRo.Base_Class;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;
using System.Resources;
using DataSourceChange;
using ObvaRo.Settings.Wizard;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class LogicFunction : BaseData, IChannel
    {
        /// <summary>
        /// Selects which operator list OperatorList exposes and which Condition the Condition
        /// property returns.
        /// </summary>
        private bool m_isProposition;
        private bool m_Negate;
        private object m_SettingID;
        private int m_index;
        /// <summary>
        /// Both operator lists are kept, and only the one chosen by IsProposition is active, yet
        /// OnCompareTo compares both.
        /// </summary>
        private List<eOperatorExp> m_operatorList = new List<eOperatorExp>();
        private List<eOperatorProp> m_operatorPList = new List<eOperatorProp>();
        private MyBaseDataList<Operando> m_operandoList = new MyBaseDataList<Operando>();

        /// <summary>
        /// control if channel is or not used
        /// </summary>
        private bool m_used;

        #region Initialize

        /// <summary>
        /// Expression is tried first; when data references neither an Expression nor a Proposition,
        /// nothing is changed. Negate is copied only from an expression, so a proposition keeps the
        /// previous Negate value.
        /// </summary>
        public void Initialize(ObjectVirtual data)
        {
            Expression f = data.GetReference<Expression>();
            if (f != null)
            {
                // The flag is set before Initialize(condition) because that overload adds
                // operators through OperatorList, which picks its list from this flag.
                IsProposition = false;
                Negate = f.Negate;
                Initialize(f);
            }
            else
            {
                Proposition g = data.GetReference<Proposition>();
                if (g != null)
                {
                    IsProposition = true;
                    Initialize(g);
                }
            }
        }

        /// <summary>
        /// Example: NOperand 3 gives three operands and two operators (Equal or And); NOperand 0 or
        /// 1 gives no operators, because the loop bound 0 or -1 is never passed. Clear acts only on
        /// the active operator list, so the other list keeps its contents.
        /// </summary>
        public void Initialize(Condition condition)
        {
            byte iOperando = condition.NOperand;
            OperandoList.Clear();
            for (int i = 0; i < (int)iOperando; i++)
            {
                OperandoList.Add(new Operando(condition, i));
            }
            OperatorList.Clear();
            for (int j = 0; j < (int)iOperando - 1; j++)
            {
                // OperatorList is a non-generic IList over List<T>, so adding the wrong enum type
                // would throw; the mode check keeps the added value matching the active list.
                if (IsProposition)
                    OperatorList.Add(eOperatorProp.Equal);
                else
                {
                    OperatorList.Add(eOperatorExp.And);
                }
            }
        }

        /// <summary>
        /// Resets contents while keeping the counts: each operand is cleared, and each operator
        /// slot goes back to Equal or And by mode.
        /// </summary>
        public void Initialize()
        {
            foreach (Operando op in OperandoList)
                op.Clear();

            for(int i = 0; i < OperatorList.Count; i++)
            {
                if (IsProposition)
                    OperatorList[i] = eOperatorProp.Equal;
                else
                    OperatorList[i] = eOperatorExp.And;
            }
        }

        #endregion

        #region Methods

        public bool Contains(IChannel channel)
        {
            if (channel == null)
                return false;
            return Contains(channel.ID);
        }

        /// <summary>
        /// Matches an operand that points directly at the id; when an operand's channel is a logic
        /// function, that function is searched too, so the search goes as deep as the nesting does.
        /// </summary>
        public bool Contains(Guid id)
        {
            foreach (Operando op in this.OperandoList)
            {
                if (op.IdChannelR == id)
                    return true;

                if (op.Tag != null && op.Tag.Type == eObjectType.LogicFunction)
                {
                    // Tag and the function lookup both go through WizardManager on each call;
                    // nothing is cached between operands.
                    LogicFunction f = ProjectManager.Instance.WizardManager.GetLogicFunction(op.IdChannelR) as LogicFunction;
                    if (f != null && f.Contains(id))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Properties

        public bool IsProposition
        {
            get { return m_isProposition; }
            set { m_isProposition = value; }
        }

        public bool Negate
        {
            get { return m_Negate; }
            set { m_Negate = value; }
        }

        public object SettingID
        {
            get { return m_SettingID; }
            set { m_SettingID = value; }
        }


        /// <summary>
        /// A value whose list type does not match the active mode is stored as null by the as
        /// casts.
        /// </summary>
        public IList OperatorList
        {
            get
            {
                if (IsProposition)
                    return OperatorPList;
                return OperatorEList;
            }
            set
            {
                if (IsProposition)
                    OperatorPList = value as List<eOperatorProp>;
                else
                    OperatorEList = value as List<eOperatorExp>;
            }
        }

        public List<eOperatorExp> OperatorEList
        {
            get { return m_operatorList; }
            set { m_operatorList = value; }
        }

        public List<eOperatorProp> OperatorPList
        {
            get
            {
                // The getter replaces a null list with an empty one, so OperatorPList is never
                // null when read; OperatorEList has no such guard.
                if (m_operatorPList == null)
                    m_operatorPList = new List<eOperatorProp>();
                return m_operatorPList;
            }
            set { m_operatorPList = value; }
        }

        public MyBaseDataList<Operando> OperandoList
        {
            get { return m_operandoList; }
            set { m_operandoList = value; }
        }

        #endregion

        #region OverideMethods

        /// <summary>
        /// Returns only 0 or -1. Negate, mode, SettingID, both operator lists and the operand list
        /// must all be equal, and SettingID uses object.Equals, so two nulls match.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
            {
                return -1;
            }
            LogicFunction f = obj as LogicFunction;
            if (f.Negate == Negate && f.IsProposition == IsProposition && object.Equals(f.SettingID,SettingID) && SharedMethods.AreListsEquals(f.OperatorEList, OperatorEList)
                && SharedMethods.AreListsEquals(f.OperatorPList, OperatorPList)&& SharedMethods.AreListsEquals(f.OperandoList, OperandoList, true))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Checks run in order: empty operands, recursion, then duplicate operands; only when a
        /// manager is given are nested logic-function operands validated recursively. Without a
        /// manager, nested functions are not checked.
        /// </summary>
        public bool IsValid(IWizardManager wManager = null)
        {
            if (IsEmptyOperando())
                return false;
            if (IsRecursiveOperando())
                return false;
            if (IsSimilarOperando())
                return false;
            if (wManager != null)
            {
                foreach (var op in OperandoList)
                {
                    // The empty check above has already passed, so every non-constant operand here
                    // resolves a Tag, which IsLogicFunction reads.
                    if (op.IsLogicFunction())
                    {
                        LogicFunction f = wManager.Project.Modules.GetLogicFunction(op);
                        if (!f.IsValid(wManager))
                            return false;
                    }
                }
            }

            return true;
        }

        public bool IsEmptyOperando()
        {
            foreach (var op in OperandoList)
            {
                if (op.IsEmpty())
                    return true;
            }
            return false;
        }

        public bool IsRecursiveOperando()
        {
            foreach (var op in OperandoList)
            {
                // Each operand is checked against this function through
                // WizardManager.CheckIsRecursive; one hit is enough.
                if (ProjectManager.Instance.WizardManager.CheckIsRecursive(this, op))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares every ordered pair of distinct operand objects with LikeTo. Example: two
        /// constants of 5 with all ids empty match and make the function similar; two empty
        /// references also match, but IsValid rejects those earlier as empty.
        /// </summary>
        public bool IsSimilarOperando()
        {
            foreach (var op1 in OperandoList)
            {
                foreach (var op2 in OperandoList)
                {
                    if (op1 != op2 && op1.LikeTo(op2))
                        return true;
                }
            }
            return false;
        }
        
        public override string ToString()
        {
            // Shows the empty label rather than Desc whenever IsEmpty is true.
            return string.Format("{0}", IsEmpty() ? ObvaRo.Enum.Tables.DefineLabels.GetValue(ID_Label.Empty) : this.Desc);
        }

        #endregion

        #region IChannel

        /// <summary>
        /// A function with operands but no Desc also counts as empty, and so do ToString, IsUsed
        /// and the LogicFunctions counters.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Desc) || OperandoList.Count == 0;
        }

        /// <summary>
        /// Usage is checked only in wizard mode: the function counts as used when a wizard
        /// connection holds it or another logic function refers to it; outside wizard mode the
        /// result is false.
        /// </summary>
        public bool IsUsed()
        {
            if (IsEmpty())
                return false;

            if (ProjectManager.Instance != null && ProjectManager.Instance.WizardMode)
            {
                if (ProjectManager.Instance.WizardManager.Connections.Contains(this))
                {
                    return true;
                }
                if (ProjectManager.Instance.WizardManager.ContainsInLogicFunction(this))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the parent only when it is a Module; any other parent gives null.
        /// </summary>
        public Module Module
        {
            get
            {
                if (Parent is Module)
                {
                    return Parent as Module;
                }
                return null;
            }
        }

        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        public bool Used
        {
            get { return m_used; }
            set { m_used = value; }
        }

        public Guid VariableTypeID { get; set; }

        /// <summary>
        /// A logic function has no variable type, so this always returns null.
        /// </summary>
        public VariableType VariableTypeRef
        {
            get { return null; }
        }

        public object Tag { get; set; }

        /// <summary>
        /// Resets operands, operators and Negate, but keeps Desc, IsProposition and the operand and
        /// operator counts.
        /// </summary>
        public void Clear()
        {
            Initialize();
            Negate = false;
        }

        /// <summary>
        /// Clears only operands that are references, not empty, and point at the given channel;
        /// constants are never touched here.
        /// </summary>
        public void Clear(Guid id)
        {
            foreach (Operando op in this.OperandoList)
            {
                if (!op.IsConst() && !op.IsEmpty() && op.IdChannelR == id)
                {
                    op.Clear();
                }
            }
        }

        public void SetVariableTypeID(Guid id)
        {
            
        }

        public void ApplyTemplate(IChannel channel)
        {

        }

        public BaseDataList GetItems(eItem type)
        {
            return new BaseDataList();
        }

        /// <summary>
        /// The item must be of LogicFunction type and have a LogicFunction setting registered under
        /// its Info.Code.
        /// </summary>
        public bool IsCompatible(ObjectVirtual item)
        {
            if (item.Type != eObjectType.LogicFunction)
                return false;
            ObvaRo.Settings.Wizard.LogicFunction l = Global.Instance.WizardSettings.LogicFunctionSetting.GetItem(item.Info.Code);
            return l != null;
        }

        public VariableCode GetVariableCode()
        {
            return null;
        }

        public void Validate()
        {

        }

        public bool IsNullOrEmptyDesc()
        {
            return false;
        }

        public void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {
           
        }

        #endregion

        #region Driver
        /// <summary>
        /// A logic function reports no low or high driver, and WithLowDriver and WithHighDriver
        /// both return false.
        /// </summary>
        public DataDriverClassType DriverLow
        {
            get { return null; }
        }

        public DataDriverVaribleType DriverHigh
        {
            get
            {
                return null;
            }
        }

        public bool IsVirtual { get; set; }

        public bool WithLowDriver()
        {
            return false;
        }

        public bool WithHighDriver()
        {
            return false;
        }
        #endregion

        #region IPropOrExp

        public Expression Expression { get; set; }

        public Proposition Proposition { get; set; }

        /// <summary>
        /// Reads and writes whichever condition IsProposition selects; assigning the wrong
        /// condition type stores null through the as cast.
        /// </summary>
        public ICondition Condition
        {
            get { return IsProposition ? (ICondition)Proposition : Expression; }
            set {
                if (IsProposition)
                {
                    Proposition = value as Proposition;
                }
                else
                {
                    Expression = value as Expression;
                }
            }
        }
        #endregion

        /// <summary>
        /// An operand is either a constant, when Value is non-null, or a reference to a variable on
        /// a channel held by four Guids.
        /// </summary>
        [Serializable]
        public class Operando : BaseData
        {
            private Guid m_idVariable;
            private Guid m_IdChannelR;
            private Guid m_idVariableOugoingV;
            private Guid m_IdChannelV;

            public Operando(){}

            /// <summary>
            /// Only a proposition operand whose value is not a Guid becomes a constant; all other
            /// operands start as empty references with a null Value. index must be within the
            /// proposition's operand list.
            /// </summary>
            public Operando(Condition condition, int index):this()
            {
                if (condition is Proposition)
                {
                    Proposition p = condition as Proposition;
                    if (!(p.OperandoList[index].Value is Guid))
                    {
                        Value = p.OperandoList[index].Value;
                    }
                }
            }

            public Guid IdVariable
            {
                get { return m_idVariable; }
                set { m_idVariable = value; }
            }

            public Guid IdChannelR
            {
                get { return m_IdChannelR; }
                set { m_IdChannelR = value; }
            }

            public Guid IdVariableOugoingV
            {
                get { return m_idVariableOugoingV; }
                set { m_idVariableOugoingV = value; }
            }

            public Guid IdChannelV
            {
                get { return m_IdChannelV; }
                set { m_IdChannelV = value; }
            }

            /// <summary>
            /// IdVariable and IdChannelV come from the link, while the real channel and the
            /// outgoing variable come from the caller.
            /// </summary>
            public void SetVarible(Wizard.VariableLink value, Guid idChannelReal, Guid idVariableOutgoingV)
            {
                IdVariable = value.ID;
                IdChannelV = value.IdChannel;
                IdChannelR = idChannelReal;
                IdVariableOugoingV = idVariableOutgoingV;
            }

            /// <summary>
            /// Variable, Variables and Tag are looked up through WizardManager on every access, so
            /// they reflect the current wizard state and cost a lookup each time.
            /// </summary>
            public Wizard.VariableLink Variable
            {
                get { return ProjectManager.Instance.WizardManager.GetVariableLink(IdVariable, IdChannelR); }
            }

            public BaseDataList Variables
            {
                get
                {
                    return ProjectManager.Instance.WizardManager.GetVariableLinkInList(Tag);
                }
            }

            public ObjectVirtual Tag
            {
                get
                {
                    return ProjectManager.Instance.WizardManager.GetObjectVirtual(IdChannelR);
                }
            }

            /// <summary>
            /// Value is compared with object.Equals, so boxed values of different types, such as
            /// int 0 and decimal 0, are not equal.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                if (base.OnCompareTo(obj) == -1)
                {
                    return -1;
                }
                Operando f = obj as Operando;
                if (f.IdVariable == IdVariable && f.IdChannelV == IdChannelV && f.IdChannelR == IdChannelR
                    && f.IdVariableOugoingV == IdVariableOugoingV && object.Equals(f.Value,Value))
                {
                    return 0;
                }
                return -1;
            }

            /// <summary>
            /// A reference shows the channel name, with the variable added only when the channel
            /// offers more than one variable.
            /// </summary>
            public override string ToString()
            {
                if (IsConst())
                {
                    return Value.ToString();
                }
                if (IsEmpty())
                {
                    return ObvaRo.Enum.Tables.DefineLabels.GetValue(ID_Label.Empty);
                }

                if (Variables.Count > 1)
                {
                    return string.Format("{0} - {1}", ProjectManager.Instance.WizardManager.GetNameJoin(ProjectManager.Instance, Tag), Variable.ToString());
                }
                return string.Format("{0}", ProjectManager.Instance.WizardManager.GetNameJoin(ProjectManager.Instance, Tag));
            }

            public bool IsConst()
            {
                return Value != null;
            }

            /// <summary>
            /// A reference counts as empty when any id is unset or when the variable or channel
            /// lookup fails.
            /// </summary>
            public bool IsEmpty()
            {
                if (IsConst())
                    return false;
                return IdVariable == Guid.Empty || IdChannelV == Guid.Empty || Variable == null || Tag == null;
            }

            public bool IsLogicFunction()
            {
                if (IsConst())
                    return false;
                return Global.Instance.WizardSettings.LogicFunctionSetting.Contains(Tag.Info.Code);
            }

            /// <summary>
            /// Compares the channel and variable IDs and Value, not IdChannelV, so two
            /// constants match only when their values are equal.
            /// </summary>
            public bool LikeTo(Operando item)
            {
                if (!object.Equals(this.Value, item.Value))
                    return false;
                if (this.IdChannelR != item.IdChannelR)
                    return false;
                if (this.IdVariable != item.IdVariable)
                    return false;
                if (this.IdVariableOugoingV != item.IdVariableOugoingV)
                    return false;
                return true;
            }

            public object Value { get; set; }

            /// <summary>
            /// Only a boxed decimal converts; an int Value such as 7, or the int 0 set by Clear,
            /// yields 0.
            /// </summary>
            public decimal ToDecimal()
            {
                if (Value is decimal)
                {
                    return (decimal)Value;
                }
                return 0;
            }

            public void Clear()
            {
                // A constant stays a constant after Clear, with Value set to boxed int 0; a
                // reference keeps a null Value.
                if (IsConst())
                {
                    Value = 0;
                }
                IdVariable = Guid.Empty;
                IdChannelV = Guid.Empty;
                IdChannelR = Guid.Empty;
                IdVariableOugoingV = Guid.Empty;
            }
        }
    }
}
