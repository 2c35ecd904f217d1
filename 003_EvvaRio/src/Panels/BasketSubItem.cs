/*
 * Edits the items of a BasketTime through a ListBox and add/delete buttons. SetElement binds the
 * basket and fills the list through UpDateElements. That method rebuilds the list with m_manual
 * set, so selection changes made in code raise nothing. The user's selections and deletions reach
 * listeners through ValueChanged. Delete removes by list index, which matches the index in
 * Element.Items because the list is filled from Items in the same order.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using ObvaRo.Data.Project;

namespace EvvaRio.Panels
{
    /// <summary>
    /// The steps of a time basket, kept in percentage order, with buttons to add and delete a step.
    /// ValueChanged is raised with the selected step as sender (null when none is left selected).
    /// </summary>
    public class BasketSubItem : MetroUserControl
    {
        private ListBox lbItems;
        private MetroButton btAdd;
        private MetroButton btDelete;
        /// <summary>
        /// True while the list is rebuilt in code, so SelectedIndexChanged neither updates Delete
        /// nor raises ValueChanged.
        /// </summary>
        private bool m_manual;

        public event EventHandler ValueChanged;

        public BasketSubItem()
        {
            lbItems = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            btAdd = new MetroButton { Text = "+", Dock = DockStyle.Top, Height = 25 };
            btDelete = new MetroButton { Text = "-", Dock = DockStyle.Top, Height = 25 };
            Panel pnlButtons = new Panel { Dock = DockStyle.Right, Width = 28 };
            // Docking runs from the last-added control backwards, so btAdd takes the top edge
            // first and "+" sits above "-".
            pnlButtons.Controls.Add(btDelete);
            pnlButtons.Controls.Add(btAdd);
            // pnlButtons is added last, so it docks to the right first and the Fill list takes
            // only the space left over.
            Controls.Add(lbItems);
            Controls.Add(pnlButtons);

            lbItems.SelectedIndexChanged += lbItems_SelectedIndexChanged;
            btAdd.Click += btAdd_Click;
            btDelete.Click += btDelete_Click;
        }

        public BasketTime Element { get; set; }

        public void SetElement(BasketTime element)
        {
            Element = element;
            UpDateElements(true);
        }

        /// <summary>
        /// Fills the list again from the basket; with sort the steps are first put in percentage
        /// order. The selected step stays selected.
        /// </summary>
        public void UpDateElements(bool sort)
        {
            // The selection is kept by reference, so after the clear and sort the same object is
            // selected again, wherever sorting has moved it.
            object selected = lbItems.SelectedItem;
            m_manual = true;
            lbItems.Items.Clear();
            if (Element != null)
            {
                if (sort) Element.Items.Sort(BasketItemTime.DelegateSort);
                foreach (BasketItemBase item in Element.Items)
                    lbItems.Items.Add(item);
            }
            if (selected != null && lbItems.Items.Contains(selected)) lbItems.SelectedItem = selected;
            m_manual = false;
            // Recomputed here because the guarded handler skips it during the rebuild; Delete is
            // enabled only if the basket allows deleting at the selected index.
            btDelete.Enabled = Element != null && lbItems.SelectedIndex >= 0 && Element.CanDelete(lbItems.SelectedIndex);
        }

        private void OnValueChanged(object item)
        {
            if (ValueChanged != null) ValueChanged(item, EventArgs.Empty);
        }

        private void lbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            btDelete.Enabled = Element != null && lbItems.SelectedIndex >= 0 && Element.CanDelete(lbItems.SelectedIndex);
            OnValueChanged(lbItems.SelectedItem);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (Element == null) return;
            BasketItemBase item = Element.GetNewElement();
            Element.Items.Add(item);
            UpDateElements(true);
            // m_manual is already false here, so this selection fires SelectedIndexChanged, and
            // adding raises ValueChanged with the new item.
            lbItems.SelectedItem = item;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            int index = lbItems.SelectedIndex;
            if (Element == null || index < 0 || !Element.CanDelete(index)) return;
            Element.Items.RemoveAt(index);
            // A removal keeps the order, so no sort is needed. The removed item can't be selected
            // again, which leaves no selection and Delete disabled, so listeners are told
            // explicitly with null.
            UpDateElements(false);
            OnValueChanged(null);
        }
    }
}
