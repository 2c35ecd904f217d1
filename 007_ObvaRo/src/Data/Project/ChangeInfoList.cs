/*
 * Records old and new values keyed by label index. Adding for an index that is already present
 * overwrites that entry's values in place; otherwise a new entry is appended. Removal is by label
 * index, and GetItems returns each entry's ToString in list order.
 */
using System;
using System.Collections.Generic;

namespace ObvaRo.Data.Project
{
    [System.Serializable]
    public class ChangeInfoList : List<ChangeInfo>
    {
        public void Add(int labelIndex, object oldValue, object newValue)
        {
            ChangeInfo item = new ChangeInfo();
            item.LabelIndex = labelIndex;
            foreach (ChangeInfo itemInfo in this)
            {
                if (itemInfo.LabelIndex == labelIndex)
                {
                    item = itemInfo;
                    break;
                }
            }
            item.OldValue = oldValue;
            item.NewValue = newValue;
            // A reused entry is already in the list, so only a freshly created entry gets
            // appended. This call resolves to List.Add, not this three-argument overload.
            if(!this.Contains(item))
                this.Add(item);
        }

        public void Remove(int labelIndex)
        {
            ChangeInfo itemRemove = null;
            foreach (ChangeInfo item in this)
            { 
                if(item.LabelIndex == labelIndex)
                {
                    itemRemove = item;
                    break;
                }
            }

            // An unknown label index leaves the list unchanged.
            if (itemRemove == null)
                return;
            
            this.Remove(itemRemove);
        }

        public List<string> GetItems()
        {
            List<string> values = new List<string>();
            foreach (ChangeInfo info in this)
                values.Add(info.ToString());
            return values;    
        }
    }
}
