/*
 * Pattern kinds 0 to 4; General = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum ePatternType
    {
        General,
        On,
        Off,
        Follower,
        StepByStep,
    }
}
