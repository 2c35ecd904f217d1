/*
 * Two blocks whose values match their names: Block0 = 0, Block1 = 1.
 */
namespace ObvaRo.Enum
{
    public enum eBlock
    {
        Block0,
        Block1
    }
}
