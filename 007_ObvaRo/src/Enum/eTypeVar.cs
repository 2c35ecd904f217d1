/*
 * Variable types 0 to 3, with Flag first; TOT = 4 equals their count.
 */
namespace ObvaRo.Enum
{
    public enum eTypeVar
    {
        Flag,
        Unsigned_Byte,
        Unsigned_Short,
        Signed_Short,
        TOT
    }
}
