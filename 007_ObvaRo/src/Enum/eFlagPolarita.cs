/*
 * Two polarity values: Direct_logical = 0 and Negative_logic = 1.
 */
namespace ObvaRo.Enum
{
    public enum eFlagPolarita
    {
        Direct_logical,
        Negative_logic
    }
}
