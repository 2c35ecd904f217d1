/*
 * Output driver kinds 0 to 3; Not_Used = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eOutputDriverType
    {
        Not_Used,
        Digital,
        IIC,
        Timer
    }
}
