/*
 * Two kinds: Base = 0 is the default, Time = 1.
 */
namespace ObvaRo.Enum
{
    public enum eBasket
    {
        Base,
        Time,
    }
}
