/*
 * Operand-count members numbered 0 to 2, so One_Operand is 0, not 1.
 */
namespace ObvaRo.Enum
{
    public enum eExpression {
        One_Operand,
        Two_Operand,
        Three_Operand
    }
}
