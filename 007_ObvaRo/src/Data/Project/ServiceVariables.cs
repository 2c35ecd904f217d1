/*
 * Groups a project's temporal conditions and estimation motions and produces the count and data
 * byte blocks for both. GetN gives the number of blocks, GetN0 and GetN1 give a one-byte count for
 * each list, and GetDataN0 and GetDataN1 give the concatenated encodings of the items in list
 * order.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    /// <summary>
    /// N0 -> Count Temporal Condition
    /// N1 -> Count Estimation Motion
    /// </summary>
    [Serializable]
    public class ServiceVariables : BaseData, IComparable
    {
        TemporalConditions m_temporalConditionList = new TemporalConditions();
        EstimationMotions m_estimationMotionList = new EstimationMotions();

        #region LandInfo
        /// <summary>
        /// Passes the parent to both lists; a list assigned later through its setter does not
        /// receive it.
        /// </summary>
        public void SetParent(object parent)
        {
            TemporalConditionList.SetParent(parent);
            EstimationMotionList.SetParent(parent);
        }

        #endregion

        public TemporalConditions TemporalConditionList
        {
            get { return m_temporalConditionList; }
            set { m_temporalConditionList = value; }
        }

        public EstimationMotions EstimationMotionList
        {
            get { return m_estimationMotionList; }
            set { m_estimationMotionList = value; }
        }

        /// <summary>
        /// Always the single byte 2, one for each of the lists handled by N0 and N1.
        /// </summary>
        public List<byte> GetN()
        {
            return new List<byte>() { 
                2
            };
        }

        public List<byte> GetN0()
        {
            List<byte> list = new List<byte>();
            var tempoConditionList = this.TemporalConditionList;
            // Count is cast to byte, so more than 255 items wrap under default unchecked
            // arithmetic; the same holds in GetN1.
            list.Add((byte)tempoConditionList.Count);
            return list;
        }

        public List<byte> GetN1()
        {
            List<byte> list = new List<byte>();
            var estimationMotionList = this.EstimationMotionList;
            list.Add((byte)(estimationMotionList.Count));
            return list;
        }

        public List<byte> GetDataN0()
        {
            List<byte> list = new List<byte>();

            var tempoConditionList = this.TemporalConditionList;

            foreach (TemporalCondition item in tempoConditionList)
            {
                list.AddRange(item.ToByteArray());
            }

            return list;
        }

        public List<byte> GetDataN1()
        {
            List<byte> list = new List<byte>();

            var estimationMotionList = this.EstimationMotionList;

            foreach (EstimationMotion estiMotion in estimationMotionList)
            {
                list.AddRange(estiMotion.ToByteArray());
            }

            return list;
        }

        public int CompareTo(object obj)
        {
            ServiceVariables serviceVar = obj as ServiceVariables;

            // Returns 0 only when both lists match according to AreListsEquals; any difference
            // gives -1 and never a positive ordering.
            if (
                ObvaRo.Tools.SharedMethods.AreListsEquals(serviceVar.TemporalConditionList, this.TemporalConditionList, true)
                && ObvaRo.Tools.SharedMethods.AreListsEquals(serviceVar.EstimationMotionList, this.EstimationMotionList, true)
                )
            {
                return 0;
            }

            return -1;
        }


        /// <summary>
        /// Empties both lists in place and keeps the same list objects.
        /// </summary>
        public void Clear()
        {
            this.EstimationMotionList.Clear();
            this.TemporalConditionList.Clear();
        }

    }
}
