/*
 * Two modes: Keep_Last_Value = 0 is the default, Continue = 1.
 */
namespace ObvaRo.Enum
{
    public enum ePatternM
    {
        Keep_Last_Value,
        Continue
    }
}
