/*
 * Door opener built on the relay. It keeps no read requests and writes the status variable with a
 * pulse length taken from the output driver's On pattern.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Category_Relay_Door : VirtualObject_Category_Relay
    {
        #region Constructors (1)

        public VirtualObject_Category_Relay_Door()
            : base()
        {
            this.VOType = eVOType.door_opener;
            this.VOGroup = eVOGroup.button;
            // An interval of 0 here matches the fact that Refresh leaves no read requests.
            this.readInterval = 0;
        }

        #endregion Constructors (1)

        #region Methods (1) 
        // Public Methods (1) 

        public override void Refresh()
        {
            // The relay refresh adds a status read and write; the read is removed below, so
            // OnHasRequest(read) is false for a door.
            base.Refresh();

            // Set again because the relay refresh leaves the group unchanged only if nothing else
            // altered it; this keeps the door in the button group after every refresh.
            this.VOGroup = eVOGroup.button;

            //Svuoto variabili di lettura
            this.ReadRequests.Items.Clear();

            //Su legacy utilizzo lo stesso codice di singola variabile
            VariableCode vc = this.Channel.GetVariableCode();

            DriverHigh_Output_Base driverHigh = this.Channel.DriverHigh as DriverHigh_Output_Base;
            // Default pulse length when the driver is not an output driver or has no On pattern.
            Int32 timeToSecond = 2;
            if(driverHigh != null)
            {
                IPattern pattern = driverHigh.GetPattern(ePatternType.On);

                if (pattern != null)
                {
                    // Rounded away from zero, so 2.5 becomes 3 and 1.4 becomes 1.
                    timeToSecond = (Int32)Math.Round(Convert.ToDecimal(pattern.TimeToSecond), MidpointRounding.AwayFromZero);
                }
            }
            
            // Adds the status write again, this time with the pulse length and the extra true
            // flag, on the same variable and channel index as the relay's write.
            this.WriteRequests.Add(
                eValue.status,
                 0,
                 this.GetVariableCode(vc),
                 this.Channel.Index,
                 timeToSecond,
                 true);
        }

        #endregion Methods
    }
}
