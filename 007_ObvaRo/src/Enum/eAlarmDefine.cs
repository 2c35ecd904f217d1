/*
 * Single member New_Alarm, fixed at zero, so it is also the default.
 */
namespace ObvaRo.Enum
{
    public enum eAlarmDefine
    {
        New_Alarm = 0,
    }
}
