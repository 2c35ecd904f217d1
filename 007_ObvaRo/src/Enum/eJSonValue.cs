/*
 * Two members: scenary = 0 and channel = 1.
 */
namespace ObvaRo.Enum
{
    public enum eJSonValue
    {
        scenary,
        channel
    }
}
