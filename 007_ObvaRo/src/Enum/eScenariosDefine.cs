/*
 * Single member New_Scenario, fixed at zero, so it is also the default.
 */
namespace ObvaRo.Enum
{
    public enum eScenariosDefine
    {
        New_Scenario = 0,
    }
}
