/*
 * A BaseDataImage list with an image indexer by id. Reading an unknown id gives null, and writing
 * to an unknown id is ignored, so the indexer never adds entries.
 */
using System;
using ObvaRo.Data;
using System.Collections.Generic;
using ObvaRo.Base_Class;
using System.Drawing;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Dictionary
{
    [Serializable]
    public class DictionaryGuidImage : MyBaseDataList<BaseDataImage>
    {
        public Image this[Guid id]
        {
            get
            {
                if (Contains(id))
                    return GetElementByID(id).Image;
                return null;
            }
            set
            {
                if (!Contains(id))
                    return;
                var dati= GetElementByID(id);
                dati.Image = value;
            }
        }
    }
}
