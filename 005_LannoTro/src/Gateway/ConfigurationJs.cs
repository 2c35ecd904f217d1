/*
 * Supplies the values for the gateway configuration template. Tags declares six sub-tags with
 * empty placeholders. TagsReplace extends the base replacement table with a value for each of
 * them, all read from the dictionary passed in as SelectedObject under
 * UserInterfaceManager.eExtraInfo keys. That dictionary must contain all six keys: a missing key
 * throws KeyNotFoundException. If SelectedObject is not a Dictionary<object, object>, ExtraInfo is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataSourceChange.Data;
using DataSourceChange.Interface;

using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.Gateway;
using ObvaRo.Enum;
using ObvaRo.Tools;

using LannoTro.Base;
using LannoTro.Setting;
using LannoTro.Data;
using LannoTro.Gateway.Base;

using Language.Data;

namespace LannoTro.Gateway
{
    public class ConfigurationJs : TemplateBase
    {
        public override eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.Configuration;
        }

        private Dictionary<object, object> ExtraInfo
        {
            get
            {
                return SelectedObject as Dictionary<object, object>;
            }
        }

        /// <summary>
        /// Built once and cached in m_tags; later reads return the same dictionary.
        /// </summary>
        public override Dictionary<object, string> Tags
        {
            get
            {
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();

                    m_tags.Add(eSubTag.LANG, string.Empty);
                    m_tags.Add(eSubTag.TYPE, string.Empty);
                    m_tags.Add(eSubTag.VOLTAGE, string.Empty);
                    m_tags.Add(eSubTag.TIME_ZONE, string.Empty);
                    m_tags.Add(eSubTag.BOOL_NTP, string.Empty);
                    m_tags.Add(eSubTag.GAP, string.Empty);
                }

                return m_tags;
            }
        }

        public override Dictionary<object, string> TagsReplace
        {
            get
            {
                // Entries are added to the dictionary returned by base.TagsReplace, so Add throws
                // ArgumentException for any key the base table already holds.
                Dictionary<object, string> dictionary = base.TagsReplace;

                dictionary.Add(eSubTag.LANG, GetLanguageDefault());
                dictionary.Add(eSubTag.TYPE, GetAuthenticationMode());
                dictionary.Add(eSubTag.VOLTAGE, GetVoltage());
                dictionary.Add(eSubTag.TIME_ZONE, GetTimeZone());
                dictionary.Add(eSubTag.BOOL_NTP, GetNTP());
                dictionary.Add(eSubTag.GAP, GetGAP());

                return dictionary;
            }
        }

        private string GetLanguageDefault()
        {
            // The stored value is unboxed as eLanguage, so it must be that enum or its underlying
            // type; any other type throws InvalidCastException.
            eLanguage languageDefault = (eLanguage)ExtraInfo[UserInterfaceManager.eExtraInfo.LanguageDefault];

            LanguageInfo languageInfo = Define.Languages.GetItem(languageDefault);

            return languageInfo.ToLower();
        }

        private string GetAuthenticationMode()
        {
            eAuthenticationMode authenticationMode = (eAuthenticationMode)ExtraInfo[UserInterfaceManager.eExtraInfo.AuthenticationMode];

            LanguageEnum language = Tables.AuthenticationModeDefine.GetItem(authenticationMode);

            // Writes the mode's default description from Tables.AuthenticationModeDefine, not the
            // enum name.
            return language.DescriptionDefault;
        }

        private string GetVoltage()
        {
            return ExtraInfo[UserInterfaceManager.eExtraInfo.Voltage].ToString();
        }

        private string GetTimeZone()
        {
            return ExtraInfo[UserInterfaceManager.eExtraInfo.TimeZone].ToString();
        }

        private string GetGAP()
        {
            return ExtraInfo[UserInterfaceManager.eExtraInfo.Gap].ToString();
        }

        private string GetNTP()
        {
            // Lower-cased after ToString, so a boolean True is written as "true".
            return ExtraInfo[UserInterfaceManager.eExtraInfo.NTP].ToString().ToLower();
        }
    }
}
