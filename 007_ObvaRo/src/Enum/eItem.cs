/*
 * Single member Variable, fixed at 0 and therefore the default.
 */
namespace ObvaRo.Enum
{
    public enum eItem
    {
        Variable = 0,
    }
}
