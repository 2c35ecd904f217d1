/*
 * A GUI element that holds a list of child elements and an optional button element. Its DescExtra
 * and button_text come from the owner and the button when those exist. Its comparison extends the
 * GUI comparison with the button and the child list. ResetSubItemOwner detaches the children that
 * name this element as their owner.
 */
using System;
using System.Drawing.Design;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Base : BaseDataGUI, IBaseDataGUIItems
    {
        public override string DescExtra
        {
            get
            {
                // While Owner is a BaseDataGUI, the owner's Desc is returned, and a value set here
                // stays hidden until Owner changes.
                if (Owner is BaseDataGUI)
                {
                    return (Owner as BaseDataGUI).Desc;
                }
                return base.DescExtra;
            }
            set
            {
                base.DescExtra = value; 
            }
        }

        /// <summary>
        /// Starts as an empty list, so Items is non-null unless null is assigned.
        /// </summary>
        private BaseDataGUIList m_items = new BaseDataGUIList();
        /// <summary>
        /// Ritorna la lista dei sotto_elementi
        /// </summary>
        public BaseDataGUIList Items 
        {
            get { return m_items; }
            set { m_items = value; }
        }
        private VirtualObject_Button m_itemButton = null;
        /// <summary>
        /// Ritorna l'oggetto Button che rappresenza questo elemento
        /// </summary>
        public VirtualObject_Button ItemButton
        {
            get { return m_itemButton; }
            set { m_itemButton = value; }
        }

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0) { return -1; }
            VirtualObject_Base bgu = obj as VirtualObject_Base;
            // The buttons are compared only when both are present; if just one side has a button,
            // that does not count as a difference.
            if (bgu.ItemButton != null && this.ItemButton != null &&
                bgu.ItemButton.CompareTo(ItemButton) != 0)
            {
                return -1;
            }
            if (OnCompareToItems(obj) == 0) { return 0; }
            return -1;
        }

        protected virtual int OnCompareToItems(object obj)
        {
            VirtualObject_Base bgu = obj as VirtualObject_Base;
            // The child lists are compared with BaseDataGUIList.CompareTo, where 0 means a match.
            if (bgu.Items.CompareTo(Items) == 0) { return 0; }
            return -1;
        }

        public override object button_text 
        {
            get
            {
                // Falls back to Desc when there is no button or the button's Desc is empty. The
                // setter stores into the base field, which this getter does not read.
                if (this.ItemButton != null && !String.IsNullOrEmpty(this.ItemButton.Desc))
                {
                    return this.ItemButton.Desc;
                }
                return this.Desc;
            }
            set
            {
                base.button_text = value;
            }
        }
        /// <summary>
        /// Ritorna il nameID dell'elemento in base al DESC
        /// </summary>
        public object GetNameId()
        {
            // For example, "Main Menu" becomes "main_menu". Spaces are replaced before Trim runs,
            // so leading or trailing spaces become underscores.
            string name = Desc.Replace(' ', '_').Trim().ToLower();
            return name;
        }

        public virtual object GetOperator()
        {
            return string.Empty;
        }

        public virtual object GetDataRead()
        {
            return 0;
        }
        public void ResetSubItemOwner()
        {
            foreach (BaseDataGUI item in Items)
            {
                // Owner is typed as object, so this is a reference comparison. Children owned by
                // another element keep their owner.
                if (item.Owner == this)
                {
                    item.Owner = null;
                }
            }
        }
    }
}
