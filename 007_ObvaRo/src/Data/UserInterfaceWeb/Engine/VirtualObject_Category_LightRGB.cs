/*
 * Drives an RGB light with one read and one write request per channel, keyed by consecutive eValue
 * entries starting at valueR. GetClusters exposes each write under its channel description, and
 * GetVariableRead formats the R, G and B variables as one list.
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
    public class VirtualObject_Category_LightRGB : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_LightRGB()
            : base()
        {
            this.VOType = eVOType.light_RGB;
            this.VOGroup = eVOGroup.light;
            this.readInterval = 1000;
        }

        #endregion Constructors (1)

        #region Methods (4) 

        // Public Methods (4) 

        public override void Refresh()
        {
            base.Refresh();

            // Channels are mapped in list order: with three channels the keys are valueR, valueR+1
            // and valueR+2.
            eValue value = eValue.valueR;
            VariableCode vc;

            foreach (IChannel channel in this.Channels)
            {
                vc = channel.GetVariableCode();

                //Add requests read
                this.ReadRequests.Add(value, this.GetVariableCode(vc));

                //Add requests write
                this.WriteRequests.Add(value, 0, this.GetVariableCode(vc), channel.Index, 0, 0);
                value++;
            }
        }

        public override Dictionary<string, WriteRequest.Cluster> GetClusters(Dictionary<object, object> values)
        {
            // Walks the channels in the same order as Refresh, so each channel's Desc is paired
            // with the write request created for it. Two channels with the same Desc make
            // Dictionary.Add throw ArgumentException.
            Dictionary<string, WriteRequest.Cluster> ret = base.GetClusters(values);

            eValue value = eValue.valueR;
            WriteRequest.Cluster varPerc;

            foreach (IChannel channel in this.Channels)
            {
                varPerc = this.WriteRequests.Items[value].ClusterOne;
                varPerc.key = value;

                //Add per percentuale
                ret.Add(channel.Desc, varPerc);
                value++;
            }

            return ret;
        }

        protected override bool OnHasRequest(eRequest request)
        {
            // Adds no rules of its own beyond the base checks.
            return base.OnHasRequest(request);
        }

        public override object GetOperator()
        {
            // Reports the sum-if-greater-than-zero operator instead of the base single read.
            return eOperationSummary.sum_if_gt0;
        }

        #endregion Methods
        #region Methods (1) 
        // Public Methods (1) 


        public override object GetVariableRead()
        {
            // Looks up valueR, valueG and valueB by key and formats their IDs as "[r,g,b]", so the
            // read requests created by Refresh must include all three keys.
            return string.Format("[{0},{1},{2}]", this.ReadRequests.Items[eValue.valueR].variableId, this.ReadRequests.Items[eValue.valueG].variableId, this.ReadRequests.Items[eValue.valueB].variableId);
        }

        #endregion Methods
    }
}
