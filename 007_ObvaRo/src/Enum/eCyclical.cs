/*
 * Ramp choices: None = 0, the two single ramps 1 and 2, Both = 3.
 */
namespace ObvaRo.Enum
{
    public enum eCyclical
    {
        None,
        Increase_Ramp,
        Decrease_Ramp,
        Both
    }
}
