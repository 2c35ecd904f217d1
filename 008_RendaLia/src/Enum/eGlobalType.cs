/*
 * Five modes numbered 0 to 4, with Monitorig between the development modes.
 */
namespace RendaLia.Enum
{
    public enum eGlobalType
    {
        Development_Advanced,
        Development_Wizard,
        Development_UserInterfaceWeb,
        Monitorig,
        Development_UserInterfaceWeb_Users
    }
}
