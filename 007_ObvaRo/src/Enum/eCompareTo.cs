/*
 * Two choices: COMPARE_TO_VARIABLE = 0 and COMPARE_TO_VALUE = 1.
 */
namespace ObvaRo.Enum
{
    public enum eCompareTo
    {
        COMPARE_TO_VARIABLE,
        COMPARE_TO_VALUE
    }
}
