/*
 * Current units: kilowatt = 0 is the default, ampere = 1.
 */
namespace ObvaRo.Enum
{
    public enum eMeasureCurrent
    {
        kilowatt,
        ampere
    }
}
