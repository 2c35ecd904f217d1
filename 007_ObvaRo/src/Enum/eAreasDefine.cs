/*
 * Single member New_Area, fixed at zero, so it is also the default.
 */
namespace ObvaRo.Enum
{
    public enum eAreasDefine
    {
        New_Area = 0,
    }
}
