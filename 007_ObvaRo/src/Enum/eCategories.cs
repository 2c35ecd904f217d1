/*
 * Categories from All = 0 through Other = 9 in declaration order.
 */
namespace ObvaRo.Enum
{
    public enum eCategories
    {
        All,
        Lights,
        Switch,
        Shades,
        Temperature,
        Alarms,
        Sensors,
        Presences,
        Timer,
        Other
    }
}
