/*
 * Three patterns whose values match their suffix, 0 to 2.
 */
namespace ObvaRo.Enum
{
    public enum eTypePattern
    {
        Pattern_0,
        Pattern_1,
        Pattern_2,
    }
}
