/*
 * Pairs one template element with a channel. It shows the element's localized label read-only,
 * next to a combo that offers only the empty channels of the given list. The caller reads the
 * user's choice back with GetItem and the element's ID with GetID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Data.Base_Class;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Enum;
using MetroFramework;
using Priletix.Controls;
using ObvaRo.Delegate;

namespace EvvaRio.CustomControls
{
    public partial class TemplatePinCtrl : Priletix.Controls.UserControlRefreshable
    {
        public TemplatePinCtrl()
        {
            InitializeComponent();
        }

        private BaseDataList m_channelList;
        private BaseData m_element;

        public void Initialize(BaseData element, BaseDataList channelList, ObjectVirtual objVirtual, Image image = null)
        {
            m_channelList = channelList;
            m_element = element;
            txtDesc.Text = Global.Instance.LanguageManager.GetStringLanguage(objVirtual, element, channelList.IndexOf(element));
            var lista = GetFilterList(channelList);
            cbChannels.OverrideToString(ItemStringFormat);
            cbChannels.SetItems(lista);
            cbChannels.SetID(Guid.Empty);
            // The image box is shown only when an image is passed; it is assigned and tested in
            // one expression.
            pbImage.Visible = (pbImage.Image = image) != null;
        }

        /// <summary>
        /// Only channels that are still empty are kept, so the combo offers just unassigned
        /// channels. Each item is cast to IChannel.
        /// </summary>
        private BaseDataList GetFilterList(BaseDataList channelList)
        {
            BaseDataList filter = new BaseDataList();
            IChannel channel;
            foreach (var item in channelList)
            {
                channel = item as IChannel;
                if (channel.IsEmpty())
                {
                    filter.Add(item, false);
                }
            }
            return filter;
        }

        /// <summary>
        /// A selection can be a ComboBoxItem carrying the channel in its Tag or the channel itself;
        /// any other object yields null.
        /// </summary>
        public IChannel GetItem()
        {
            var itemSelect = cbChannels.SelectedItem;
            if (itemSelect is ComboBoxItem)
            {
                return (itemSelect as ComboBoxItem).Tag as IChannel;
            }
            else return cbChannels.SelectedItem as IChannel;
        }

        public Guid GetID()
        {
            return m_element.ID;
        }

        /// <summary>
        /// For example, an empty physical channel on pin 3 shows as the localized Empty label
        /// followed by " - 3".
        /// </summary>
        public string ItemStringFormat(BaseData data)
        {
            IChannel channel = data as IChannel;
            string text = channel.IsEmpty() ? DefineLabels.GetValue(ID_Label.Empty) : channel.Desc;
            if (channel is Physical)
                text = string.Format("{0} - {1}", text, (channel as Physical).Pin);
            return text;
        }
    }
}
