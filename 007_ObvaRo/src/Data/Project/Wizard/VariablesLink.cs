/*
 * Holds a collection of variable links. It can answer whether any used link of a direction exists,
 * select the links that apply to one channel, and create links for a list of variable codes bound
 * to a channel.
 */
using System;
using System.Xml.Serialization;
using ObvaRo.Tools;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project.Wizard
{
    [Serializable]
    public class VariablesLink: MyBaseDataList<VariableLink>, IComparable
    {

        /// <summary>
        /// With incoming true, this looks for a used link whose TagRef is a VariableCodeOutgoing;
        /// with false, it looks for a used link whose TagRef is anything else, including null.
        /// </summary>
        public bool HasItems(bool incoming)
        {

            foreach (VariableLink item in this)
            {

                if (incoming)
                {
                    if (item.TagRef is VariableCodeOutgoing) if (item.Used) return true;
                }
                else
                {
                    if (!(item.TagRef is VariableCodeOutgoing)) if (item.Used) return true;
                }


            }

            return false;

        }

        public BaseDataList GetElementsByChannel(IChannel channel, bool incoming)
        {

            BaseDataList list = new BaseDataList();

            foreach (VariableLink item in this)
            {

                // An incoming query drops outgoing codes, and an outgoing query drops
                // ProtocolVariableCodeIncoming codes.
                if (incoming && (item.TagRef is VariableCodeOutgoing)) continue;
                if (!incoming && (item.TagRef is ProtocolVariableCodeIncoming)) continue;

                if (item.IdChannel == channel.ID)
                {

                    // Among links on this channel, only one is kept for each IdAction. For
                    // example, two links with the same action on this channel add one entry.
                    if (list.ContainsEx("IdAction", item) == null) list.Add(item, true);

                }

                // Links for all channels are added once each. A link that the channel check has
                // already added is not added a second time.
                if (item.IsEveryone())
                {

                    if (!list.Contains(item)) list.Add(item, true);

                }

            }

            return list;

        }

        /// <summary>
        /// Existing links are kept. Each outgoing, incoming-data or incoming-no-data code gets a
        /// new link that copies its description and points at channelInfo, and items of other types
        /// are ignored.
        /// </summary>
        public void Initialize(BaseDataList list, BaseData channelInfo)
        {

            foreach (BaseData item in list)
            {

                if (item is VariableCodeOutgoing || item is VariableCodeIncomingData || item is VariableCodeIncomingNoData)
                {

                    VariableLink link = new VariableLink();
                    link.Desc = item.Desc;

                    link.IdRef = item.ID;
                    link.TagRef = item;

                    link.IdChannel = channelInfo.ID;
                    link.TagPhisical = channelInfo;

                    AddElement(link);

                }

            }

        }

        #region IComparable Members

        public int CompareTo(object obj)
        {

            VariablesLink other = obj as VariablesLink;

            if (SharedMethods.AreListsEquals(other, this, true)) return 0;

            return -1;

        }

        #endregion

    }

}
