// A stand-in for the outside MetroFramework library: the style, theme, size and weight enums the callers use.
// Their names are written into the settings XML, so they keep the names the callers use.
namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow, Custom }
    public enum MetroThemeStyle { Default, Light, Dark, Silver }
    public enum MetroLabelSize { Small, Medium, Tall, Custom }
    public enum MetroLabelWeight { Light, Regular, Bold }
    public enum MetroButtonSize { Small, Medium, Tall }
    public enum MetroButtonWeight { Light, Regular, Bold }
    public enum MetroCheckBoxSize { Small, Medium, Tall }
    public enum MetroCheckBoxWeight { Light, Regular, Bold }
    public enum MetroComboBoxSize { Small, Medium, Tall }
    public enum MetroTextBoxSize { Small, Medium, Tall }
    public enum MetroFormSize { Small, Medium, Tall, Custom }
    public enum MetroTileTextSize { Small, Medium, Tall }
}
