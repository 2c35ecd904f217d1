using ObvaRo.Enum;

namespace ObvaRo.Typicals
{
    /// <summary>
    /// The typical of a general output: its default name is the PhysicalDefine entry of this value.
    /// </summary>
    public static class TypicalGeneral
    {
        public const int Control = (int)ePhysical.Output_General;
    }
}
