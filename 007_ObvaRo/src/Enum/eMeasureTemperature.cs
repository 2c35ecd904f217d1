/*
 * Temperature units: celsius = 0 is the default, fahrenheit = 1.
 */
namespace ObvaRo.Enum
{
    public enum eMeasureTemperature
    {
        celsius,
        fahrenheit
    }
}
