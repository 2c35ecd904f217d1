/*
 * Operator arity: Unary = 0 is the default, Binary = 1.
 */
namespace ObvaRo.Enum
{
    public enum eTriggerTypeOperator
    {
        Unary,
        Binary,
    }
}
