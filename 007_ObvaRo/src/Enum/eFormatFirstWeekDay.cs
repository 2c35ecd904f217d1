/*
 * First weekday choice: sunday = 0 is the default, monday = 1.
 */
namespace ObvaRo.Enum
{
    public enum eFormatFirstWeekDay
    {
        sunday,
        monday
    }
}
