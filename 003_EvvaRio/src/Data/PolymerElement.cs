/*
 * Adapts a BaseDataGUI item to the IPolymerElement interface, exposing its text, enabled state,
 * image and child list. GetItems wraps each child of an item that implements IBaseDataGUIItems and
 * records that item as the child's parent. This lets Delete later remove the child from that list.
 * Add appends to the wrapped item's own list. Items without IBaseDataGUIItems take no children and
 * list none.
 */
using System.Collections.Generic;
using System.Drawing;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.UserInterfaceWeb;
using GooglePolymer.Interface;

namespace EvvaRio.Data
{
    public class PolymerElement : IPolymerElement
    {
        private BaseDataGUI m_value = default(BaseDataGUI);
        // The item whose Items list this wrapper was taken from by GetItems, if any.
        private BaseDataGUI m_parent;

        public BaseDataGUI Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Each conversion builds a new wrapper with no parent, so two conversions of the same item
        /// give distinct objects.
        /// </summary>
        public static implicit operator PolymerElement(BaseDataGUI value)
        {
            return new PolymerElement {m_value = value};
        }

        #region IPolymerElement

        public object Tag
        {
            get { return m_value; }
        }

        public void Add(IPolymerElement item)
        {
            if (m_value is IBaseDataGUIItems)
            {
                var list = (m_value as IBaseDataGUIItems).Items;
                // A wrapper whose Tag is not a BaseDataGUI is passed on as null; nothing is added
                // when the wrapped item has no Items list.
                list.Add(item.Tag as BaseDataGUI, true);
            }
        }

        public void Delete()
        {
            if (m_parent is IBaseDataGUIItems)
            {
                var list = (m_parent as IBaseDataGUIItems).Items;
                // Removes the wrapped item from the Items list of the item that listed it; a
                // wrapper not taken from GetItems has no such list and deletes nothing.
                list.Remove(Tag as BaseDataGUI);
            }
        }

        public string Name
        {
            get { return m_value.GetDescription(); }
            set { m_value.Desc = value; }
        }

        public string Description
        {
            get
            {
                // The setter writes DescExtra in every case, so for a sub-item the value read back
                // comes from description instead.
                if (Value.IsSubItem)
                    return m_value.description.ToString();
                return m_value.DescExtra;
            }
            set { m_value.DescExtra = value; }
        }

        public bool Enable
        {
            get { return m_value.Enable; }
            set { m_value.Enable = value; }
        }

        public Image Icon
        {
            get { return m_value.Image; }
        }

        public IList<IPolymerElement> GetItems()
        {
            var result = new List<IPolymerElement>();
            // An item without a list yields an empty list, never null.
            if (m_value is IBaseDataGUIItems)
            {
                var list = (m_value as IBaseDataGUIItems).Items;
                foreach (BaseDataGUI element in list)
                {
                    PolymerElement value = element;
                    // Records the listing item so Delete on this wrapper can find the list to
                    // remove it from.
                    value.m_parent = m_value;
                    result.Add(value);
                }
            }

            return result;
        }

        #endregion
    }
}
