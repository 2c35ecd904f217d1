/*
 * Holds a typed list of basket items and reduces it to a size and a byte stream by summing each
 * item's GetSize and appending each item's ToByteArray, in list order. The constructor calls the
 * virtual Initialize, so a subclass can seed Type and Items before anything else runs.
 * GetNewElement and CanDelete let an editor add and remove items through overrides. Two baskets
 * are equal when their base parts, their Type and their item lists all match.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class Basket : ObvaRo.Data.Base_Class.BaseDataWithModule
    {
        private eBasket m_type = ObvaRo.Enum.eBasket.Base;
        private List<Project.BasketItemBase> m_items = new List<Project.BasketItemBase>();
      
        public Basket()
        {
            // A virtual call from the base constructor runs the subclass override before the
            // subclass constructor body. m_items is already allocated here because field
            // initializers run before any constructor body.
            Initialize();
        }

        public virtual void Initialize()
        {
        }

        public virtual int GetSize()
        {
            int size = 0;
            foreach (BasketItemBase item in Items)
                size += item.GetSize();
            return size;
        }

        public eBasket Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public List<Project.BasketItemBase> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        #region IBaseData Members

        protected override object[] GetArray()
        {
            return new object[]
            {
                Desc,
                Type
            };
        }

        protected override int  OnCompareTo(object obj)
        {
            // Only a base result of -1 ends the comparison early. The cast below relies on the
            // base check having dealt with a foreign obj.
            if (base.OnCompareTo(obj) == -1)
                return -1;

            Basket basket = obj as Basket;
            if (basket.Type == Type 
                && ObvaRo.Tools.SharedMethods.AreListsEquals(basket.Items, Items, true))
                return 0;
            return -1;
        }
        #endregion

        public List<byte> ToByteArray()
        {
            List<byte> value = new List<byte>();

            foreach (BasketItemBase basketItem in Items)
                value.AddRange(basketItem.ToByteArray());

            return value;
        }

        public virtual BasketItemBase GetNewElement()
        {
            return new BasketItemBase();
        }

        /// <summary>
        /// An item can be deleted unless the list holds exactly two items or it is the last one.
        /// With three items, index 2 gives false and index 1 gives true. With two items, every
        /// index gives false.
        /// </summary>
        public virtual bool CanDelete(int index)
        {
            if (this.Items.Count == 2)
                return false;

            if (this.Items.Count - 1 == index)
                return false;
            
            return true;
        }
    }
}
