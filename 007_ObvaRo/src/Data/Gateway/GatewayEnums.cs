/*
 * Defines gateway file kinds, numbered from zero for None, and the MIME types that gateway content
 * is tagged with.
 */
using System;

namespace ObvaRo.Data.Gateway
{
    public enum eGatewayFile
    {
        None = 0,
        NetworkConf = 1,
        Configuration = 2,
        Index = 3,
        Routing = 4,
        Scenarios = 5,
        VariablesConditioning = 6,
        VirtualObjects = 7,
        Version = 8,
        Users = 9,
        Triggers = 10,
        Schedules = 11,
        Conf = 12,
        Locales = 13,
    }

    public enum eMimeType
    {
        json = 0,
        javascript = 1,
        executable = 2,
        html = 3,
        zip = 4,
        /// <summary>
        /// Aliases json, so it has the value 0; converting 0 back to a name may give either json or
        /// PriletixGWConf.
        /// </summary>
        PriletixGWConf = json, // the gateway network configuration (SeldaRio) is a JSON file
    }
}
