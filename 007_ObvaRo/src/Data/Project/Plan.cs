/*
 * Models a plan that holds rooms. Equality needs matching base data and equal room lists, and the
 * plan can gather the modules of all its rooms into one list.
 */
using ObvaRo.Data.Base_Class;
using ObvaRo.Tools;
using System;
using ObvaRo.Interface;

namespace ObvaRo.Data.Project
{
    /*
     * Piano
     */

    [Serializable]
    public class Plan : BaseData
    {

        private MyBaseDataList<Room> m_items = new MyBaseDataList<Room>();
        public MyBaseDataList<Room> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        /// <summary>
        /// Returns 0 only when the base comparison passes and the room lists compare equal through
        /// AreListsEquals. A null or non-Plan obj gives -1.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
                return -1;

            Plan data = obj as Plan;
            if (data != null && SharedMethods.AreListsEquals<Room>(this.Items, data.Items, true))
                return 0;

            return -1;
        }

        /// <summary>
        /// Builds a new list on every read by appending each room's modules in room order. Adding
        /// or removing entries on the returned list leaves the rooms unchanged.
        /// </summary>
        public ModuleList Modules
        {
            get
            {
                ModuleList list = new ModuleList();

                foreach (Room item in Items)
                {
                    list.AddRange(item.Modules, false);
                }
                return list;
            }
        }

    }
}
