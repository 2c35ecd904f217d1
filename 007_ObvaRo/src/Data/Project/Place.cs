/*
 * Groups a collection of plans under one place and gathers their modules. Two places are equal
 * when the base comparison matches and their plan lists are equal.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class Place : BaseData
    {
        private MyBaseDataList<Plan> m_items = new MyBaseDataList<Plan>();

        /// <summary>
        /// Raccolta di Plans
        /// </summary>
        public MyBaseDataList<Plan> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        /// <summary>
        /// Override metodo CompareTo generale 
        /// </summary>
        /// <param name="obj">Eventuale controllo aggiuntivo</param>
        /// <returns></returns>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            Place item = obj as Place;

            // The as cast gives null when obj is not a Place, and that case also yields -1.
            if (item != null && ObvaRo.Tools.SharedMethods.AreListsEquals(Items, item.Items, true))
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Modulo presenti nel place
        /// </summary>
        public ModuleList Modules
        {
            get
            {
                // A new list is built on each read, so editing it does not change any plan;
                // modules are appended in plan order, e.g. two plans with 2 and 3 modules give 5
                // entries.
                ModuleList modules = new ModuleList();

                foreach (var item in Items)
                {
                    modules.AddRange(item.Modules, false);
                }

                return modules;
            }
        }
    }
}
