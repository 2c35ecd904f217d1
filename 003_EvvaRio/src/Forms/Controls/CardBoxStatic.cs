using System;
using GooglePolymer.Controls;
using GooglePolymer.Data;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using EvvaRio.Data;
using EvvaRio.Forms.UserInterfaceWeb;

namespace EvvaRio.Forms.Controls
{
    /// <summary>
    /// One card of a section in the web-interface editor: the header (icon, name, rename and delete
    /// as the header rights allow), the items the card holds and, for scenarios, the button.
    /// A click on the items or the button opens FormCard, where objects are dropped on the card (for an object of
    /// the categories section, on its trigger).
    /// </summary>
    public class CardBoxStatic : GenericCard
    {
        private eSection m_section;
        private BaseDataGUIList m_list;
        private BaseDataGUI m_item;
        private ColorData m_colorData;
        private Info m_editItems;
        private Info m_editButton;

        public CardBoxStatic()
        {
            controlItems.Click += Card_Click;
            controlButton.Click += Card_Click;
            DeleteEvent = Card_Delete;
            TextChanged = Card_TextChanged;
        }

        /// <summary>
        /// Shows item, a card of list in section, in the colour of its image type.
        /// </summary>
        public void Set(eSection section, BaseDataGUIList list, BaseDataGUI item, ImageDataList images, ColorDataList colors,
            Info editHeader, Info editItems, Info editButton)
        {
            m_section = section;
            m_list = list;
            m_item = item;
            m_editItems = editItems;
            m_editButton = editButton;
            m_colorData = colors[item.ImageData.Type];

            BackColorHeader = m_colorData.Background;
            SetInfo(editHeader, editItems, editButton);
            DataSource = (PolymerElement)item;
            Icon = images.GetImage(item.IDImage);
            RefreshButton();
        }

        private void RefreshButton()
        {
            VirtualObject_Button button = m_item is VirtualObject_Base ? (m_item as VirtualObject_Base).ItemButton : null;
            controlButton.Visible = button != null;
            if (button != null) controlButton.Text = button.Desc;
        }

        private void Card_Click(object sender, EventArgs e)
        {
            // An object of the categories section is edited through its trigger (a sensor's thresholds and
            // actions); one without a trigger has nothing to set there.
            VirtualObject_Category category = m_item as VirtualObject_Category;
            SpecificData_Trigger trigger = category == null ? null : (category.SpecificData as SpecificData_Trigger) ?? (category.SpecificData2 as SpecificData_Trigger);
            if (category != null && trigger == null)
                return;
            using (FormCard form = new FormCard())
            {
                form.Initialize(m_section, m_list, m_item, m_colorData, m_editItems, m_editButton);
                form.SpecificData = trigger;
                form.ShowDialog(FindForm());
            }
            // The card shows what FormCard left in the item: its objects and the button text.
            DataSource = (PolymerElement)m_item;
            RefreshButton();
        }

        private void Card_Delete(object sender, EventArgs e)
        {
            m_list.Remove(m_item);
            RaiseEventSave();
        }

        private void Card_TextChanged(object sender, EventArgs e)
        {
            RaiseEventSave();
        }
    }
}
