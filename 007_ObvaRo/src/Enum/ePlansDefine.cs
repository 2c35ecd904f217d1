/*
 * Single member New_Plan, fixed at zero, so it is also the default.
 */
namespace ObvaRo.Enum
{
    public enum ePlansDefine
    {
        New_Plan = 0,
    }
}
