/*
 * Modes with explicit values 0 to 3; None = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eGWMode
    {
        None = 0,
        Static = 1,
        Dhcp = 2,
        AccessPoint = 3,
    }
}
