/*
 * Object kinds 0 to 18, with Light_Dimmer first; TOT = 19 equals their count, so inserting a
 * member shifts TOT.
 */
namespace ObvaRo.Enum
{
    public enum eTypeObject	
    {
        Light_Dimmer,
        Light_RGB,
        Light_OnOff,
        Motor_Fan,
        Boiler,
        Oven,
        Irrigation,
        Fan,
        Power_Plug,
        Temperature,
        Shade,
        Lock,
        Current,
        Luminosity,
        Alarm,
        Presence,
        AcusticSiren,
        Timer,
        Virtual_Load,
        TOT
    }
}
