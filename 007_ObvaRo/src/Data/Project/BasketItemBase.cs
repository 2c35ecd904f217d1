/*
 * A basket item that reports zero size and no bytes. Subclasses override GetSize and
 * OnToByteArray, and the public ToByteArray only forwards to the override.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Interface;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class BasketItemBase : BaseData
    {
        public BasketItemBase()
        {
            Initialize();
        }

        public virtual int GetSize()
        {
            return 0;
        }


        public virtual void Initialize()
        {
        }

        protected virtual List<byte> OnToByteArray()
        {
            return new List<byte>();
        }

        public List<byte> ToByteArray()
        {
            return OnToByteArray();
        }
    }
}
