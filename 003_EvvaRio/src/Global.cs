/*
 * Acts as the application-wide hub of the editor. It is a lazily built singleton that loads
 * configuration and settings files, wires language, event bus and forms, and holds the current
 * project with its file path. Initialize must run once the instance exists; it loads settings
 * files before forms, language and event registrations, and those steps read the configuration the
 * constructor loaded. Opening and saving go through ProjectCheckNeedSave, the file dialogs and the
 * LoadProject/SaveProject pairs, whose worker halves run inside a wait window and share the
 * m_owner control and the m_pathPrj path. Events reach other components through DataSourceManager,
 * and the ones this instance subscribes to are handled in RefreshElementStatus. Forms are cached
 * in fields and rebuilt on demand once disposed, and nested helpers describe the OS and adjust
 * colours and window positions.
 */
#region Using directives

using DataSourceChange;
using static DataSourceChange.BackgroundWorkerManager;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using LannoTro;
using static LannoTro.Gateway.VersionJs;
using ZenbeVel.Interface;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using ObvaRo.Interface;
using static ObvaRo.Manager;
using static ObvaRo.Tools.SharedMethods;
using RendaLia;
using RendaLia.Data;
using RendaLia.Enum;
using RendaLia.Manager;
using Priletix.Controls;
using EvvaRio.Data;
using EvvaRio.DockContents;
using EvvaRio.Forms;
using EvvaRio.Forms.Development;
using EvvaRio.Forms.Login;
using EvvaRio.Forms.Tools;
using EvvaRio.Forms.UserInterfaceWeb;
using EvvaRio.Forms.Wizard;
using EvvaRio.FormBase;
using EvvaRio.Properties;
using EvvaRio.Tools;
using GooglePolymer;
using GooglePolymer.Base;
using Jacksonsoft;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

#endregion Using directives

namespace EvvaRio
{
    /// <summary>
    /// Classe globale
    /// </summary>
    public class Global : IRefreshable, IRaiseEvent, ICallback
    {
        /// <summary>
        /// Passed unchanged as one of the values packed into the auto-update command line in
        /// RunUpdate.
        /// </summary>
        public const string AccessToken = "YOUR_ACCESS_TOKEN";

        /// <summary>
        /// Versione
        /// </summary>
        public const string VERSION = "0.9.16";

        #region Definizioni, Strutture, variabili

        /// <summary>
        /// Cache of composited trigger images, keyed by the string GetImageTrigger builds from the
        /// trigger type name and the source image hash code, so each pair is drawn once and then
        /// reused.
        /// </summary>
        Dictionary<object, Image> m_imageTrigger = new Dictionary<object, Image>();
        /// <summary>
        /// Pending "show oneself" timers keyed by the boxed int code of a board; an entry exists
        /// only while a highlight is pending or running, and IsShowOneself reads its Enabled flag.
        /// </summary>
        Dictionary<object, Timer> m_showOneSelf = new Dictionary<object, Timer>();
        /// <summary>
        /// Gate read by WindowsManager_Load; InitializeTaskWindows sets it back to true.
        /// </summary>
        bool m_showWindowsManager = true;
        /// <summary>
        /// Built on the first read of InfoSystem; later reads only refresh its time.
        /// </summary>
        LannoTro.Gateway.VersionJs.Info m_infoSystem;
        eRunForm m_runForm;
        eGlobalType m_DevelopmentType;
        /// <summary>
        /// Command-line arguments; assigning them through Arguments also runs ParseArguments.
        /// </summary>
        static string[] m_arguments;

        #endregion Definizioni, Strutture, variabili

        #region Initialize

        /// <summary>
        /// Costruttore
        /// </summary>
        private Global()
        {
            // Runs once, from the static constructor of Nested; inside the designer it stops here,
            // so the application configuration is not loaded there.
            m_runForm = eRunForm.None;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            Engine.LoadApplicationConfiguration();
        }

        /// <summary>
        /// Distruttore
        /// </summary>
        ~Global()
        {
            // Writes the application configuration back when the singleton is finalized.
            Engine.SaveApplicationConfiguration();
        }

        /// <summary>
        /// Which form the application was started with; ProjectLoadByPath compares it with
        /// Development_Wizard to decide whether to dispose the owner after a failed load.
        /// </summary>
        public eRunForm RunForm { get { return m_runForm; } set { m_runForm = value; } }

        /// <summary>
        /// Mode that chooses the file filters in the dialogs and decides the conversions and checks
        /// in LoadProject; Initialize resets it to Development_Advanced, so a different mode has to
        /// be set after Initialize.
        /// </summary>
        public eGlobalType DevelopmentType { get { return m_DevelopmentType; } set { m_DevelopmentType = value; } }

        /// <summary>
        /// Runs the start-up steps in a fixed order: settings files, closing of any cached forms,
        /// language selection, project reset, event registration, task window flag, and finally
        /// DisposeAll on the bus manager. Calling it again repeats the sequence;
        /// InitializeRaiserEvent clears DataSourceManager before registering, so the subscriptions
        /// are not doubled.
        /// </summary>
        public void Initialize()
        {
            // Any mode chosen before Initialize is overwritten here.
            m_DevelopmentType = eGlobalType.Development_Advanced;

            LoadFile();

            InitializeForms();

            InitializeLanguage();

            InitializeManager();

            InitializeProject();

            InitializeRaiserEvent();

            InitializeTaskWindows();

            InitializeTools();

            // Last step; exceptions from the bus manager are swallowed inside DisposeAll, so
            // Initialize itself does not fail there.
            DisposeAll();
        }

        

        #endregion Initialize

        #region Language
        void InitializeLanguage()
        {
            // Uses the language stored in the application configuration loaded by the constructor,
            // and hands the same language manager to every UserControlRefreshable through a static
            // property.
            LanguageManager.SetLanguage(AppConfiguration.Language);
            UserControlRefreshable.LanguageManger = LanguageManager;
        }

        #region Get message
        /// <summary>
        /// Message and label tables belong to the engine singleton; the ShowMessage methods and the
        /// load and save routines look their text up here by ID.
        /// </summary>
        public RendaLia.ListMessage DefineMessages
        {
            get { return Engine.DefineMessages; }
        }

        public RendaLia.ListLabel DefineLabels
        {
            get { return Engine.DefineLabels; }
        }

        #endregion Get message

        #region Get label
        public void SelectedLanguage()
        {
            // Labels and messages are selected first, then the three item tables and the wizard
            // library, and only after every source is selected does Load fill the locales manager.
            SelectedLanguageLabels_Messages();

            LanguageManager.SelectLanguage(ObvaRo.Enum.Tables.ItemsAdvanced, RendaLia.eFileLanguage.Main);
            LanguageManager.SelectLanguage(ObvaRo.Enum.Tables.ItemsWizard, RendaLia.eFileLanguage.Wizard);
            LanguageManager.SelectLanguage(ObvaRo.Enum.Tables.ItemsIntefaceWeb, RendaLia.eFileLanguage.Interface);
            LanguageManager.SelectLanguage(WizardLibrary);
            LanguageManager.Load(DataStorage.LocalesManager);
        }

        public void SelectedLanguageLabels_Messages()
        {
            LanguageManager.SelectLanguage(RendaLia.Tables.Items, RendaLia.eFileLanguage.LabelsMessages);
        }

        /// <summary>
        /// Salva i valori di default della lingua
        /// </summary>
        public void SaveDefaultLanguage()
        {
            LanguageManager.SaveDefaultLanguage(ObvaRo.Enum.Tables.ItemsAdvanced, RendaLia.eFileLanguage.Main);
            LanguageManager.SaveDefaultLanguage(ObvaRo.Enum.Tables.ItemsWizard, RendaLia.eFileLanguage.Wizard);
            LanguageManager.SaveDefaultLanguage(RendaLia.Tables.Items, RendaLia.eFileLanguage.LabelsMessages);
            LanguageManager.SaveDefaultLanguage(WizardLibrary);
        }

        public string GetStringLanguage(object id)
        {
            return Engine.GetStringLanguage(id);
        }

        /// <summary>
        /// Builds a multi-line text: the title on the first line, then one line per ID prefixed by
        /// the separator, joined with Environment.NewLine. For example a title resolving to "Cannot
        /// open", separator "  - " and one ID resolving to "No modules" give "Cannot open", a new
        /// line, then "  - No modules". With no IDs only the title is returned.
        /// </summary>
        public string GetStringLanguage(object idTitle, string separator, params object[] idCollection)
        {
            List<string> listResult = new List<string>();

            listResult.Add(Engine.GetStringLanguage(idTitle));

            foreach (var item in idCollection)
                listResult.Add(separator + Engine.GetStringLanguage(item));

            return String.Join(Environment.NewLine, listResult.ToArray());
        }

        public string GetStringLanguage(Language.Interface.ILanguage objectLanguage, Control control)
        {
            return Engine.GetStringLanguage(objectLanguage, control);
        }

        public string GetStringToolTipLanguage(Language.Interface.ILanguage objectLanguage, Control control)
        {
            return Engine.GetStringToolTipLanguage(objectLanguage, control);
        }


        #endregion Get label

        #region Show

        /// <summary>
        /// Asks a Yes/No question with the item name filled into the initialize template; the title
        /// is the text of the form holding the control, or empty when the control sits on no form.
        /// </summary>
        public DialogResult ShowMessage_Initialize(Control control, string itemName)
        {
            Form form = control.FindForm();

            string title = string.Empty;

            if (form != null)
                title = form.Text;

            return EvvaRio.Tools.MyMessageBox.Show(control, DefineMessages.GetValue(RendaLia.ID_Message.MSG_INITIALIZE_ITEM_i, itemName), title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Uses the element's Desc as the item name.
        /// </summary>
        public DialogResult ShowMessage_Initialize(Control control, BaseData element)
        {
            return ShowMessage_Initialize(control, element.Desc);
        }

        /// <summary>
        /// Same pattern as ShowMessage_Initialize, with the delete template and a warning icon.
        /// </summary>
        public DialogResult ShowMessage_Delete(Control control, string itemName)
        {
            Form form = control.FindForm();

            string title = string.Empty;

            if (form != null)
                title = form.Text;

            return EvvaRio.Tools.MyMessageBox.Show(control, DefineMessages.GetValue(RendaLia.ID_Message.MSG_DELETE_ITEM_i, itemName), title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        public DialogResult ShowMessage_Delete(Control control, BaseData element)
        {
            return ShowMessage_Delete(control, element.Desc);
        }

        /// <summary>
        /// The form serves only as the source of the title; the message box itself gets no owner.
        /// </summary>
        public DialogResult ShowMessage(RendaLia.ID_Message id, MessageBoxButtons buttons, MessageBoxIcon icon, Form form = null)
        {
            string title = string.Empty;

            if (form != null)
                title = form.Text;

            return EvvaRio.Tools.MyMessageBox.Show(DefineMessages.GetValue(id), title, buttons, icon);
        }

        #endregion Show

        #endregion Language

        #region Manager

        void InitializeManager()
        {
        }

        /// <summary>
        /// The manager properties read through to the engine singleton on every access, so they
        /// return whatever objects the engine holds at that moment.
        /// </summary>
        public RendaLia.Manager.TimeManager TimeManager
        {
            get { return Engine.TimeManager; }
        }

        public RendaLia.BusManager BusManager
        {
            get { return Engine.BusManager; }
        }

        public RendaLia.LanguageManager LanguageManager
        {
            get { return Engine.LanguageManager; }
        }

        /// <summary>
        /// Each read has a side effect: the selected language is stamped as the default on the
        /// project's UI manager, then the engine is asked for the UI manager bound to that project
        /// and the current system info. Because ProjectUI goes through Project, reading this with
        /// no current project creates a new one.
        /// </summary>
        public RendaLia.UIManager UIManager
        {
            get
            {
                ProjectUI.SetExtra(ObvaRo.Data.UserInterfaceManager.eExtraInfo.LanguageDefault, LanguageManager.LanguageSelected);
                return Engine.UIManager.Istance(ProjectUI, InfoSystem);
            }
        }

        public RendaLia.GatewayHTTP GatewayManagerHTTP
        {
            get { return Engine.GatewayManager.HTTP; }
        }

        public RendaLia.GatewayFTP GatewayManagerFTP
        {
            get { return Engine.GatewayManager.FTP; }
        }

        public RendaLia.LoginManger LoginManger
        {
            get { return Engine.LoginManger; }
        }

        #region System

        /// <summary>
        /// Name, versions and OS name are filled only on the first access and kept from then on;
        /// each read calls RefreshDateTime before returning the same object.
        /// </summary>
        public Info InfoSystem
        {
            get
            {
                if (m_infoSystem == null)
                {
                    m_infoSystem = new Info();
                    m_infoSystem.Name = AboutBox.AssemblyProduct;
                    m_infoSystem.Version = AboutBox.AssemblyVersion;
                    m_infoSystem.OsName = OSInfo.GetFriendlyName();
                    m_infoSystem.VersionGUI = Engine.GatewaySettings.VersionGUI;
                    m_infoSystem.VersionPACKAGE = Engine.GatewaySettings.VersionPACKAGE;
                }

                m_infoSystem.RefreshDateTime();
                return m_infoSystem;
            }
        }

        public SettingManager SettingManager
        {
            get { return DataStorage.SettingManager; }
        }

        #endregion System

        #endregion Manager

        #region Instance

        /// <summary>
        /// Rethrows if building the singleton throws.
        /// </summary>
        public static Global Instance
        {
            get
            {
                try
                {
                    return Nested.Instance;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Holder for the singleton: its static constructor runs the first time Nested.Instance is
        /// read, so Global is built lazily and the runtime runs that constructor once. If
        /// construction throws, every later read of the type raises a TypeInitializationException.
        /// </summary>
        class Nested
        {
            private static readonly Global m_instance;

            static Nested()
            {
                m_instance = new Global();
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    return;
            }

            public static Global Instance
            {
                get
                {
                    return m_instance;
                }
            }
        }

        #region Application

        /// <summary>
        /// Setting the arguments runs ParseArguments on the new array straight away.
        /// </summary>
        public static string[] Arguments { get { return m_arguments; } set { m_arguments = value; ParseArguments(); } }

        /// <summary>
        /// Stored in the engine's Global, so both assemblies see the same startup path; RunUpdate
        /// and GatewayToolsPath build file paths from it.
        /// </summary>
        public static string ApplicationStartupPath { get { return RendaLia.Global.ApplicationStartupPath; } set { RendaLia.Global.ApplicationStartupPath = value; } }

        public static bool DebugMode { get { return m_DebugMode; } set { m_DebugMode = value; } }
        private static bool m_DebugMode = false;

        public string TempPath { get { return Path.GetTempPath(); } }

        #endregion Application

        #region Engine

        /// <summary>
        /// Engine and DataStorage are the two singletons most members here delegate to; settings
        /// such as BoardSettings are held by DataStorage and loaded through Engine.
        /// </summary>
        public RendaLia.Global Engine { get { return RendaLia.Global.Instance; } }

        public ObvaRo.Global DataStorage { get { return ObvaRo.Global.Instance; } }

        public ApplicationConfiguration AppConfiguration { get { return Engine.AppConfiguration; } }
        #endregion Engine

        #region File

        /// <summary>
        /// Loads each settings file through the engine in a fixed order; the user interface
        /// settings go through LoadUserInterfaceSettings so the shared GooglePolymer colours are
        /// set from them. When the login file fails to load, the engine's current login data is
        /// written out in its place.
        /// </summary>
        void LoadFile()
        {
            Engine.LoadBoardSettings();
            Engine.LoadWizardSettings();
            Engine.LoadWizardLibrary();
            Engine.LoadGatewaySettings();
            LoadUserInterfaceSettings();
            Engine.LoadVirtualObjectsSettings();
            if (!Engine.LoadLoginManager())
                Engine.SaveLoginManager();
        }

        public BoardSettings BoardSettings { get { return DataStorage.BoardSettings; } }

        public WizardLibrary WizardLibrary { get { return DataStorage.WizardLibrary; } }

        public WizardSettings WizardSettings { get { return DataStorage.WizardSettings; } }

        /// <summary>
        /// Returns whether the engine loaded the settings; the selection colours change only on
        /// success, and the disabled fore colour is the background of the
        /// Menu_Item_ForeColor_Disable entry of the loaded colour table.
        /// </summary>
        public bool LoadUserInterfaceSettings()
        {
            if (Engine.LoadUserInterfaceSettings())
            {
                GooglePolymer.Define.BackColorSelected = Color.FromArgb(255, 255, 247, 250);
                GooglePolymer.Define.ForeColorSelected = Color.FromArgb(255, 14, 187, 214);
                GooglePolymer.Define.ForeColorDisable = Global.Instance.UserInterfaceSettings.Colors[eImageDataType.Menu_Item_ForeColor_Disable].Background;

                return true;
            }
            return false;
        }

        public UserInterfaceSettings UserInterfaceSettings { get { return DataStorage.UserInterfaceSettings; } }

        public VirtualObjectsSettings VirtualObjectsSettings { get { return DataStorage.VirtualObjectsSettings; } }

        #endregion File

        #endregion Instance

        #region Start

        /// <summary>
        /// Any exception from the bus manager is caught and dropped, so callers such as Initialize
        /// go on.
        /// </summary>
        public void DisposeAll()
        {
            try
            {
                BusManager.DisposeAll();
            }
            catch (Exception)
            {
            }
        }

        #region AutoUpdate

        /// <summary>
        /// Returns without doing anything when the updater file named in the configuration is
        /// absent from the startup folder. Otherwise AutoUpdateCore packs the current process id,
        /// the caller's text, the application version, the token, the startup path and the
        /// localized waiting message into the command line, and the updater is started as a
        /// separate process without waiting for it.
        /// </summary>
        public static void RunUpdate(string text)
        {
            string fileName = Path.Combine(ApplicationStartupPath, Instance.AppConfiguration.FileNameAutoUpdate);

            if (!File.Exists(fileName))
                return;

            Process current = Process.GetCurrentProcess();

            string args = AutoUpdateCore.Global.Instance.GetArgs(current.Id, text, AboutBox.Version, AccessToken, ApplicationStartupPath, Instance.GetStringLanguage(RendaLia.ID_Message.MSG_DOWNLOADING_WAITING));

            Process.Start(fileName, args);
        }

        #endregion AutoUpdate

        #region Item Menu Load

        /// <summary>
        /// Replaces the whole dropdown with the recent-file items built for the given form.
        /// </summary>
        public void UpdateMenuItemLoad(ToolStripMenuItem control, Form form)
        {
            control.DropDownItems.Clear();
            control.DropDownItems.AddRange(RecentManager.Instance.GetMenuItems(form));
        }

        public void UpdateMenuItemLoadClick(ToolStripMenuItem control)
        {
            // Hiding the menu and pumping the pending window messages lets it vanish from screen
            // before the caller continues on the UI thread.
            control.Owner.Hide();
            Application.DoEvents();
        }

        #endregion Item Menu Load

        static void ParseArguments()
        {
        }

        #endregion Start

        #region Project

        /// <summary>
        /// Full path of the current project file; empty for a project never saved, which makes
        /// PathEmpty true and sends ProjectSave to the Save As dialog.
        /// </summary>
        string m_pathPrj;

        /// <summary>
        /// Backing field of ProjectKeep; while it is set, InitializeProject leaves the current
        /// project and its path in place.
        /// </summary>
        bool m_projectKeed;

        /// <summary>
        /// Progetto Corrente
        /// </summary>
        IProject m_project;

        #region Open Save Backup

        #region IProject

        /// <summary>
        /// Inizializza il progetto
        /// </summary>
        void InitializeProject()
        {
            if (ProjectKeep)
                return;

            m_pathPrj = string.Empty;
            m_project = null;
        }

        public bool ProjectKeep { get { return m_projectKeed; } set { m_projectKeed = value; } }

        /// <summary>
        /// Progetto Corrente
        /// </summary>
        public IProject Project { get { if (m_project == null) m_project = NewProject(); return m_project; } set { m_project = value; } }

        /// <summary>
        /// Goes through Project, which creates a project with NewProject when none is current.
        /// </summary>
        public IUserInterfaceManager ProjectUI { get { return Project.UserInterfaceManager; } }

        #endregion IProject

        public System.Drawing.Image UserImage
        {
            get { return LoginManger.UserImage; }
        }
        public string UserName
        {
            get { return LoginManger.UserName; }
        }
        public UserType UserType
        {
            get { return LoginManger.UserType; }
        }

        public bool IsAdministrator()
        {
            return LoginManger.IsAdministrator();
        }

        /// <summary>
        /// Works on m_project directly, so a project must already be set; SaveProject calls it only
        /// after a successful write.
        /// </summary>
        void BackUp()
        {
            m_project.Backup();
        }

        /// <summary>
        /// Indica se n è stato asseganto nessun percoso al progetto corrente
        /// </summary>
        /// <returns></returns>
        public bool PathEmpty()
        {
            // True both when no path is set and when the stored path points to a file that no
            // longer exists, since File.Exists of an empty string is false.
            return !File.Exists(m_pathPrj);
        }

        /// <summary>
        /// Returns true when closing should stop: either the user refused to lose open wizard
        /// edits, or the save prompt was cancelled or the save left the project changed. The form's
        /// text is used as the prompt title.
        /// </summary>
        public bool CancelClose(Form form)
        {
            if (CheckInEditing())
                return true;

            return !ProjectCheckNeedSave(form, form.Text, true);
        }

        #region Private

        /// <summary>
        /// Builds a fresh project with localized default names for the project, place, plan and
        /// room. Its folder is the last used folder, or the desktop when none is stored. After the
        /// wizard flag is set from DevelopmentType, a backup is taken and the project becomes the
        /// ProjectManager instance. Module windows are closed and the bus cleared so nothing refers
        /// to the old project, and the path is emptied so the first save asks for a file name.
        /// </summary>
        IProject NewProject()
        {
            IProject project = ProjectManager.Create(DefineLabels.GetValue(RendaLia.ID_Label.NEW_PRJ_NAME));
            project.VersionTool = AboutBox.Version;
            project.PathFolder = (string.IsNullOrEmpty(Settings.Default.Last_Folder_Path) ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : Settings.Default.Last_Folder_Path);

            project.Initialize(DefineLabels.GetValue(RendaLia.ID_Label.NEW_PLACE), DefineLabels.GetValue(RendaLia.ID_Label.NEW_PLAN), DefineLabels.GetValue(RendaLia.ID_Label.NEW_ROOM));
            // Also the project a screen creates on first use: a wizard one must be in wizard mode.
            project.WizardMode = (DevelopmentType == eGlobalType.Development_Wizard);
            project.Backup();
            project.SetInstance();

            CloseOldFormModules();
            BusManager.Clear();

            m_pathPrj = string.Empty;

            return project;
        }

        /// <summary>
        /// Runs the worker overload below inside a wait window, passing path and raiseEvent as
        /// Arguments[0] and Arguments[1], and returns the bool the worker stores in e.Result.
        /// m_owner, set by the public entry point, owns the wait window and is cleared afterwards
        /// so a later call does not reuse it.
        /// </summary>
        bool LoadProject(string path, bool raiseEvent = false)
        {
            bool result = (bool)WaitWindow.Show(m_owner, LoadProject, GetStringLanguage(RendaLia.ID_Message.MSG_PLEASE_WAIT_LOADING), path, raiseEvent);
            m_owner = null;
            return result;
        }

        /// <summary>
        /// Opens a project file in two attempts: first as the ProjectEngine2 format, then, if that
        /// does not deserialize, as the older ProjectEngine format that is fixed and converted.
        /// Every refusal, failed check or No answer sets e.Result to false and returns before the
        /// current project is replaced; only the shared tail at the end swaps in the new project
        /// and resets windows and bus.
        /// </summary>
        void LoadProject(object sender, WaitWindowEventArgs e)
        {
            string path = (string)e.Arguments[0];

            // A missing file is reported and refused before anything is deserialized.
            if (!File.Exists(path))
            {
                e.Result = false;
                MyMessageBox.Show(Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_FILE_NOT_EXISTS), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bool raiseEvent = (bool)e.Arguments[1];

            FileInfo fileInfo = new FileInfo(path);

            DirectoryInfo owner = Directory.GetParent(path);

            string fileName = string.Empty;
            // Stays true unless the advanced branch converts the project; it becomes the backup
            // flag of ProjectInitialize, so a project converted here from wizard to advanced is
            // not backed up on load.
            bool isWizard = true;

            IProject result = null;

            ProjectEngine2 projectAdv = new ProjectEngine2();
            // Set before deserialization; the success paths clear it once their checks pass.
            ProjectManager.InLoading = true;

            if (Binary.Deserialize(path, ref projectAdv, out fileName, true))
            {
                #region Wizard Advanced

                // In advanced mode a wizard project opens only by converting it; the prompt text
                // is built on top of the file name Deserialize returned.
                if (DevelopmentType == eGlobalType.Development_Advanced && projectAdv.WizardMode)
                {
                    MessageBoxIcon msgIcon = MessageBoxIcon.Question;
                    fileName += Instance.DefineMessages.GetValue(ID_Message.MSG_DO_YOU_WANT_CONVERT);

                    // The loaded project is made the ProjectManager instance only for the build
                    // check, since WizardManager.CheckBuild runs against that instance, and the
                    // previous instance is put back right after.
                    ProjectManager.BackupIstance();
                    ProjectManager.Instance = projectAdv;
                    if (!projectAdv.WizardManager.CheckBuild())
                    {
                        BaseDataList list = projectAdv.WizardManager.GetErrorBuilder();
                        // Build errors are appended one per line after " - " and turn the question
                        // icon into a warning icon.
                        if ((list != null) && (list.Count != 0))
                        {
                            fileName += "\n" + Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_OBJECTS);
                            fileName += "\n" + list.ToStringJoin("\n - ");
                            msgIcon = MessageBoxIcon.Warning;
                        }
                    }
                    ProjectManager.RestoreIstance();

                    if (MyMessageBox.Show(fileName, Instance.DefineMessages.GetValue(ID_Message.MSG_TITLE_CONVERT), MessageBoxButtons.YesNo, msgIcon) == DialogResult.No)
                    {
                        e.Result = false;
                        return;
                    }

                    bool byAdvanced = true;
                    projectAdv = ConvertProject.ToAdvanced(projectAdv, true, byAdvanced) as ProjectEngine2;

                    isWizard = false;

                    #region Crea copia del progetto originale con estensione  *.febwprj

                    ProjectManager.ChangeExtension(false, ref path, false);

                    #endregion Crea copia del progetto originale con estensione  *.febwprj

                    // ConvertProject collects the conversion errors; any error is shown and
                    // refuses the load after the extension change above.
                    if (!ConvertProject.WithoutError())
                    {
                        MyMessageBox.Show(ConvertProject.GetError(), Instance.DefineMessages.GetValue(ID_Message.MSG_TITLE_CONVERT), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Result = false;
                        return;
                    }
                }
                else
                {
                    // The opposite case: wizard mode refuses a non-wizard project, calling
                    // ChangeExtension with its last argument true before returning.
                    if (DevelopmentType == eGlobalType.Development_Wizard && projectAdv.WizardMode == false)
                    {
                        MyMessageBox.Show(Instance.GetStringLanguage(RendaLia.ID_Message.MSG_PROJECT_CANT_OPEN), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        ProjectManager.ChangeExtension(false, ref path, true);
                        e.Result = false;
                        return;
                    }
                }

                // Both web interface modes need a project with at least one module and a user
                // interface manager that reports it can be used.
                if (DevelopmentType == eGlobalType.Development_UserInterfaceWeb || DevelopmentType == eGlobalType.Development_UserInterfaceWeb_Users)
                {
                    if (projectAdv.Modules.Count == 0)
                    {
                        MyMessageBox.Show(Instance.GetStringLanguage(RendaLia.ID_Message.MSG_PROJECT_CANT_OPEN, "  - ", RendaLia.ID_Message.MSG_PROJECT_WITHOUT_MODULES), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Result = false;
                        return;
                    }

                    if (!projectAdv.UserInterfaceManager.CanUse())
                    {
                        MyMessageBox.Show(Instance.GetStringLanguage(RendaLia.ID_Message.MSG_PROJECT_CANT_OPEN, "  - ", RendaLia.ID_Message.MSG_PROJECT_NOT_COMPILED), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Result = false;
                        return;
                    }
                }

                ProjectManager.InLoading = false;

                result = projectAdv;

                #endregion Wizard Advanced
            }
            else
            {
                #region Wizard Base

                // Reached only when the file does not deserialize as ProjectEngine2.
                ProjectEngine projectBase = new ProjectEngine();
                bool loaded = Binary.Deserialize(path, ref projectBase, out fileName, true);

                if (loaded)
                {
                    ProjectManager.InLoading = false;
                    // A file that deserializes but fails the compatibility check against the
                    // running version is refused like one that does not load, and the file name is
                    // also posted as an output message.
                    loaded = ProjectFixManager.Compatible(projectBase, AboutBox.Version);
                }

                if (!loaded)
                {
                    MyMessageBox.Show(Instance.DefineMessages.GetValue(ID_Message.MSG_PROJECT_NOT_COMPATIBLE), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RaiseEvent(this, eContext.InsertMessage, fileName, true);
                    e.Result = false;
                    return;
                }

                // The name is taken from the file before ProjectFixManager.Fix adjusts the old
                // project.
                projectBase.SetName(fileInfo);
                ProjectFixManager.Fix(projectBase);

                if (DevelopmentType == eGlobalType.Development_Advanced && projectBase.WizardMode)
                {
                    if (MyMessageBox.Show(Instance.DefineMessages.GetValue(ID_Message.MSG_DO_YOU_WANT_CONVERT), Instance.DefineMessages.GetValue(ID_Message.MSG_TITLE_CONVERT), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Result = false;
                        return;
                    }

                    bool byAdvanced = true;
                    // Conversion works on a clone, leaving the deserialized object as read; a null
                    // result means the conversion gave no usable project and the load is refused.
                    projectBase = ConvertProject.ToAdvanced(projectBase.Clone(), true, byAdvanced) as ProjectEngine;

                    if (projectBase == null)
                    {
                        MyMessageBox.Show(Instance.GetStringLanguage(RendaLia.ID_Message.MSG_PROJECT_CANT_OPEN, "  - ", RendaLia.ID_Message.MSG_PROJECT_WITHOUT_MODULES), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Result = false;
                        return;
                    }

                    ProjectManager.ChangeExtension(false, ref path, false);
                    // With the path cleared, ProjectInitialize stores an empty path, so a later
                    // save of the converted project goes through the Save As dialog.
                    path = string.Empty;
                }


                if (DevelopmentType == eGlobalType.Development_UserInterfaceWeb || DevelopmentType == eGlobalType.Development_UserInterfaceWeb_Users)
                {
                    if (projectBase.Modules.Count == 0)
                    {
                        MyMessageBox.Show(Instance.GetStringLanguage(RendaLia.ID_Message.MSG_PROJECT_CANT_OPEN, "  - ", RendaLia.ID_Message.MSG_PROJECT_WITHOUT_MODULES), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Result = false;
                        return;
                    }

                    if (!projectBase.UserInterfaceManager.CanUse())
                    {
                        MyMessageBox.Show(Instance.GetStringLanguage(RendaLia.ID_Message.MSG_PROJECT_CANT_OPEN, "  - ", RendaLia.ID_Message.MSG_PROJECT_NOT_COMPILED), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Result = false;
                        return;
                    }
                }

                ProjectManager.InLoading = false;

                // Every old-format project is offered conversion through ProjectManager.Convert,
                // in any mode; answering No refuses the load.
                projectBase.PathFolder = Settings.Default.Last_Folder_Path;
                if (MyMessageBox.Show(Instance.DefineMessages.GetValue(ID_Message.MSG_DO_YOU_WANT_CONVERT_OLDPRJ), Instance.DefineMessages.GetValue(ID_Message.MSG_TITLE_CONVERT), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Result = false;
                    return;
                }

                result = ProjectManager.Convert(projectBase);

                // The new file info keeps the original folder but takes the name of the converted
                // project.
                fileInfo = new FileInfo(Path.Combine(fileInfo.DirectoryName, result.Name));

                #endregion Wizard Base
            }

            // Shared tail of both branches: name, last folder, recent list and the new current
            // project, then module windows and bus are reset so nothing points at the old project.
            result.SetName(fileInfo);

            // Set before ProjectInitialize, which copies this folder into the project's
            // PathFolder.
            Settings.Default.Last_Folder_Path = owner.FullName;
            RecentManager.Instance.Add(path);

            ProjectInitialize(path, result, isWizard);
            CloseOldFormModules();
            BusManager.Clear();

            // Load_Prj is raised only on request, while the loaded message is always posted to the
            // output.
            if (raiseEvent) RaiseEvent(eContext.Load_Prj);

            RaiseEvent(this, eContext.InsertMessage, Instance.DefineMessages.GetValue(ID_Message.MSG_FILE_LOADED_i, path), true);

            e.Result = true;
        }

        /// <summary>
        /// With a path, that path becomes the project path, as in Save As. Without one the stored
        /// path is reused, but only while the project name still matches that file; otherwise the
        /// path is cleared and ProjectSave falls back to the Save As dialog. The write itself runs
        /// in the worker overload inside a wait window owned by m_owner, which is cleared
        /// afterwards.
        /// </summary>
        void SaveProject(string path = null)
        {
            bool internalUsage = path == null;

            if (!internalUsage)
                m_pathPrj = path;

            FileInfo info = new FileInfo(m_pathPrj);

            if (internalUsage)
            {
                if (!m_project.EqualName(info))
                {
                    m_pathPrj = String.Empty;
                    ProjectSave(m_owner);
                    return;
                }
            }

            WaitWindow.Show(m_owner, SaveProject, GetStringLanguage(RendaLia.ID_Message.MSG_PLEASE_WAIT_SAVING));
            m_owner = null;
        }

        /// <summary>
        /// The folder setting and recent list are updated and the project renamed from the file
        /// before validation. A valid project is stamped with the tool version and written to the
        /// real path after any leftover temp file is removed; only a successful write updates
        /// PathFolder and takes a backup. An invalid project is written beside it as
        /// name~tmp.febprj, for example Home~tmp.febprj next to Home.febprj, and when that write
        /// succeeds the method returns without raising events.
        /// </summary>
        void SaveProject(object sender, WaitWindowEventArgs e)
        {
            FileInfo info = new FileInfo(m_pathPrj);

            Settings.Default.Last_Folder_Path = info.DirectoryName;
            Settings.Default.Save();
            
            RecentManager.Instance.Add(m_pathPrj);

            m_project.SetName(info);

            string tempNamePath = Path.Combine(info.DirectoryName, string.Format("{0}~tmp.febprj", Path.GetFileNameWithoutExtension(info.Name)));

            if (m_project.Validate())
            {
                if (File.Exists(tempNamePath))
                    File.Delete(tempNamePath);

                m_project.VersionTool = AboutBox.Version;
                if (Binary.Serialize(m_pathPrj, m_project, true))
                {
                    m_project.PathFolder = Directory.GetParent(m_pathPrj).FullName;
                    BackUp();
                }
            }
            else
                if (Binary.Serialize(tempNamePath, m_project, true))
                    return;

            // Listeners refresh the project name, then get an asynchronous Save event.
            RaiseEvent(eContext.Refresh_Prj_Name);
            RaiseEventSave();
        }

        /// <summary>
        /// The user picks the output folder, which is stored back into the project before the
        /// settings manager is prepared for development. With a thread the compile runs on the
        /// background worker, which reports through the Completed or Fail contexts, and true
        /// returns at once; without it the result of RunCompile is returned. Cancelling the folder
        /// dialog also returns true, with nothing compiled.
        /// </summary>
        public bool CompileProject(ObvaRo.Data.IProject prj, bool withThread = true)
        {
            using (var folderDlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                folderDlg.SelectedPath = prj.PathFolder;
                if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    prj.PathFolder = folderDlg.SelectedPath;
                    RendaLia.SettingsManager settingsManager = new RendaLia.SettingsManager();
                    settingsManager.SetProject(prj, prj.PathFolder, true);
                    settingsManager.SetDevelopment(true);
                    if (withThread)
                        DataSourceManager.BackgroundWorker.DoWorkBool(this, LannoTro.Data.eContextCompiler.Completed, LannoTro.Data.eContextCompiler.Fail, settingsManager.RunCompile);
                    else return settingsManager.RunCompile();
                }
            }
            return true;
        }

        #endregion Private

        #endregion Open Save Backup

        #region Form

        #region Save As

        /// <summary>
        /// Opens in the given folder or the current project's folder; advanced mode accepts both
        /// project extensions, other modes only *.febwprj. A file that fails to load turns OK into
        /// Abort, so callers see OK only when the project was loaded.
        /// </summary>
        public DialogResult ShowFormLoadPrj(string initialDirectory = null)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                if (string.IsNullOrEmpty(initialDirectory))
                    openFileDialog.InitialDirectory = Project.PathFolder;
                else
                    openFileDialog.InitialDirectory = initialDirectory;

                if (DevelopmentType == eGlobalType.Development_Advanced)
                    openFileDialog.Filter = "File Project PRILETIX|*.febprj;*.febwprj";
                else
                    openFileDialog.Filter = "File Project PRILETIX|*.febwprj";

                DialogResult result = openFileDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    if (!LoadProject(openFileDialog.FileName, true))
                        result = DialogResult.Abort;
                }
                return result;
            }
        }

        /// <summary>
        /// Stores the owner for the wait window, then saves to the chosen file, which becomes the
        /// project path; Cancel leaves the path as it was.
        /// </summary>
        public DialogResult ShowFormSavePrj(System.Windows.Forms.Control owner)
        {
            m_owner = owner;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                if (DevelopmentType == eGlobalType.Development_Advanced)
                    saveFileDialog.Filter = "File Project PRILETIX|*.febprj;*.febwprj";
                else
                    saveFileDialog.Filter = "File Project PRILETIX|*.febwprj";
                saveFileDialog.InitialDirectory = Project.PathFolder;
                saveFileDialog.FileName = Project.Name;

                DialogResult result = saveFileDialog.ShowDialog();

                if (result == DialogResult.OK)
                    SaveProject(saveFileDialog.FileName);

                return result;
            }
        }

        /// <summary>
        /// Writes the given project straight to the chosen file, without a wait window and without
        /// changing the current project or its path; the dialog starts in the current project's
        /// folder.
        /// </summary>
        public DialogResult ShowFormSavePrj(IProject project)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "File Project PRILETIX|*.febprj;*.febwprj";
                saveFileDialog.InitialDirectory = Project.PathFolder;
                saveFileDialog.FileName = project.Name;

                DialogResult result = saveFileDialog.ShowDialog();

                if (result == DialogResult.OK)
                    Binary.Serialize(saveFileDialog.FileName, project, true);

                return result;
            }
        }

        #endregion Save As

        /// <summary>
        /// Returns true when the caller should stop. Only wizard projects are checked: each page
        /// flagged as editing is listed with a bullet inside the lost-editing warning, and Yes
        /// means the user accepts losing those edits. With no page in editing it returns false
        /// without asking.
        /// </summary>
        public bool CheckInEditing()
        {
            if (!Project.WizardMode)
                return false;

            List<string> list = new List<string>();

            foreach (var item in EvvaRio.Forms.Wizard.Panel.PageBase.ItemsEditing)
                if (item.Value)
                    list.Add(string.Format(" ▪ {0}", item.Key.Text));

            if (list.Count == 0)
                return false;

            string msg = string.Format(GetStringLanguage(ID_Message.MSG_WARNING_LOST_EDITING), string.Join("\n\r", list.ToArray()));

            if (MyMessageBox.Show(msg, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                return false;

            return true;
        }

        #region Progetto

        /// <summary>
        /// Makes the project current and the ProjectManager instance; PathFolder comes from the
        /// last used folder, which LoadProject sets to the file's folder just before calling this.
        /// </summary>
        void ProjectInitialize(string path, IProject project, bool backup = true)
        {
            m_pathPrj = path;
            m_project = project;
            m_project.PathFolder = Settings.Default.Last_Folder_Path;
            m_project.SetInstance();

            if (backup)
                m_project.Backup();
        }

        /// <summary>
        /// Indica se esiste un progetto creato o caricato
        /// </summary>
        public bool ProjectLoaded()
        {
            // Reads the field directly, so unlike Project it does not create a project.
            return m_project != null;
        }

        /// <summary>
        /// Returns true when the caller may go on. An unchanged project goes on at once. For a
        /// changed one, Yes saves and goes on only if the project then reports itself unchanged (a
        /// cancelled Save As leaves it changed), No goes on without saving, and Cancel stops.
        /// </summary>
        public bool ProjectCheckNeedSave(Control owner, string title, bool saveDelegate = true)
        {
            if (!Instance.Project.IsEqual())
            {                
                DialogResult result = MyMessageBox.Show(owner, DefineMessages.GetValue(ID_Message.MSG_SAVE_CLOSING), title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    ProjectSave(owner);
                    return Instance.Project.IsEqual();
                }
                else if (result == DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Nothing happens when the save prompt stops; otherwise a new project replaces the current
        /// one and Load_Prj is raised.
        /// </summary>
        public void ProjectNew(System.Windows.Forms.Control owner, string title)
        {
            m_owner = owner;

            if (ProjectCheckNeedSave(owner, title, true))
            {
                Project = NewProject();
                RaiseEvent(eContext.Load_Prj);
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the file dialog appears only after the save prompt
        /// allows it; the result is true only for a successful load.
        /// </summary>
        public bool ProjectLoad(Control owner, string title, string initialDirectory = null)
        {
            m_owner = owner;                        

            return ProjectCheckNeedSave(owner, title, true) && (ShowFormLoadPrj(initialDirectory) == DialogResult.OK);
        }

        /// <summary>
        /// Like ProjectLoad but without a dialog. When the load fails in a wizard-started session
        /// that keeps its project, the owner control is disposed.
        /// </summary>
        public bool ProjectLoadByPath(Control owner, string title, string fileName)
        {
            m_owner = owner;
            bool result = false;

            if (ProjectCheckNeedSave(owner, title, true))
            {
                result = LoadProject(fileName, true);
                if (!result)
                {                    
                    if (RunForm == eRunForm.Development_Wizard && ProjectKeep)
                    {
                        owner.Dispose();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Both branches end in SaveProject: with the chosen file after the dialog, or with the
        /// stored path.
        /// </summary>
        public void ProjectSave(Control owner)
        {
            m_owner = owner;

            // Se PathEmpty() non è possibile effettuare il salvataggio
            if (PathEmpty())
                ShowFormSavePrj(m_owner);
            else
                SaveProject();
        }

        /// <summary>
        /// Saves another project through the dialog; the current project is left untouched.
        /// </summary>
        public void ProjectSave(IProject project)
        {
            ShowFormSavePrj(project);
        }        

        /// <summary>
        /// Only the plain UserInterfaceWeb mode runs the alignment and the name replacement; the
        /// _Users variant does not.
        /// </summary>
        public void ProjectFix()
        {
            if (DevelopmentType == eGlobalType.Development_UserInterfaceWeb)
            {
                ProjectFixManager.Align(ProjectUI, UserInterfaceSettings);
                UIManager.CheckNamesAndReplace();
            }
        }

        /// <summary>
        /// Indica se progetto ha un percorso di salvataggio
        /// </summary>
        /// <returns></returns>
        public bool ProjectFileExist()
        {
            return !PathEmpty();
        }

        public string ProjectPath()
        {
            return m_pathPrj;
        }

        /// <summary>
        /// Clears the project's folder and deletes the downloaded file; a failing delete is caught
        /// and ignored.
        /// </summary>
        public void ProjectLoadedByFTP(string fileName)
        {
            m_project.PathFolder = string.Empty;

            try
            {
                File.Delete(fileName);
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
        }

        /// <summary>
        /// Replaces with an underscore each run of characters not allowed in file names, and any
        /// trailing dots together with invalid characters just before them. For example "a:b."
        /// becomes "a_b_": the colon is one match and the final dot another.
        /// </summary>
        static string MakeValidFileName(string name)
        {
            string invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));

            string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);

            return Regex.Replace(name, invalidRegStr, "_");
        }

        /// <summary>
        /// Owner of the wait windows in LoadProject and SaveProject; set by the public project
        /// entry points and cleared after each wait window.
        /// </summary>
        Control m_owner;

        #endregion Progetto

        #endregion Form

        #endregion Project

        #region Form

        #region Initialize

        /// <summary>
        /// Closes every cached tool form and every module form.
        /// </summary>
        void InitializeForms()
        {
            DisposedNullAllForm(m_allForm);
            CloseOldFormModules();
        }

        /// <summary>
        /// Closes a copy of the module list, then empties the list itself.
        /// </summary>
        void CloseOldFormModules()
        {
            DisposedNullAllForm(FormModuleList.ToArray());
            FormModuleList.Clear();
        }

        #endregion Initialize

        #region DisposedNullAllForm

        /// <summary>
        /// A new array on each read, holding whatever the fields point to now; null entries are
        /// skipped by DisposedNullAllForm.
        /// </summary>
        Form[] m_allForm
        {
            get
            {
                return new Form[]
            {
                m_formPropertiesPrj,
                m_formOutputMessages,
                m_formCompileView,
                m_formModules,
                m_windowManager,
            };
            }
        }

        /// <summary>
        /// True while DisposedNullAllForm is closing forms, so Form_FormClosed leaves
        /// FormModuleList alone during that pass.
        /// </summary>
        bool m_closingForms;

        /// <summary>
        /// Each form is closed on its own UI thread; an exception from one form is swallowed so the
        /// rest are still closed.
        /// </summary>
        public void DisposedNullAllForm(Form[] formList)
        {
            m_closingForms = true;
            for (int i = 0; i < formList.Length; i++)
            {
                Form frm = formList[i];

                if (frm != null)
                {
                    try
                    {
                        ThreadCrossClose(frm);
                       
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            m_closingForms = false;
        }
        
        /// <summary>
        /// Off the form's thread it re-enters itself through Invoke, which waits for the UI thread,
        /// so the close runs on that thread. FormBaseList forms are closed with ForceClose, others
        /// with Close.
        /// </summary>
        void ThreadCrossClose(Form item)
        {
            if (item.InvokeRequired == false)
            {
                if(item is FormBaseList)
                    ((FormBaseList)item).ForceClose();
                else
                    item.Close();
                return;
            }
            item.Invoke(new MethodInvoker(delegate { ThreadCrossClose(item); }));
        }

        /// <summary>
        /// Imposta a null gli oggetti base dei form
        /// </summary>
        void DisposedNullAllForm()
        {
            // The next read of FormModuleList then creates an empty list.
            m_formModuleList = null;
        }

        public bool FormIsNullOrDisposed(Form form)
        {
            return form == null || form.IsDisposed;
        }

        public void CheckFormModuleOpend(params object[] args)
        {
            if (args[0] == null)
                return;
        }

        #endregion DisposedNullAllForm

        #region Form

        FormCollection m_formPlans;
        /// <summary>
        /// Created on first read and only checked for null, not for disposal.
        /// </summary>
        public FormCollection FormPlansRef
        {
            get
            {
                if (m_formPlans == null)
                    m_formPlans = new FormCollection();
                return m_formPlans;
            }
            set { m_formPlans = value; }
        }

        FormPropertiesProject m_formPropertiesPrj;
        /// <summary>
        /// These form properties return the cached form, or create a new one when the field is null
        /// or the form was disposed, so a closed window is replaced on the next read.
        /// </summary>
        public FormPropertiesProject FormPropertiesPrjRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_formPropertiesPrj))
                    m_formPropertiesPrj = new FormPropertiesProject();
                return m_formPropertiesPrj;
            }
            set { m_formPropertiesPrj = value; }
        }

        FormLayoutProject m_FormLayoutProject;
        public FormLayoutProject FormLayoutProjectRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_FormLayoutProject))
                    m_FormLayoutProject = new FormLayoutProject();
                return m_FormLayoutProject;
            }
            set { m_FormLayoutProject = value; }
        }

        FormOutputMessages m_formOutputMessages;
        public FormOutputMessages FormOutputMessagesRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_formOutputMessages))
                    m_formOutputMessages = new FormOutputMessages();
                return m_formOutputMessages;
            }
            set { m_formOutputMessages = value; }
        }

        FormCompileView m_formCompileView;
        public FormCompileView FormCompileViewRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_formCompileView))
                    m_formCompileView = new FormCompileView();
                return m_formCompileView;
            }
        }

        FormModules m_formModules;
        public FormModules FormModulesRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_formModules))
                    m_formModules = new FormModules();
                return m_formModules;
            }
            set { m_formModules = value; }
        }

        List<Form> m_formModuleList;
        /// <summary>
        /// Created on first read; holds the open FormModule windows, one per module.
        /// </summary>
        public List<Form> FormModuleList
        {
            get
            {
                if (m_formModuleList == null)
                    m_formModuleList = new List<Form>();
                return m_formModuleList;
            }
        }

        /// <summary>
        /// Ricupera il form dei Modules
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public Form GetFormConnectionsModules(BaseData element)
        {
            // Returns the open module window whose Element is this same module object, compared by
            // reference; otherwise creates one, hooks its close event so it leaves the list when
            // closed, and adds it.
            Module module = element as Module;

            foreach (Form item in FormModuleList)
            {
                FormModule frmItem = item as FormModule;
                if (frmItem.Element == module)
                    return item;
            }

            FormModule frm = new FormModule();
            frm.Element = module;
            frm.FormClosed += new FormClosedEventHandler(Form_FormClosed);
            FormModuleList.Add(frm);
            return frm;
        }

        /// <summary>
        /// Skipped during DisposedNullAllForm, since that pass empties the list itself.
        /// </summary>
        void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_closingForms)
                return;

            Form frm = sender as Form;
            FormModuleList.Remove(frm);
        }

        #region Interface Web

        FormDashboard m_FormDashboard;
        public FormDashboard FormDashboardRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_FormDashboard))
                    m_FormDashboard = new FormDashboard();
                return m_FormDashboard;
            }
        }

        FormSniffer m_formSniffer;
        public FormSniffer FormSnifferRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_formSniffer))
                    m_formSniffer = new FormSniffer();
                return m_formSniffer;
            }
        }

        FormScan m_formScan;
        public FormScan FormScanRef
        {
            get
            {
                if (FormIsNullOrDisposed(m_formScan))
                    m_formScan = new FormScan();
                return m_formScan;
            }
        }

        #endregion Interface Web

        #endregion Form

        #region Tools

        void InitializeTools()
        {

        }

        /// <summary>
        /// True when the gateway tools executable named in the configuration exists in the startup
        /// folder.
        /// </summary>
        public bool GatewayToolsEnable()
        {
            GatewayToolsPath();
            return File.Exists(GatewayToolsPath());
        }

        public void GatewayToolsRun()
        {
            Process.Start(GatewayToolsPath());
        }

        string GatewayToolsPath()
        {
            return Path.Combine(ApplicationStartupPath, AppConfiguration.FileNameGatewayTools);
        }

        #endregion Tools

        #region Style

        /// <summary>
        /// Style and colours come from the MetroFramework paint helpers with the style and theme
        /// stored in the application configuration.
        /// </summary>
        public MetroFramework.Components.MetroStyleManager StyleManager { get { return AppConfiguration.StyleManager; } }

        public System.Drawing.Color GetColorStyle()
        {
            return MetroFramework.Drawing.MetroPaint.GetStyleColor(AppConfiguration.Style);
        }

        public System.Drawing.Color GetColorBack_Control()
        {
            return MetroFramework.Drawing.MetroPaint.BackColor.Control.Normal(AppConfiguration.Theme);
        }

        public System.Drawing.Color GetColorBack_Text()
        {
            return MetroFramework.Drawing.MetroPaint.BackColor.Grid.Normal(AppConfiguration.Theme);
        }

        public System.Drawing.Color GetColorFore_Text()
        {
            return MetroFramework.Drawing.MetroPaint.ForeColor.Label.Normal(AppConfiguration.Theme);
        }

        public System.Drawing.Color GetColorBack_Form()
        {
            return MetroFramework.Drawing.MetroPaint.BackColor.Form(AppConfiguration.Theme);
        }

        public System.Drawing.Color GetColorBorder()
        {
            return MetroFramework.Drawing.MetroPaint.BorderColor.Button.Normal(AppConfiguration.Theme);
        }

        #endregion Style

        #region Image UI

        /// <summary>
        /// Writes PNG data whatever extension the user types.
        /// </summary>
        public void SaveImage(Image image)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "File Image |*.png";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ImageFormat format = ImageFormat.Png;

                    image.Save(saveFileDialog.FileName, format);
                }
            }
        }

        /// <summary>
        /// The image's Tag gets the file name without its extension, for example "logo" for
        /// "logo.png"; a cancelled dialog returns null. Image.FromFile keeps the file open while
        /// the image is alive.
        /// </summary>
        public Image LoadImage()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "File Image |*.png";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = openFileDialog.FileName;

                    FileInfo file = new FileInfo(path);

                    string desc = file.Name.Replace(file.Extension, " ").Trim();

                    Image image = Image.FromFile(path);
                    image.Tag = desc;
                    return image;
                }
            }
            return null;
        }

        /// <summary>
        /// Same as LoadImage for several files; a cancelled dialog gives an empty list rather than
        /// null.
        /// </summary>
        public List<Image> LoadImages()
        {
            List<Image> list = new List<Image>();

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "File Image |*.png";
                openFileDialog.Multiselect = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (var item in openFileDialog.FileNames)
                    {
                        string path = item;

                        FileInfo file = new FileInfo(path);

                        string desc = file.Name.Replace(file.Extension, " ").Trim();

                        Image image = Image.FromFile(path);
                        image.Tag = desc;
                        list.Add(image);
                    }
                }
            }

            return list;
        }

        #endregion Image UI

        #region Image TreeView

        /// <summary>
        /// Picks an icon by the first matching type in the order written: null gives the warning
        /// icon, then place, plan, room, command, module and virtual object. A virtual object
        /// without a library image falls through to the channel checks and then to the default
        /// icon.
        /// </summary>
        public System.Drawing.Image GetImageTreeView(ObvaRo.Interface.IBaseData item)
        {
            if (item == null)
                return Resources.Warning;

            UserInterfaceSettings data = Instance.UserInterfaceSettings;

            #region Object

            if (item is Place)
                return Resources.Home_48;

            if (item is Plan)
                return Resources.Plan_50;

            if (item is Room)
                return Resources.Room_50;

            if (item is Command)
                return Resources.ItemF_34;

            // A module shows its owner's image.
            if (item is Module)
                return (item as Module).Owner.Image;

            if (item is ObjectVirtual)
            {
                Image imageRet = null;

                ObjectVirtual objVirtual = item as ObjectVirtual;
                imageRet = Instance.WizardLibrary.GetImage(m_project.WizardManager, objVirtual);
                if (imageRet != null)
                    return imageRet;
            }

            #endregion Object

            #region Channel

            if (item is ObvaRo.Interface.IChannel)
            {
                ObvaRo.Interface.IChannel channel = item as ObvaRo.Interface.IChannel;

                // Empty channels get a generic icon by kind; an empty channel of another kind
                // continues below.
                if (channel.IsEmpty())
                {
                    if (item is PhysicalOutput) return Resources.outputItem;
                    if (item is GeneralOutput) return Resources.generalOutputItem;
                    if (item is PhysicalInput) return Resources.inputItem;
                    if (item is LogicFunction) return Resources.logicFunction;
                }

                // In wizard mode a library image comes first; otherwise the channel is resolved
                // through the wizard manager and its variable type's image is used.
                if (m_project.WizardMode)
                {
                    Image image = Instance.WizardLibrary.GetImage(m_project.WizardManager, channel);

                    if (image != null)
                        return image;

                    channel = m_project.WizardManager.GetChannel(channel, false);
                }

                return channel.VariableTypeRef.Image;
            }

            #endregion Channel

            return Resources.ItemF_34;
        }

        /// <summary>
        /// Only eTypeObject values are looked up in the user interface settings; any other key
        /// gives null.
        /// </summary>
        public System.Drawing.Image GetImage(object type)
        {
            if (type is eTypeObject)
                return UserInterfaceSettings.GetImage(type);
            return null;
        }

        /// <summary>
        /// Copies the image into a bitmap at 72 dpi and wraps a native icon handle made from it.
        /// </summary>
        public Icon GetIcon(Image image)
        {
            Bitmap bit = new Bitmap(image);
            bit.SetResolution(72, 72);
            Icon icon = Icon.FromHandle(bit.GetHicon());
            return icon;
        }

        /// <summary>
        /// Draws the text centred and anti-aliased on a transparent px by px bitmap and turns it
        /// into an icon. The rectangle is centred on integer halves of px: for px 32 and a measured
        /// text of 20 by 16 it starts at (6, 8).
        /// </summary>
        public static Icon CreateIco(string text, int px, float sizeFont, Color color)
        {
            Bitmap bitmap = new Bitmap(px, px);
            using (Graphics bmpGraph = Graphics.FromImage(bitmap))
            {
                bmpGraph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                Font font = MetroFramework.MetroFonts.Label(MetroFramework.MetroLabelSize.Medium, MetroFramework.MetroLabelWeight.Regular, sizeFont);

                SizeF tamsize = bmpGraph.MeasureString(text, font);

                RectangleF point = new RectangleF(px / 2 - tamsize.Width / 2, px / 2 - tamsize.Height / 2, tamsize.Width, tamsize.Height);

                StringFormat centerJustify = new StringFormat();
                centerJustify.Alignment = StringAlignment.Center;
                centerJustify.LineAlignment = StringAlignment.Center;

                SolidBrush brush = new SolidBrush(color);
                bmpGraph.DrawString(text, font, brush, point, centerJustify);
            }
            IntPtr hIcon = bitmap.GetHicon();
            return Icon.FromHandle(hIcon);
        }

        /// <summary>
        /// Delegates to CreateIco with a middle dot as the text.
        /// </summary>
        public static Icon CreateIcoDot(string text, int px, float sizeFont, Color color)
        {
            return CreateIco("·", px, sizeFont, color);
        }

        #endregion Image TreeView

        #region Invalidate Page Visual

        /// <summary>
        /// Builds, once per trigger type and image, a copy of the image with a bolt badge: the
        /// background is first filled with the colour of the image's top-left pixel, then a white
        /// circle with an orange border and the bolt are drawn near the bottom-right corner. For a
        /// 100 by 100 image the 34 by 34 circle sits at (64, 64) and the 30 by 30 bolt at (67, 68).
        /// The cast to Bitmap needs a bitmap-backed image.
        /// </summary>
        Image GetImageTrigger(SpecificData_Trigger sdTrigger, Image image)
        {
            string code = string.Format("{0}_{1}", sdTrigger.GetType().ToString(), image.GetHashCode());
            if (!m_imageTrigger.ContainsKey(code))
            {
                Rectangle iconBoltSize = new Rectangle(0, 0, 30, 30);
                Rectangle bgIconBoltSize = new Rectangle(0, 0, 34, 34);
                Bitmap bg = new Bitmap(image.Width, image.Height);
                Graphics g = Graphics.FromImage(bg);
                g.Clear(((Bitmap)image).GetPixel(0, 0));
                g.DrawImage(image, 0, 0);
                bgIconBoltSize.X = bg.Width - bgIconBoltSize.Width - 2;
                bgIconBoltSize.Y = bg.Height - bgIconBoltSize.Height - 2;

                iconBoltSize.X = bgIconBoltSize.Left + (bgIconBoltSize.Width / 2 - iconBoltSize.Width / 2) + 1;
                iconBoltSize.Y = bgIconBoltSize.Top + (bgIconBoltSize.Height / 2 - iconBoltSize.Height / 2) + 2;

                using (Pen pen = new Pen(Color.FromArgb(243, 160, 30), 2))
                {
                    g.FillEllipse(Brushes.White, bgIconBoltSize);
                    g.DrawEllipse(pen, bgIconBoltSize);
                }

                g.DrawImage(Resources.Bolt_48, iconBoltSize);

                m_imageTrigger.Add(code, bg);
            }
            return m_imageTrigger[code];
        }

        /// <summary>
        /// Expects a VirtualObject_Category; items whose specific data is a trigger get the badged
        /// image, others their own image.
        /// </summary>
        public Image GetImageTrigger(BaseDataGUI item)
        {
            VirtualObject_Category virtObjCat = item as VirtualObject_Category;

            SpecificData_Trigger sdTrigger = virtObjCat.SpecificData as SpecificData_Trigger;

            if (sdTrigger != null)
                return GetImageTrigger(sdTrigger, item.Image);

            return item.Image;
        }

        /// <summary>
        /// A trigger's own description replaces Desc only when it is not empty.
        /// </summary>
        public string GetDescriptionTrigger(BaseDataGUI item)
        {
            VirtualObject_Category virtObjCat = item as VirtualObject_Category;

            SpecificData_Trigger sdTrigger = virtObjCat.SpecificData as SpecificData_Trigger;

            if (sdTrigger != null)
                if (!string.IsNullOrEmpty(sdTrigger.Description))
                    return sdTrigger.Description;

            return item.Desc;
        }
        /// <summary>
        /// Triggers show no extra description.
        /// </summary>
        public string GetDescriptionExtraTrigger(BaseDataGUI item)
        {
            VirtualObject_Category virtObjCat = item as VirtualObject_Category;

            SpecificData_Trigger sdTrigger = virtObjCat.SpecificData as SpecificData_Trigger;

            if (sdTrigger != null)
                return string.Empty;

            return item.DescExtra;
        }


        /// <summary>
        /// Starts or cancels the highlight of a board code. A non-zero timeout is in seconds, so 5
        /// gives a 5000 ms interval, and as a byte it is at most 255 seconds. A timer is created
        /// once per code and restarted on repeated calls. A timeout of 0 removes the entry, so
        /// IsShowOneself reports false. In both cases a status event is raised asynchronously.
        /// </summary>
        void ShowOneSelf(int code, byte timeout)
        {
            if (!m_showOneSelf.ContainsKey(code) && timeout != 0)
            {
                var activity = new System.Windows.Forms.Timer();
                activity.Tag = code;
                activity.Tick += Timer_Tick;
                m_showOneSelf.Add(code, activity);
            }

            if (timeout != 0)
            {
                m_showOneSelf[code].Interval = timeout * 1000;
                m_showOneSelf[code].Start();
            }
            else
                if (m_showOneSelf.ContainsKey(code))
                    m_showOneSelf.Remove(code);

            RaiseEventAsync(eContext.Module_ShowOneSelf_Status, code);
        }

        /// <summary>
        /// Fires once per start: the timer is stopped and its entry removed, then the same status
        /// event tells listeners the highlight ended.
        /// </summary>
        void Timer_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            int code = (int)timer.Tag;
            timer.Stop();

            m_showOneSelf.Remove(code);

            RaiseEventAsync(eContext.Module_ShowOneSelf_Status, code);
        }

        /// <summary>
        /// True only while a timer for the board's Int32 code exists and is running.
        /// </summary>
        public bool IsShowOneself(CodeBoard codeBoard)
        {
            int code = codeBoard.Int32;

            if (!m_showOneSelf.ContainsKey(code))
                return false;

            return m_showOneSelf[code].Enabled;
        }

        /// <summary>
        /// Gives the item a new ID and binds it to the category; trigger categories also get the
        /// badged image and show their specific data.
        /// </summary>
        public VirtualObject_Item CreateNewVirtualObject_Item(BaseDataGUI data)
        {
            VirtualObject_Item item = new VirtualObject_Item();
            item.CreateID();

            item.Data = data as VirtualObject_Category;

            if (item.Data.SpecificData is SpecificData_Trigger)
            {
                item.ShowSpecificDataInfo = true;
                item.Image = GetImageTrigger(item.Data);
            }
            return item;
        }

        #endregion Invalidate Page Visual

        #endregion Form

        #region Evet

        /// <summary>
        /// Hands the context values for save, user type and language to the base controls and
        /// managers, which raise them on their own. DataSourceManager is cleared first, dropping
        /// every earlier registration, and this instance then subscribes to the contexts handled in
        /// RefreshElementStatus and to the data-storage error callback.
        /// </summary>
        void InitializeRaiserEvent()
        {
            UserControlRefreshable.ContextSave = eContext.Save;
            UserControlRefreshable.ContextUserType = eContext.UserTypeChange;
            UserControlRefreshable.ContextSelectLanguage = eContext.Selected_Language;

            RendaLia.Base.BaseManager.ContextSave = eContext.Save;
            GooglePolymer.Base.UserControlBase.ContextSave = eContext.Save;

            DataSourceManager.Clear();

            #region Call Method

            RaiseEventAdd(this, eContext.TreeView_SelectIdent);
            RaiseEventAdd(this, eContext.SetElementOnFocus);
            RaiseEventAdd(this, eContext.Show_Form);
            RaiseEventAdd(this, eContext.Show_Message);


            RaiseEventAdd(this, eContextDataStorage.Replace);

            #endregion Call Method

            #region CallBack Method

            DataSourceManager.AddCallback(this, eContextDataStorage.Callback_Error);

            #endregion CallBack Method
        }

        /// <summary>
        /// Registration and raising are thin wrappers over DataSourceManager; the overloads without
        /// a sender pass this instance.
        /// </summary>
        public void RaiseEventAdd(object item, Context context)
        {
            DataSourceManager.Add(item, context);
        }

        public void RaiseEventRemove(object item)
        {
            DataSourceManager.Remove(item);
        }

        public void RaiseEventSave()
        {
            RaiseEventSave(this);
        }

        public void RaiseEvent(Context context, params object[] args)
        {
            RaiseEvent(this, context, args);
        }

        public void RaiseEventOnlySender(Context context, params object[] args)
        {
            RaiseEventOnlySender(this, context, args);
        }

        public void RaiseEventExcludeSender(Context context, params object[] args)
        {
            RaiseEventExcludeSender(this, context, args);
        }

        public void RaiseEventAsync(Context context, params object[] args)
        {
            RaiseEventAsync(this, context, args);
        }

        /// <summary>
        /// Save is raised asynchronously.
        /// </summary>
        public void RaiseEventSave(object sender)
        {
            DataSourceManager.RaiseEventAsync(sender, eContext.Save);
        }

        public void RaiseEvent(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEvent(sender, context, args);
        }

        public void RaiseEventOnlySender(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEventOnlySender(sender, context, args);
        }

        public void RaiseEventExcludeSender(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEventExcludeSender(sender, context, args);
        }

        public void RaiseEventAsync(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEventAsync(sender, context, args);
        }

        /// <summary>
        /// Handles the contexts registered in InitializeRaiserEvent; each context is tested
        /// separately, so one block runs for each registered context.
        /// </summary>
        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            if (context == eContext.SetElementOnFocus)
            {
                // Arguments: board code and timeout in seconds.
                int code = Convert.ToInt32(arg[0]);
                byte timeout = Convert.ToByte(arg[1]);

                ShowOneSelf(code, timeout);
            }

            if (context == eContext.TreeView_SelectIdent)
            {
                // Ignored while no project exists; ProjectLoaded does not create one.
                if (!ProjectLoaded())
                    return;

                IdentList list = arg[0] as IdentList;

                Project.Modules.Merge(list);
                RaiseEvent(eContext.Refresh_Prj_Layout);
            }

            if (context == eContext.Show_Form)
            {
                // A Show_Form with more than one argument is ignored here; with one, the module's
                // window is found or made and sent out to be docked.
                if (arg.Length > 1)
                    return;

                Form frm = GetFormConnectionsModules(arg[0] as BaseData);
                RaiseEvent(eContext.Show_FormDock, frm);
            }

            if (context == eContextDataStorage.Replace)
            {
                // Only in advanced mode and outside a conversion: list refresh is switched off and
                // the replaced library name is shown.
                if (DevelopmentType == eGlobalType.Development_Advanced && !ConvertProject.ConversionInProgress)
                {
                    FormBase.FormBaseList.CanRefresh = false;

                    string msg = string.Format("{0}\n\r\"{1}\"", Instance.DefineMessages.GetValue(ID_Message.Warning_ReplaceLib), arg[0]);
                    MyMessageBox.Show(msg, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (context == eContext.Show_Message)
            {
                // Argument 0 is the text and argument 1 the title.
                string msg = arg[0].ToString();
                string title = arg[1].ToString();
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Information;

                MyMessageBox.Show(msg, title, buttons, icon);
            }
        }

        public object CallBack(object sender, Context context, params object[] arg)
        {
            return null;
        }

        #endregion Evet

        #region TaskWindows

        void InitializeTaskWindows()
        {
            m_showWindowsManager = true;
        }

        /// <summary>
        /// Mostra il messaggio
        /// </summary>
        /// <param name="args"></param>
        public void ShowMessageTaskWindows(MetroFramework.Components.MetroStyleManager style, Context context, params string[] args)
        {
            #region Context Message Show Sintax

            // Fail shows the compiler text from args[0] under the compile-failed title.
            if (context == LannoTro.Data.eContextCompiler.Fail)
                MyMessageBox.Show(args[0], Instance.DefineMessages.GetValue(ID_Message.MSG_COMPILE_FAILED), MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (context == LannoTro.Data.eContextCompiler.Completed)
                MyMessageBox.Show(Instance.DefineMessages.GetValue(ID_Message.MSG_COMPILE_COMPLITED), Instance.DefineMessages.GetValue(ID_Message.MSG_COMPILE_COMPLITED), MessageBoxButtons.OK, MessageBoxIcon.Error);

            #endregion Context Message Show Sintax
        }

        /// <summary>
        /// Single property window reused by ShowMessageTaskWindows.
        /// </summary>
        FormProperty m_formTaskProperty;

        /// <summary>
        /// Shows a control in the property window. The new window takes the previous window's
        /// location when that one exists and is not disposed; when it was disposed and forceClose
        /// is set, the given location is used; with no previous window it opens at Point.Empty. A
        /// new window is made when forceClose is set or no usable window exists; otherwise the old
        /// one receives the new control.
        /// </summary>
        public void ShowMessageTaskWindows(MetroFramework.Components.MetroStyleManager style, Control control, Point location, bool forceClose = true)
        {
            Point loc = Point.Empty;

            if (m_formTaskProperty != null)
            {
                if (m_formTaskProperty.IsDisposed && forceClose)
                {
                    loc = location;

                    m_formTaskProperty.Close();
                    m_formTaskProperty = null;
                }
                else
                    loc = m_formTaskProperty.Location;
            }


            if (forceClose || m_formTaskProperty == null || (m_formTaskProperty.IsDisposed))
                m_formTaskProperty = new FormProperty();

            m_formTaskProperty.Location = loc;
            m_formTaskProperty.SetObject(control);

            m_formTaskProperty.Show();
            m_formTaskProperty.BringToFront();
        }

        /// <summary>
        /// Wraps the object in a 250 by 600 property grid and shows it with forceClose left at
        /// true.
        /// </summary>
        public void ShowPropertyTaskWindows(MetroFramework.Components.MetroStyleManager style, object obj, System.Drawing.Point location)
        {
            System.Windows.Forms.PropertyGrid grid = new System.Windows.Forms.PropertyGrid();
            grid.Size = new Size(250, 600);
            grid.SelectedObject = obj;

            ShowMessageTaskWindows(style, grid, location);
        }

        /// <summary>
        /// Mostra un form che Autosize il control
        /// </summary>
        /// <param name="control"></param>
        public bool ShowFormAutosize(MetroFramework.Components.MetroStyleManager style, Control control, Form parent, bool showInTaskbar = false, bool withOk = true, string title = null)
        {
            // Modal: true only for OK; any exception while building or showing the form gives
            // false. Without a parent the form is centred on screen, otherwise on the parent.
            try
            {
                using (FormAutosize formObj = new FormAutosize())
                {
                    formObj.ShowInTaskbar = showInTaskbar;
                    formObj.StyleManager = style;
                    formObj.Text = title;
                    formObj.WithOK = withOk;
                    if (parent == null)
                        formObj.StartPosition = FormStartPosition.CenterScreen;
                    else
                        formObj.StartPosition = FormStartPosition.CenterParent;

                    formObj.SetObject(control);

                    return formObj.ShowDialog() == DialogResult.OK;
                }
            }
            catch (Exception)
            { }

            return false;
        }

        /// <summary>
        /// Mostra un form Field molto Semplice
        /// </summary>
        /// <param name="control"></param>
        public bool ShowFormField(Control sender, Control control, Rectangle rect)
        {
            // Modeless: the form is placed from OwnerRectangle, and true is returned once it is
            // shown; an exception gives false.
            try
            {
                FormField formObj = new FormField();
                formObj.ShowInTaskbar = false;
                formObj.Sender = sender;

                formObj.SetObject(control);
                formObj.StartPosition = FormStartPosition.Manual;
                formObj.OwnerRectangle = rect;
                formObj.Show();

                return true;
            }
            catch (Exception)
            { }

            return false;
        }

        FormWindowsManager m_windowManager;
        /// <summary>
        /// Created on demand and rebuilt once disposed.
        /// </summary>
        public FormWindowsManager WindowManager
        {
            get
            {
                if (FormIsNullOrDisposed(m_windowManager))
                    m_windowManager = new FormWindowsManager();
                return m_windowManager;
            }
        }

        public bool ShowWindowsManager
        {
            get { return m_showWindowsManager; }
            set { m_showWindowsManager = value; }
        }

        /// <summary>
        /// Adds the form only while ShowWindowsManager is true.
        /// </summary>
        public void WindowsManager_Load(System.Windows.Forms.Form form)
        {
            if (!ShowWindowsManager)
                return;

            WindowManager.Add(form);
        }


        FormHelpManager m_helpManager;
        public FormHelpManager HelpManager
        {
            get
            {
                if (FormIsNullOrDisposed(m_helpManager))
                    m_helpManager = new FormHelpManager();
                return m_helpManager;
            }
        }

        #endregion TaskWindows

        #region Tools
        /// <summary>
        /// OS description helpers: names come from Environment.OSVersion, edition and service pack
        /// from the kernel32 GetVersionEx call.
        /// </summary>
        public class OSInfo
        {
            /// <summary>
            /// Product type values and suite mask bits as reported in OSVERSIONINFOEX.
            /// </summary>
            private const int VER_NT_WORKSTATION = 1;
            private const int VER_NT_DOMAIN_CONTROLLER = 2;
            private const int VER_NT_SERVER = 3;
            private const int VER_SUITE_SMALLBUSINESS = 1;
            private const int VER_SUITE_ENTERPRISE = 2;
            private const int VER_SUITE_TERMINAL = 16;
            private const int VER_SUITE_DATACENTER = 128;
            private const int VER_SUITE_SINGLEUSERTS = 256;
            private const int VER_SUITE_PERSONAL = 512;
            private const int VER_SUITE_BLADE = 1024;

            /// <summary>
            /// Sequential layout matching the native structure; the caller must set
            /// dwOSVersionInfoSize to its marshalled size before calling GetVersionEx.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct OSVERSIONINFOEX
            {
                public int dwOSVersionInfoSize;
                public int dwMajorVersion;
                public int dwMinorVersion;
                public int dwBuildNumber;
                public int dwPlatformId;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
                public string szCSDVersion;

                public short wServicePackMajor;
                public short wServicePackMinor;
                public short wSuiteMask;
                public byte wProductType;
                public byte wReserved;
            }

            [System.Runtime.InteropServices.DllImport("kernel32.dll")]
            private static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

            /// <summary>
            /// Describes the edition only for NT major versions 4 and 5; any other major version,
            /// or a failed native call, gives an empty string. Results start with a space so they
            /// can be appended to a name.
            /// </summary>
            public static string GetOSProductType()
            {
                OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();
                OperatingSystem os = Environment.OSVersion;

                osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));

                if (!GetVersionEx(ref osVersionInfo))
                {
                    return "";
                }
                if (os.Version.Major == 4)
                {
                    if (osVersionInfo.wProductType == VER_NT_WORKSTATION)
                        return " Workstation";
                    if (osVersionInfo.wProductType == VER_NT_SERVER)
                        return " Server";
                    return "";
                }
                if (os.Version.Major == 5)
                {
                    if (osVersionInfo.wProductType == VER_NT_WORKSTATION)
                    {
                        // Workstations with the personal suite bit are Home Edition, the rest
                        // Professional.
                        if ((osVersionInfo.wSuiteMask & VER_SUITE_PERSONAL) == VER_SUITE_PERSONAL)
                            return " Home Edition";
                        else
                            return " Professional";
                    }
                    if (osVersionInfo.wProductType == VER_NT_SERVER)
                    {
                        // On NT 5.0 servers Datacenter is tested before Enterprise; on later NT 5
                        // servers Blade gives Web Edition and no matching bit gives Standard
                        // Edition.
                        if (os.Version.Minor == 0)
                        {
                            if ((osVersionInfo.wSuiteMask & VER_SUITE_DATACENTER) == VER_SUITE_DATACENTER)
                                return " Datacenter Server";
                            else if ((osVersionInfo.wSuiteMask & VER_SUITE_ENTERPRISE) == VER_SUITE_ENTERPRISE)
                                return " Advanced Server";
                            else
                                return " Server";
                        }
                        else
                        {
                            if ((osVersionInfo.wSuiteMask & VER_SUITE_DATACENTER) == VER_SUITE_DATACENTER)
                                return " Datacenter Edition";
                            else if ((osVersionInfo.wSuiteMask & VER_SUITE_ENTERPRISE) == VER_SUITE_ENTERPRISE)
                                return " Enterprise Edition";
                            else if ((osVersionInfo.wSuiteMask & VER_SUITE_BLADE) == VER_SUITE_BLADE)
                                return " Web Edition";
                            else
                                return " Standard Edition";
                        }
                    }
                }
                return "";
            }

            /// <summary>
            /// On Windows returns the CSD text from GetVersionEx with a leading space, or an empty
            /// string when the call fails.
            /// </summary>
            public static string GetOSServicePack()
            {
                // kernel32 exists only on Windows; elsewhere the runtime's own value is used.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    return " " + Environment.OSVersion.ServicePack;

                OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();

                osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));

                if (!GetVersionEx(ref osVersionInfo))
                {
                    return "";
                }

                return " " + osVersionInfo.szCSDVersion;
            }

            /// <summary>
            /// Maps platform and version numbers to a name; combinations not listed, such as NT 6.4
            /// or other platforms, keep "UNKNOWN". Windows 9x is told apart by the minor version,
            /// NT by major and then minor version.
            /// </summary>
            public static string GetOSName()
            {
                OperatingSystem os = Environment.OSVersion;

                string version = "UNKNOWN";

                switch (os.Platform)
                {
                    case PlatformID.Win32Windows:
                        {
                            switch ((int)os.Version.Minor)
                            {
                                case 0:

                                    version = "Windows 95";
                                    break;
                                case 10:
                                    {
                                        if (os.Version.Revision.ToString() == "2222A")
                                            version = "Windows 98 Second Edition";
                                        else
                                            version = "Windows 98";
                                        break;
                                    }
                                case 90:
                                    version = "Windows Me";
                                    break;
                            }
                            break;
                        }
                    case PlatformID.Win32NT:
                        {
                            switch ((int)os.Version.Major)
                            {
                                case 3:
                                    {
                                        version = "Windows NT 3.51";
                                        break;
                                    }
                                case 4:
                                    {
                                        version = "Windows NT 4.0";
                                        break;
                                    }
                                case 5:
                                    {
                                        switch (os.Version.Minor)
                                        {
                                            case 0:
                                                version = "Windows 2000";
                                                break;
                                            case 1:
                                                {
                                                    version = "Windows XP";

                                                    break;
                                                }
                                            case 2:
                                                version = "Windows Server 2003";
                                                break;
                                        }
                                        break;
                                    }
                                case 6:
                                    {
                                        switch (os.Version.Minor)
                                        {
                                            case 0:
                                                version = "Windows Vista";
                                                break;
                                            case 1:
                                                version = "Windows 7";
                                                break;
                                            case 2:
                                                version = "Windows 8";
                                                break;
                                            case 3:
                                                version = "Windows 8.1";
                                                break;
                                        }
                                        break;
                                    }
                                case 10:
                                    version = "Windows 10";
                                    break;
                            }
                            break;
                        }
                }
                return version;
            }

            /// <summary>
            /// These version properties read Environment.OSVersion on each access; OSVersion is the
            /// full dotted version string.
            /// </summary>
            public static string OSVersion
            {
                get
                {
                    OperatingSystem os = Environment.OSVersion;
                    return os.Version.ToString();
                }
            }

            public static int OSMajorVersion
            {
                get
                {
                    OperatingSystem os = Environment.OSVersion;
                    return os.Version.Major;
                }
            }

            public static int OSMinorVersion
            {
                get
                {
                    OperatingSystem os = Environment.OSVersion;
                    return os.Version.Minor;
                }
            }

            public static int OSBuildVersion
            {
                get
                {
                    OperatingSystem os = Environment.OSVersion;
                    return os.Version.Build;
                }
            }

            public static int OSRevisionVersion
            {
                get
                {
                    OperatingSystem os = Environment.OSVersion;
                    return os.Version.Revision;
                }
            }

            /// <summary>
            /// Joins the three parts with spaces; as the service pack text starts with a space,
            /// name "Windows 7", version "6.1.7601.0" and service pack " Service Pack 1" give
            /// "Microsoft Windows 7 6.1.7601.0  Service Pack 1" with two spaces.
            /// </summary>
            public static string GetFriendlyName()
            {
                return string.Format("Microsoft {0} {1} {2}", GetOSName(), OSVersion, GetOSServicePack());
            }
        }

        public static class Tools
        {
            /// <summary>
            /// The item's owner must be a ContextMenuStrip, otherwise the cast throws; returns the
            /// control that opened that menu.
            /// </summary>
            public static Control GetControlParent(ToolStripMenuItem sender)
            {
                return ((ContextMenuStrip)sender.Owner).SourceControl;
            }

            /// <summary>
            /// True only if the whole form fits inside the working area of one screen; a form
            /// spanning two monitors or partly off screen gives false.
            /// </summary>
            public static bool IsOnScreen(Form form)
            {
                Screen[] screens = Screen.AllScreens;
                foreach (Screen screen in screens)
                {
                    Rectangle formRectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height);

                    if (screen.WorkingArea.Contains(formRectangle))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Moves the form inside the working area of its screen: first left if it overflows on
            /// the right, then right if its left edge is outside. For a 1920-wide area starting at
            /// 0, a 300-wide form at 1800 moves to 1620 and one at -50 moves to 0. The top is
            /// clamped the same way.
            /// </summary>
            public static void EnsureVisible(Form form)
            {
                Rectangle rc = form.DisplayRectangle;
                rc.Y = form.Top; rc.X = form.Left;

                Rectangle workingArea = Screen.GetWorkingArea(form);

                form.Left += Math.Min(0, workingArea.Left + workingArea.Width - form.Left - form.Width);
                form.Left -= Math.Min(0, form.Left - workingArea.Left);

                form.Top += Math.Min(0, workingArea.Top + workingArea.Height - form.Top - form.Height);
                form.Top -= Math.Min(0, form.Top - workingArea.Top);
            }

            /// <summary>
            /// Scales each channel to the given percent of its value: with 50, red 200 becomes 100.
            /// Alpha is not carried over, so the result is opaque.
            /// </summary>
            public static Color DarkerColor(Color color, float correctionfactory = 50)
            {
                return System.Drawing.Color.FromArgb((int)(color.R / 100f * correctionfactory), (int)(color.G / 100f * correctionfactory), (int)(color.B / 100f * correctionfactory));
            }

            /// <summary>
            /// Moves each channel the given percent of the way towards 255: with 50, red 100
            /// becomes 100 + 155 × 0.5 = 177 after truncation. The result is opaque.
            /// </summary>
            public static Color LighterColor(Color color, float correctionfactory = 50)
            {
                correctionfactory /= 100;
                return System.Drawing.Color.FromArgb((int)(color.R + (255 - color.R) * correctionfactory), (int)(color.G + (255 - color.G) * correctionfactory), (int)(color.B + (255 - color.B) * correctionfactory));
            }

            /// <summary>
            /// Black when R + G + B is at least 384, white otherwise: (200, 100, 84) sums to 384
            /// and gets black, while mid grey (127, 127, 127) sums to 381 and gets white.
            /// </summary>
            public static Color GetForeColor(Color color)
            {
                if (384 - color.R - color.G - color.B <= 0)
                    return Color.Black;
                else
                    return Color.White;
            }
        }


        #endregion
    }
}
