// A stand-in for the outside MetroFramework library: its MetroFramework.Native namespace, which callers import
// but whose members none of them calls.
namespace MetroFramework.Native
{
    internal static class WinApi { }
}
