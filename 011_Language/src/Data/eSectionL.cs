/*
 * Section names for Language.ini; LABELS is used through ToString.
 */
namespace Language.Data
{
    public enum eSectionL
    {
        LABELS,
    }
}
