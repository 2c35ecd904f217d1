/*
 * Joins the items' ToString results with the separator; the empty first entry makes the text start
 * with the separator, and Trim removes only outer whitespace, so separator " " with items a, b
 * gives "a b".
 */
using System;
using System.Collections.Generic;

namespace ObvaRo.Data
{
    [Serializable]
    public class BaseDataList : Base_Class.MyBaseDataList<Base_Class.BaseData>
    {
        public string ToStringJoin(string separator)
        {
            List<string> add = new List<string>();

            foreach (var t in this)
            {
                add.Add(t.ToString());
            }

            add.Insert(0, string.Empty);
            var temp = string.Join(separator, add.ToArray()).Trim();
            return temp;
        }
    }
}
