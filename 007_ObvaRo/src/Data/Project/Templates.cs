/*
 * Collects Template objects, one per virtual object, and answers which template owns a channel ID.
 * Add(idR, idV, data) finds or creates the template for data and appends the ID pair to both of
 * its lists together, which keeps them aligned. Lookups by channel then delegate to that template.
 */
namespace ObvaRo.Data.Project
{
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Interface;
    using System;

    [Serializable]
    public class Templates : MyBaseDataList<Template>
    {
        public bool ContainsChannel(Guid id)
        {
            return (this.GetItemByChannelID(id, false) != null);
        }

        public void Add(Template item)
        {
            // Each added template gets this list as Owner before the base Add runs.
            item.setOwner(this);
            base.Add(item, true);
        }

        public void Add(Guid idR, Guid idV, ObjectVirtual data)
        {
            Template template = this[data];
            if (template == null)
            {
                template = new Template();
                template.Data = data;
                this.Add(template);
            }
            template.IdChannelsReal.Add(idR);
            template.IdChannelsVirtual.Add(idV);
        }

        public Template GetItemByChannelID(Guid id, bool isVirtual = false)
        {
            foreach (Template template in this)
            {
                // Whatever isVirtual is, the last two checks accept a match in either list. The
                // result is therefore always the first template, in list order, that holds id in
                // either list.
                if (template.IdChannelsReal.Contains(id) && !isVirtual)
                {
                    return template;
                }
                if (template.IdChannelsVirtual.Contains(id) && isVirtual)
                {
                    return template;
                }
                if (template.IdChannelsReal.Contains(id))
                {
                    return template;
                }
                if (template.IdChannelsVirtual.Contains(id))
                {
                    return template;
                }
            }
            return null;
        }

        public Template GetItemByData(ObjectVirtual data)
        {
            foreach (Template template in this)
            {
                // Matches on Data.ID, unlike the indexer below, which compares Data with ==.
                if (template.Data.ID == data.ID)
                {
                    return template;
                }
            }
            return null;
        }

        public int GetIndexImage(Guid id)
        {
            Template template = this.GetItemByChannelID(id, false);
            if (template == null)
            {
                return -1;
            }
            return template.GetIndexImage(id);
        }

        /// <summary>
        /// id has to be a real channel ID. The template is found through both lists, but
        /// Template.GetVariableLinkList searches only IdChannelsReal. Returns null when no template
        /// holds id.
        /// </summary>
        public BaseDataList GetVariableLinkList(Guid id, bool incoming)
        {
            Template template = this.GetItemByChannelID(id, false);
            if (template == null)
            {
                return null;
            }
            return template.GetVariableLinkList(id, incoming);
        }

        public Template this[ObjectVirtual value]
        {
            get
            {
                foreach (Template template in this)
                {
                    if (template.Data == value)
                    {
                        return template;
                    }
                }
                return null;
            }
        }
    }
}
