/*
 * Object kinds with fixed values: Physical 0, Virtual 1, LogicFunction 2.
 */
namespace ObvaRo.Enum
{
    public enum eObjectType
    {
        Physical = 0,
        Virtual = 1,
        LogicFunction = 2,
    }
}
