/*
 * Two states whose values match their suffix: XOR_0 = 0, XOR_1 = 1.
 */
namespace ObvaRo.Enum
{
    public enum eLogicStatus
    {
        XOR_0,
        XOR_1,
    }
}
