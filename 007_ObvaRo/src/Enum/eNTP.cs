/*
 * Byte codes 0x00 to 0x05; none = 0x00 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eNTP
    {
        none = 0x00,

        Default = 0x01,
        NotUsed = 0x02,

        Ubuntu = 0x03,
        Italian = 0x04,
        Europe = 0x05,
    }
}
