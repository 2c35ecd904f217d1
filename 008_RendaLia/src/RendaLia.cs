/*
 * Declares three enums of keys that carry no behaviour. ID_Label and ID_Message are plain
 * consecutive lists, and eFileLanguage adds alias names on its last line. ID_Label counts from
 * Home = 0, while ID_Message is shifted so that MSG_NONE is -1 and its other entries start at 0.
 * Inserting a member in the middle of any of them renumbers every later member of that enum.
 */
namespace RendaLia
{
    public enum ID_Label
    {
        Home,
        Size,
        Last_Write_Time,
        Project_Name,
        User,
        Map_Version,
        Tool_Version,
        Board_Compatibility,
        NEW_BOARD,
        NEW_COMMAND,
        NEW_EXPRESSION,
        NEW_FORMULA,
        NEW_PATTERN,
        NEW_PLACE,
        NEW_PLAN,
        NEW_PRJ_NAME,
        NEW_PROPOSITION,
        NEW_ROOM,
        NEW_VARIABLE_CODE,
        NEW_VARIABLE_TYPE,
        NEW_TEMPORAL_CONDITION,
        NEW_ESTIMATION_MOTION,
        NEW_USER,
        TREENODE_INPUTS,
        TREENODE_INPUT_i,
        TREENODE_OUTPUTS,
        TREENODE_OUTPUT_i,
        TREENODE_GENERAL_OUTPUTS,
        TREENODE_GENERAL_OUTPUT_i,
        TREENODE_LOGIC_FUNCTIONS,
        TREENODE_LOGIC_FUNCTION_i,
        CH_nElement,
        CH_Description,
        CH_nOperando,
        CH_Type,
        ElmentNumber_i,
        LockWindows,
        Close,
        Move_Before,
        Move_After,
        Move,
        Propery_i,
        Command_i,
        Module_i,
        Add,
        Copy,
        Paste,
        Delete,
        LinkTo,
        Unlink,
        Property,
        Clear,
        TimeToEnd_i,
        Name,
        Type,
        SerialNumber,
        VersionFW,
        VersionSetting,
        /// <summary>
        /// Administrator, Collaborator and Technical run in the reverse of UserType's order and sit
        /// at unrelated numbers, so casting does not map between them; for example
        /// (ID_Label)UserType.Technical is 1, which is Size.
        /// </summary>
        Administrator,
        Collaborator,
        Technical,
        Offline,
        Online,
        CreateObject,
        Template,
        Image,
        Rename,
        All,
        DragDropHere,
        Commands,
        Patterns,
        Actions,
        ShowOneself,
        Reset,
        Clear_Settings,
        Start,
        Stop,
        Reset_All,
        Status,
        ReadyToDownload,
        ToBuild,
        TEXT_OK,        
        TEXT_YES,
        TEXT_NO,
        TEXT_CANCEL,
        TEXT_ABORT,
        TEXT_RETRY,
        TEXT_IGNORE,
        /// <summary>
        /// The ToolTip_ entries end the list, so labels appended after ToolTip_ItemDimming leave
        /// every existing number unchanged.
        /// </summary>
        ToolTip_ButtonMove,
        ToolTip_ButtonInfo,
        ToolTip_ButtonShowHide,
        ToolTip_ItemTrigger,
        ToolTip_ItemDimming
    }

    public enum ID_Message
    {
        // Don't change from id_Message = -1. It's correct.
        MSG_NONE = -1,
        /// <summary>
        /// Counting resumes after -1, so this member is 0 and default(ID_Message) is this value
        /// rather than MSG_NONE; a field meant to hold no message has to be set to MSG_NONE
        /// explicitly.
        /// </summary>
        MSG_COMPILE_COMPLITED,
        MSG_COMPILE_FAILED,
        MSG_DELETE_ITEM_i,
        MSG_SAVE_CLOSING,  
        MSG_CLOSING_APP,
        MSG_VARIABLE_CODE_NOT_AVAILABLE,
        MSG_WARNING_MODULE_MAX_INPUT_i,
        MSG_WARNING_MODULE_MAX_OUTPUT_i,
        MSG_TITLE_COMMUNICATION_ERROR,
        MSG_CHECK_COM_SELECTED,
        MSG_TITLE_SCAN_ERROR,
        MSG_DOWNLOADING_WAITING,
        MSG_FILE_INCORRECT,
        MSG_FILE_LOADED,
        MSG_FILE_LOADED_i,
        MSG_COMPILE_BEFORE,
        MSG_MODULE_i_NO_CODE,
        MSG_DOWNLOAD_MODULE_i_SKIP,
        MSG_COMMUNICATION_FAIL,
        MSG_DOWNLOAD_FAIL,
        MSG_DOWNLOAD_COMPLETED,
        MSG_REMOVE_REFERENCES_ITEMS,
        MSG_WARNING_PRESSURE_i_VALUE_INCORRECT,        
        MSG_REPLACE_ITEM_x_y,
        MSG_TITLE_CONVERT,
        MSG_DO_YOU_WANT_CONVERT,
        MSG_CONNECTION_ALREADY_EXISTS,
        MSG_ELEMENT_ALREADY_EXISTS,
        MSG_PROJECT_NOT_COMPATIBLE,
        MSG_DO_COMPILE,
        MSG_FIL_PROJECT_i,
        MSG_UPLOAD_FAIL,
        MSG_UPLOAD_COMPLETED,
        MSG_UPDATE_FAIL,
        MSG_UPDATE_COMPLETED,
        MSG_BRIDGE_REBOOT,
        MSG_BRIDGE_PASSWORD,
        MSG_EMPTY_SCENARIO_LIST,
        MSG_UPDATE_DELETE_ALL_CONNECTIONS,
        MSG_WRONG_PIN,
        MSG_WARNING_INITIALIZE_PROJECT,
        MSG_EXECUTE_UPDATE,
        MSG_WARNING_LANGUAGE_NOT_DEFINED,
        MSG_WARNING_DIMMER_TRANSACTION,
        MSG_WARNING_OBJECTS_NOT_ASSIGNED,
        MSG_WARNING_CARDS_EMPTY,
        MSG_WARNING_TRIGGERS_DISABLED_USED,
        MSG_ERROR_UNCORRECT_NAME,        
        MSG_PLEASE_WAIT_LOADING,
        MSG_PLEASE_WAIT_SAVING,
        MSG_PROJECT_CANT_OPEN,
        MSG_PROJECT_USER_NOT_CREDENTIAL,
        MSG_PROJECT_WITHOUT_MODULES,
        MSG_PROJECT_NOT_COMPILED,
        MSG_RECURSIVE_CONNECTION,
        MSG_DO_YOU_WANT_CONVERT_OLDPRJ,
        MSG_WARNING_OBJECTS,
        MSG_WARNING_OPERANDO_EMPTY,
        MSG_WARNING_OPERANDO_RECURSIVE,
        MSG_WARNING_OPERANDO_SIMILAR,
        MSG_WARNING_FILE_NOT_EXISTS,
        MSG_WARNING_LOST_EDITING,
        MSG_INITIALIZE_ITEM_i,
        /// <summary>
        /// These two members keep counting after MSG_INITIALIZE_ITEM_i despite their different
        /// naming, so messages appended after SelectItem leave every existing number as it is.
        /// </summary>
        Warning_ReplaceLib,
        SelectItem
    }

    /// <summary>
    /// DataStorage_Advanced through InterfaceToolTip take 0 to 9 in order, so
    /// default(eFileLanguage) is DataStorage_Advanced, which is also named Main and Advanced.
    /// </summary>
    public enum eFileLanguage
    {
        DataStorage_Advanced,
        DataStorage_Wizard,
        DataStorage_InterfaceWeb,
        DataStorage_Locales,
        Interface,
        Interface_Mask,
        Interface_Help,
        Wizard,
        Engine,
        InterfaceToolTip,
        /// <summary>
        /// Main and Advanced are 0 like DataStorage_Advanced, and LabelsMessages and Tools are 8
        /// like Engine, giving fourteen names for ten values; Enum.GetNames lists all fourteen, and
        /// a switch may use only one name per value.
        /// </summary>
        Main = DataStorage_Advanced, Advanced = DataStorage_Advanced, LabelsMessages = Engine, Tools = Engine

    }
}
