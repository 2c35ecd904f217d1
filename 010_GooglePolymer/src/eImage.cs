/*
 * Three image kinds, delete, menu and edit, numbered 0 to 2.
 */
namespace GooglePolymer
{
    public enum eImage
    {
        Delete = 0,
        Menu = 1,
        Edit = 2
    }
}
