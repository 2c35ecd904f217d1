/*
 * Links one virtual object to pairs of real and virtual channel IDs, kept in two parallel lists
 * where IdChannelsReal[i] belongs with IdChannelsVirtual[i]. Lookups translate between the two by
 * shared index and resolve virtual channels through Data. Variable links come from
 * Data.VariablesLink by channel. The owning Templates list is set through setOwner and isn't
 * serialized.
 */
namespace ObvaRo.Data.Project
{
    using ObvaRo.Tools;
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Interface;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class Template : BaseData, IComparable
    {
        private ObjectVirtual m_data;
        private bool m_isVirtual;
        [NonSerialized]
        private Templates m_owner;
        private List<Guid> m_idChannelsReal = new List<Guid>();
        private List<Guid> m_idChannelsVirtual = new List<Guid>();

        protected override object[] GetArray()
        {
            return new object[] { this.ToString() };
        }

        public IChannel GetChannelVirtual(Guid id)
        {
            // Uses the real ID's position to pick the matching virtual channel. An ID not in
            // IdChannelsReal gives index -1, and the list indexer throws
            // ArgumentOutOfRangeException.
            int index = this.IdChannelsReal.IndexOf(id);
            return this.ChannelsVirtual[index];
        }

        public Guid GetChannelID(Guid id)
        {
            // The reverse mapping, from a virtual ID to the real ID at the same index, with the
            // same exception when the ID is absent.
            int index = this.IdChannelsVirtual.IndexOf(id);
            return this.IdChannelsReal[index];
        }

        public BaseDataList GetCustomizations()
        {
            return this.Data.GetCustomizations();
        }

        public int GetIndexImage(Guid id)
        {
            // Returns -1 when id isn't a real channel of this template.
            return this.IdChannelsReal.IndexOf(id);
        }

        public string GetNames(List<IChannel> list)
        {
            List<string> list2 = new List<string>();
            foreach (IChannel channel in list)
            {
                list2.Add(channel.Desc);
            }
            // Descriptions are joined with a bare comma and no space; an empty list gives an empty
            // string.
            return string.Join(",", list2.ToArray());
        }

        public override Dictionary<object, object> GetPropertyGrid()
        {
            return this.Data.GetPropertyGrid();
        }

        public BaseDataList GetVariableLinkList(bool incoming)
        {
            BaseDataList list = new BaseDataList();
            // A virtual template also takes every link in the VariablesLink base list before the
            // per-channel links are appended.
            if (this.IsVirtual)
            {
                list.AddRange(this.Data.VariablesLink.GetBaseList(), false);
            }
            // Each real ID is mapped to its virtual channel, and links are gathered per channel in
            // the given direction. ChannelsVirtual is rebuilt on every GetChannelVirtual call.
            foreach (Guid guid in this.IdChannelsReal)
            {
                list.AddRange(this.Data.VariablesLink.GetElementsByChannel(this.GetChannelVirtual(guid), incoming), false);
            }
            return list;
        }

        public BaseDataList GetVariableLinkList(Guid id, bool incoming)
        {
            return this.Data.VariablesLink.GetElementsByChannel(this.GetChannelVirtual(id), incoming);
        }

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }
            Template template = obj as Template;
            // Beyond the base comparison, both ID lists and Data must match; any difference gives
            // -1, never an ordering.
            if (!SharedMethods.AreListsEquals<Guid>(template.IdChannelsReal, this.IdChannelsReal, true))
            {
                return -1;
            }
            if (!SharedMethods.AreListsEquals<Guid>(template.IdChannelsVirtual, this.IdChannelsVirtual, true))
            {
                return -1;
            }
            if (template.Data.CompareTo(this.Data) != 0)
            {
                return -1;
            }
            return 0;
        }

        internal void setOwner(Templates owner)
        {
            this.m_owner = owner;
        }

        public override string ToString()
        {
            // For example, Data with two channel pairs prints as "Data: <Data> | CH_Real : 2 |
            // CH_Virtual : 2".
            return string.Format("Data: {0} | CH_Real : {1} | CH_Virtual : {2}", this.Data, this.IdChannelsReal.Count, this.IdChannelsVirtual.Count);
        }

        public ObjectVirtual Data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                this.m_data = value;
            }
        }

        public List<Guid> IdChannelsReal
        {
            get
            {
                return this.m_idChannelsReal;
            }
            set
            {
                this.m_idChannelsReal = value;
            }
        }

        public List<Guid> IdChannelsVirtual
        {
            get
            {
                return this.m_idChannelsVirtual;
            }
            set
            {
                this.m_idChannelsVirtual = value;
            }
        }

        public bool IsVirtual
        {
            get
            {
                return this.m_isVirtual;
            }
            set
            {
                this.m_isVirtual = value;
            }
        }

        public List<IChannel> ChannelsVirtual
        {
            get
            {
                // Built anew on each read, with one entry per virtual ID in order, so index i
                // matches IdChannelsReal[i].
                List<IChannel> list = new List<IChannel>();
                foreach (Guid guid in this.IdChannelsVirtual)
                {
                    list.Add(this.Data.GetChannelByID(guid));
                }
                return list;
            }
        }

        public Templates Owner
        {
            get
            {
                return this.m_owner;
            }
        }
    }
}
