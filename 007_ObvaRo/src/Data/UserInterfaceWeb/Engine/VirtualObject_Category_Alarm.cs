/*
 * Reads an alarm variable from the first channel and attaches a presence trigger whose comparer is
 * that same variable; the object has no type or group.
 */
using System;
using System.Xml.Serialization;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Category_Alarm : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_Alarm()
            : base()
        {
            this.VOType = eVOType.none;
            this.VOGroup = eVOGroup.none;
            this.readInterval = 5000;
        }

        #endregion Constructors (1)

        #region Properties (1)

        /// <summary>
        /// Null unless the first channel is a PhysicalInput, in which case Refresh fails at
        /// GetVariableCode.
        /// </summary>
        private IChannel Channel
        {
            get
            {
                return this.Channels[0] as PhysicalInput;
            }
        }

        #endregion Properties (1)

        #region Methods (5)

        // Public Methods (5) 

        public override void Refresh()
        {
            //Indipendenti da la sonda in uso
            this.VOType = eVOType.none;
            this.VOGroup = eVOGroup.none;
            this.readInterval = 5000;

            // Type, group and interval are reset just above so they hold whatever was stored
            // before; this call then sets Board, which GetVariableCode needs.
            base.Refresh();

            VariableCode vc = this.Channel.GetVariableCode();

            // The alarm read and the trigger's ComparerVariable below use the same protocol code.
            this.ReadRequests.Add(
                eValue.alarm,
                this.GetVariableCode(vc));

            //alarm allora legge Range
            this.ReadRequests.Clear(eValue.alarm);

            //Presenza            
            SpecificData_Trigger_Presence specific = SpecificData.Initialize<SpecificData_Trigger_Presence>(this.SpecificData);
            // The trigger returned by Initialize gets this object as owner and the alarm variable
            // as comparer, is refreshed, and then replaces SpecificData.
            specific.Owner = this;
            specific.ComparerVariable = this.GetVariableCode(vc);
            specific.Refresh();

            this.SpecificData = specific;
        }

        public override object GetOperator()
        {
            // Reports the conditional-variable operator instead of the base single read.
            return eOperationSummary.var_cond;
        }

        public static object GetStaticID()
        {
            // Fixed ID, name and description strings for this object kind, available without an
            // instance.
            return "virtual-object-allarmi";
        }

        public static string GetStaticName()
        {
            return "allarmi";
        }

        public static string GetStaticDescription()
        {
            return "aricamento variabili allarmi";
        }

        #endregion Methods (5)
    }
}
