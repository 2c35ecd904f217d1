/*
 * Date order choice: ddmmyyyy = 0 is the default, mmddyyyy = 1.
 */
namespace ObvaRo.Enum
{
    public enum eFormatDate
    {
        ddmmyyyy,
        mmddyyyy
    }
}
