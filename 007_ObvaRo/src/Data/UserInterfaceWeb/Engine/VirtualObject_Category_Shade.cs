/*
 * Controls a two-relay shade: the first channel drives it up and the second down. When the board
 * has a motion estimation for that channel pair, the object also reads an estimated position
 * percentage and takes the maximum run time from it. GetClusters pairs that position variable with
 * the down relay's write, and GetTimeRun converts a target percentage into a run time from the
 * maximum.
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
    public class VirtualObject_Category_Shade : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_Shade()
            : base()
        {
            this.VOType = eVOType.shade;
            this.VOGroup = eVOGroup.none;
            this.readInterval = 3500;
            // Refresh replaces this with a new SpecificData_Shade if anything else is found there.
            this.SpecificData = new SpecificData_Shade();
        }

        #endregion Constructors (1)

        #region Properties (2)

        private IChannelOutput ChannelUp
        {
            get
            {
                // The up relay is Channels[0] and the down relay is Channels[1], so Refresh needs
                // at least two output channels.
                return this.Channels[0] as IChannelOutput;
            }
        }

        private IChannelOutput ChannelDown
        {
            get
            {
                return this.Channels[1] as IChannelOutput;
            }
        }

        #endregion Properties (2)

        #region Methods (5)

        // Public Methods (5) 

        public override void Refresh()
        {
            // Sets Board, whose ServiceVariables are searched below, and Board_Code on the write
            // requests.
            base.Refresh();

            SpecificData_Shade specific = (this.SpecificData as SpecificData_Shade);

            //Load list
            if (specific == null)
            {
                this.SpecificData = new SpecificData_Shade();
                specific = (this.SpecificData as SpecificData_Shade);
            }
            
            //1° Read variables            
            VariableCode vc = new VariableCode();

            //prendo tempo di estimate time by lista tat boot
            EstimationMotion em = this.Board.ServiceVariables.EstimationMotionList.GetElementByVariableCode(this.ChannelUp.GetVariableCode().ID, this.ChannelDown.GetVariableCode().ID);
            // Without an estimation entry, no read request is added here and the maximum run time
            // is left as it was, so IsValid stays false for a fresh object.
            if (em != null)
            {
                //Set time in seconds
                specific.MaxRunTimeInSeconds = em.TimeOpen.GetTimeSecond();

                //Recupero variabile stima
                vc = em.VariableCode;

                this.ReadRequests.Add(eValue.percentuage, this.GetVariableCode(vc));

                //Operatore dipende da Stima
                this.ReadRequests.Clear(eValue.percentuage);
            }

            //1° Write variables Up            
            vc = this.ChannelUp.GetVariableCode();

            // The up and down writes each target their own channel's variable and index; both pass
            // true as the last argument.
            this.WriteRequests.Add(
                eValue.releUp,
                0,
                this.GetVariableCode(vc),
                this.ChannelUp.Index,
                0,
                true);

            //2° Write variables Down            
            vc = this.ChannelDown.GetVariableCode();

            this.WriteRequests.Add(
                eValue.releDown,
                0,
                this.GetVariableCode(vc),
                this.ChannelDown.Index,
                0,
                true);

            //Pulico
            this.WriteRequests.Clear(eValue.releUp, eValue.releDown);
        }

        public override bool IsValid()
        {
            // True once any read request exists; Refresh adds one only when an estimation entry
            // was found.
            return this.ReadRequests.Items.Count != 0;
        }

        public override Dictionary<string, WriteRequest.Cluster> GetClusters(Dictionary<object, object> values)
        {
            //Recupero lo stato                        
            if (values.ContainsKey(eValue.status))
            {
                bool status = (bool)values[eValue.status];
            }

            //ret
            Dictionary<string, WriteRequest.Cluster> ret = base.GetClusters(values);

            //Var per send
            Int64 varSend = this.ReadRequests.Items[eValue.percentuage].variableId;

            //Scrittura non per in stima
            WriteRequest.Cluster varPerc = new WriteRequest.Cluster(varSend, this.WriteRequests.Items[eValue.releDown].ClusterOne, 0);
            varPerc.key = eValue.percentuage;

            //Add per percentuale            
            ret.Add(eValue.percentuage.ToString(), varPerc);
            return ret;
        }

        public UInt16 GetMaxRumTime()
        {
            SpecificData_Shade specific = (this.SpecificData as SpecificData_Shade);
            // Needs SpecificData to be a SpecificData_Shade, as it is after the constructor or
            // Refresh; otherwise the as-cast yields null and this throws.
            return specific.MaxRunTimeInSeconds;
        }

        /// <summary>
        /// The run time is proportional to the distance from the nearer end: targets above 50 use
        /// 100 minus the value. For example, with a maximum of 30, targets 20 and 80 both give
        /// 30/100*20 = 6.
        /// </summary>
        public Int32 GetTimeRun(Int32 valuePerc)
        {
            Decimal time = 0;

            if (valuePerc <= 50)
            {
                time = Decimal.Divide((Decimal)GetMaxRumTime(), 100) * ((Decimal)valuePerc);
            }
            else
            {
                //Inversa
                valuePerc = 100 - valuePerc;

                time = Decimal.Divide((Decimal)GetMaxRumTime(), 100) * ((Decimal)valuePerc);
            }

            //Recupero
            Int32 ret = (Int32)Math.Round(time);

            // Math.Round on decimal rounds halves to even, so a maximum of 25 at 10 gives 2.5 and
            // then 2. A result of 0, for example a target of 0 or 100, is raised to 1 so the shade
            // always runs at least that long.
            if (ret == 0)
            {
                ret = 1;
            }

            return ret;
        }

        #endregion Methods
    }
}
