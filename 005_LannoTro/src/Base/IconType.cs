/*
 * Icon kinds for messages; TOT, listed last, equals eight.
 */
namespace LannoTro.Base
{
    public enum IconType
    {
        None,
        Info,
        Warning,
        Error,
        Success,
        Report,
        Cycle,
        Routine,
        TOT
    }
}
