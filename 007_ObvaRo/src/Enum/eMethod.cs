/*
 * Three choices: None = 0 is the default, Include = 1, Exclude = 2.
 */
namespace ObvaRo.Enum
{
    public enum eMethod
    {
        None,
        Include,
        Exclude
    }
}
