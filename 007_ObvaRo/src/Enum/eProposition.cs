/*
 * Proposition forms numbered 0 to 3, with One_Operand_6 first.
 */
namespace ObvaRo.Enum
{
    public enum eProposition
    {
        One_Operand_6,
        One_Operand_8,
        Two_Operand,
        Three_Operand
    }
}
