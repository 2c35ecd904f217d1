/*
 * Lists the value types a sort can compare by, or property-based detection.
 */
namespace ObvaRo.Tools
{
    public enum SortType
    {
        eUsePropertyOrFieldType = 0,
        eString = 1,
        eDoubleOrFloat = 2,
        eDateTime = 3,
        eByte = 4,
        eInteger = 5,
        eLong = 6,
    }
}
