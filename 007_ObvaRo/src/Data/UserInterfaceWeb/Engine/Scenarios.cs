/*
 * Collects every item of an index's scenarios section into its own list.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;
using ObvaRo.Enum;
using ObvaRo.Data.UserInterfaceWeb;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class Scenarios : IComparable
    {
        private BaseDataGUIList m_items = new BaseDataGUIList();
        public BaseDataGUIList Items
        {
            get { return m_items; }
            set { m_items = value; }
        }
        /// <summary>
        /// Always returns 0, so any two Scenarios objects compare as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            return 0;
        }
        /// <summary>
        /// Replaces Items with a fresh list on each call, so earlier results are dropped. It
        /// returns this object so callers can chain the call.
        /// </summary>
        public Scenarios Compile(Index data)
        {
            Items = new BaseDataGUIList();

         

                BaseDataGUIList list = data.Sections[eSection.scenarios].GetAllItems(eRequest.all, eMethod.None, null);
                Items.AddRange(list, false);
            
            
            return this;
        }
    }

}
