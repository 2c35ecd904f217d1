/*
 * Frequency units numbered 0 to 3, from Hz = 0 to mHz = 3.
 */
namespace ObvaRo.Enum
{
    public enum eFrequency
    {
        Hz,
        dHz,
        cHz,
        mHz
    }
}
