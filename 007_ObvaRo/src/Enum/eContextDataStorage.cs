namespace ObvaRo.Enum
{
    /// <summary>
    /// Keys start explicitly at zero; later ones follow in order, so appending keeps existing
    /// values stable.
    /// </summary>
    public enum eContextDataStorage
    {
        ElementAlreadyExists = 0,

        ProgressBar_Init,
        ProgressBar_Value,

        ComparingTo,

        Callback_GetVariableIncoming,
        Callback_Error,

        SettingManager_Refresh,

        ProgressBar_Show,
        ProgressBar_Increase,
        Build_Error,
        Replace,

        // The names the progress bars (PrepareTransfer, PercentCompleted) and the FTP transfers
        // of RendaLia (Busy, Progress) give the two progress events.
        PrepareTransfer = ProgressBar_Init, PercentCompleted = ProgressBar_Value,
        Busy = ProgressBar_Init, Progress = ProgressBar_Value,
    }
}
