/*
 * Holds the general output channels, numbered from 7 upward. Initialize(count) rebuilds the list
 * with Index i+7 for each slot. The parameterless Initialize does that only when the list is empty
 * and has a parent, taking the count from the module owner's OutputGeneral.Max. Swap exchanges two
 * channels' positions and then their Index values, so the numbering stays in list order.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Interface;
using ObvaRo.Tools;
using ObvaRo.Typicals;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class GeneralOutputs : MyBaseDataList<GeneralOutput>, IComparable, IChannels
    {

        #region IChannel Members

        public void Initialize()
        {
            // An existing list is kept as is; only an empty one is filled.
            if(this.Count != 0)
                return;
            
            if (m_parent == null)
                return;

            // The parent is expected to be a Module whose Owner supplies the channel count.
            Module parent = m_parent as Module;

            Initialize(parent.Owner.OutputGeneral.Max);            
        }

        #endregion

        #region IComparable Members

        public new int CompareTo(object obj)
        {
            GeneralOutputs nwObj = obj as GeneralOutputs;

            if (ObvaRo.Tools.SharedMethods.AreListsEquals(nwObj, this,true))
                return 0;

            return -1;
        }
        #endregion
        #region IChannelsWithData Members

        public List<byte> GetData(int index)
        {
            return this[index].ToByteArray();
        }


        #endregion

        /// <summary>
        /// Clears the list first. For a count of 8, the channels get Index 7 through 14.
        /// </summary>
        public void Initialize(int count)
        {
            this.Clear();
            for (int i = 0; i < count; i++)
            {
                GeneralOutput relay = new GeneralOutput();
                relay.Index = i + 1 + 6;
                AddElement(relay, false);
            }
        }

        public bool AtLeastSet()
        {
            foreach (GeneralOutput relay in this)
                if (!relay.IsEmpty())
                    return true;
            return false;
        }

        /// <summary>
        /// After the list positions swap, swapping the Index values keeps each position's number
        /// unchanged.
        /// </summary>
        public void Swap(IChannel itemA, IChannel itemB)
        {
            ObvaRo.Tools.SharedMethods.Swap<IChannel>(this, itemA, itemB);
            int temp = itemA.Index;
            itemA.Index = itemB.Index;
            itemB.Index = temp;
        }

        /// <summary>
        /// With 3 non-empty channels out of 8, the result is "3/8".
        /// </summary>
        public string ToStringUsedTot()
        {
            int used = 0;
            foreach (GeneralOutput channel in this)
                if (!channel.IsEmpty())
                    used++;

            return string.Format("{0}/{1}", used, Count);
        }

        /// <summary>
        /// Takes a zero-based index and adds one before checking the 7 to 14 window. Index 5 gives
        /// false, 6 and 13 give true, and 14 gives false.
        /// </summary>
        public static bool ContainsIndex(int index)
        { 
            index++;
            return index >= 7 && index <= 14;
        }
    }
}
