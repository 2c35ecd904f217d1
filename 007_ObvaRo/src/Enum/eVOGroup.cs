/*
 * Groups numbered 0 to 5; none = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eVOGroup
    {
        none,
        light,
        sensor,
        Switch,
        button,
        binary_sensor,
    }
}
