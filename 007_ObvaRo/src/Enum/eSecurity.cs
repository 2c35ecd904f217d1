/*
 * Security modes 0 to 3; none = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eSecurity
    {
        none,
        WEP,
        PSK,
        WPA2
    }
}
