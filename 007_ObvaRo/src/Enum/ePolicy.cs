/*
 * Policies: append = 0 is the default, replace = 1, discard = 2.
 */
namespace ObvaRo.Enum
{
    public enum ePolicy
    {
        append,
        replace,
        discard
    }
}
