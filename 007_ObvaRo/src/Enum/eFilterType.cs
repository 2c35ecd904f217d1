/*
 * Filter choices numbered 0 to 2; No_Filter = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eFilterType
    {
        No_Filter,
        Average_Fixed,
        IIR
    }
}
