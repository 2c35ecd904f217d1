/*
 * Single luminosity unit lux, with value 0, which is also the default.
 */
namespace ObvaRo.Enum
{
    public enum eMeasureLuminosity
    {
        lux
    }
}
