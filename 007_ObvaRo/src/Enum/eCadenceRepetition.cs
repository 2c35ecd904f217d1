/*
 * Repetition choices as indices 0 to 11; the values are not durations.
 */
namespace ObvaRo.Enum
{
    public enum eCadenceRepetition
    {
        _1s,
        _2s,
        _5s,
        _10s,
        _20s,
        _30s,
        _60s,
        _2min,
        _5min,
        _10min,
        _15min,
        _30min,
    }
}
