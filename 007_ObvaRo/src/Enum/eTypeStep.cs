/*
 * Step value kinds 0 to 2; TOT = 3 equals their count.
 */
namespace ObvaRo.Enum
{
    public enum eTypeStep
    {
        Unsigned_Short,
        Variable_Code,
        Current_Value,
        TOT
    }
}
