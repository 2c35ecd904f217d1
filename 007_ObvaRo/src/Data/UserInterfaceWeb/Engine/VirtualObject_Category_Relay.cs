/*
 * Switches a single output channel through one status variable that is both read and written. The
 * factory uses it for many appliance types, and LightOnOff and Relay_Door derive from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Category_Relay : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_Relay()
            : base()
        {
            this.VOType = eVOType.generic;
            this.VOGroup = eVOGroup.Switch;
            // LightOnOff and Relay_Door overwrite these defaults in their own constructors.
            this.readInterval = 1500;
        }

        #endregion Constructors (1)

        #region Properties (1)

        protected IChannel Channel
        {
            get
            {
                // Protected so that Relay_Door can reuse it; it is null unless the first channel
                // implements IChannelOutput.
                return this.Channels[0] as IChannelOutput;
            }
        }

        #endregion Properties (1)

        #region Methods (2)

        // Public Methods (2) 

        public override void Refresh()
        {
            // Sets Board first, which the GetVariableCode calls below depend on.
            base.Refresh();

            //Condizioni hanno defaults
            VariableCode vc = this.Channel.GetVariableCode();

            this.ReadRequests.Add(
                eValue.status,
                this.GetVariableCode(vc));

            // Writes to the same protocol variable that is read, at the channel's index.
            this.WriteRequests.Add(
                eValue.status,
                0,
                this.GetVariableCode(vc),
                 this.Channel.Index,
                0,
                0);
        }

        /// <summary>
        /// Exposes the first cluster of the status write, tagged with the status key, under the
        /// channel's Desc; Refresh must have added that write first.
        /// </summary>
        public override Dictionary<string, WriteRequest.Cluster> GetClusters(Dictionary<object, object> values)
        {
            //Add per percentuale
            WriteRequest.Cluster varPerc = this.WriteRequests.Items[eValue.status].ClusterOne;
            varPerc.key = eValue.status;

            Dictionary<string, WriteRequest.Cluster> ret = base.GetClusters(values);
            ret.Add(this.Channel.Desc, varPerc);

            return ret;
        }

        #endregion Methods (2)
    }
}
