/*
 * Reads a luminosity sensor from the first channel and attaches two specific datas, a trigger and
 * a dimming setting, both comparing against the same variable. Each instance gets its own category
 * key that includes its ID.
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
    public class VirtualObject_Category_Luminosity : VirtualObject_Category
    {
        #region Constructors (1)

        public VirtualObject_Category_Luminosity()
            : base()
        {
            this.VOType = eVOType.luminosity_sensor;
            this.VOGroup = eVOGroup.sensor;
            this.readInterval = 15000;
            this.SpecificData = new SpecificData_Trigger_Luminosity();
            // The only sensor that starts with a second specific data; this is the one
            // GetSpecificData selects when passed that instance.
            this.SpecificData2 = new SpecificData_Dimming_Luminosity();
        }

        #endregion Constructors (1)

        private IChannel Channel
        {
            get
            {
                // Null unless the first channel is a PhysicalInput.
                return this.Channels[0] as PhysicalInput;
            }
        }

        #region Methods (2)

        // Public Methods (2) 

        public override void Refresh()
        {
            //Indipendenti da la sonda in uso
            this.VOType = eVOType.luminosity_sensor;
            this.VOGroup = eVOGroup.sensor;

            // Sets Board first, which the GetVariableCode calls below depend on.
            base.Refresh();

            //Variabili
            VariableCode vc = this.Channel.GetVariableCode();

            this.ReadRequests.Add(
                eValue.sensor,
                this.GetVariableCode(vc));

            //Sensore allora legge Range
            this.ReadRequests.Clear(eValue.sensor);

            //Trigger
            SpecificData_Trigger_Luminosity specific = SpecificData.Initialize<SpecificData_Trigger_Luminosity>(this.SpecificData);
            // The trigger is owned by this object and compares against the sensor variable read
            // above.
            specific.Owner = this;
            specific.ComparerVariable = this.GetVariableCode(vc);
            specific.Refresh();
            this.SpecificData = specific;

            //Dimming
            SpecificData_Dimming_Luminosity specific2 = SpecificData.Initialize<SpecificData_Dimming_Luminosity>(this.SpecificData2);
            // The dimming data uses the same owner and comparer variable as the trigger and is
            // stored in SpecificData2.
            specific2.Owner = this;
            specific2.ComparerVariable = this.GetVariableCode(vc);
            specific2.Refresh();
            this.SpecificData2 = specific2;
        }

        public override Object GetCategory()
        {
            // Per-object key such as "X_Luminosity_7" for a category that formats as X with ID 7.
            return string.Format("{0}_Luminosity_{1}", base.GetCategory(), this.ID);
        }

        #endregion Methods (2)
    }
}
