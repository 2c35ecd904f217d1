/*
 * Single member Home, fixed at zero, so it is also the default.
 */
namespace ObvaRo.Enum
{
    public enum eDashboardDefine
    {
        Home = 0,
    }
}
