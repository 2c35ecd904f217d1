/*
 * Checks whether every value in a list fits the inclusive GetMin to GetMax range of a variable.
 */
using System.Collections.Generic;
using ObvaRo.Data;

namespace ObvaRo.Tools
{
    public class Compatible
    {
        public static bool IsCompatible(VariableCode variable, List<int> valueList)
        {
            // An empty list passes even when variable is null.
            if (valueList.Count == 0)
            {
                return true;
            }
            if (variable == null)
            {
                return false;
            }
            var min = variable.GetMin();
            var max = variable.GetMax();
            foreach (var item in valueList)
            {
                if (item < min || item > max)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
