/*
 * Four modes numbered 0 to 3; Normal = 0 is the default.
 */
namespace ObvaRo.Enum
{
    public enum eTypePilot
    {
        Normal,
        Forward_Phase,
        Reverse_Phase,
        Control_Wave,
    }
}
