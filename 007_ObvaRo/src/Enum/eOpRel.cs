/*
 * Two relations: MajorEqual = 0 is the default, Minor = 1.
 */
namespace ObvaRo.Enum
{
    public enum eOpRel
    {
        MajorEqual,
        Minor
    }
}
