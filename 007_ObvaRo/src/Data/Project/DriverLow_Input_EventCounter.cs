/*
 * An event-counter input driver type that adds nothing to the shared input base.
 */
using System;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class DriverLow_Input_EventCounter : DriverLow_Input_Base
    {
    }
}
