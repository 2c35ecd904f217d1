/*
 * Three class names: scenario = 0, area = 1, room = 2.
 */
namespace ObvaRo.Enum
{
    public enum eHTMLClass
    {
        scenario,
        area,
        room
    }
}
