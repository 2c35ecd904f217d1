// A stand-in for the outside MetroFramework library: what a styled control exposes to its style manager.
using MetroFramework.Components;

namespace MetroFramework.Interfaces
{
    public interface IMetroControl
    {
        MetroColorStyle Style { get; set; }
        MetroThemeStyle Theme { get; set; }
        MetroStyleManager StyleManager { get; set; }
    }
}
