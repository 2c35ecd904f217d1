/*
 * Menu items use -6 to -2 and loadOnly uses -1; sections run from dashboard = 0 to settings = 8.
 */
namespace ObvaRo.Enum
{
    public enum eSection
    {
        MenuItem_Categories = -6,
        MenuItem_Scenarios = -5,
        MenuItem_Areas = -4,
        MenuItem_Alarms = -3,
        MenuItem_Consumptions = -2,

        loadOnly = -1,
        dashboard,
        areas,
        rooms,
        categories,
        consumptions,
        scenarios,
        programming,
        alarms,
        settings
    }
}
