/*
 * Models one LED pattern record, edits its timing and encodes it to bytes. Type decides which
 * fields count: Pattern_0 uses the Start, Step and Stop steps with StepTime, and Pattern_1 uses a
 * reference value, a feedback variable and the actuation and delta limits. Formula, pattern and
 * variable references are stored as Guids. They are turned into list positions or codes through
 * Module only when a getter or ToByteArray runs, so they follow the module's lists as they stand
 * at that moment. The transition methods turn the timing fields into seconds and search for field
 * values that give a wanted transition.
 */
using System;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;
using System.Collections.Generic;
using System.Collections;
using ObvaRo.Data.Project_Advanced;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class LedPattern : BaseDataWithModule, IDataList, IValueObject, IComparable
    {
        #region Constructors

        public LedPattern()
        { }

        #endregion
        
        #region Variables

        eTypeLedPattern m_type;
        eBlock m_subType;
        ePatternM m_m;
        Guid m_indexMID = Guid.Empty;
        bool m_lastOn;
        byte m_stepTime = 1;
        Step m_start = new Step();
        Step m_stop = new Step();
        Step m_step = new Step();

        byte m_blkC;
        Guid m_formulaCID = Guid.Empty;

        eTypeStep m_typeRef;
        /// <summary>
        /// Holds a boxed ushort or a Guid, depending on TypeRef; it starts as a ushort 0 so that
        /// ValueUInt16 can unbox it before anything is set.
        /// </summary>
        object m_referenceValue = (ushort)0;
        byte m_blkFB;
        Guid m_formulaFBID = Guid.Empty;
        Guid m_variableCodeFBID = Guid.Empty;

        ushort m_ActuationTime = CONST_MIN_ActuationTime;
        byte m_refDMax;
        ushort m_regDMax;

        #endregion

        /// <summary>
        /// Lower bound applied by the ActuationTime getter, and also the first actuation time that
        /// GetTransitions_Pattern1 tries.
        /// </summary>
        public const int CONST_MIN_ActuationTime = 5;

        #region LandInfo

        public override Dictionary<object, object> GetPropertyGrid()
        {
            var dic = base.GetPropertyGrid();

            // The entry under the empty-string key carries the Led_Pattern label rather than
            // naming a property of this class.
            dic.Add(string.Empty, ID_Label.Led_Pattern);

            // Only Pattern_0 shows the step time; every other type shows the actuation and delta
            // fields instead.
            if (Type == eTypeLedPattern.Pattern_0)
            {
                dic.Add("StepTimeToSecond", ID_Label.Step_Time);
            }
            else
            {
                dic.Add("ActuationTimeToSecond", ID_Label.Actuation_Time);
                dic.Add("RefDMaxToSecond", ID_Label.Ref_Delta_Max);
                dic.Add("RegDMaxToSecond", ID_Label.Reg_Delta_Max);
            }

            return dic;
        }

        #region Time Steps

        /// <summary>
        /// StepTime tiene un tamaño de un byte, es usado para la propiedad de la pantalla.
        /// StepTime guarda el valor en milisegundos
        /// StepTimeToSecond guarda el valor en segundos (string).
        /// </summary>
        public object StepTimeToSecond
        {
            get
            {
                // StepTime is held in units of 20 ms, so a stored 5 is shown as 0.1 s.
                return TimeSecond.CreateByMilliseconds<byte>(StepTime, 20);
            }
            set
            {
                StepTime = TimeSecond.GetMilliseconds<byte>(value, 20);
            }
        }

        public object ActuationTimeToSecond
        {
            get
            {
                // Same conversion with a factor of 10, matching the 0.01 s per unit that
                // GetTransition applies to ActuationTime.
                return TimeSecond.CreateByMilliseconds(ActuationTime, 10);
            }
            set
            {
                // The setter stores the converted value unclamped; the ActuationTime getter raises
                // anything under 5 the next time it is read.
                ActuationTime = TimeSecond.GetMilliseconds<ushort>(value, 10);
            }
        }

        public object RefDMaxToSecond
        {
            // Factor 1, so the stored number is converted without the 20 or 10 scaling used by the
            // two properties above.
            get { return TimeSecond.CreateByMilliseconds(RefDMax, 1); }
            set { RefDMax = TimeSecond.GetMilliseconds<byte>(value, 1); }
        }

        public object RegDMaxToSecond
        {
            get { return TimeSecond.CreateByMilliseconds(RegDMax, 1); }
            set { RegDMax = TimeSecond.GetMilliseconds<ushort>(value, 1); }
        }

        #endregion

        #endregion

        public override object Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                // Also pushes the parent into Start, Stop and Step; a Step assigned through its
                // setter later does not receive it until Parent is set again.
                base.Parent = value;

                Start.SetParent(value);
                Stop.SetParent(value);
                Step.SetParent(value);
            }
        }

        #region "Get/Set Pattern0/1"

        // Fields
        public eTypeLedPattern Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public eBlock SubType
        {
            get { return m_subType; }
            set { m_subType = value; }
        }

        public ePatternM M
        {
            get { return m_m; }
            set { m_m = value; }
        }

        public bool LastOn
        {
            get { return m_lastOn; }
            set { m_lastOn = value; }
        }

        public Guid IndexMID
        {
            get { return m_indexMID; }
            set { m_indexMID = value; }
        }


        public byte IndexM
        {
            get
            {
                // Only Continue mode encodes a position, taken from where IndexMID sits in the
                // module's LED pattern list; every other mode encodes 0.
                if (M == ePatternM.Continue)
                {
                    int index = Module.LedPatterns.GetElementPositionByID(IndexMID);
                    return (byte)index;
                }

                return 0;
            }
        }

        public byte StepTime
        {
            get { return m_stepTime; }
            set { m_stepTime = value; }
        }

        public Step Start
        {
            get { return m_start; }
            set { m_start = value; }
        }

        public Step Stop
        {
            get { return m_stop; }
            set { m_stop = value; }
        }

        public Step Step
        {
            get { return m_step; }
            set { m_step = value; }
        }


        
        public byte BlkC
        {
            get { return m_blkC; }
            set { m_blkC = value; }
        }

        public Guid FormulaCID
        {
            get { return m_formulaCID; }
            set { m_formulaCID = value; }
        }

        public byte IndexFormulaC
        {
            get
            {
                int index = Module.FormulaList.GetElementPositionByID(FormulaCID);

                // A formula missing from the module's formula list is encoded as 255.
                if (index == -1)
                {
                    return byte.MaxValue;
                }

                return (byte)index;
            }
        }

        #endregion

        #region "Get/Set Pattern2"
        //Fields

        public Guid VariableCodeFBID
        {
            get { return m_variableCodeFBID; }
            set { m_variableCodeFBID = value; }
        }

        public VariableCode VariableCodeFeedback
        {
            // Looked up on every read, so ToByteArray sees the module's current variable for
            // VariableCodeFBID.
            get { return Module.GetVariableCodeIncoming(VariableCodeFBID); }
        }

        public eTypeStep TypeRef
        {
            get { return m_typeRef; }
            set { m_typeRef = value; }
        }


        public byte BlkFB
        {
            get { return m_blkFB; }
            set { m_blkFB = value; }
        }

        public Guid FormulaFBID
        {
            get { return m_formulaFBID; }
            set { m_formulaFBID = value; }
        }

        public byte IndexFormulaFB
        {
            get
            {
                int index = Module.FormulaList.GetElementPositionByID(FormulaFBID);

                if (index == -1)
                {
                    return byte.MaxValue;
                }

                return (byte)index;
            }
        }

        public ushort ActuationTime
        {
            // A value under 5 is raised to 5 and written back on read, so setting 3 reads back as
            // 5; ToByteArray, OnCompareTo and GetTransition all see the clamped value.
            get { if (m_ActuationTime < CONST_MIN_ActuationTime) m_ActuationTime = CONST_MIN_ActuationTime; return m_ActuationTime; }
            set { m_ActuationTime = value; }
        }

        public byte RefDMax
        {
            get { return m_refDMax; }
            set { m_refDMax = value; }
        }

        public ushort RegDMax
        {
            get { return m_regDMax; }
            set { m_regDMax = value; }
        }

        #endregion

        #region "Save"

        protected override object[] GetArray()
        {
            // Returns the description and the table description of Type.
            return new object[]{
                this.Desc,
                Tables.TypeLedPatternDefine.GetItem(Type).Description
            };
        }
        #endregion

        protected override int OnCompareTo(object obj)
        {
            // A base mismatch ends the comparison at once; any differing field below also gives -1
            // rather than an ordering.
            if (base.OnCompareTo(obj) == -1)
            {
                return -1;
            }

            LedPattern ledPattern = obj as LedPattern;

            if (

                ledPattern.Type == this.Type
                && ledPattern.SubType == this.SubType
                && ledPattern.M == this.M
                && ledPattern.IndexMID == this.IndexMID
                && ledPattern.StepTime == this.StepTime
                && ledPattern.LastOn == this.LastOn
                && ledPattern.Start.CompareTo(this.Start) == 0
                && ledPattern.Stop.CompareTo(this.Stop) == 0
                && ledPattern.Step.CompareTo(this.Step) == 0

                && ledPattern.TypeRef == this.TypeRef
                && ledPattern.BlkC == this.BlkC
                && ledPattern.FormulaCID == this.FormulaCID

                && ledPattern.VariableCodeFBID == this.VariableCodeFBID
                && ledPattern.BlkFB == this.BlkFB
                && ledPattern.FormulaFBID == this.FormulaFBID

                && ledPattern.ActuationTime == this.ActuationTime
                && ledPattern.RefDMax == this.RefDMax
                && ledPattern.RegDMax == this.RegDMax
                )
            {

                // When every field matches, the result compares the other pattern's reference
                // value with this one's, read as a ushort or a Guid according to this pattern's
                // TypeRef.
                if (this.TypeRef == eTypeStep.Unsigned_Short)
                {
                    return ledPattern.ValueUInt16.CompareTo(this.ValueUInt16);
                }
                else
                {
                    return ledPattern.ValueVariableID.CompareTo(this.ValueVariableID);
                }
            }

            return -1;
        }


        public override List<byte> ToByteArray()
        {
            var list = new List<byte>();

            #region "Pattern0/1"
            
            // The 4-bit Type goes in with (15, 4), but types other than Pattern_0 and Pattern_1
            // append nothing, so they return an empty list.
            ushort data = 0;

            ByteArray.SetBits(ref data, 15, 4, (byte)Type);

            switch (Type)
            {
                case eTypeLedPattern.Pattern_0:
                    
                    // Pattern_0 record: a header word with the three step types, LastOn and M,
                    // then IndexM and StepTime, then the step values in the order Step, Start,
                    // Stop, then the Start and Stop formula indexes, then the three Blk fields
                    // with the Step formula index.
                    ByteArray.SetBits(ref data, 7, 2, (byte)Start.Type);
                    ByteArray.SetBits(ref data, 5, 2, (byte)Step.Type);
                    ByteArray.SetBits(ref data, 3, 1, (byte)Stop.Type);
                    ByteArray.SetBit(ref data, 1, LastOn);
                    ByteArray.SetBits(ref data, 0, 1, (byte)M);
                    list.AddRange(ByteArray.Get(data));

                    data = 0;
                    ByteArray.SetBits(ref data, 15, 8, IndexM);
                    ByteArray.SetBits(ref data, 7, 8, StepTime);
                    list.AddRange(ByteArray.Get(data));

                    // Each value is a ushort, a variable code, or a ushort 0 when the variable is
                    // missing, so its length follows that step's Type.
                    list.AddRange(Step.GetValueByteArray());
                    list.AddRange(Start.GetValueByteArray());
                    list.AddRange(Stop.GetValueByteArray());

                    data = 0;
                    ByteArray.SetBits(ref data, 15, 8, Start.IndexFormula);
                    ByteArray.SetBits(ref data, 7, 8, Stop.IndexFormula);
                    list.AddRange(ByteArray.Get(data));

                    data = 0;
                    ByteArray.SetBits(ref data, 13, 2, Start.Blk);
                    ByteArray.SetBits(ref data, 11, 2, Stop.Blk);
                    ByteArray.SetBits(ref data, 9, 2, Step.Blk);
                    ByteArray.SetBits(ref data, 7, 8, Step.IndexFormula);
                    list.AddRange(ByteArray.Get(data));
                    break;
                case eTypeLedPattern.Pattern_1:

                    // Pattern_1 header: a flag that is set when the reference is a variable, then
                    // BlkC and the index of the C formula.
                    ByteArray.SetBit(ref data, 11, this.TypeRef == eTypeStep.Variable_Code);
                    ByteArray.SetBits(ref data, 9, 2, this.BlkC);
                    ByteArray.SetBits(ref data, 7, 8, this.IndexFormulaC);
                    list.AddRange(ByteArray.Get(data));

                    data = 0;

                    // A TypeRef other than these two, or a variable that cannot be found, appends
                    // nothing here, which shortens the record; IsValid reports the
                    // missing-variable case.
                    switch (TypeRef)
                    {
                        case eTypeStep.Unsigned_Short:
                            list.AddRange(ByteArray.Get(ValueUInt16));
                            break;
                        case eTypeStep.Variable_Code:
                            var valueVariable = ValueVariable;
                            if (valueVariable != null)
                                list.AddRange(valueVariable.GetCode());
                            break;
                    }

                    // When there is no feedback variable, 65535 is written in place of a code.
                    if (VariableCodeFeedback == null)
                    {
                        list.AddRange(ByteArray.Get(65535));
                    }
                    else
                    {
                        list.AddRange(VariableCodeFeedback.GetCode());
                    }

                    data = 0;
                    ByteArray.SetBits(ref data, 9, 2, this.BlkFB);
                    ByteArray.SetBits(ref data, 7, 8, this.IndexFormulaFB);
                    list.AddRange(ByteArray.Get(data));

                    data = 0;
                    // Uses the getter, so an actuation time stored below 5 is sent as 5.
                    list.AddRange(ByteArray.Get(this.ActuationTime));

                    data = 0;
                    // RefDMax is a byte but is sent inside a 16-bit word through (15, 8).
                    ByteArray.SetBits(ref data, 15, 8, this.RefDMax);
                    list.AddRange(ByteArray.Get(data));

                    data = 0;
                    list.AddRange(ByteArray.Get(this.RegDMax));
                    break;
            } 

            #endregion

            return list;
        }
        #region Get/Set Reference Value

        public object Value
        {
            get { return m_referenceValue; }
            set { m_referenceValue = value; }
        }

        public ushort ValueUInt16
        {
            get
            {
                // Gives 0 for a variable reference; any other content must be a boxed ushort,
                // because the direct unbox throws for types such as a boxed int.
                if (Value is Guid)
                {
                    return 0;
                }

                return (System.UInt16)Value;
            }
            set
            {
                Value = value;
            }
        }

        public Guid ValueVariableID
        {
            get
            {
                if (Value is Guid)
                {
                    return (Guid)Value;
                }

                return Guid.Empty;
            }
            set
            {
                Value = value;
            }
        }

        public VariableCode ValueVariable
        {
            get { return Module.GetVariableCodeIncoming(ValueVariableID); }
        }
        #endregion
        
        #region GetTransitions

        public bool IsValid()
        {
            // The pattern is invalid only when it has a variable reference that the module cannot
            // resolve; Start, Stop and Step are not checked here.
            if (
                this.TypeRef == eTypeStep.Variable_Code
                && this.ValueVariable == null
                )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Seconds per StepTime unit and per ActuationTime unit.
        /// </summary>
        static readonly decimal TIME_STEP = 0.02m;
        static readonly decimal TIME_ACTUATOR = 0.01m;

        /// <summary>
        /// Get Transition between stepTime
        /// </summary>
        /// <param name="max"></param>
        /// <returns></returns>
        public decimal GetTransition(decimal max = (100))
        {
            decimal val = 0;

            // An exception, such as DivideByZeroException when a Pattern_0 step value is 0, leaves
            // the result at 0; types other than Pattern_0 and Pattern_1 also give 0.
            try
            {
                if (Type == eTypeLedPattern.Pattern_0)
                {
                    // For example, step value 10 with StepTime 5 gives 100 / 10 * 5 * 0.02 = 1.0
                    // s.
                    val = GetTransition(max, Step.ValueUInt16, this.StepTime);
                }

                if (Type == eTypeLedPattern.Pattern_1)
                {
                    // For example, RefDMax 50 with ActuationTime 500 gives 100 / 50 * 500 * 0.01 =
                    // 10.0 s.
                    val = GetTransition(max, RefDMax, this.ActuationTime);
                }
            }
            catch { }

            return val;
        }

        /// <summary>
        /// Get Transition between stepTime
        /// </summary>
        /// <param name="stepValue"></param>
        /// <param name="stepTime"></param>
        /// <returns></returns>
        public decimal GetTransition(ushort stepValue, byte stepTime)
        {
            // The int literal binds to the private (decimal, ushort, byte) overload, with max
            // fixed at 100.
            return GetTransition(100, stepValue, (stepTime));
        }
              
        /// <summary>
        /// Get Transition with PatterNative
        /// </summary>
        /// <param name="refDMax">1.. 255</param>
        /// <param name="actuationTime">5 .. 65535</param>
        /// <returns></returns>
        public decimal GetTransition(byte refDMax, ushort actuationTime)
        {
            // The int literal binds to the private (decimal, byte, ushort) overload, with max
            // fixed at 100.
            return GetTransition(100, refDMax, actuationTime);
        }
        
        decimal GetTransition(decimal max, ushort stepValue, byte stepTime)
        {
            // A step value equal to max gives 0 seconds; a step value of 0 is not caught here and
            // throws in Decimal.Divide.
            if (max == stepValue)
                return 0;

            decimal tr = Decimal.Divide(max, stepValue);

            tr *= (stepTime * TIME_STEP);

            // Math.Round on a decimal rounds halves to even, so 0.05 becomes 0.0 and 1.25 becomes
            // 1.2.
            return Math.Round(tr, 1);
        }

        decimal GetTransition(decimal max, byte refDMax, ushort actuationTime)
        {
            // Guards the division below, so a zero RefDMax reports 0 seconds.
            if (refDMax == 0)
                return 0;

            // With max 100 this reduces to ActuationTime / RefDMax seconds, for example 500 / 50 =
            // 10.0.
            decimal tr = Decimal.Divide(max, refDMax);

            tr *= ((actuationTime) * TIME_ACTUATOR);

            return Math.Round(tr, 1); 
        }

        /// <summary>
        /// Parse item
        /// Get Transation.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public decimal GetParseItem_Transation(object item)
        {
            // Items come from GetTransitions_Pattern0 or GetTransitions_Pattern1 as { transition,
            // value, time }; anything else, including the placeholder from GetTransitionMoreNear,
            // gives 0.
            object[] items = item as object[]; if (items == null) return 0;

            return (decimal)items.GetValue(0);
        }
        
        /// <summary>
        /// Parse item
        /// Get StepValue
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ushort GetParseItem_Step(object item)
        {
            object[] items = item as object[]; if (items == null) return 0;

            // This is an exact unbox, so only items built by GetTransitions_Pattern0, which stores
            // a ushort step and a byte time, read correctly here and in GetParseItem_TimeStep.
            return (ushort)items.GetValue(1);
        }

        /// <summary>
        /// Parse item
        /// Get StepTime
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public byte GetParseItem_TimeStep(object item)
        {
            object[] items = item as object[]; if (items == null) return 0;

            return (byte)items.GetValue(2);
        }

        /// <summary>
        /// Get all posible transitions
        /// </summary>
        /// <param name="maxTime"> (60 sec)</param>
        /// <param name="max">100%</param>
        /// <returns></returns>
        public ArrayList GetTransitions_Pattern0(decimal maxTime = (60), decimal max = 100)
        {
            ArrayList list = new ArrayList();
            List<decimal> trs = new List<decimal>();

            // For each distinct rounded transition, keeps the first (step value, step time) pair
            // that produces it; the transition is always computed against 100, while max only
            // bounds the step values tried.
            for (ushort st = 1; st <= max; st++)//Step Value
            {
                for (byte ts = 1; ts < 255; ts++)//Time Step
                {
                    decimal tr = this.GetTransition(st, ts);

                    tr = Math.Round(tr, 1);

                    // Transitions grow with ts, so passing maxTime ends the row, and a repeated 0
                    // ends it too. With the defaults, ts = 1 already rounds to 0.0 from step value
                    // 40 on (2 / 40 = 0.05, rounded to even), so every row after 40 stops at once.
                    if ((tr == 0 && trs.Contains(tr)) || tr > maxTime)
                    {
                        break;
                    }

                    if (!trs.Contains(tr))
                    {
                        trs.Add(tr);
                        list.Add(new object[] { tr, st, ts });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// The delta max voltage sensed (in %).
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public byte GetParseItem_RefDMax(object item)
        {
            object[] items = item as object[]; if (items == null) return 0;

            // Exact unbox of the byte stored by GetTransitions_Pattern1; an item from the Pattern0
            // list holds a ushort here and would throw.
            return (byte)items.GetValue(1);
        }

        /// <summary>
        /// The actuation time of SMA (s).
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ushort GetParseItem_ActuationTime(object item)
        {
            object[] items = item as object[]; if (items == null) return 0;

            return (ushort)items.GetValue(2);
        }

        /// <summary>
        /// Get all posible transitions
        /// </summary>
        /// <param name="maxTime">(60 sec)</param>
        /// <param name="max">100%</param>
        /// <returns></returns>
        public ArrayList GetTransitions_Pattern1(decimal maxTime = (60), decimal max = 100)
        {
            ArrayList list = new ArrayList();
            List<decimal> trs = new List<decimal>();

            // Here the transition equals at / rm seconds; actuation times start at the minimum of
            // 5, so the first value kept for rm = 1 is 5.0.
            for (byte rm = 1; rm <= max; rm++)//RefDMax Value
            {
                for (ushort at = 5; at < 0xFFFF; at++)//Actuation Time
                {
                    decimal tr = this.GetTransition(rm, at);

                    tr = Math.Round(tr, 1);

                    // Same stop rules as Pattern0: going past maxTime, or a repeated 0, ends the
                    // row for this RefDMax.
                    if ((tr == 0 && trs.Contains(tr)) || tr > maxTime)
                    {
                        break;
                    }

                    if (!trs.Contains(tr))
                    {
                        trs.Add(tr);
                        list.Add(new object[] { tr, rm, at });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Calula el transitionMax, y busca la más cercana de entre la lista.
        /// </summary>
        /// <param name="transitionMax"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private object GetTransitionMoreNear(decimal transitionMax, ArrayList list)
        {
            decimal maxValue = 0;
            object minValue = new object();

            // An exact match is returned at once; otherwise the result is the item with the
            // largest transition not above the target. When every item exceeds the target, the
            // plain object created above is returned, and the GetParseItem methods read it as 0.
            foreach (object item in list)
            {
                decimal val = GetParseItem_Transation(item);

                if (val > transitionMax)
                {
                    continue;
                }

                if (val == transitionMax)
                {
                    return item;
                }

                if (val >= maxValue)
                {
                    maxValue = val;
                    minValue = item;
                }
            }

            return minValue;
        }

        /// <summary>
        /// Aproxima la transición a la más cercana posible.
        /// El valor retorna true todo es correcto, en caso que false tendremos k cambiar el step.
        /// </summary>
        /// <param name="transition"></param>
        /// <returns></returns>
        public bool AlingTransition(decimal transition)
        {
            // Transition of the current settings, computed against the ceiling of 100.
            decimal transitionMax = this.GetTransition(100);

            //No puede superar el valor del máximo.
            if (transitionMax < transition)
            {
                return false;
            }

            // Only Pattern_1 is adjusted; for Pattern_0 nothing changes and true is still
            // returned.
            if (Type == eTypeLedPattern.Pattern_1)
            {
                // For example, asking for 2.5 s builds a list capped at 2.5. RefDMax 1 exceeds it
                // at once, while RefDMax 2 with ActuationTime 5 gives exactly 2.5, so RefDMax
                // becomes 2 and ActuationTime becomes 5.
                object item = GetTransitionMoreNear(transition, GetTransitions_Pattern1(transition, 100));

                
                RefDMax = GetParseItem_RefDMax(item);
                // If no candidate fits, both values parse as 0, and the getter then reports the
                // actuation time as 5.
                ActuationTime = GetParseItem_ActuationTime(item);
            }

            return true;
        }

        #endregion
    }
}
