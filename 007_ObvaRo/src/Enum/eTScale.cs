/*
 * Time scales 0 to 2; Seconds0_1 = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eTScale
    {
        Seconds0_1,
        Seconds,
        Minutes
    }
}
