/*
 * Units numbered 0 to 4; none = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eUnit
    {
        none,
        Celsius,
        KiloWatt,
        Lux,
        Volt,
    }
}
