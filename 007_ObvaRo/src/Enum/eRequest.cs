/*
 * Distinct bit values 1, 2 and 4 can be OR-ed together; all = 0 sets no bit.
 */
namespace ObvaRo.Enum
{
    public enum eRequest
    {
        all = 0x00,
        read = 0x01,
        write = 0x02,
        specialData = 0x04,
    }
}
