/*
 * The high nibble of each value is an ePhysical value and the low nibble an index, for example
 * Relay = 17 = (1 << 4) | 1.
 */
namespace ObvaRo.Enum
{
    public enum ePhysicalType
    {
        Switch = 0,
        Button = 1,
        Variator = 2,

        AnalogI = 3,
        Pulse_Counter = 4,

        Led = 16,
        Relay = 17,
        AnalogO = 18,
        PWM = 19,
        RGB = 20,

        Virtual_Load = 37,

        Log = 48, // logic function: ePhysical.LogicalFunction << 4
    }
}
