/*
 * Same two members and values as eFlagPolarita, declared as a separate type.
 */
namespace ObvaRo.Enum
{
    public enum eFlagPolaritaW
    {
        Direct_logical,
        Negative_logic
    }
}
