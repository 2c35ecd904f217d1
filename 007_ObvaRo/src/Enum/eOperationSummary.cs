/*
 * Summary operations 0 to 3; none = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eOperationSummary
    {
        none,
        single_read,
        sum_if_gt0,
        var_cond,
    }
}
