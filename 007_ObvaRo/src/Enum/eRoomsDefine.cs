/*
 * Room kinds 0 to 10; None = 0 comes before New_Room = 1.
 */
namespace ObvaRo.Enum
{
    public enum eRoomsDefine
    {
        None,
        New_Room,
        Bathroom,
        Children,
        Bedroom,
        Cellar,
        Hallway,
        Kitchen,
        Laundry,
        Hobby,
        Living,
    }
}
