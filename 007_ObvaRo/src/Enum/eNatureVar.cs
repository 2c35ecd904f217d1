/*
 * Five natures numbered 0 to 4; TOT = 5 equals their count.
 */
namespace ObvaRo.Enum
{
    public enum eNatureVar
    {
        Data,
        Timer,
        Event,
        Parameter,
        Command,
        TOT
    }
}
