/*
 * Trigger kinds 0 to 4; none = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eTriggerType
    {
        none,
        temperature,
        luminosity,
        current,
        presence,
    }
}
