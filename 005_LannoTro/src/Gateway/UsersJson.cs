/*
 * Builds the Users gateway file by replacing LIST with one Users_Element block per user in
 * SelectedObject. Each block is made by chained GetContents calls, each taking the previous
 * result. They fill identity, password, active flag, creation time, contacts, measure units,
 * language, date and time formats and first week day.
 */
using System;
using LannoTro.Gateway.Base;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using System.Collections.Generic;
using ObvaRo.Json;
using ObvaRo.Data.Base_Class;
using static ObvaRo.Enum.Tables;
using ObvaRo.Data.Gateway;

namespace LannoTro.Gateway
{
    public class UsersJson : TemplateBase
    {
        public override eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.Users;
        }

        /// <summary>
        /// This is null when SelectedObject is not a Users collection.
        /// </summary>
        Users Users { get { return (SelectedObject as Users); } }

        /// <summary>
        /// The dictionary is built once and cached in m_tags, with LIST mapped to an empty marker
        /// string.
        /// </summary>
        public override Dictionary<object, string> Tags
        {
            get
            {
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();

                    m_tags.Add(eSubTag.LIST, String.Empty);
                }

                return m_tags;
            }
        }

        public override Dictionary<object, string> TagsReplace
        {
            get
            {
                Dictionary<object, string> outCollection = base.TagsReplace;

                outCollection.Add(eSubTag.LIST, GetList(Users));

                return outCollection;
            }
        }

        private string GetList(Users list)
        {
            TemplateBase element = Templates[eTemplatesFile.Users_Element];
            Lines lines = new Lines();

            string item;
            foreach (User user in list)
            {
                // This first call works on the template text. The ID field takes the user's
                // UserName, and the description goes into NAME.
                item = element.GetContents(SubTags[eSubTag.ID], user.UserName);
                item = element.GetContents(SubTags[eSubTag.NAME], user.Desc, item);
                item = element.GetContents(SubTags[eSubTag.PASSWORD], user.Password, item);
                item = element.GetContents(SubTags[eSubTag.ACTIVE], user.Active, item);
                item = element.GetContents(SubTags[eSubTag.DATE_TIME_UNIX], user.Created, item);

                item = element.GetContents(SubTags[eSubTag.EMAIL], user.Contacts.Email, item);
                item = element.GetContents(SubTags[eSubTag.MOBILE], user.Contacts.Mobile, item);

                item = element.GetContents(SubTags[eSubTag.UNIT_TEMP], user.MeasuresFormats.Temperature, item);
                item = element.GetContents(SubTags[eSubTag.UNIT_CURRENT], user.MeasuresFormats.Current, item);
                item = element.GetContents(SubTags[eSubTag.UNIT_LUMIN], user.MeasuresFormats.Luminosity, item);

                // The language is written as its enum text in lower case.
                item = element.GetContents(SubTags[eSubTag.LANG], user.Language.ToString().ToLower(), item);
                // Date and time formats are written as the DescriptionExtra of the matching define
                // entry, not as the stored format value.
                item = element.GetContents(SubTags[eSubTag.FORMAT_DATE], FormatDateDefine.GetItem(user.DateTimeFormats.Date).DescriptionExtra, item);
                item = element.GetContents(SubTags[eSubTag.FORMAT_TIME], FormatTimeDefine.GetItem(user.DateTimeFormats.Time).DescriptionExtra, item);

                item = element.GetContents(SubTags[eSubTag.FORMAT_FWD], user.DateTimeFormats.FirstWeekDay.ToString(), item);

                lines.Add(item);
            }

            return lines.JoinList;
        }
    }
}
