/*
 * Models one button input: an event part and a block part, where the block holds two lists of
 * press entries, timed presses and repeated presses, and turns them into the byte sequence sent
 * for the input. Serialization writes a 16-bit header with the input type, the event flag and both
 * list counts, then the event bytes and the block bytes when each is enabled. Variable references
 * are kept as Guids and resolved on demand through a Module, so SetParent has to run before
 * serialization, validation or GetItems. The type value, Button or Button_v2, decides whether each
 * entry writes an encoded value or its own variable code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Interface;


namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverHigh_Input_Button : DriverHigh_Input_Base
    {
        /// <summary>
        /// Pressure and NTouch limits of 7 are the largest values a 3-bit field holds, which
        /// matches the width 3 passed to SetBits for the list counts and for NTouch; 63 is the
        /// largest 6-bit value, which matches the width 6 used for DeltaTime.
        /// </summary>
        public const int CONST_MAX_Pressure = 7;
        public const int CONST_MAX_NTouch = 7;
        public const int CONST_MAX_DeltaTime = 63;
        public const int CONST_MAX_SEC_Pressure = 25;


        /// <summary>
        /// Hands the same parent to both sub-parts. Each keeps it only as a Module, since the cast
        /// leaves null for anything else, and their VariableCode getters dereference that Module
        /// with no null check.
        /// </summary>
        public override void SetParent(object parent)
        {
            base.SetParent(parent);
            EventStruct.SetParent(parent);
            BlockStruct.SetParent(parent);
        }
        /// <summary>
        /// Block validity depends on the input type, because only the Button type needs the block's
        /// own variable code.
        /// </summary>
        public override bool IsValid()
        {
            if (!EventStruct.IsValid())
                return false;
            if (!BlockStruct.IsValid((eInputVariableType)Type))
                return false;
            return true;
        }

        #region Member

        /// <summary>
        /// Both sub-parts start as fresh objects with no Module. Assigning a new one through a
        /// setter needs SetParent again before its variable lookups work.
        /// </summary>
        Event m_eventStruct = new Event();
        public Event EventStruct
        {
            set { m_eventStruct = value; }
            get { return m_eventStruct; }
        }


        Block m_blockStruct = new Block();
        public Block BlockStruct
        {
            set { m_blockStruct = value; }
            get { return m_blockStruct; }
        }

        #endregion

        #region Method

        /// <summary>
        /// The header carries the entry counts, so the receiver knows how many entries follow. For
        /// example, with the event disabled, two timed entries and one repeated entry, the header
        /// holds 2 and 1, no event bytes follow, and the block bytes come next because the block is
        /// enabled whenever either list has an entry.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            List<byte> oByteArray = new List<byte>();
            UInt16 iTemp = 0;
            ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 15, 8, Type);
            ObvaRo.Tools.ByteArray.SetBit(ref iTemp, 7, EventStruct.Enable);
            ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 5, 3, (byte)BlockStruct.PressureVaribleList.Count);
            ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 2, 3, (byte)BlockStruct.PressureMultipleList.Count);
            oByteArray.AddRange(ObvaRo.Tools.ByteArray.Get(iTemp));
            if (EventStruct.Enable)
                oByteArray.AddRange(EventStruct.ToByteArray());
            if (BlockStruct.Enable)
                oByteArray.AddRange(BlockStruct.ToByteArray((eInputVariableType)Type));
            return oByteArray;
        }

        /// <summary>
        /// This is an equality test, not an ordering: the result is only 0 or -1. A base mismatch,
        /// an object of another type, or any difference in either sub-part all give -1.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (base.CompareTo(obj) != 0)
                return -1;
            DriverHigh_Input_Button Temp = obj as DriverHigh_Input_Button;
            if (Temp == null)
                return -1;
            if (
                Temp.EventStruct.CompareTo(EventStruct) == 0
                    && Temp.BlockStruct.CompareTo(BlockStruct) == 0
            )
                return 0;
            return -1;
        }

        /// <summary>
        /// Resizes the repeated-press list to count. Missing entries are appended with default
        /// settings and an "M" description, and surplus entries are dropped from the end, so the
        /// entries that remain keep their settings.
        /// </summary>
        public void SetPressureMultiple(int count)
        {
            int Delta = BlockStruct.PressureMultipleList.Count - count;
            if (Delta == 0)
                return;

            if (Delta < 0)
            {
                Delta = -Delta;
                for (int i = 0; i < Delta; i++)
                    BlockStruct.PressureMultipleList.AddElement(
                        new Block.PressureMultiple(string.Format("M{0}", BlockStruct.PressureMultipleList.Count + i)),
                        false);
            }
            else
            {
                for (int i = 0; i < Delta; i++)
                    BlockStruct.PressureMultipleList.RemoveAt(BlockStruct.PressureMultipleList.Count - 1);
            }
        }

        /// <summary>
        /// Same resizing for the timed-press list, with "T" descriptions. The shrink loop removes
        /// the last entry until the count matches, so the earlier entries are kept.
        /// </summary>
        public void SetPressureVarible(int count)
        {
            int Delta = BlockStruct.PressureVaribleList.Count - count;
            if (Delta == 0)
                return;

            if (Delta < 0)
            {
                Delta = -Delta;
                for (int i = 0; i < Delta; i++)
                    BlockStruct.PressureVaribleList.AddElement(
                        new Block.PressureVarible(string.Format("T{0}", BlockStruct.PressureVaribleList.Count + i)),
                        false);
            }
            else
            {
                while (BlockStruct.PressureVaribleList.Count != count)
                    BlockStruct.PressureVaribleList.RemoveAt(BlockStruct.PressureVaribleList.Count - 1);
            }
        }

        /// <summary>
        /// Adds the event and block variables to the base result only when their part is enabled
        /// and the Guid actually resolves, so an ID with no matching variable is left out.
        /// </summary>
        public override BaseDataList GetItems(eItem type)
        {
            BaseDataList oTemp = base.GetItems(type);
            if (EventStruct.Enable && (EventStruct.VariableCode != null))
                oTemp.Add(EventStruct.VariableCode, true);
            if (BlockStruct.Enable && (BlockStruct.VariableCode != null))
                oTemp.Add(BlockStruct.VariableCode, true);
            return oTemp;
        }

        public bool IsNewVersion()
        {
            return Type == (byte)eInputVariableType.Button_v2;
        }

        /// <summary>
        /// Only Button_v2 inputs are pruned. The older Button type leaves its entries untouched.
        /// </summary>
        public override void Validate()
        {
            if (IsNewVersion())
                BlockStruct.Validate((eInputVariableType)Type);
        }

        /// <summary>
        /// Orders timed entries by TimePressure, then moves the first long-press entry found to the
        /// end and aligns long-press times. Example: times 5 (long), 2, 8 sort to 2, 5L, 8; the
        /// long entry moves to give 2, 8, 5L; alignment then raises 5 to 8. If the list is empty
        /// the loop never runs, so element itself goes through the remove-and-append step.
        /// </summary>
        public static void Sort(MyBaseDataList<Block.PressureVarible> list, BaseData element)
        {
            list.Sort(Block.PressureVarible.DelegateSort);
            Block.PressureVarible temp = (Block.PressureVarible)element;
            foreach (Block.PressureVarible Item in list)
            {
                if (Item.LongPress)
                {
                    temp = Item;
                    break;
                }
                temp = null;
            }

            if (temp != null)
            {
                list.Remove(temp);
                list.Add(temp, true);
            }
            AlignTimePressure(list);
        }

        /// <summary>
        /// Walks the list in order and raises each long-press entry to at least the TimePressure of
        /// the latest short entry before it. Long entries never lower the running value.
        /// </summary>
        private static void AlignTimePressure(MyBaseDataList<Block.PressureVarible> list)
        {
            int timePressure = 0;
            foreach (Block.PressureVarible Item in list)
            {
                if (Item.LongPress)
                {
                    if (Item.TimePressure < timePressure)
                        Item.TimePressure = (byte)timePressure;
                }
                else
                    timePressure = Item.TimePressure;
            }
        }

        public bool IsWithVariablePressure()
        {
            return BlockStruct.PressureVaribleList.Count != 0;
        }

        /// <summary>
        /// Returns the first timed entry's TimePressure in tenths, matching the 100 ms unit shown
        /// by ToString: a stored 15 gives 1.5. With an empty list it returns 0.
        /// </summary>
        public decimal GetTimePressureShort()
        {
            foreach (Block.PressureVarible Item in BlockStruct.PressureVaribleList)
                return (Item.TimePressure) / (decimal)10;
            return 0;
        }

        /// <summary>
        /// Writes the same time to every timed entry, long presses included. Value 1.5 becomes 15;
        /// the decimal-to-byte cast drops the fraction, so 1.55 becomes 15, and it throws
        /// OverflowException above 25.5.
        /// </summary>
        public void SetTimePressureShort(decimal value)
        {
            foreach (Block.PressureVarible Item in BlockStruct.PressureVaribleList)
                Item.TimePressure = (byte)(value * 10);
        }
        /// <summary>
        /// Copies driverV's short press time onto all of driverR's timed entries. If driverV has no
        /// timed entries, driverR's entries are set to 0.
        /// </summary>
        public static void Refresh(DriverHigh_Input_Button driverR, DriverHigh_Input_Button driverV)
        {
            decimal Value = driverV.GetTimePressureShort();
            driverR.SetTimePressureShort(Value);
        }

        #endregion
        #region struct Event

        /// <summary>
        /// Event settings of the button. Enable is a stored flag here, unlike Block, whose enable
        /// state comes from its lists.
        /// </summary>
        [Serializable]
        public class Event : DataProperty, IDataList, IComparable
        {
            public bool Enable
            {
                set { m_enable = value; }
                get { return m_enable; }
            }
            private Module Module;
            internal void SetParent(object parent)
            {
                Module = parent as Module;
            }

            public bool Emergency
            {
                set { m_emergency = value; }
                get { return m_emergency; }
            }

            public byte TimeMin
            {
                set { m_TimeMin = value; }
                get { return m_TimeMin; }
            }

            public Guid VariableCodeID
            {
                set { m_variableCodeID = value; }
                get { return m_variableCodeID; }
            }

            /// <summary>
            /// Resolves through Module on each read, so the result follows the Module's current
            /// variables. It throws if SetParent has not supplied a Module.
            /// </summary>
            public VariableCode VariableCode
            {
                get
                {
                    return Module.Variables.GetElementByID(VariableCodeID);
                }
            }
            public Guid VariableCodeTimerID
            {
                set { m_variableCodeTimerID = value; }
                get { return m_variableCodeTimerID; }
            }

            public VariableCode VariableCodeTimer { get { return Module.Variables.GetElementByID(VariableCodeTimerID); } }

            /// <summary>
            /// VTime is true only when the timer variable actually resolves through Module, so a
            /// stored ID that no variable matches leaves the bit clear.
            /// </summary>
            public bool VTime { get { return VariableCodeTimer != null; } }


            /// <summary>
            /// Layout: TimeMin in the high byte, Emergency and VTime as the two lowest bits, then
            /// the main variable code, then the timer code only when it resolves. The main code is
            /// written without a check, which is why IsValid requires it for an enabled event.
            /// </summary>
            public List<byte> ToByteArray()
            {
                List<byte> oByteArray = new List<byte>();
                UInt16 iTemp = 0;
                ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 15, 8, TimeMin);
                ObvaRo.Tools.ByteArray.SetBit(ref iTemp, 1, Emergency);
                ObvaRo.Tools.ByteArray.SetBit(ref iTemp, 0, VTime);
                oByteArray.AddRange(ObvaRo.Tools.ByteArray.Get(iTemp));
                oByteArray.AddRange(VariableCode.GetCode());
                if (VTime)
                    oByteArray.AddRange(VariableCodeTimer.GetCode());

                return oByteArray;
            }

            /// <summary>
            /// Equality only. Enable is not part of the comparison, and obj must be an Event, since
            /// the cast result is used without a null check.
            /// </summary>
            public int CompareTo(object obj)
            {
                Event Temp = obj as Event;
                if (
                    Temp.Emergency == Emergency
                    && Temp.TimeMin == TimeMin
                    && Temp.VariableCodeID == VariableCodeID
                    && Temp.VariableCodeTimerID == VariableCodeTimerID
                    && Temp.TimeMin == TimeMin
                )
                    return 0;
                return -1;
            }

            /// <summary>
            /// A disabled event is always valid. An enabled one needs its main variable to resolve,
            /// because ToByteArray writes it unconditionally.
            /// </summary>
            public bool IsValid()
            {
                if (!Enable)
                    return true;
                if (VariableCode == null)
                    return false;
                return true;
            }

            private bool m_enable = false;
            /// <summary>
            /// Emergency starts set, so new events serialize with that bit on.
            /// </summary>
            private bool m_emergency = true;
            private Guid m_variableCodeID = Guid.Empty;
            private Guid m_variableCodeTimerID = Guid.Empty;
            private byte m_TimeMin = 0;

        }
        #endregion
        #region struct Block

        /// <summary>
        /// Block settings of the button, holding both press lists. It is serialized only while at
        /// least one list has an entry.
        /// </summary>
        [Serializable]
        public class Block : DataProperty, IComparable
        {
            private Module Module;
            public void SetParent(object parent)
            {
                Module = parent as Module;
            }
            /// <summary>
            /// Derived from the lists rather than stored, so emptying both lists through the Set
            /// methods disables the block.
            /// </summary>
            public bool Enable { get { return (PressureVaribleList.Count + PressureMultipleList.Count) != 0; } }

            public byte TimeDefault
            {
                set { m_timeDefault = value; }
                get { return m_timeDefault; }
            }

            public bool Emergency
            {
                set { m_emergency = value; }
                get { return m_emergency; }
            }

            public Guid VariableCodeID
            {
                set { m_variableCodeID = value; }
                get { return m_variableCodeID; }
            }

            public VariableCode VariableCode
            {
                get
                {
                    return Module.Variables.GetElementByID(VariableCodeID);
                }
            }
            public Guid VariableCodeTimerID
            {
                set { m_variableCodeTimerID = value; }
                get { return m_variableCodeTimerID; }
            }

            public VariableCode VariableCodeTimer { get { return Module.Variables.GetElementByID(VariableCodeTimerID); } }

            /// <summary>
            /// Like Event.VTime, this flag is true only when the timer variable actually resolves
            /// through Module.
            /// </summary>
            public bool VTime { get { return VariableCodeTimer != null; } }

            public UInt16 Pause
            {
                set { m_pause = value; }
                get { return m_pause; }
            }

            public int DefaultValue
            {
                set { m_defaultValue = value; }
                get { return m_defaultValue; }
            }

            public byte TimeMin
            {
                set { m_TimeMin = value; }
                get { return m_TimeMin; }
            }

            public MyBaseDataList<PressureVarible> PressureVaribleList
            {
                set { m_PressureVaribleList = value; }
                get { return m_PressureVaribleList; }
            }

            public MyBaseDataList<PressureMultiple> PressureMultipleList
            {
                set { m_PressureMultipleList = value; }
                get { return m_PressureMultipleList; }
            }

            /// <summary>
            /// Byte order: header (TimeDefault high byte, Emergency, VTime bits), the main variable
            /// code for Button only, the timer code when it resolves, Pause as its own bytes,
            /// DefaultValue encoded by the main variable for Button only, a TimeMin/0 byte pair
            /// when timed entries exist, then each timed entry and each repeated entry in list
            /// order.
            /// </summary>
            public List<byte> ToByteArray(eInputVariableType type)
            {
                List<byte> oByteArray = new List<byte>();
                UInt16 iTemp = 0;
                ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 15, 8, TimeDefault);
                ObvaRo.Tools.ByteArray.SetBit(ref iTemp, 1, Emergency);
                ObvaRo.Tools.ByteArray.SetBit(ref iTemp, 0, VTime);
                oByteArray.AddRange(ObvaRo.Tools.ByteArray.Get(iTemp));
                if (type == eInputVariableType.Button)
                    oByteArray.AddRange(VariableCode.GetCode());
                if (VTime)
                    oByteArray.AddRange(VariableCodeTimer.GetCode());

                oByteArray.AddRange(ObvaRo.Tools.ByteArray.Get(Pause));
                if (type == eInputVariableType.Button)
                    oByteArray.AddRange(VariableCode.GetValue(DefaultValue));

                if (PressureVaribleList.Count != 0)
                {
                    oByteArray.Add(TimeMin);
                    oByteArray.Add(0);
                }

                // Entries get the block's variable for Button value encoding and the block's
                // Module so that Button_v2 entries can resolve their own codes.
                foreach (PressureVarible Item in PressureVaribleList)
                    oByteArray.AddRange(Item.ToByteArray(VariableCode, type, Module));

                foreach (PressureMultiple Item in PressureMultipleList)
                    oByteArray.AddRange(Item.ToByteArray(VariableCode, type, Module));
                return oByteArray;
            }

            /// <summary>
            /// Equality only, like Event.CompareTo. Both entry lists go through the shared list
            /// comparer after the scalar fields match.
            /// </summary>
            public int CompareTo(object obj)
            {
                Block Temp = obj as Block;
                if (
                     Temp.Emergency == Emergency
                    && Temp.TimeDefault == TimeDefault
                    && Temp.VariableCodeID == VariableCodeID
                    && Temp.VariableCodeTimerID == VariableCodeTimerID
                    && Temp.Pause == Pause
                    && Temp.DefaultValue == DefaultValue
                    && Temp.TimeMin == TimeMin
                    && ObvaRo.Tools.SharedMethods.AreListsEquals<PressureVarible>(Temp.PressureVaribleList, PressureVaribleList, true)
                    && ObvaRo.Tools.SharedMethods.AreListsEquals<PressureMultiple>(Temp.PressureMultipleList, PressureMultipleList, true)
                )
                    return 0;
                return -1;
            }

            /// <summary>
            /// A block with no entries is valid whatever its settings. Otherwise Button needs the
            /// block's variable, and each entry is checked by IsValidV and IsValidM.
            /// </summary>
            public bool IsValid(eInputVariableType type)
            {
                if (!Enable)
                    return true;
                if (type == eInputVariableType.Button && VariableCode == null)
                    return false;
                if (!IsValidV(type))
                    return false;
                if (!IsValidM(type))
                    return false;
                return true;
            }

            /// <summary>
            /// Assigns the block's Module to each entry as a side effect, since an entry resolves
            /// its variable only through its own Module. For Button types this always returns true
            /// once assignment is done.
            /// </summary>
            public bool IsValidV(eInputVariableType type)
            {
                foreach (var PressureVarible in PressureVaribleList)
                {
                    PressureVarible.Module = Module;
                    if (type == eInputVariableType.Button_v2 && PressureVarible.VariableCode == null)
                        return false;
                }
                return true;
            }

            public bool IsValidM(eInputVariableType type)
            {
                foreach (var PressureMultiple in PressureMultipleList)
                {
                    PressureMultiple.Module = Module;
                    if (type == eInputVariableType.Button_v2 && PressureMultiple.VariableCode == null)
                        return false;
                }
                return true;
            }

            /// <summary>
            /// Values come out in list order, so index i matches entry i.
            /// </summary>
            public List<int> GetPressureVaribleValueList()
            {
                List<int> list = new List<int>();
                foreach (PressureVarible Item in PressureVaribleList)
                    list.Add(Item.Value);
                return list;
            }

            public List<int> GetPressureMultipleValueList()
            {
                List<int> list = new List<int>();
                foreach (PressureMultiple Item in PressureMultipleList)
                    list.Add(Item.Value);
                return list;
            }

            /// <summary>
            /// Removes Button_v2 entries whose variable does not resolve. An entry's VariableCode
            /// is null whenever its Module is unset, so entries not yet given a Module by IsValidV,
            /// IsValidM or ToByteArray are removed here too.
            /// </summary>
            public void Validate(eInputVariableType type)
            {
                if (type == eInputVariableType.Button)
                    return;
                for (int i = 0; i < PressureVaribleList.Count; i++)
                {
                    PressureVarible Item = PressureVaribleList[i];
                    if (Item.VariableCode == null)
                    {
                        PressureVaribleList.RemoveAt(i);
                        // Removal shifts the next entry into index i, so the index steps back to
                        // check it rather than skip it.
                        i--;
                    }
                }
                for (int i = 0; i < PressureMultipleList.Count; i++)
                {
                    PressureMultiple Item = PressureMultipleList[i];
                    if (Item.VariableCode == null)
                    {
                        PressureMultipleList.RemoveAt(i);
                        i--;
                    }
                }
            }

            private bool m_emergency = true;
            private byte m_timeDefault = 0;
            private Guid m_variableCodeID = Guid.Empty;
            private Guid m_variableCodeTimerID = Guid.Empty;
            private UInt16 m_pause = 0;
            private int m_defaultValue = 0;
            private byte m_TimeMin = 0;
            private MyBaseDataList<PressureVarible> m_PressureVaribleList = new MyBaseDataList<PressureVarible>();
            private MyBaseDataList<PressureMultiple> m_PressureMultipleList = new MyBaseDataList<PressureMultiple>();

            /// <summary>
            /// Shared part of both entry kinds: an encoded value plus an optional variable
            /// reference resolved through a per-entry Module.
            /// </summary>
            [Serializable]
            public class PressureBase : BaseData
            {
                #region Member
                private Module m_module;
                public Module Module
                {
                    set { m_module = value; }
                    get { return m_module; }
                }

                private int m_value = 0;
                public int Value
                {
                    set { m_value = value; }
                    get { return m_value; }
                }

                private Guid m_variableCodeID = Guid.Empty;
                public Guid VariableCodeID
                {
                    set { m_variableCodeID = value; }
                    get { return m_variableCodeID; }
                }

                /// <summary>
                /// Unlike the Event and Block getters, this returns null when no Module is assigned
                /// instead of throwing.
                /// </summary>
                public VariableCode VariableCode
                {
                    get
                    {
                        if (Module == null)
                            return null;
                        return Module.Variables.GetElementByID(VariableCodeID);
                    }
                }

                #endregion
                /// <summary>
                /// Module is not compared, only Value and the variable Guid after the base check.
                /// </summary>
                protected override int OnCompareTo(object obj)
                {
                    if (base.OnCompareTo(obj) != 0)
                        return -1;
                    PressureBase temp = obj as PressureBase;
                    if (
                        temp.Value == Value
                        && temp.VariableCodeID == VariableCodeID
                    )
                        return 0;
                    return -1;
                }
            }
            /// <summary>
            /// Timed-press entry whose TimePressure counts 100 ms units, as ToString shows: 15
            /// displays as 1500ms.
            /// </summary>
            [Serializable]
            public class PressureVarible : PressureBase, IDataList
            {
                #region Member

                private byte m_timePressure = 0;
                public byte TimePressure
                {
                    set { m_timePressure = value; }
                    get { return m_timePressure; }
                }

                private bool m_longPress = false;
                public bool LongPress
                {
                    set { m_longPress = value; }
                    get { return m_longPress; }
                }

                private bool m_maintain = true;
                public bool Maintain
                {
                    set { m_maintain = value; }
                    get { return m_maintain; }
                }
                #endregion

                public PressureVarible(string p)
                {
                    Desc = p;
                }

                protected override int OnCompareTo(object obj)
                {
                    if (base.OnCompareTo(obj) != 0)
                        return -1;
                    PressureVarible temp = obj as PressureVarible;
                    if (
                         temp.TimePressure == TimePressure
                         && temp.LongPress == LongPress
                         && temp.Maintain == Maintain
                    )
                        return 0;
                    return -1;
                }

                /// <summary>
                /// Stores the given Module first so the Button_v2 branch can resolve this entry's
                /// own code. Maintain is encoded only for long presses. Button writes Value encoded
                /// by the block's variable, Button_v2 writes the entry's variable code, and any
                /// other type gets only the header.
                /// </summary>
                public List<byte> ToByteArray(VariableCode variable, eInputVariableType type, Module module)
                {
                    Module = module;
                    List<byte> oByteArray = new List<byte>();
                    UInt16 iTemp = 0;
                    ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 15, 8, TimePressure);
                    ObvaRo.Tools.ByteArray.SetBit(ref iTemp, 3, LongPress);
                    if (LongPress)
                        ObvaRo.Tools.ByteArray.SetBit(ref iTemp, 2, Maintain);
                    oByteArray.AddRange(ObvaRo.Tools.ByteArray.Get(iTemp));
                    if (type == eInputVariableType.Button)
                        oByteArray.AddRange(variable.GetValue(Value));
                    else if (type == eInputVariableType.Button_v2)
                        oByteArray.AddRange(VariableCode.GetCode());
                    return oByteArray;
                }

                /// <summary>
                /// Ascending by TimePressure, which Sort relies on before it moves the long-press
                /// entry.
                /// </summary>
                public static int DelegateSort(PressureVarible p1, PressureVarible p2)
                {
                    return p1.TimePressure.CompareTo(p2.TimePressure);
                }

                public override string ToString()
                {
                    return string.Format("{0} - {1}ms", Desc, TimePressure * 100);
                }

                protected override object[] GetArray()
                {
                    return new object[] { Desc, string.Format("{0} ms", TimePressure * 100) };
                }
            }

            /// <summary>
            /// Repeated-press entry whose DeltaTime counts 10 ms units, as ToString and GetArray
            /// show: 12 displays as 120ms.
            /// </summary>
            [Serializable]
            public class PressureMultiple : PressureBase, IDataList
            {
                #region Member

                private byte m_deltaTime = 0;
                public byte DeltaTime
                {
                    set
                    {
                        m_deltaTime = value;
                    }
                    get { return m_deltaTime; }
                }

                private byte m_Ntouch = 0;
                public byte NTouch
                {
                    set { m_Ntouch = value; }
                    get { return m_Ntouch; }
                }

                private byte m_TOn = 0;
                public byte TOn
                {
                    set { m_TOn = value; }
                    get { return m_TOn; }
                }
                private byte m_tOff = 0;
                public byte TOff
                {
                    set { m_tOff = value; }
                    get { return m_tOff; }
                }

                #endregion

                public PressureMultiple(string p)
                {
                    Desc = p;
                }

                protected override int OnCompareTo(object obj)
                {
                    if (base.OnCompareTo(obj) != 0)
                        return -1;
                    PressureMultiple temp = obj as PressureMultiple;
                    if (
                         temp.DeltaTime == DeltaTime
                         && temp.NTouch == NTouch
                         && temp.TOn == TOn
                         && temp.TOff == TOff
                        )
                        return 0;
                    return -1;
                }

                protected override object[] GetArray()
                {
                    return new object[] { Desc, string.Format("{0} ms", DeltaTime * 10) };
                }

                /// <summary>
                /// DeltaTime and NTouch share the 16-bit header, DeltaTime with width 6 and NTouch
                /// with width 3. Button writes TOn and TOff before the encoded value. Every other
                /// type writes this entry's variable code first and TOn and TOff after it, so the
                /// field order depends on the type.
                /// </summary>
                public List<byte> ToByteArray(VariableCode variable, eInputVariableType type, Module module)
                {
                    Module = module;
                    List<byte> oByteArray = new List<byte>();
                    UInt16 iTemp = 0;
                    ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 13, 6, DeltaTime);
                    ObvaRo.Tools.ByteArray.SetBits(ref iTemp, 2, 3, NTouch);
                    oByteArray.AddRange(ObvaRo.Tools.ByteArray.Get(iTemp));
                    if (type == eInputVariableType.Button)
                    {
                        oByteArray.Add(TOn);
                        oByteArray.Add(TOff);
                        oByteArray.AddRange(variable.GetValue(Value));
                    }
                    else
                    {
                        oByteArray.AddRange(VariableCode.GetCode());
                        oByteArray.Add(TOn);
                        oByteArray.Add(TOff);
                    }
                    return oByteArray;
                }

                /// <summary>
                /// Ascending by DeltaTime.
                /// </summary>
                public static int DelegateSort(PressureMultiple p1, PressureMultiple p2)
                {
                    return p1.DeltaTime.CompareTo(p2.DeltaTime);
                }

                public override string ToString()
                {
                    return string.Format("{0} - {1}ms", Desc, DeltaTime * 10);
                }

            }


        }



        #endregion
    }
}
