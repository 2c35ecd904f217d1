/*
 * Chooses the concrete output driver from the class type of the parent's variable type. It then
 * attaches that driver to the module and sets its low-level driver type.
 */
using System;

namespace ObvaRo.Data.Project
{
    /*
     * Driverlo uscite
     */

    [Serializable]
    public class DriverLow_Outputs : DriverLow_Base
    {
        public override void Initialize()
        {
            // Without a variable type no driver can be chosen, so Class is cleared and the method
            // stops before the setup below.
            if(Parent.VariableTypeRef == null)
            {
                Class = null;
                return;
            }

            switch (Parent.VariableTypeRef.ClassType)
            {
                case Enum.eClassType.Digital:
                    Class = new DriverLow_Output_Digital();
                    break;
                case Enum.eClassType.Analog:
                    Class = new DriverLow_Output_Analog();
                    break;
                case Enum.eClassType.Modulate:
                    Class = new DriverLow_Output_Modulate();
                    break;
                case Enum.eClassType.VirtualLoad:
                    Class = new DriverLow_Output_VirtualLoad();
                    break;
            }
            // These calls run after the switch so that the driver just created gets its module and
            // its low-level type. Only the four listed class types create a new driver.
            Class.SetParent(Module);
            Class.SetClass(Parent.VariableTypeRef.DriverLowType);
        }

        /// <summary>
        /// Passes the list to the current driver, so Initialize must have set a non-null Class
        /// first.
        /// </summary>
        public void AlingDriver(System.Collections.ArrayList list)
        {
            Class.AlingDriver(list);
        }
        
    }
}
