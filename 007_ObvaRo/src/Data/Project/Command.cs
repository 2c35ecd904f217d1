/*
 * Describes one command of a module and packs it into a byte layout. Its condition, pattern, load
 * and variable are stored as GUIDs and resolved through the owning Module when needed: the
 * condition in Expressions and then Propositions, the load through GetChannelByID, and the
 * variable through Variables. ToByteArray therefore needs a Module whose lookups succeed, and it
 * also rewrites IndexPattern as a side effect. Commands are ordered by IndexLoad and then
 * Priority, and DelegateSort and GetSortProperty both express that order.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using System.Xml.Serialization;
using ObvaRo.Tools;
using ObvaRo.Interface;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class Command : BaseDataWithModule,IDataList
    {
        /// <summary>
        /// Besides its own meaning, this value 15 is passed to ByteArray.SetBits as the top bit
        /// position of the first field in the first and second packed words.
        /// </summary>
        public const Int32 CONST_MAX_Priority = 15;

        #region Private Vars
        private Guid m_conditionID = Guid.Empty;
        private Guid m_patternID = Guid.Empty;
        private Guid m_loadID = Guid.Empty;
        private Guid m_variableCodeID = Guid.Empty;

        private Byte m_type;
        private Byte m_priority;
        private Boolean m_negate;
        private Int32 m_indexPattern;
        private Int32 m_indexLoad;
        private Byte m_valueCmd;

        #endregion

        #region Public Properties

        public Byte Type
        {
            get { return m_type; }
            set { m_type = value; }
        }


        public Byte Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }

        public Boolean Negate
        {
            get { return m_negate; }
            set { m_negate = value; }
        }

        public Enum.eCTSubBlock TypeCnd
        {
            get
            {
                // Expressions are searched first. Propositions are consulted only when Expressions
                // report None, and None remains if neither knows ConditionID.
                Enum.eCTSubBlock result = Enum.eCTSubBlock.None;
                result = this.Module.Expressions.GetCT(ConditionID);
                if (result == Enum.eCTSubBlock.None)
                    result = this.Module.Propositions.GetCT(ConditionID);

                return result;
            }
        }

        public Int32 IndexCondition
        {
            get
            {
                // -1 means the condition is found in neither Expressions nor Propositions. This is
                // the same two-step search that TypeCnd uses.
                Int32 result = -1;

                result = this.Module.Expressions.GetIndexByBlock(ConditionID);
                if (result == -1)
                    result = this.Module.Propositions.GetIndexByBlock(ConditionID);

                return result;
            }
        }
        public Guid ConditionID
        {
            get { return m_conditionID; }
            set { m_conditionID = value; }
        }

        public Int32 IndexPattern
        {
            get { return m_indexPattern; }
            set { m_indexPattern = value; }
        }

        public Guid PatternID
        {
            get { return m_patternID; }
            set { m_patternID = value; }
        }

        public Int32 IndexLoad
        {
            get { return m_indexLoad; }
            set { m_indexLoad = value; }
        }

        public Guid LoadID
        {
            get { return m_loadID; }
            set { m_loadID = value; }
        }

        public VariableCode VariableCode
        {
            // Resolved on each read from the module's variables, so it can be null when
            // VariableCodeID is empty or unknown. ToByteArray handles that case.
            get { return this.Module.Variables.GetElementByID(VariableCodeID); }
        }

        public Guid VariableCodeID
        {
            get { return m_variableCodeID; }
            set { m_variableCodeID = value; }
        }

        public Byte ValueCmd
        {
            get { return m_valueCmd; }
            set { m_valueCmd = value; }
        }

        #endregion

        protected override object[] GetArray()
        {
            return new object[]
            {
                this.Desc,
                this.IndexLoad,
                this.Priority,
            };
        }

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) == -1)
                return -1;

            // Compares the referenced IDs and settings, not the derived indexes, so differences in
            // IndexLoad or IndexPattern do not break equality.
            Command otherCmd = obj as Command;
            if (
                otherCmd.Type == this.Type &&
                otherCmd.ConditionID == this.ConditionID &&
                otherCmd.LoadID == this.LoadID &&
                otherCmd.PatternID == this.PatternID &&
                otherCmd.Priority == this.Priority &&
                otherCmd.Negate == this.Negate &&
                otherCmd.ValueCmd == this.ValueCmd &&
                otherCmd.VariableCodeID == this.VariableCodeID
           )
                return 0;
            
            
            return -1;
        }

        public override List<Byte> ToByteArray()
        {
            List<Byte> listData = new List<byte>();
            UInt16 data = 0;

            // First word, reading the SetBits arguments as top bit and width: Type in bits 15-12,
            // Priority in bits 11-8, Negate at bit 7, and the condition kind in bits 2-0.
            ByteArray.SetBits(ref data, CONST_MAX_Priority, 4, this.Type);
            ByteArray.SetBits(ref data, 11, 4, this.Priority);
            ByteArray.SetBit(ref data, 7, this.Negate);
            ByteArray.SetBits(ref data, 2, 3, (Byte)TypeCnd);

            listData.AddRange(ByteArray.Get(data));

            // The load must resolve to an IChannelOutput. The pattern's position in that output is
            // looked up now and stored back into IndexPattern, so the property reflects the last
            // serialisation.
            IChannelOutput output = this.Module.GetChannelByID(this.LoadID) as IChannelOutput;
            IndexPattern = output.GetPatternPosByID(PatternID);

            data = 0;
            ByteArray.SetBits(ref data, CONST_MAX_Priority, 8, (Byte)IndexPattern);
            // An unresolved condition gives -1, which the Byte cast turns into 255 in the default
            // unchecked context.
            ByteArray.SetBits(ref data, 7, 8, (Byte)IndexCondition);

            listData.AddRange(ByteArray.Get(data));

            data = 0;
            // The load index is written one-based, so IndexLoad 0 becomes 1. The 4-bit field holds
            // values up to 15.
            ByteArray.SetBits(ref data, 11, 4, (Byte)(IndexLoad + 1));
            ByteArray.SetBits(ref data, 7, 8, ValueCmd);

            listData.AddRange(ByteArray.Get(data));

            if (this.VariableCode != null)
            {
                listData.AddRange(this.VariableCode.GetCode());
            }
            else
            {
                // Without a resolvable variable, the fixed value 0xFFFF is written in the
                // variable's slot.
                listData.AddRange(ByteArray.Get(0xFFFF));
            }


            return listData;
        }

       
        public static Int32 DelegateSort(Command p1, Command p2)
        {
            // Orders by IndexLoad and breaks ties by Priority. For example, two commands on load 2
            // with priorities 5 and 3 sort with priority 3 first.
            Int32 result = p1.IndexLoad.CompareTo(p2.IndexLoad);
            if(result == 0)
                return p1.Priority.CompareTo(p2.Priority);

            return result; ;
        }

        public static string[] GetSortProperty()
        {
            // Same keys, in the same order, as DelegateSort.
            return new string[] { "IndexLoad", "Priority" };
        }

        public Command()
        {
        }

    }
}
