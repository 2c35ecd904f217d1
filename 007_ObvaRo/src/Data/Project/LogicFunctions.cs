/*
 * A fixed-size list of logic-function slots whose count comes from LogicFunctionSetting.Max. Each
 * slot is created with its Index set to its position. Empty slots stay in the list and are counted
 * by the usage helpers.
 */
using System;
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Settings.Wizard;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class LogicFunctions : MyBaseDataList<LogicFunction>, IComparable, IChannels
    {
        public void Initialize()
        {
            Initialize(Global.Instance.WizardSettings.LogicFunctionSetting.Max);
        }

        /// <summary>
        /// When the count already matches, nothing changes and the existing functions are kept;
        /// otherwise all content is dropped and rebuilt.
        /// </summary>
        public void Initialize(int count)
        {
            if (Count == count) return;
            Clear();
            for (int i = 0; i < count; i++)
            {
                LogicFunction f = new LogicFunction();
                f.Index = i;
                AddElement(f, false);
            }
        }

        /// <summary>
        /// Returns the 1-based position of the first empty slot, or Count when none is empty. With
        /// four slots, an empty last slot and a full list both give 4.
        /// </summary>
        public int GetIndexEmpty()
        {
            foreach (var t in this)
            {
                if (t.IsEmpty())
                    return IndexOf(t) + 1;
            }
            return Count;
        }

        public int CompareTo(object obj)
        {
            if (SharedMethods.AreListsEquals(obj as LogicFunctions, this, true))
            {
                return 0;
            }
            return -1;
        }

        public string ToStringUsedTot()
        {
            int c = 0;
            foreach (var f in this)
            {
                if (!f.IsEmpty())
                {
                    c++;
                }
            }
            // Example: three non-empty functions out of eight give "3/8".
            return string.Format("{0}/{1}", c, Count);
        }

        public bool AtLeastSet()
        {
            foreach (var f in this)
            {
                if (!f.IsEmpty())
                {
                    return true;
                }
            }
            return false;
        }

        public void Swap(IChannel itemA, IChannel itemB)
        {
            SharedMethods.Swap(this,itemA, itemB);
            // The Index values are swapped after the list swap.
            var i = itemA.Index;
            itemA.Index = itemB.Index;
            itemB.Index = i;
        }
    }
}
