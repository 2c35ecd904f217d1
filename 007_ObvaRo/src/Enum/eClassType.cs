/*
 * Five class types numbered 0 to 4, with Digital first and the default.
 */
namespace ObvaRo.Enum
{
    public enum eClassType
    {
        Digital,
        Analog,
        EventCounter,
        Modulate,
        VirtualLoad
    }
}
