/*
 * Describes a presence trigger: the constructor seeds its limits, precision and polling time from
 * the inherited defaults, and its defaults come from the shared virtual-object settings.
 */
using System;
using System.Windows.Forms.Design;

using ObvaRo.Base;
using Enum = ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class SpecificData_Trigger_Presence : SpecificData_Trigger
    {
        public SpecificData_Trigger_Presence()
        {
            Min = GetDefaultMin();
            Max = GetDefaultMax();
            Precision = GetDefaultPrecision();
            Polling_time = GetDefaultMaxPollingTime();
        }

        #region Base Method
        public override Object_Sensor Default
        {
            get { return Global.Instance.VirtualObjectsSettings.Trigger_Presence; }
        }

        public override Enum.eTriggerType Type
        {
            get { return Enum.eTriggerType.presence; }
        }

        public override Enum.eUnit Unit
        {
            // Presence is on or off, so the trigger reports no unit.
            get { return Enum.eUnit.none; }
        }
        #endregion
    }
}
