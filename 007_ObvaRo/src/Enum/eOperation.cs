/*
 * Operators 0 to 5 after OPERATOR_NULL = -1; their numbering differs from eComparisonOperator.
 */
namespace ObvaRo.Enum
{
    public enum eOperation
    {
        OPERATOR_NULL = -1,
        OPERATOR_LESSER_THAN = 0,
        OPERATOR_LESSER_OR_EQUAL_THAN,
        OPERATOR_EQUAL_TO,
        OPERATOR_NOT_EQUAL_TO,
        OPERATOR_GREATER_OR_EQUAL_THAN,
        OPERATOR_GREATER_THAN,
        OPERATOR_NONE
    }
}
