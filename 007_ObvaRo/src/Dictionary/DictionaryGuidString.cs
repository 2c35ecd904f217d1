/*
 * A BaseDataList that can tell whether any item's Desc equals the given string, using an ordinal
 * linear scan.
 */
using System;
using ObvaRo.Data;
using System.Collections.Generic;  
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Dictionary
{
    [Serializable]
    public class DictionaryGuidString : BaseDataList
    {
        public bool ContainsValue(string value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Desc == value)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
