/*
 * Output kinds 0 to 5, from Led = 0 to Basic_Relay = 5.
 */
namespace ObvaRo.Enum
{
    public enum eOutputVariableType
    {
        Led,
        Relay,
        Analog,
        PWM,
        RGB,
        Basic_Relay
    }
}
