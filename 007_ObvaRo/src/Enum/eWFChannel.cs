/*
 * Twelve channels whose values are one less than their names: Channel1 = 0 up to Channel12 = 11.
 */
namespace ObvaRo.Enum
{
    public enum eWFChannel
    {
        Channel1,
        Channel2,
        Channel3,
        Channel4,
        Channel5,
        Channel6,
        Channel7,
        Channel8,
        Channel9,
        Channel10,
        Channel11,
        Channel12
    }
}
