/*
 * Clock format choice: h24 = 0 is the default, h12 = 1.
 */
namespace ObvaRo.Enum
{
    public enum eFormatTime
    {
        h24,
        h12
    }
}
