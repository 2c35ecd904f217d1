/*
 * Drives a dimmable light through the first channel, reading and writing the same intensity
 * variable. GetClusters exposes that write under the channel's description.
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
    public class VirtualObject_Category_LightDimmer : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_LightDimmer()
            : base()
        {
            this.VOType = eVOType.light_dimmer;
            this.VOGroup = eVOGroup.light;
            this.readInterval = 1500;
        }

        #endregion Constructors (1)

        #region Properties (1)

        private IChannelOutput Channel
        {
            get
            {
                // Null unless the first channel implements IChannelOutput.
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

            VariableCode vc = this.Channel.GetVariableCode();

            this.ReadRequests.Add(
                eValue.intensity,
                this.GetVariableCode(vc));

            //Dimmer allora legge periferiche stato
            this.ReadRequests.Clear(eValue.intensity);

            // The intensity write targets the same protocol variable as the read and carries the
            // channel index.
            this.WriteRequests.Add(
                         eValue.intensity,
                         0,
                         this.GetVariableCode(vc),
                         this.Channel.Index,
                         0,
                         0);

            this.WriteRequests.Clear(eValue.intensity);
        }

        /// <summary>
        /// Takes the first cluster of the intensity write, tags it with the intensity key and adds
        /// it under the channel's Desc. The intensity write request must already exist, so Refresh
        /// has to run first.
        /// </summary>
        public override Dictionary<string, WriteRequest.Cluster> GetClusters(Dictionary<object, object> values)
        {
            //Add per percentuale
            WriteRequest.Cluster varPerc = this.WriteRequests.Items[eValue.intensity].ClusterOne;
            varPerc.key = eValue.intensity;

            Dictionary<string, WriteRequest.Cluster> ret = base.GetClusters(values);
            ret.Add(this.Channel.Desc, varPerc);

            return ret;
        }

        #endregion Methods (2)
    }
}
