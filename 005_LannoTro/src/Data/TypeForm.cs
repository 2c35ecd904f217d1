namespace LannoTro.Data
{
    /// <summary>
    /// The values are bit flags, each kind with a bit of its own.
    /// </summary>
    public enum TypeForm
    {
        None                = 0,
        Proposition         = 1,
        Expression          = 2,
        Command             = 4,
        Formulas            = 8,
        Variables           = 16,
        LedOnOffPattern     = 32,
        LedPattern          = 64,
        Basket              = 128,
        Outgoing            = 256,
        Incoming_Data       = 512,
        Incoming_NoData     = 1024,
        EstimationMotion    = 2048,
        TemporalConditions  = 4096,
        UI_Web_Images       = 8192
    }
}
