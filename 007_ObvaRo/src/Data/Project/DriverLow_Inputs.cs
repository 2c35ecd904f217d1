/*
 * Chooses the low-level input driver from the parent's variable type. Initialize clears Class when
 * no variable type is set. Otherwise it creates a digital or analog driver by class type and then
 * hands it the module and the driver-low type.
 */
using System;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;
using DataSourceChange;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Inputs : DriverLow_Base
    {
        public override void Initialize()
        {
            if (Parent.VariableTypeRef == null)
            {
                Class = null;
                return;
            }

            // EventCounter channels also get a DriverLow_Input_Digital, so they share the digital
            // layout; a class type outside these three cases keeps the previous Class.
            switch (Parent.VariableTypeRef.ClassType)
            {
                case eClassType.Digital:
                    Class = new DriverLow_Input_Digital();
                    break;
                case eClassType.Analog:
                    Class = new DriverLow_Input_Analog();
                    break;
                case eClassType.EventCounter:
                    Class = new DriverLow_Input_Digital();
                    break;
            }
            // SetParent and SetClass run after creation because a new driver has neither the
            // module nor the driver type.
            Class.SetParent(this.Module);
            Class.SetClass(Parent.VariableTypeRef.DriverLowType);
        }
    }

    // A common base for the input drivers, so they can be stored and compared as
    // DataDriverClassType.
    [Serializable]
    #region DriverLow_Input_Base
    public class DriverLow_Input_Base : DataDriverClassType
    {

    }
    #endregion
}
