/*
 * Operand kinds 0 to 3; TOT = 4 equals their count.
 */
namespace ObvaRo.Enum
{
    public enum eTypeOperando
    {
        Unsigned_Short,
        Signed_Short,
        Variable_Code,
        Const,
        TOT
    }
}
