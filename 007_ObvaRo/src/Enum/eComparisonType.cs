/*
 * Two comparison kinds: variables = 0 and values = 1.
 */
namespace ObvaRo.Enum
{
    public enum eComparisonType
    {
        variables,
        values,
    }
}
