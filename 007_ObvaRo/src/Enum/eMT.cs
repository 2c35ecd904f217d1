/*
 * Single member Variable_Data at 0, which is also the default.
 */
namespace ObvaRo.Enum
{
    public enum eMT
    {
        Variable_Data,
    }
}
