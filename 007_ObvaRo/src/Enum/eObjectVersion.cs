/*
 * Version choice with fixed values: Old = 0 is the default, New = 1.
 */
namespace ObvaRo.Enum
{
    public enum eObjectVersion
    {
        Old = 0,
        New = 1,
    }
}
