/*
 * Operators with positional values 0 to 10 after OPERATOR_NULL = -1.
 */
namespace ObvaRo.Enum
{
    public enum eComparisonOperator
    {
        OPERATOR_NULL = -1,
        OPERATOR_LESSER_THAN = 0,
        OPERATOR_LESSER_OR_EQUAL_THAN,
        OPERATOR_GREATER_THAN_LESSER_THAN,
        OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_THAN,
        OPERATOR_GREATER_THAN_LESSER_OR_EQUAL_THAN,
        OPERATOR_GREATER_OR_EQUAL_THAN_LESSER_OR_EQUAL_THAN,
        OPERATOR_GREATER_THAN,
        OPERATOR_GREATER_OR_EQUAL_THAN,
        /// <summary>
        /// EQUAL_TO is 8 here but 2 in eOperation, so the two enums do not convert by number.
        /// </summary>
        OPERATOR_EQUAL_TO,
        OPERATOR_NOT_EQUAL_TO,
        OPERATOR_NONE
    }
}
