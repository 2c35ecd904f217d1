/*
 * Trigger directions: Higher = 0, Lower = 1, Both = 2.
 */
namespace ObvaRo.Enum
{
    public enum eTrigger
    {
        Higher,
        Lower,
        Both
    }
}
