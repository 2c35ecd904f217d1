/*
 * Finds patterns of a given type in a base-data list. Every element is cast to IPattern while
 * iterating, so every element must implement it.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace ObvaRo.Interface
{
    public class PatternManager
    {

        /// <summary>
        /// Returns the first pattern of the requested type, or null when none matches.
        /// </summary>
        public static IPattern GetType(ePatternType type, MyBaseDataList<BaseData> list)
        {

            foreach (IPattern item in list)
            {

                if (item.Type == type) return item;

            }

            return null;

        }

        /// <summary>
        /// Collects every matching pattern in list order and casts each one to T, so T must be a
        /// type that every match can be cast to.
        /// </summary>
        public static List<T> GetTypeList<T>(ePatternType type, MyBaseDataList<BaseData> list)
        {

            List<T> list2 = new List<T>();

            foreach (IPattern item in list)
            {

                if (item.Type == type) list2.Add((T)item);

            }

            return list2;

        }

    }

}
