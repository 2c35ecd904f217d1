/*
 * Three command criteria numbered 0 to 2 in declaration order.
 */
namespace ObvaRo.Enum
{
    public enum eCmdCriteriun
    {
        Last_Activate_Variation,
        First_Activate_Variation,
        Highest_Priority_Level,
    }
}
