/*
 * Reads a current-sensor value from the first channel and attaches a current trigger that compares
 * against the same variable. Each instance gets its own category key that includes its ID.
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
    public class VirtualObject_Category_Current : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_Current()
            : base()
        {
            this.VOType = eVOType.current_sensor;
            this.VOGroup = eVOGroup.sensor;
            this.readInterval = 15000;
            // Starts with current trigger data, which Refresh then passes to Initialize.
            this.SpecificData = new SpecificData_Trigger_Current();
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
            this.VOType = eVOType.current_sensor;
            this.VOGroup = eVOGroup.sensor;

            // Runs after type and group are reset, and before GetVariableCode, because that needs
            // the Board this sets.
            base.Refresh();

            VariableCode vc = this.Channel.GetVariableCode();

            this.ReadRequests.Add(
                eValue.sensor,
                this.GetVariableCode(vc));

            //Sensore allora legge Range
            this.ReadRequests.Clear(eValue.sensor);

            //Trigger
            SpecificData_Trigger_Current specific = SpecificData.Initialize<SpecificData_Trigger_Current>(this.SpecificData);
            specific.Owner = this;
            specific.ComparerVariable = this.GetVariableCode(vc);
            // The trigger is owned by this object, compares against the sensor variable read
            // above, and replaces SpecificData once refreshed.
            specific.Refresh();
            this.SpecificData = specific;
        }

        public override Object GetCategory()
        {
            // Produces a per-object key; for example, a category that formats as X with ID 7 gives
            // "X_Current_7", so two current sensors never share a key.
            return string.Format("{0}_Current_{1}", base.GetCategory(), this.ID);
        }

        #endregion Methods (2)
    }
}
