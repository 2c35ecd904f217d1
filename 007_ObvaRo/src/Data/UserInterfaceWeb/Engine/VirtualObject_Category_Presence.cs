/*
 * Reads a presence sensor from the first channel into a binary-sensor object with a presence
 * trigger on the same variable. All presence objects share one fixed category.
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
    public class VirtualObject_Category_Presence : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_Presence()
            : base()
        {
            this.VOType = eVOType.presence_sensor;
            this.VOGroup = eVOGroup.binary_sensor;
            this.readInterval = 1000;
            // Starts with presence trigger data, which Refresh then passes to Initialize.
            this.SpecificData = new SpecificData_Trigger_Presence();
        }

        #endregion Constructors (1)

        #region Properties (1)

        private IChannel Channel
        {
            get
            {
                // Null unless the first channel is a PhysicalInput.
                return this.Channels[0] as PhysicalInput;
            }
        }

        #endregion Properties (1)

        #region Methods (2)

        // Public Methods (2) 

        public override void Refresh()
        {
            //Indipendenti da la sonda in uso
            this.VOType = eVOType.presence_sensor;
            this.VOGroup = eVOGroup.binary_sensor;

            // Runs after type and group are reset, and before GetVariableCode, which needs the
            // Board this sets.
            base.Refresh();

            //Variabili
            VariableCode vc = this.Channel.GetVariableCode();

            this.ReadRequests.Add(
                eValue.sensor,
                this.GetVariableCode(vc));

            //Sensore allora legge Range
            this.ReadRequests.Clear(eValue.sensor);

            //Trigger
            SpecificData_Trigger_Presence specific = SpecificData.Initialize<SpecificData_Trigger_Presence>(this.SpecificData);
            // The trigger is owned by this object, compares against the presence variable, and
            // replaces SpecificData once refreshed.
            specific.Owner = this;
            specific.ComparerVariable = this.GetVariableCode(vc);
            specific.Refresh();

            this.SpecificData = specific;
        }

        public override Object GetCategory()
        {
            // Unlike the other sensors, returns the fixed Presences category, so every presence
            // object lands under the same key.
            return eCategories.Presences;
        }

        #endregion Methods (2)
    }
}
