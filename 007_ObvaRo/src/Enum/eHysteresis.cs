/*
 * Four modes whose values match their suffix, Mode_0 = 0 to Mode_3 = 3.
 */
namespace ObvaRo.Enum
{
    public enum eHysteresis
    {
        Mode_0,
        Mode_1,
        Mode_2,
        Mode_3,
    }
}
