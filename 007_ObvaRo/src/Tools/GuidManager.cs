using System;
using System.Collections.Generic;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Tools
{
    /// <summary>
    /// Map from ID to data item; entries added by ID alone hold null.
    /// </summary>
    public class GuidManager : Dictionary<Guid, BaseData>
    {
        /// <summary>
        /// Aggiunge un elemento se non presente
        /// </summary>
        /// <param name="item"></param>
        public void Add(BaseData item)
        {
            // Duplicates are ignored and the first entry is kept.
            if (ContainsKey(item.ID))
            {
                return;
            }

            base.Add(item.ID, item);
        }

        /// <summary>
        /// Aggiunge un id se non presente
        /// </summary>
        /// <param name="item"></param>
        public void Add(Guid item)
        {
            if (ContainsKey(item))
            {
                return;
            }

            // The null value is a placeholder; a later Add of an item with the same ID does not
            // replace it.
            base.Add(item, null);
        }

        /// <summary>
        /// Aggiunge una raccolta di id
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<Guid> collection)
        {
            foreach (Guid item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Aggiunge una raccolta di elementi
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<BaseData> collection)
        {
            foreach (BaseData item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Aggiunge una lista di elementi
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(BaseDataList collection)
        {
            foreach (BaseData item in collection)
            {
                Add(item);
            }
        }
    }
}
