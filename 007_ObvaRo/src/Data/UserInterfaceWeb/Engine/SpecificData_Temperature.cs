/*
 * Holds the settings of a temperature trigger (threshold value, comparison condition, polling
 * interval, variable id, min and max) plus lists of items grouped under keys in Actions.
 * OnCompareTo treats two instances as equal only when the condition, polling time, value, variable
 * id and every action list all match. Min and Max are not compared. BackUpActionSelected and
 * RestoreActionSelected work as a pair: the first moves the current condition's list into a
 * non-serialized backup and empties it, and the second copies the backup back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class SpecificData_Temperature : SpecificData
    {
        /// <summary>
        /// 17.5 is exactly representable as a float, so the decimal starts at exactly 17.5.
        /// </summary>
        private decimal m_value = (decimal)17.5f;
        private eOperation m_condition = eOperation.OPERATOR_NONE;
        private int m_polling_time;
        private long m_variable_id;
        private decimal m_min;
        private decimal m_max;
        private Dictionary<object, BaseDataGUIList> m_actions = new Dictionary<object, BaseDataGUIList>();

        /// <summary>
        /// Not serialized, so this is null after deserialization until BackUpActionSelected
        /// recreates it.
        /// </summary>
        [NonSerialized]
        BaseDataGUIList m_listBackupActions = new BaseDataGUIList();

        public int polling_time { get => m_polling_time; set => m_polling_time = value; }
        public long variable_id { get => m_variable_id; set => m_variable_id = value; }
        public decimal Value { get => m_value; set => m_value = value; }
        public decimal Min { get => m_min; set => m_min = value; }
        public decimal Max { get => m_max; set => m_max = value; }
        public eOperation Condition { get => m_condition; set => m_condition = value; }
        /// <summary>
        /// The getter recreates the dictionary when it is null, even after the setter was given
        /// null, so readers never get null.
        /// </summary>
        public Dictionary<object, BaseDataGUIList> Actions
        {
            get
            {
                if (m_actions == null)
                    m_actions = new Dictionary<object, BaseDataGUIList>();
                return m_actions;
            }
            set
            {
                m_actions = value;
            }
        }

        /// <summary>
        /// A key's list is created the first time that key is used.
        /// </summary>
        public void Add(object type, VirtualObject_Item item)
        {
            if (!Actions.ContainsKey(type))
                Actions.Add(type, new BaseDataGUIList());

            Actions[type].Add(item, false);
        }

        /// <summary>
        /// Returns only 0 or -1, so the result tells equality but not ordering.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            SpecificData_Temperature other = obj as SpecificData_Temperature;

            if (other.Condition == Condition &&
                other.polling_time == polling_time &&
                other.Value == Value &&
                other.variable_id == variable_id &&
                DictionaryEquals(other.Actions, Actions))
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// The count check plus "every key of d1 is in d2" together prove the key sets match. For
        /// example, {A:[x]} against {A:[x], B:[]} fails at the count check.
        /// </summary>
        private bool DictionaryEquals(Dictionary<object, BaseDataGUIList> d1, Dictionary<object, BaseDataGUIList> d2)
        {
            if (d1.Count != d2.Count)
                return false;

            foreach (KeyValuePair<object, BaseDataGUIList> list in d1)
            {
                if (!d2.ContainsKey(list.Key))
                    return false;

                if (list.Value.CompareTo(d2[list.Key]) != 0)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A missing key gives false instead of throwing.
        /// </summary>
        public bool Contains(eOperation type, BaseDataGUI item)
        {
            if (!Actions.ContainsKey(type))
                return false;


            return Actions[type].Contains("Data", item);
        }

        /// <summary>
        /// Fills Value only while it is zero. With Value 0, RefreshValue(21) sets 21; with Value
        /// 17.5 it stays 17.5.
        /// </summary>
        public void RefreshValue(decimal value)
        {
            if (Value == 0)
                Value = value;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException when the type key is absent.
        /// </summary>
        public void Remove(eOperation type, BaseDataGUI item)
        {
            Actions[type].Remove(item);
        }

        /// <summary>
        /// Keys whose lists are empty do not count as triggers.
        /// </summary>
        public bool WithTrigger()
        {
            if (Actions.Count == 0)
                return false;

            foreach (KeyValuePair<object, BaseDataGUIList> list in Actions)
            {
                if (list.Value.Count != 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Clearing first keeps repeated calls from piling up items. Under OPERATOR_NONE the backup
        /// simply stays empty.
        /// </summary>
        public void BackUpActionSelected()
        {
            if (m_listBackupActions == null)
                m_listBackupActions = new BaseDataGUIList();

            m_listBackupActions.Clear();

            if (Condition == eOperation.OPERATOR_NONE)
                return;

            m_listBackupActions.AddRange(Actions[Condition], false);

            Actions[Condition].Clear();
        }

        /// <summary>
        /// Replaces rather than appends. A second call without a new backup leaves the condition's
        /// list empty, because the backup is cleared afterwards.
        /// </summary>
        public void RestoreActionSelected()
        {
            if (Condition != eOperation.OPERATOR_NONE)
            {
                if (!Actions.ContainsKey(Condition))
                    Actions.Add(Condition, new BaseDataGUIList());
                Actions[Condition].Clear();
                Actions[Condition].AddRange(m_listBackupActions, false);
            }

            m_listBackupActions.Clear();
        }

        /// <summary>
        /// Keeps only the given keys, adding an empty list for any that are missing. For example,
        /// Actions {A,B,C} and Clear(A,D) give {A, D:[]}.
        /// </summary>
        internal void Clear(params object[] keysExclude)
        {
            List<object> keysOfExclude = new List<object>(keysExclude);
            List<object> keysToDelete = new List<object>();

            foreach (var item in keysOfExclude)
            {
                if (!Actions.ContainsKey(item))
                    Actions.Add(item, new BaseDataGUIList());
            }

            foreach (var item in Actions)
            {
                if (!keysOfExclude.Contains(item.Key))
                    keysToDelete.Add(item.Key);
            }

            // Deletions wait until enumeration ends, because removing entries while enumerating a
            // Dictionary throws.
            foreach (var item in keysToDelete)
            {
                Actions.Remove(item);
            }
        }
    }
}
