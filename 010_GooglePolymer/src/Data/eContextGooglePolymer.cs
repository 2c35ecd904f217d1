/*
 * Refresh kinds for name, description and icon; plain Refresh implicitly equals 3.
 */
namespace GooglePolymer.Data
{
    public enum eContextGooglePolymer
    {
        Refresh_Name = 0,
        Refresh_Description = 1,
        Refresh_Icon = 2,
        Refresh
    }
}
