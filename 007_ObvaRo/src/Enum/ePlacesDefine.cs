/*
 * Single member New_Place, fixed at zero, so it is also the default.
 */
namespace ObvaRo.Enum
{
    public enum ePlacesDefine
    {
        New_Place = 0,
    }
}
