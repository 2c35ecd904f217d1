/*
 * Declares the project contract and the user interface manager contract that hangs off it. A
 * project holds its settings, the Place, Plan and Room hierarchy and the modules in it. It also
 * provides lookups by module, channel or code board, byte forms for download, and build and
 * download gates. The wizard, setting and user interface managers are attached to the project
 * through properties, and the UI manager keeps a back-reference to the project through its own
 * Project property. Both contracts extend IComparable, so callers test for equality by comparing
 * against zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Language.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.UserInterfaceWeb;
using Language;
using ObvaRo.Data.Gateway;
using ObvaRo.Data.Base_Class;
using ObvaRo.Base_Class;

namespace ObvaRo.Data
{
    public interface IProject : System.IComparable
    {
        Version VersionTool { get; set; }
        string PathFolder { get; set; }

        void Initialize(string namePlace, string namePlan, string nameRoom);

        void Backup();
        bool IsEqual();
        void SetInstance();
        bool EqualName(FileInfo fi);
        void SetName(FileInfo fi);
        void Clear();
        IProject Clone();
        bool Validate();
        /// <summary>
        /// checkUIEngine lets a caller leave the user interface manager out of the comparison; in
        /// ProjectEngine2 the plain CompareTo passes true.
        /// </summary>
        int CompareTo(object obj, bool checkUIEngine);

        #region Setting

        Guid Code { get; set; }
        string Name { get; set; }
        string User { get; set; }
        string Notes { get; set; }
        bool SaveSettingToFile { get; set; }
        bool WizardMode { get; set; }

        #endregion

        #region Ident

        SystemParameters SystemParameters { get; set; }

        MyBaseDataList<ObvaRo.Data.Project.Place> Places { get; set; }

        /// <summary>
        /// Read-only because the rooms come from the Places hierarchy rather than being stored
        /// separately.
        /// </summary>
        MyBaseDataList<ObvaRo.Data.Project.Room> Rooms { get; }

        ModuleList Modules { get; }

        VariableCodeOnBusList VariableCodeOnBusList { get; }

        /// <summary>
        /// Maps a module ID to the 16-bit value that GetProtocolCodeHigh hands out for that module.
        /// </summary>
        Dictionary<Guid, UInt16> ProtocolCodeHighUniqueList { get; set; }

        List<object> GetModuleParentTree(ObvaRo.Data.Project.Module module);
        Guid GetRoomIDByModuleID(Guid id);
        
        ObvaRo.Interface.IChannel GetChannelByID(Guid idOutChannel);
        List<ObvaRo.Interface.IChannel> GetChannelsByID(List<Guid> list);

        UInt16 GetProtocolCodeHigh(ObvaRo.Data.Project.Module module);

        void ReplaceModule(Module itemM);
        void ReplaceModules(ModuleList list);

        #region Method Command

        bool CanInitializeProjectBuilded();
        bool CanRebuild();
        bool CanBuild();
        bool CanDownload();

        #endregion

        /// <summary>
        /// Each of these byte methods gives a flat byte list for one part of the project: the code,
        /// the system parameters or the user and name info.
        /// </summary>
        List<byte> GetCode();
        List<byte> GetSystemParameters();
        List<byte> GetInfo();
        string GetVersionTool();

        Module GetModuleByID(Guid id);
        Module GetModuleByObjectVirtual(ObjectVirtual item);
        Module GetModuleByCodeBoard(CodeBoard codeBoard);

        #region TemplateManager

        IWizardManager WizardManager { get; set; }

        #endregion
        


        #region SettingManager

        ObvaRo.Data.Project.SettingManager SettingManager { get; set; }        

        #endregion

        #region UserInterfaceManager

        IUserInterfaceManager UserInterfaceManager { get; set; }

        #endregion

        #endregion
    }

    public interface IUserInterfaceManager : System.IComparable
    {
        bool ForceCompile { get; set; }
        IProject Project { get; set; }
        ObvaRo.Data.Project.IWizardManager WizardManager { get; }
        bool CanUse();
        #region UI By Engine

        Index Index { get; set; }
        Scenarios Scenarios { get; set; }
        VariablesConditioning VariablesConditioning { get; set; }
        VirtualObjects VirtualObjects { get; set; }
        Users Users { get; }
        Locales Locales { get; }
        /// <summary>
        /// Holds loose extra values; SetExtra, SetExtraDefault and GetExtra address them through
        /// UserInterfaceManager.eExtraInfo keys.
        /// </summary>
        Dictionary<Object, Object> ExtraInfo { get; set; }
        void SetExtra(UserInterfaceManager.eExtraInfo key, Object value);
        void SetExtraDefault(UserInterfaceManager.eExtraInfo key, Object value);
        Object GetExtra(UserInterfaceManager.eExtraInfo key);

        /// <summary>
        /// force defaults to false, so callers have to opt in to a forced refresh.
        /// </summary>
        void Refresh(UserInterfaceSettings uiSettings, Language.Data.eLanguage language, bool force = false);
        void RefreshCategory(bool show);

        bool WorkingFolderValid();
        string WorkingFolder { get; set; }
        
        #endregion

        bool CanSaveAs();
        bool CanCompile();

        LocaleItemCollection GetKeyLabels();

        IUserInterfaceManager Clone();
    }
}
