/*
 * Fixed values: None = -1, then Input = 0 through LogicalFunction = 3.
 */
namespace ObvaRo.Enum
{
    public enum ePhysical
    {
        None = -1,
        Input = 0,
        Output = 1,
        Output_General = 2,
        LogicalFunction = 3,
    }
}
