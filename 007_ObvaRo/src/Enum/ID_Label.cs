/*
 * Enumerates label identifiers numbered 0 to 21 in declaration order.
 */
namespace ObvaRo.Enum
{
    public enum ID_Label
    {
        /// <summary>
        /// First member, so default(ID_Label) is Empty; inserting members above shifts every later
        /// value.
        /// </summary>
        Empty,
        Module,
        ItemNotFound,
        VersionFw,
        VersionSetting,
        Relay_Pattern,
        Analog_Pattern,
        Led_Pattern,
        Delay_Time,
        Time,
        LedOnOff_Pattern,
        Step_Time,
        Actuation_Time,
        Ref_Delta_Max,
        Reg_Delta_Max,
        Estimation_Motion,
        Time_Open,
        Time_Close,
        All,
        Delay,
        Trigger,
        Dimming,
    }
}
