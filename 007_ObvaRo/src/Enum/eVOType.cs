/*
 * Types numbered 0 to 10; none = 0 is the default, and current_sensor = 9, presence_sensor = 10.
 */
namespace ObvaRo.Enum
{
    public enum eVOType
    {
        none,
        shade,
        light_on_off,
        light_dimmer,
        light_RGB,
        door_opener,
        temperature_sensor,
        generic,
        luminosity_sensor,

        current_sensor,
        presence_sensor,
    }
}
