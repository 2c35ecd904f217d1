/*
 * Single member Linear_Interpolation at 0, which is also the default.
 */
namespace ObvaRo.Enum
{
    public enum eTypeFormula {
        Linear_Interpolation,
    }
}
