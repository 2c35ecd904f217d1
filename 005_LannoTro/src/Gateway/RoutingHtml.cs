/*
 * Generates a routing page from the selected Index by pairing each placeholder in Tags with text
 * that TagsReplace builds from the matching section of that Index. Each section item, or each
 * child of a VirtualObject_Types group, is rendered through that section's sub-template with its
 * NAME and ROUTE_TO sub-tags filled. The rendered pieces are then joined one per line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LannoTro.Gateway.Base;
using ObvaRo.Enum;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.Gateway;
using ObvaRo.Json;

namespace LannoTro.Gateway
{
    public class RoutingHtml : TemplateBase
    {
        public override eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.Routing;
        }

        /// <summary>
        /// This is null when SelectedObject is not an Index, so TagsReplace needs an Index to be
        /// selected before it is read.
        /// </summary>
        private Index m_item
        {
            get { return SelectedObject as Index; }
        }

        public override Dictionary<object, string> Tags
        {
            get
            {
                // The dictionary is built on first read and then reused. Its keys are the same
                // section keys that TagsReplace adds, which is how each placeholder is matched to
                // its generated text.
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();
                    m_tags.Add(eSection.areas, "<!-- [AREAS_LIST] -->");
                    m_tags.Add(eSection.rooms, "<!-- [ROOMS_LIST] -->");
                }
                return m_tags;
            }
        }

        public override Dictionary<object, string> TagsReplace
        {
            get
            {
                Dictionary<object, string> r = base.TagsReplace;
                r.Add(eSection.areas, GetContents(m_item.Sections[eSection.areas], eTemplatesFile.Routing_Page_Areas));
                r.Add(eSection.rooms, GetContents(m_item.Sections[eSection.rooms], eTemplatesFile.Routing_Page_Rooms));
                return r;
            }
        }

        private string GetContents(IndexSection section, eTemplatesFile type)
        {
            Lines lst = new Lines();
            // The same sub-template renders every item of the section, so all areas share one
            // layout and all rooms share another.
            TemplateBase template = Templates[type];

            foreach (BaseDataGUI item in section.Items)
            {
                string Contents = string.Empty;
                // Groups are flattened only one level, so the children of a VirtualObject_Types
                // are rendered as they are, even if they are groups themselves.
                if (item is VirtualObject_Types)
                {
                    VirtualObject_Types vot = item as VirtualObject_Types;
                    foreach (BaseDataGUI item2 in vot.Items)
                    {
                        Contents = GetContents(template, item2);
                        lst.Add(Contents);
                    }
                }
                else
                {
                    Contents = GetContents(template, item);
                    lst.Add(Contents);
                }
            }

            return lst.JoinNewLine;
        }

        private string GetContents(TemplateBase template, BaseDataGUI item)
        {
            string r = template.GetContents(SubTags[eSubTag.NAME], GetNamePage(item.routeTo.ToString()), null);
            // This call receives the result of the first one, so ROUTE_TO is filled into text that
            // already has NAME set.
            r = template.GetContents(SubTags[eSubTag.ROUTE_TO], item.routeTo.ToString(), r);

            return r;
        }

        private string GetNamePage(string routeTo)
        {
            string r = routeTo;
            // For example, "my-room 2" loses its hyphen to become "myroom 2", and the loop below
            // turns the space into an underscore, giving "myroom_2".
            r = r.Replace("-", "").Trim();
            StringBuilder sb = new StringBuilder(r);
            for (int i = 0; i < sb.Length; i++)
            {
                if (!char.IsLetter(sb[i]) && !char.IsNumber(sb[i]))
                {
                    sb[i] = '_';
                }
            }

            return sb.ToString();
        }
    }
}
