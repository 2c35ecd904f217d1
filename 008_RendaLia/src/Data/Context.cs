/*
 * Declares two enums that carry no behaviour: TypeContext, a three-way add, edit or delete kind,
 * and eContext, one flat set of event identifiers. eContext gives its own consecutive values to
 * every member from None = 0 through the unnumbered block after the first comment. The names at
 * the end are aliases that reuse earlier values by name. Because an alias shares its target's
 * number, a comparison or switch on eContext cannot tell the two apart, and ToString on such a
 * value may return either name.
 */
namespace RendaLia.Data
{
    /// <summary>
    /// Add is 0, so a TypeContext that is never assigned reads as Add rather than as no change.
    /// </summary>
    public enum TypeContext
    {
        Add,
        Edit,
        Delete
    }

    public enum eContext
    {
        /// <summary>
        /// None is 0, so it is the value of an unset eContext field; Error follows as 1.
        /// </summary>
        None,
        Error,
        Autosave,
        BusManager_Clear,
        BusManager_Error,
        BusManager_Refreshed,
        BusManager_Status,
        BusManager_TimeSpam,
        CheckConnections,
        CheckVersionComplete,
        Communication_Error,
        Debug_AddChannel,
        Debug_AddModule,
        Debug_Refresh,
        Download_Completed,
        Download_Status,
        FTP_Delete_Done,
        FTP_Download_Done,
        FTP_Error,
        FTP_GetFiles_Done,
        FTP_UpdateStatus,
        FTP_Upload_Done,    
        Ident_Changed_Info,
        InsertMessage,
        Load,
        Load_Prj, 
        Module_Add,
        Module_Changed,
        Module_Changed_Name,
        Module_Changed_Physicals,
        Module_Changed_Physicals_Output_Pattern,
        Module_Changed_General_Output_Pattern,
        Module_ShowOneSelf,
        Module_ShowOneSelf_Status,
        Modules_Marge,        
        Refresh_BaseDataGUI,
        Refresh_BaseDataList,
        Refresh_BasketList,
        Refresh_CommandList,
        Refresh_ConditionList,
        Refresh_Connections,
        Refresh_FormulaList,
        Refresh_LedOnOffList,        
        Refresh_LedPatternList,
        Refresh_LoadIndexSelectedCommand,
        Refresh_MenuItems,
        Refresh_Module,
        Refresh_ModuleList_Offline,
        Refresh_ModuleList_Online,
        Refresh_ModuleVirtualList,
        Refresh_Module_Outputs,
        Refresh_Modules_Connections,
        Refresh_Prj_Layout,
        Refresh_Prj_Name,        
        Refresh_Theme,
        Refresh_UI_Web_ImageList,
        Refresh_VariableCodeList,
        Refresh_VariableCodeOutgoingList,
        Refresh_WizardList,
        Save,
        Select_BaseData,
        Select_Connections,
        Selected_COM,
        Selected_Connections,
        Selected_Language,
        Selected_Plan,
        Selected_Section,
        Selected_UserType,
        Show_Form,
        Show_FormDock,
        Show_Message,
        URL_Changed,
        ReadVersion_USB,
        CheckLogicFunctions,
        /// <summary>
        /// Values stay consecutive through here and on into the block below, so adding or removing
        /// a member anywhere above shifts the number of every later one, while the aliases move
        /// with their targets because they name them.
        /// </summary>
        Refresh_ContinuousCheckCondition,
        // The events the screens of EvvaRio and SeldaRio raise and listen to among themselves.
        AssignLists, CARD_LOADED, CollectionDataChanged, ConnectedUser, DataBase, DeleteSubItem,
        InvalidateStatusErrors, LoadTable, Module, ModuleAlarmStatus, ModuleChannelChanged, ModuleChannelVariables,
        ModuleConnectionStatus, ModuleInitialize, ModuleLoadChange, ModuleOnlineUsedChanged, ModuleReset,
        OpenFormDock, PrjConfigChange, ProjectCommandListChanged, RefreshDashboardItems, ReorderControls,
        SelectElementInTreeLocal, ShowProperty, SimulationData, Topology, TriggerValueConditionDetailsRequestUpdate,
        UpdateLogicFunctionFromWizard, VariableChanged, WebUpdateComplete, WizardConnectionRefresh,
        WizardTemplateDelete, cDesignForm_DataChanged,
        // The names the screens listen to for the events raised above.
        ActionToRun = BusManager_Status, BusConnected = BusManager_Status, Changed = BusManager_Clear,
        /// <summary>
        /// Each alias has the same number as its target, so a switch cannot hold separate cases
        /// for, for example, BusConnected, ActionToRun and BusManager_Status together.
        /// </summary>
        BusDisconnected = BusManager_Clear, ModuleAdded = BusManager_Refreshed, RefreshTitle = BusManager_TimeSpam,
        Information = BusManager_Error, Action = Communication_Error, ModuleIdent = Ident_Changed_Info,
        SetElementOnFocus = Module_ShowOneSelf, TreeView_SelectIdent = Modules_Marge, DowloaderManager = Download_Status,
        /// <summary>
        /// UserTypeChange, ChangeUserType and ConnectedUserSilent all equal Selected_UserType,
        /// whereas ConnectedUser above is a separate value.
        /// </summary>
        Download = Download_Completed, UserTypeChange = Selected_UserType, ChangeUserType = Selected_UserType,
        /// <summary>
        /// Connection and eLanguage both equal Load, so each also matches the other.
        /// </summary>
        ConnectedUserSilent = Selected_UserType, Connection = Load, eLanguage = Load

    }
}
