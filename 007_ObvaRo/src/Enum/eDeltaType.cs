/*
 * Three variation kinds numbered 0 to 2; Any_variation is the default.
 */
namespace ObvaRo.Enum
{
    public enum eDeltaType
    {
        Any_variation,
        Variation_growth,
        Variation_decline
    }
}
