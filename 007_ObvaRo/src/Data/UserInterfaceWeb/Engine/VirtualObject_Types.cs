/*
 * A GUI node that groups child items under a category object. Its description falls back to the
 * CategoriesDefine entry for Category when it has no text of its own. RefreshOwner points the
 * Owner of each direct child at this node, while ResetSubItemOwner clears only the children that
 * point here and recurses into VirtualObject_Base children. OnCompareTo requires matching base
 * data and an Items list that Equals this one.
 */
using System;

using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;


namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Types : BaseDataGUI, IBaseDataGUIItems
    {
        #region Members

        private BaseDataGUIList m_items = new BaseDataGUIList();
        private object m_category;

        #endregion Members

        #region Properties

        public override string Desc
        {
            get
            {
                // An empty description of its own, for example after setting "", still triggers
                // the fallback, provided Category is not null.
                if (string.IsNullOrEmpty(base.Desc) && Category != null)
                    return CategoriesDefine.GetItem(Category).Description;

                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }

        public object Category
        {
            get { return m_category; }
            set { m_category = value; }
        }

        #endregion Properties

        #region IBaseDataGUIItems Members

        public BaseDataGUIList Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        #endregion IBaseDataGUIItems Members

        #region Methods

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
                return -1;

            VirtualObject_Types item = obj as VirtualObject_Types;

            if (item.Items.Equals(Items))
                return 0;

            return -1;
        }

        /// <summary>
        /// Children owned by another node keep their Owner, but the recursion into
        /// VirtualObject_Base children runs whoever owned them.
        /// </summary>
        public void ResetSubItemOwner()
        {
            foreach (BaseDataGUI item in Items)
            {
                if (item.Owner == this)
                    item.Owner = null;

                if (item is VirtualObject_Base)
                    (item as VirtualObject_Base).ResetSubItemOwner();
            }
        }

        /// <summary>
        /// Only direct children are re-owned; deeper levels are not visited here.
        /// </summary>
        public override void RefreshOwner()
        {
            foreach (BaseDataGUI item in Items)
            {
                item.Owner = this;
            }
        }

        #endregion Methods
    }
}
