/*
 * Input driver kinds 0 to 4; Not_Used = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eInputDriverType
    {
        Not_Used,
        Digital,
        A_D_Measure10bit,
        Frequency,
        Time_Counter,
    }
}
