/*
 * Declares the schedules gateway file type and supplies a tag dictionary that has no entries; the
 * dictionary is created on the first read of Tags and the same instance is returned on every later
 * read.
 */
using System.Collections.Generic;
using LannoTro.Data;
using DataSourceChange.Data;
using LannoTro.Base;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Data.UserInterfaceWeb;

namespace LannoTro.Gateway
{
    public class SchedulesJson : Base.TemplateBase
    {
        public override ObvaRo.Data.Gateway.eGatewayFile GetGatewayFileType()
        {
            return ObvaRo.Data.Gateway.eGatewayFile.Schedules;
        }


        public override Dictionary<object, string> Tags
        {
            get
            {
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();
                }
                return m_tags;
            }
        }
    }
}
