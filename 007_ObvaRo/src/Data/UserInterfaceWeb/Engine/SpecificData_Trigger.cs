/*
 * Holds the settings of a sensor-driven trigger: a value range (Min, Max, Stepping, Precision)
 * taken from a sensor default, and a list of actions, each keyed by a comparison operator and
 * holding one or two threshold values plus numbered request slots of items. The subclasses below
 * supply that default from the global virtual-object settings, together with their trigger type
 * and unit. Refresh reloads the range from the default, clamps every action's thresholds into it,
 * and removes NONE actions where they are not allowed. Each Action fits its value arrays to its
 * operator whenever they are read. On first access to Requests it also moves its single Request
 * into the Requests list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using ObvaRo.Tools;
using ObvaRo.Enum;
using Language;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    /// <summary>
    /// Base trigger settings. Subclasses override Default, Type and Unit, and their constructors
    /// run after this one, so their Min, Max, Precision and Polling_time values replace the ones
    /// set here.
    /// </summary>
    [Serializable]
    public class SpecificData_Trigger : SpecificData
    {
        /// <summary>
        /// These values hold only until a subclass constructor or Refresh replaces them. Min and
        /// Max stay at zero here, because the base Default is a new empty Object_Sensor.
        /// </summary>
        public SpecificData_Trigger()
        {
            // Assign default values
            Polling_time = 10;
            Stepping = (decimal)0.1;
            Precision = 0;
            Enabled = true;
        }

        /// <summary>
        /// While this is false, IsDefined returns false whatever the actions contain. It is also
        /// one of the fields that OnCompareTo checks.
        /// </summary>
        private bool m_trigger = false;

        public bool Trigger
        {
            get { return m_trigger; }
            set { m_trigger = value; }
        }


        /// <summary>
        /// Name and ID fall back to this owner's Desc and ID, so it must be set before either is
        /// read while no own value is assigned.
        /// </summary>
        private VirtualObject_Category m_owner = null;
        public VirtualObject_Category Owner
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        /// <summary>
        /// Each read creates a new Object_Sensor, so all the GetDefault methods return that
        /// object's own values unless a subclass overrides this to read shared settings.
        /// </summary>
        public virtual Object_Sensor Default
        {
            get { return new Object_Sensor(); }
        }

        #region Properties

        private string m_name = string.Empty;
        public string Name
        {
            get
            {
                // A null or empty stored name falls back to the owner's description. Assigning an
                // empty string therefore restores the fallback.
                if (string.IsNullOrEmpty(m_name)) return Owner.Desc;
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        private string m_description = string.Empty;
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        protected object m_id = null;
        public object ID
        {
            // Always returns a string, even though the setter takes any object. Without its own
            // ID, the owner's ID is converted instead. Subclasses test m_id directly, because this
            // getter never returns null.
            get { if (m_id == null) return Owner.ID.ToString(); return m_id.ToString(); }
            set { m_id = value; }
        }

        private long m_comparerVariable = 0;
        public long ComparerVariable
        {
            get { return m_comparerVariable; }
            set { m_comparerVariable = value; }
        }

        private int m_polling_time = 0;
        public int Polling_time
        {
            get { return m_polling_time; }
            set { m_polling_time = value; }
        }

        /// <summary>
        /// RefreshValidate resets this to append. Only the dimming subclass switches it to replace.
        /// </summary>
        private Enum.ePolicy m_policy = Enum.ePolicy.append;
        public Enum.ePolicy Policy
        {
            get { return m_policy; }
            set { m_policy = value; }
        }

        private bool m_notProgrammable;
        public bool NotProgrammable
        {
            get { return m_notProgrammable; }
            set { m_notProgrammable = value; }
        }

        private bool m_enabled;
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        private bool m_autodimming;
        public bool Autodimming
        {
            get { return m_autodimming; }
            set { m_autodimming = value; }
        }

        [Obsolete]
        private bool m_autodimmingTweakableSetpoint;

        /// <summary>
        /// Reading this indexer creates the action for the operator if it does not exist yet,
        /// because ActionCollection's indexer calls Add first.
        /// </summary>
        public Action this[Enum.eComparisonOperator type]
        {
            get
            {
                return Actions[type];
            }
        }

        private ActionCollection m_actions = new ActionCollection();
        public ActionCollection Actions
        {
            get { return this.m_actions; }
            set { this.m_actions = value; }
        }

        public virtual Enum.eTriggerType Type
        {
            get { return Enum.eTriggerType.none; }
        }

        public virtual Enum.eUnit Unit
        {
            get { return Enum.eUnit.none; }
        }

        private Enum.eTriggerTypeOperator m_TypeOperator;

        public Enum.eTriggerTypeOperator TypeOperator
        {
            get { return this.m_TypeOperator; }
            set
            {
                m_TypeOperator = value;
                // Sets the field and adds a starting action: LESSER_THAN for Unary and
                // GREATER_THAN_LESSER_OR_EQUAL_THAN for Binary. Actions already present are kept.
                // Add skips an operator that is already there, so setting the same value twice
                // adds nothing.
                switch (value)
                {
                    case Enum.eTriggerTypeOperator.Unary:
                        Actions.Add(Enum.eComparisonOperator.OPERATOR_LESSER_THAN);
                        break;
                    case Enum.eTriggerTypeOperator.Binary:
                        Actions.Add(Enum.eComparisonOperator.OPERATOR_GREATER_THAN_LESSER_OR_EQUAL_THAN);
                        break;
                }
            }
        }

        private decimal m_min;

        public decimal Min
        {
            get { return this.m_min; }
            set { this.m_min = value; }
        }

        private decimal m_max;

        public decimal Max
        {
            get { return m_max; }
            set { m_max = value; }
        }

        private decimal m_stepping;

        public decimal Stepping
        {
            get { return this.m_stepping; }
            set { this.m_stepping = value; }
        }

        private int m_precision;

        public int Precision
        {
            get { return this.m_precision; }
            set { this.m_precision = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns 0 only when every compared field and the action list match, and -1 otherwise,
        /// including for a null or non-trigger argument. It never returns a positive value, so it
        /// serves as an equality test rather than an ordering. ID and Owner are not compared.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            SpecificData_Trigger trigger = obj as SpecificData_Trigger;
            if (trigger == null) return -1;
            if (trigger.Trigger != this.Trigger ||
                    trigger.Min != this.Min ||
                    trigger.Max != this.Max ||
                    trigger.Stepping != this.Stepping ||
                    trigger.Precision != this.Precision)
                return -1;
            if (trigger.Name == this.Name && trigger.Description == this.Description &&
                trigger.ComparerVariable == this.ComparerVariable && trigger.Polling_time == this.Polling_time && trigger.Policy == this.Policy && 
                trigger.NotProgrammable == this.NotProgrammable && trigger.Autodimming == this.Autodimming && trigger.Enabled == this.Enabled &&
                trigger.TypeOperator == this.TypeOperator && trigger.Actions.Equals(this.Actions))
                return 0;
            return -1;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the operator's action if it is missing, then puts the item into that action's
        /// request slot at index. An index past the last slot is ignored by Action.Add.
        /// </summary>
        public void Add(ObvaRo.Enum.eComparisonOperator type, VirtualObject_Item item, int index)
        {
            if (!this.Actions.Contains(type)) this.Actions.Add(type);
            this.Actions[type].Add(item, index);
        }

        /// <summary>
        /// Does nothing when no action exists for the operator, so it never creates one, unlike
        /// Add.
        /// </summary>
        public void Remove(ObvaRo.Enum.eComparisonOperator type, BaseDataGUI item, int index)
        {
            if (!this.Actions.Contains(type)) return;
            this.Actions[type].Remove(item, index);
        }

        /// <summary>
        /// Reloads the range from Default and clamps the action thresholds into it. A subclass
        /// override that changes actions before calling this sees them clamped here.
        /// </summary>
        public virtual void Refresh()
        {
            GetDefaultVal();
            decimal min = GetDefaultMin();
            decimal max = GetDefaultMax();
            // A Min below the default minimum, or at or above the default maximum, is reset to the
            // default minimum. Max is treated the same against the maximum. Example: default
            // 0..100, Min -5 and Max 0 give Min 0 and Max 100, while Min 20 and Max 80 stay
            // unchanged.
            if (Min < min || Min >= max) Min = min;
            if (Max > max || Max <= min) Max = max;
            Precision = GetDefaultPrecision();
            Polling_time = GetDefaultMaxPollingTime();
            // Stepping follows Precision: any positive precision gives 0.1, and zero or less gives
            // 1.
            Stepping = Precision > 0 ? (decimal)0.1 : (decimal)1;
            // Runs last, so each action is clamped to the Min and Max just settled above.
            RefreshActions();
        }

        /// <summary>
        /// Keeps only the NONE action, if there is one, and then adds LESSER_THAN through the
        /// TypeOperator setter. The result is [NONE, LESSER_THAN] or just [LESSER_THAN].
        /// </summary>
        public void ReInitialize()
        {
            Action none = Actions.GetItem(Enum.eComparisonOperator.OPERATOR_NONE);
            Actions.Clear();
            if (none != null) Actions.Add(none);
            TypeOperator = Enum.eTriggerTypeOperator.Unary;
        }

        /// <summary>
        /// Removes request entries that are null, are not VirtualObject_Item, or carry a
        /// VirtualObject_Delay as Data. This applies to every action except NONE, whose requests
        /// are left alone. Returns true if anything was removed. Reading Requests here can also
        /// trigger the one-time move of the single Request into the list.
        /// </summary>
        public bool RefreshValidate()
        {
            Policy = Enum.ePolicy.append;
            bool change = false;
            foreach (Action item in Actions)
            {
                if (item.ComparisonOperator != Enum.eComparisonOperator.OPERATOR_NONE)
                    foreach (Action.RequestInfo items in item.Requests)
                    {
                        for (int i = 0; i < items.Items.Count; i++)
                        {
                            var itm = items.Items[i] as VirtualObject_Item;
                            if (itm == null || itm.Data is VirtualObject_Delay)
                            {
                                items.Items.RemoveAt(i);
                                // Steps back so the entry shifted into position i is checked as
                                // well. Without this, the entry after each removed one would be
                                // skipped.
                                i--;
                                change = true;
                            }
                        }
                    }
            }
            return change;
        }

        /// <summary>
        /// Removes NONE actions unless CanUseType_NONE allows them for this trigger. Every other
        /// action has its thresholds clamped to [Min, Max]. Example: with Min 0 and Max 50, values
        /// [-3, 70] become [0, 50].
        /// </summary>
        private void RefreshActions()
        {
            for (int i = 0; i < Actions.Count; i++)
            {
                var item = Actions[i];
                if (!CanUseType_NONE(this) && item.ComparisonOperator == Enum.eComparisonOperator.OPERATOR_NONE)
                {
                    Actions.Remove(item);
                    // Steps back after the removal so the next action, now at index i, is not
                    // skipped.
                    i--;
                }
                else
                    item.AdjustValue(Min, Max);
            }
        }

        #region Default

        /// <summary>
        /// The five GetDefault methods each read Default again, so in the base class every call
        /// builds a fresh sensor object.
        /// </summary>
        public decimal GetDefaultVal()
        {
            return Default.Value;
        }

        public decimal GetDefaultMin()
        {
            return Default.Min;
        }

        public decimal GetDefaultMax()
        {
            return Default.Max;
        }

        public int GetDefaultPrecision()
        {
            return Default.Precision;
        }

        public int GetDefaultMaxPollingTime()
        {
            return Default.MaxPollingTime;

        }
        #endregion

        /// <summary>
        /// The base version returns the thresholds sorted and comma-joined. Subclasses can rescale
        /// them first, as the temperature trigger does.
        /// </summary>
        public virtual string GetValues(Action item, object data = null)
        {
            return item.ToValues();
        }

        public virtual object GetMin(object data)
        {
            return Min;
        }

        public virtual object GetMax(object data)
        {
            return Max;

        }

        public virtual object GetStepping()
        {
            return Stepping;
        }

        public virtual object GetID(Enum.eComparisonOperator type)
        {
            return ID;
        }

        /// <summary>
        /// True only when Trigger is set and at least one action has an item in some request slot.
        /// Threshold values alone do not count.
        /// </summary>
        public virtual bool IsDefined(bool checkNone = false)
        {
            if (!Trigger) return false;
            if (Actions.Count == 0) return false;
            foreach (Action item in Actions)
            {
                if (item.IsDefined()) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if any action changed. Each action stops after clamping its first
        /// out-of-range value, so a second bad value in the same action stays until the next call.
        /// </summary>
        public bool NormalizationValue()
        {
            bool r = false;
            foreach (Action item in Actions)
            {
                if (item.NormalizationValue(Min, Max)) r = true;
            }
            return r;
        }

        /// <summary>
        /// Returns the first action that is not NONE and whose operator the Tables allow for the
        /// current TypeOperator. If none qualifies, it returns LESSER_THAN, so the result is never
        /// NONE.
        /// </summary>
        public Enum.eComparisonOperator GetOperation()
        {
            foreach (Action item in Actions)
            {
                if (item.ComparisonOperator != Enum.eComparisonOperator.OPERATOR_NONE && CanUseThisAction(TypeOperator, item.ComparisonOperator))
                    return item.ComparisonOperator;
            }
            return Enum.eComparisonOperator.OPERATOR_LESSER_THAN;
        }

        /// <summary>
        /// Does nothing when the given operator is already the only action. Otherwise every action,
        /// NONE included, is dropped and only a new empty action for that operator is left.
        /// </summary>
        public void SetTypeOperatorDefault(Enum.eComparisonOperator type)
        {
            if (Actions.Contains(type) && Actions.Count == 1) return;
            Actions.Clear();
            Actions.Add(type);
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Checks the operator against the Unary or Binary table. Any other TypeOperator value
        /// allows nothing.
        /// </summary>
        public static bool CanUseThisAction(Enum.eTriggerTypeOperator typeOperator, Enum.eComparisonOperator typeComparisonOperator)
        {
            switch (typeOperator)
            {
                case Enum.eTriggerTypeOperator.Unary:
                    return Tables.TypeOperator_Unary.Contains(typeComparisonOperator);
                case Enum.eTriggerTypeOperator.Binary:
                    return Tables.TypeOperator_Binary.Contains(typeComparisonOperator);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only SpecificData_Trigger_Current may hold a NONE action. For it, a null value means
        /// yes. An Action or an operator value is allowed only if it is NONE. Any other value falls
        /// back to LESSER_THAN and so returns false.
        /// </summary>
        public static bool CanUseType_NONE(SpecificData_Trigger data, object value = null)
        {
            if (data is SpecificData_Trigger_Current)
            {
                if (value == null) return true;
                var type = Enum.eComparisonOperator.OPERATOR_LESSER_THAN;
                if (value is Action) type = (value as Action).ComparisonOperator;
                else if (value is Enum.eComparisonOperator) type = (Enum.eComparisonOperator)value;
                return type == Enum.eComparisonOperator.OPERATOR_NONE;
            }
            return false;
        }
        #endregion

        public override string ToString()
        {
            return this.Description;
        }

        #region Action Classes

        /// <summary>
        /// List of actions where each operator should appear once. The operator-based Add enforces
        /// this, but the inherited List.Add does not check for duplicates.
        /// </summary>
        [Serializable]
        public class ActionCollection : System.Collections.Generic.List<Action>
        {
            /// <summary>
            /// Equality is delegated to the AreListsEquals helper, which compares the argument's
            /// list against this one.
            /// </summary>
            public override bool Equals(object obj)
            {
                var collection = obj as ActionCollection;
                return collection.AreListsEquals(this, true);
            }

            /// <summary>
            /// Has a side effect: a missing operator gets a new empty action added, so the result
            /// is never null. Use GetItem to look up an action without adding it.
            /// </summary>
            public Action this[ObvaRo.Enum.eComparisonOperator type]
            {
                get
                {
                    Add(type);
                    return GetItem(type);
                }
            }

            public bool Contains(ObvaRo.Enum.eComparisonOperator type)
            {
                var data = GetItem(type);
                return (data != null);
            }

            /// <summary>
            /// Skips operators already present. The new action gets this collection as Parent,
            /// which its ID depends on.
            /// </summary>
            public void Add(ObvaRo.Enum.eComparisonOperator type)
            {
                if (Contains(type)) return;
                Action action = new Action(this);
                action.ComparisonOperator = type;
                Add(action);
            }

            public void Remove(ObvaRo.Enum.eComparisonOperator type)
            {
                var data = GetItem(type);
                if (data == null) return;
                Remove(data);
            }

            /// <summary>
            /// Linear search that returns the first action with the operator, or null. Contains and
            /// Remove(type) are built on it.
            /// </summary>
            public Action GetItem(ObvaRo.Enum.eComparisonOperator type)
            {
                foreach (Action item in this)
                {
                    if (item.ComparisonOperator == type) return item;
                }
                return null;
            }

            /// <summary>
            /// True if any action other than NONE is allowed for the given operator type and has
            /// ContinuousCheckCondition set.
            /// </summary>
            public bool WithContinuousCheckCondition(Enum.eTriggerTypeOperator type)
            {
                foreach (Action item in this)
                {
                    if (item.ComparisonOperator != Enum.eComparisonOperator.OPERATOR_NONE && CanUseThisAction(type, item.ComparisonOperator) && item.ContinuousCheckCondition)
                        return true;
                }
                return false;
            }


        }

        /// <summary>
        /// One comparison inside a trigger: an operator, one or two thresholds given either as
        /// values or as variables, and request slots holding the items that belong to it.
        /// </summary>
        [Serializable]
        public class Action : IComparable
        {
            private SpecificData_Trigger.ActionCollection m_parent;

            public SpecificData_Trigger.ActionCollection Parent
            {
                get { return m_parent; }
            }



            public Action(SpecificData_Trigger.ActionCollection parent)
            {
                m_parent = parent;
            }

            public string Name
            {
                get { return string.Format("action - ({0})", GetExpression()); }
            }

            /// <summary>
            /// Builds a readable expression with T1 and T2 replaced by the thresholds. Example:
            /// GREATER_THAN_LESSER_THAN with values [30, 10] sorts to "10,30" and gives "10 &lt; x
            /// &lt; 30". NULL and NONE return fixed words, and an operator not listed leaves the
            /// expression empty.
            /// </summary>
            private string GetExpression()
            {
                string expression = string.Empty;
                string[] tmp;
                switch (ComparisonOperator)
                {
                    case Enum.eComparisonOperator.OPERATOR_NULL:
                        return "NULL";

                    case Enum.eComparisonOperator.OPERATOR_LESSER_THAN:
                        expression = "x < T1";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_LESSER_OR_EQUAL_THAN:
                        expression = "x <= T1";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_GREATER_THAN_LESSER_THAN:
                        expression = "T1 < x < T2";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_THAN:
                        expression = "T1 <= x < T2";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_GREATER_THAN_LESSER_OR_EQUAL_THAN:
                        expression = "T1 < x <= T2";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_OR_EQUAL_THAN:
                        expression = "T1 <= x <= T2";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_GREATER_THAN:
                        expression = "x > T1";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN:
                        expression = "x >= T1";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_EQUAL_TO:
                        expression = "x = T1";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_NOT_EQUAL_TO:
                        expression = "x != T1";
                        break;
                    case Enum.eComparisonOperator.OPERATOR_NONE:
                        return "NONE";
                }

                // Starts as a single empty string, so a comparison type other than variables or
                // values turns T1 into an empty string.
                tmp = string.Empty.Split(',');
                switch (ComparisonType)
                {
                    case Enum.eComparisonType.variables:
                        tmp = ToVariables().Split(',');
                        break;
                    case Enum.eComparisonType.values:
                        tmp = ToValues().Split(',');
                        break;
                }
                expression = expression.Replace("T1", tmp[0]);
                // T2 is replaced only when exactly two thresholds exist. For a one-value operator
                // the template has no T2 anyway.
                if (tmp.Length == 2) expression = expression.Replace("T2", tmp[1]);
                return expression;
            }

            /// <summary>
            /// Position in the parent list with one slot folded in. Without a NONE action, index 1
            /// becomes 0. With one, index 2 becomes 1. Example: [NONE, A, B] gives 0, 1 and 1. An
            /// action missing from its parent gets -1.
            /// </summary>
            public int ID
            {
                get
                {
                    var index = Parent.IndexOf(this);
                    if (!Parent.Contains(Enum.eComparisonOperator.OPERATOR_NONE))
                    {
                        if (index == 1) index = 0;
                    }
                    else
                    {
                        if (index == 2) index = 1;
                    }
                    return index;
                }
            }

            private Enum.eComparisonOperator m_comparisonOperator = Enum.eComparisonOperator.OPERATOR_EQUAL_TO;
            public Enum.eComparisonOperator ComparisonOperator
            {
                get { return m_comparisonOperator; }
                set { m_comparisonOperator = value; }
            }

            /// <summary>
            /// Reading this resizes both threshold arrays to fit the current operator, so after an
            /// operator change the length is right on the next read.
            /// </summary>
            private decimal[] m_compareToValues = new decimal[1];
            public decimal[] CompareToValues
            {
                get
                {
                    InitializeCompareTo();
                    return m_compareToValues;
                }
                set { m_compareToValues = value; }
            }

            private long[] m_compareToVariables = new long[1];
            public long[] CompareToVariables
            {
                get
                {
                    InitializeCompareTo();
                    return m_compareToVariables;
                }
                set { m_compareToVariables = value; }
            }

            private Enum.eComparisonType comparisonType = ObvaRo.Enum.eComparisonType.values;
            public Enum.eComparisonType ComparisonType
            {
                get { return comparisonType; }
                set { comparisonType = value; }
            }

            private bool m_continuousCheckCondition;
            public bool ContinuousCheckCondition
            {
                get { return m_continuousCheckCondition; }
                set { m_continuousCheckCondition = value; }
            }

            private bool m_autodimmingAdjustableSetPoint;
            public bool AutodimmingAdjustableSetPoint
            {
                get { return m_autodimmingAdjustableSetPoint; }
                set { m_autodimmingAdjustableSetPoint = value; }
            }

            private bool m_saveToDB;
            public bool SaveToDB
            {
                get { return m_saveToDB; }
                set { m_saveToDB = value; }
            }

            [Obsolete]
            private RequestInfo m_request = new RequestInfo();

            /// <summary>
            /// Older single-slot form. Its value is moved into Requests on the first read of
            /// Requests and then set to null, so after that this returns null unless it is assigned
            /// again.
            /// </summary>
            public RequestInfo Request
            {
                get { return m_request; }
                set { m_request = value; }
            }

            /// <summary>
            /// Each read runs InitialzieRequests, which creates the list if it is null and moves
            /// any pending Request into it.
            /// </summary>
            private SpecificData_Trigger.Action.RequestInfoCollection m_requests;
            public RequestInfoCollection Requests
            {
                get
                {
                    InitialzieRequests();
                    return m_requests;
                }
                set { m_requests = value; }
            }

            #region Methods
            public string ToValues(string format = null)
            {
                return ToValues(CompareToValues, format);
            }

            public string ToVariables()
            {
                List<string> data = new List<string>();
                foreach (var item in CompareToVariables)
                {
                    data.Add(item.ToString());
                }
                return String.Join(",", data.ToArray());
            }

            public override string ToString()
            {
                return this.Name;
            }

            #endregion

            #region IComparable
            /// <summary>
            /// Returns 0 only when the operator, both threshold arrays, the comparison type, the
            /// three flags and the request lists all match, and -1 otherwise. This is an equality
            /// test, not an ordering.
            /// </summary>
            public int CompareTo(object obj)
            {
                var data = obj as Action;
                if (data.ComparisonOperator == this.ComparisonOperator &&
                    data.CompareToValues.AreArrayEquals(this.CompareToValues) &&
                    data.CompareToVariables.AreArrayEquals(this.CompareToVariables) &&
                    data.ComparisonType == this.ComparisonType &&
                    data.ContinuousCheckCondition == this.ContinuousCheckCondition &&
                    data.AutodimmingAdjustableSetPoint == this.AutodimmingAdjustableSetPoint &&
                    data.SaveToDB == this.SaveToDB && data.Requests.Equals(this.Requests))
                    return 0;
                return -1;
            }
            #endregion

            /// <summary>
            /// Moves the pending Request into slot 0 and adds an empty slot 1. Binary operators get
            /// a slot 2 as well. Because m_request starts non-null, a new action ends up with two
            /// or three slots, decided by its operator at the time of the first read.
            /// </summary>
            private void InitialzieRequests()
            {
                if (m_requests == null)
                    m_requests = new RequestInfoCollection();
                if (m_request != null)
                {
                    m_requests.Add(m_request);
                    m_requests.Add(new RequestInfo());
                    if (Tables.TypeOperator_Binary.Contains(this.ComparisonOperator))
                        m_requests.Add(new RequestInfo());
                    m_request = null;
                }
            }

            /// <summary>
            /// Only the first value and the first variable survive a resize. Any new slot starts at
            /// zero. Example: [10, 30] becomes [10] after switching to LESSER_THAN, and [10]
            /// becomes [10, 0] after switching to a range operator. Both arrays must hold at least
            /// one element.
            /// </summary>
            private void InitializeCompareTo()
            {
                int max = GetMaxValues();
                if (m_compareToValues.Length == max) return;

                // Both arrays are resized together, but only the length of the values array is
                // checked. The variables array is assumed to have the same length.
                var v_value = m_compareToValues[0];
                this.m_compareToValues = new decimal[max];
                this.m_compareToValues[0] = v_value;

                var v_variable = m_compareToVariables[0];
                this.m_compareToVariables = new long[max];
                this.m_compareToVariables[0] = v_variable;
            }

            /// <summary>
            /// The four range operators need two thresholds. Every other operator, NULL and NONE
            /// included, needs one.
            /// </summary>
            private int GetMaxValues()
            {
                switch (ComparisonOperator)
                {
                    case Enum.eComparisonOperator.OPERATOR_GREATER_THAN_LESSER_THAN:
                    case Enum.eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_THAN:
                    case Enum.eComparisonOperator.OPERATOR_GREATER_THAN_LESSER_OR_EQUAL_THAN:
                    case Enum.eComparisonOperator.OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_OR_EQUAL_THAN:
                        return 2;
                    default:
                        return 1;
                }
            }

            /// <summary>
            /// Clamps every threshold into [min, max]. Refresh reaches this through RefreshActions.
            /// </summary>
            public void AdjustValue(decimal min, decimal max)
            {
                for (int i = 0; i < CompareToValues.Length; i++)
                {
                    if (CompareToValues[i] < min) CompareToValues[i] = min;
                    else if (CompareToValues[i] > max) CompareToValues[i] = max;
                }
            }

            [Serializable]
            public class RequestInfoCollection : System.Collections.Generic.List<RequestInfo>
            {
                public override bool Equals(object obj)
                {
                    var collection = obj as RequestInfoCollection;
                    return this.AreListsEquals(collection, true);
                }
            }

            /// <summary>
            /// One request slot: a list of GUI items that holds each item at most once.
            /// </summary>
            [Serializable]
            public class RequestInfo : IComparable
            {
                /// <summary>
                /// Returns early if the item is already in the list, so each item is stored once.
                /// </summary>
                public void Add(BaseDataGUI item)
                {
                    if (m_items.Contains(item)) return;
                    m_items.Add(item, false);
                }

                public void Remove(BaseDataGUI item)
                {
                    if (!m_items.Contains(item)) return;
                    m_items.Remove(item);
                }

                private BaseDataGUIList m_items = new BaseDataGUIList();
                public BaseDataGUIList Items
                {
                    get { return m_items; }
                    set { m_items = value; }
                }

                #region IComparable
                /// <summary>
                /// Returns 0 when the item lists are equal and -1 otherwise. Like the other
                /// CompareTo methods here, it tests equality only.
                /// </summary>
                public int CompareTo(object obj)
                {
                    RequestInfo trigger = obj as RequestInfo;
                    if (!trigger.m_items.Equals(this.m_items))
                        return -1;
                    return 0;
                }
                #endregion
            }

            /// <summary>
            /// A slot index at or past the number of slots is ignored silently.
            /// </summary>
            public void Add(BaseDataGUI item, int index)
            {
                if (Requests.Count > index) Requests[index].Add(item);
            }

            public void Remove(BaseDataGUI item, int index)
            {
                if (Requests.Count > index) Requests[index].Remove(item);
            }

            /// <summary>
            /// Sorts a copy, so the array passed in keeps its order. Example: [30, 10] gives
            /// "10,30". An optional format is applied to each number before it is joined.
            /// </summary>
            public static string ToValues(decimal[] collection, string format = null)
            {
                List<string> data = new List<string>();
                List<decimal> list = new List<decimal>(collection);
                list.Sort();
                foreach (var item in list)
                {
                    string text = item.ToString();
                    if (format != null) text = item.ToString(format);
                    // A comma decimal separator becomes a dot, so the Split(',') in GetExpression
                    // does not read it as a second threshold.
                    text = text.Replace(",", ".");
                    data.Add(text);
                }
                return String.Join(",", data.ToArray());
            }

            /// <summary>
            /// For a missing slot, returns a new empty list that belongs to no request, so items
            /// added to it are not kept.
            /// </summary>
            public BaseDataGUIList GetItems(int index)
            {
                if (Requests.Count > index) return Requests[index].Items;
                return new BaseDataGUIList();
            }

            public void ClearItems(int index)
            {
                if (Requests.Count > index) Requests[index].Items.Clear();
            }

            /// <summary>
            /// An index past the last threshold is ignored. The value goes through
            /// Convert.ToDecimal, so it throws if the value cannot be converted.
            /// </summary>
            public void SetValue(object value, int index = 0)
            {
                if (index >= CompareToValues.Length) return;
                CompareToValues[index] = Convert.ToDecimal(value);
            }

            /// <summary>
            /// Returns 0 for an index past the last threshold, so the caller cannot tell that from
            /// a stored zero.
            /// </summary>
            public decimal GetValue(int index = 0)
            {
                if (index >= CompareToValues.Length) return 0;
                return CompareToValues[index];
            }

            public bool WithDoubleValue
            {
                get { return GetMaxValues() > 1; }
            }

            /// <summary>
            /// Returns true right after the first clamp, whether to min or to max. Later values in
            /// the same array are not checked in that call.
            /// </summary>
            public bool NormalizationValue(decimal min, decimal max)
            {
                for (int i = 0; i < CompareToValues.Length; i++)
                {
                    if (CompareToValues[i] < min)
                    {
                        CompareToValues[i] = min;
                        return true;
                    }
                    if (CompareToValues[i] > max)
                    {
                        CompareToValues[i] = max;
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// True when any request slot has at least one item. Thresholds are not considered.
            /// </summary>
            public bool IsDefined()
            {
                foreach (var request in Requests)
                {
                    if (request.Items.Count != 0) return true;
                }
                return false;
            }

            /// <summary>
            /// Returns a sorted copy of the thresholds, in the same order ToValues uses.
            /// </summary>
            public System.Collections.IList GetValues()
            {
                List<decimal> list = new List<decimal>(CompareToValues);
                list.Sort();
                return list;
            }
        }

        #endregion
    }

    /// <summary>
    /// Temperature trigger whose range and polling defaults come from the global
    /// Trigger_Temperature sensor settings. Its values are handed out scaled by ten.
    /// </summary>
    [Serializable]
    public class SpecificData_Trigger_Temperature : SpecificData_Trigger
    {
        /// <summary>
        /// Min and Max are set from the sensor's default minimum and maximum. Refresh later resets
        /// either one that lies outside the sensor range.
        /// </summary>
        public SpecificData_Trigger_Temperature()
        {
            // Assign defaults values
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Precision = GetDefaultPrecision();
            Polling_time = GetDefaultMaxPollingTime();
        }

        #region Properties

        /// <summary>
        /// Read from the shared settings on every access, so changes to those settings show up on
        /// the next Refresh.
        /// </summary>
        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Temperature; }
        }

        public override Enum.eTriggerType Type
        {
            get { return Enum.eTriggerType.temperature; }
        }

        public override Enum.eUnit Unit
        {
            get { return Enum.eUnit.Celsius; }
        }

        #endregion

        #region Method

        /// <summary>
        /// Multiplies each threshold by ten on the result of CloneObject before joining. Example:
        /// [21.5] gives "215.0". The list is sorted the same way as in the base version.
        /// </summary>
        public override string GetValues(Action item, object data = null)
        {
            var compareToValues = item.CompareToValues.CloneObject();
            for (int i = 0; i < compareToValues.Length; i++)
            {
                compareToValues[i] = compareToValues[i] * 10;
            }
            return Action.ToValues(compareToValues);
        }

        #endregion
    }

    /// <summary>
    /// Luminosity trigger using the Trigger_Luminosity sensor defaults, with the unit given as Lux.
    /// </summary>
    [Serializable]
    public class SpecificData_Trigger_Luminosity : SpecificData_Trigger
    {
        public SpecificData_Trigger_Luminosity()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Precision = GetDefaultPrecision();
            Polling_time = GetDefaultMaxPollingTime();
        }
        #region Properties

        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Luminosity; }
        }

        public override Enum.eTriggerType Type
        {
            get { return Enum.eTriggerType.luminosity; }
        }

        public override Enum.eUnit Unit
        {
            get { return Enum.eUnit.Lux; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the base reload and then always clears Autodimming for this trigger type.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            Autodimming = false;
        }

        #endregion
    }

    /// <summary>
    /// Auto-dimming luminosity setup. Its Refresh forces a single LESSER_THAN action, a fixed ID,
    /// replace policy and the flags needed for dimming.
    /// </summary>
    [Serializable]
    public class SpecificData_Dimming_Luminosity : SpecificData_Trigger
    {
        public SpecificData_Dimming_Luminosity()
            : base()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Precision = GetDefaultPrecision();
            Polling_time = GetDefaultMaxPollingTime();
        }

        #region Properties

        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Dimming_Luminosity; }
        }

        public override Enum.eTriggerType Type
        {
            get { return Enum.eTriggerType.luminosity; }
        }

        public override Enum.eUnit Unit
        {
            get { return Enum.eUnit.Lux; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Creates the LESSER_THAN action only if it is missing, so the flags set here are not
        /// reapplied to an existing action.
        /// </summary>
        public override void Refresh()
        {
            if (!Actions.Contains(Enum.eComparisonOperator.OPERATOR_LESSER_THAN))
            {
                // Passes a null item into slot 0 just to create the action and its slots. The
                // RefreshValidate call below removes null entries again.
                Add(Enum.eComparisonOperator.OPERATOR_LESSER_THAN, null, 0);
                Actions[Enum.eComparisonOperator.OPERATOR_LESSER_THAN].AutodimmingAdjustableSetPoint = true;
                Actions[Enum.eComparisonOperator.OPERATOR_LESSER_THAN].SaveToDB = false;
                Actions[Enum.eComparisonOperator.OPERATOR_LESSER_THAN].ContinuousCheckCondition = true;
                // Also sets Policy to append. The assignment after base.Refresh sets it back to
                // replace.
                RefreshValidate();
            }

            // Runs after the action has been added, so its threshold gets clamped to the refreshed
            // range.
            base.Refresh();
            // Checks m_id rather than ID, because the ID getter falls back to the owner and never
            // returns null. A new Guid is assigned only once and kept on later refreshes.
            if (m_id == null) ID = System.Guid.NewGuid();
            Enabled = true;
            Polling_time = GetDefaultMaxPollingTime();
            // Set after base.Refresh and RefreshValidate, because both paths leave the policy as
            // append.
            Policy = Enum.ePolicy.replace;
            NotProgrammable = true;
            Autodimming = true;
        }

        #endregion
    }
}
