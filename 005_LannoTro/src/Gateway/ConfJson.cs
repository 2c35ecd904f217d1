/*
 * Supplies the tag set and the replacement values for the gateway configuration file template.
 * Tags declares three sub-tags, for voltage, time zone and the NTP flag, with empty placeholders.
 * TagsReplace extends the base replacement map with their current values, read from the extra
 * information of the selected user-interface manager.
 */
using LannoTro.Gateway.Base;
using ObvaRo.Data;
using ObvaRo.Data.Gateway;
using System;
using System.Collections.Generic;

namespace LannoTro.Gateway
{
    /// <summary>
    /// Conf.json
    /// </summary>
    public class ConfJson : TemplateBase
    {      
        #region GewayTemplate

        /// <summary>
        /// Returns the type of gateway file.
        /// </summary>
        /// <returns>Gateway file type</returns>
        public override eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.Conf;
        }
        #endregion

        #region Extra Tag get/set

        /// <summary>
        /// Gets the user interface management engine
        /// </summary>
        private IUserInterfaceManager UserInterfaceEngine { get { return SelectedObject as IUserInterfaceManager; } }
        
        #endregion

        #region Tags

        public override Dictionary<object, string> Tags
        {
            get
            {
                // Built once on first read and cached in m_tags, so later reads return the same
                // instance.
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();

                    m_tags.Add(eSubTag.VOLTAGE, String.Empty);
                    m_tags.Add(eSubTag.TIME_ZONE, String.Empty);
                    m_tags.Add(eSubTag.BOOL_NTP, String.Empty);
                }
                return m_tags;
            }
        }

        public override Dictionary<object, string> TagsReplace 
        { 
            get
            {
                // Starts from the base map, so Add throws if the base already holds one of these
                // keys.
                Dictionary<object, string> output = base.TagsReplace;
                // SelectedObject must implement IUserInterfaceManager; otherwise the as-cast
                // yields null and this read throws.
                output.Add(eSubTag.VOLTAGE, UserInterfaceEngine.ExtraInfo[UserInterfaceManager.eExtraInfo.Voltage].ToString());
                output.Add(eSubTag.TIME_ZONE, UserInterfaceEngine.ExtraInfo[UserInterfaceManager.eExtraInfo.TimeZone].ToString());
                // Lowercased, so a boolean value renders as true or false rather than True or
                // False.
                output.Add(eSubTag.BOOL_NTP, UserInterfaceEngine.ExtraInfo[UserInterfaceManager.eExtraInfo.NTP].ToString().ToLower());

                return output; 
            }
        }
        #endregion

        #region Constructor
        public ConfJson()
        {            
        }
        #endregion
    }
}
