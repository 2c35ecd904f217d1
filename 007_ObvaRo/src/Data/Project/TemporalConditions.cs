/*
 * Serializable list of TemporalCondition items, adding nothing beyond its base list.
 */
using System;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class TemporalConditions : MyBaseDataList<TemporalCondition>
    {
        public TemporalConditions()
        {        
        }
    }
}
