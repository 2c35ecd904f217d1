/*
 * Codes 0x01 to 0x0F fit in four bits; 0x05 is unassigned, and no member is 0, the default.
 */
namespace ObvaRo.Enum
{
    public enum eOperatorProp
    {
        Plus = 0x01,
        Subt = 0x02,
        Molt = 0x03,
        Split = 0x04,
        XOr = 0x06,
        Magg = 0x07,
        Min = 0x08,
        Equal = 0x09,
        NotEqual = 0x0A,
        Delta2 = 0x0B,
        Or = 0x0C,
        And = 0x0D,
        Hysteresis = 0x0E,
        Delta = 0x0F,
    }
}
