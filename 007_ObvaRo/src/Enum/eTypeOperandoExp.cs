/*
 * Operand sources: Proposition = 0, Expression = 1, Both = 2.
 */
namespace ObvaRo.Enum
{
    public enum eTypeOperandoExp
    {
        Proposition,
        Expression,
        Both,
    }
}
