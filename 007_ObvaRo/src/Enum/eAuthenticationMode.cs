/*
 * Two modes: guest is 0 and the default, user is 1.
 */
namespace ObvaRo.Enum
{
    public enum eAuthenticationMode
    {
        guest,
        user
    }
}
