/*
 * Four user kinds numbered 0 to 3 in order; User is the default.
 */
namespace RendaLia.Enum
{
    public enum UserType
    {
        User,
        Technical,
        Collaborator,
        Administrator
    }
}
