/*
 * Expression operators: Or = 0, And = 1, XOr = 2, Near = 3.
 */
namespace ObvaRo.Enum
{
    public enum eOperatorExp
    {
        Or = 0,
        And,
        XOr,
        Near
    }
}
