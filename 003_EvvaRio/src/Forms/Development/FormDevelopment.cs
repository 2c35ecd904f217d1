/*
 * Runs the development workspace: a docking main window whose right-click menu and extra menu
 * items drive new, load, save, scan, compile and download through the shared Global.Instance
 * object. The constructor registers the contexts this form raises, and OnLoad docks the tool
 * windows and then raises Load_Prj. OnRefreshElementStatus reacts to the delivered contexts: on
 * Load_Prj it sets the title, refreshes button states and opens each shown module's editor, and it
 * also handles compiler results, autosave requests and language changes. Menu items are shown or
 * hidden by user role, and this is recomputed whenever the user type refreshes.
 */
using EvvaRio.CustomControls.ToolBar;
using EvvaRio.FormBase;
using EvvaRio.Forms.Administrator;
using EvvaRio.Forms.Download;
using EvvaRio.Forms.UserInterfaceWeb;
using MetroFramework.Controls;
using System;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;
using DataSourceChange;
using RendaLia.Data;
using RendaLia.Enum;
using LannoTro.Data;
using ObvaRo.Data;
using EvvaRio.Forms.Development;
using DataSourceChange.Data;
using System.ComponentModel;
using EvvaRio.Tools;
using Language.Data;
using static ObvaRo.Manager;
using ObvaRo.Data.Project;

namespace EvvaRio.Forms.Development
{
    public partial class FormDevelopment : FormBase.FormBase
    {
        /// <summary>
        /// Progress indicator: DockDocumentLoad starts it with the module count and advances it
        /// once per module, and each use ends with Initialize(false).
        /// </summary>
        Progress m_infoProgress = new Progress();

        public FormDevelopment()
        {
            InitializeComponent();

            // LicenseManager is checked besides DesignMode because DesignMode is not yet reliable
            // inside a constructor; returning here keeps the forms designer from registering any
            // context.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
            {
                return;
            }

            // Register event raised
            RaiseEventAdd(eContext.Refresh_Prj_Name);
            RaiseEventAdd(eContext.Module_Changed);
            RaiseEventAdd(eContext.Load_Prj);
            RaiseEventAdd(eContext.Autosave);
            RaiseEventAdd(eContext.Selected_Language);
            RaiseEventAdd(eContext.Selected_Language);
            RaiseEventAdd(eContextCompiler.Completed);
            RaiseEventAdd(eContextCompiler.Fail);
            RaiseEventAdd(eContext.Show_FormDock);
        }

        /// <summary>
        /// DevelopmentType is set before base.OnLoad, so the advanced development mode is already
        /// in place while the base load runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Global.Instance.DevelopmentType = RendaLia.Enum.eGlobalType.Development_Advanced;

            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
            {
                return;
            }

            // Role visibility is applied before docking. DoEvents lets pending layout and paint
            // messages run, so the docked windows are drawn before the project load starts.
            InitializeAdministratorMode();
            DockPanelLoad();

            Application.DoEvents();

            Global.Instance.FormCompileViewRef.DockState = DockState.DockBottomAutoHide;

            // This raises Load_Prj directly and synchronously.
            TimerLoadRun();

            Application.DoEvents();
        }

        private void TimerLoadRun()
        {
            RaiseEvent(eContext.Load_Prj);
        }

        /// <summary>
        /// Timer handler: it raises Load_Prj and stops the sending timer so it fires once, then
        /// re-enables the form and restores the default cursor; sender must be a Windows Forms
        /// timer.
        /// </summary>
        private void TimerLoad_Tick(object sender, EventArgs e)
        {
            RaiseEvent(eContext.Load_Prj);

            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            timer.Stop();

            base.Enabled = true;

            Cursor.Current = Cursors.Default;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The cancel decision from CancelClose is stored before base.OnFormClosing runs, so
            // the base handling sees it.
            e.Cancel = Global.Instance.CancelClose(this);

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Base handling runs first; then each context is tested with its own if rather than
        /// else-if, so every matching branch runs.
        /// </summary>
        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);

            if (context == eContext.Module_Changed)
            {
                UpdateStatusControl();
            }

            if (context == eContext.Load_Prj)
            {
                UpdateStatusControl();
                InitilizeProjectUI(Global.Instance.Project);
            }

            if (context == eContext.Autosave)
            {
                // arg[0] must hold an eAutoSaveType. Values not listed fall to default and save
                // nothing; Project goes through SavePrj, so the title is refreshed too.
                eAutoSaveType type = (eAutoSaveType)arg[0];

                switch (type)
                {
                    case eAutoSaveType.ConfigurationEngine:
                        Global.Instance.Engine.SaveBoardSettings();
                        break;
                    case eAutoSaveType.UserInterfaceSettings:
                        Global.Instance.Engine.SaveUserInterfaceSettings();
                        break;
                    case eAutoSaveType.WizardLibrary:
                        Global.Instance.Engine.SaveWizardLibrary();
                        break;
                    case eAutoSaveType.WizardSettings:
                        Global.Instance.Engine.SaveWizardSettings();
                        break;
                    case eAutoSaveType.Project:
                        SavePrj();
                        break;
                    default:
                        break;
                }
            }

            if (context == eContext.Selected_Language)
            {
                SetTitle();
            }

            if (context == eContextCompiler.Completed)
            {
                // The project is saved before the button states are refreshed, and only then is
                // the user told that compilation succeeded.
                SavePrj();

                UpdateStatusControl();

                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_COMPILE_COMPLITED), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (context == eContextCompiler.Fail)
            {
                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_COMPILE_FAILED), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After the error message, the compile view is shown so its list is in front of
                // the user.
                Global.Instance.FormCompileViewRef.Show();
            }

            if (context == eContext.Show_FormDock)
            {
                // arg[0] is expected to be a DockContent. With HideOnClose false, closing the tab
                // closes the content instead of hiding it.
                DockContent dock = arg[0] as DockContent;
                dock.CloseButton = true;
                dock.CloseButtonVisible = true;
                dock.HideOnClose = false;
                OpenFormInDockPanel(dock, DockState.Document);
            }
        }

        protected override void OnRefreshUserType()
        {
            InitializeAdministratorMode();
        }

        #region Tool Strip Dropdown on Right Mouse
        private void cmMain_Opening(object sender, CancelEventArgs e)
        {
            // Before the menu appears, the Load item is refreshed by UpdateMenuItemLoad.
            Global.Instance.UpdateMenuItemLoad(btLoad, this);
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            Global.Instance.ProjectNew(this, this.Text);
        }

        private void btLoad_Click(object sender, EventArgs e)
        {
            Global.Instance.UpdateMenuItemLoadClick(btLoad);
            Global.Instance.ProjectLoad(this, this.Text, null);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            Global.Instance.ProjectSave(this);
            SetTitle();
        }

        private void btSaveAs_Click(object sender, EventArgs e)
        {
            SaveAsPrj();
        }
        #endregion Tool Strip Dropdown on Right Mouse

        #region UI
        private void SetTitle()
        {
            // The title is built from the form Tag, which the designer sets to Development, and
            // the project name; a project named Pump gives "Development - Pump". Refresh repaints
            // it at once.
            this.Text = string.Format("{0} - {1}", this.Tag, Global.Instance.Project.Name);
            this.Refresh();
        }
        #endregion UI

        #region Status

        private void UpdateStatusControl()
        {
            // Save is enabled only while IsEqual reports a difference. Download and Compile follow
            // the project's CanDownload and CanBuild.
            btSave.Enabled = !Global.Instance.Project.IsEqual();
            btDownload.Enabled = Global.Instance.Project.CanDownload();
            btCompile.Enabled = Global.Instance.Project.CanBuild();
        }

        #endregion // Status

        #region Save PRJ

        private bool CheckNeedSavePrj()
        {
            // Returns ProjectCheckNeedSave's answer, using the window title as the caption for any
            // prompt.
            return Global.Instance.ProjectCheckNeedSave(this, Text, true);
        }

        private void SavePrj()
        {
            Global.Instance.ProjectSave(this);
            SetTitle();
        }

        private void SaveAsPrj()
        {
            Global.Instance.ShowFormSavePrj(this);
        }

        #endregion // Save PRJ

        #region Compile

        private void CompilePrj()
        {
            Global.Instance.CompileProject(Global.Instance.Project, true);
        }

        #endregion // Compile

        #region Load PRJ
        private void InitilizeProjectUI(IProject project)
        {
            SetTitle();
            // Module editors are opened through the background worker helper so that loading does
            // not block the caller. It invokes them on the thread of the dock panel: under Mono this
            // form's InvokeRequired is still false while its OnLoad runs.
            DataSourceChange.DataSourceManager.BackgroundWorker.DoWorkVoid(dockPanel, this.DockDocumentLoad);
        }
        #endregion Load PRJ

        #region DockPanel
        private void DockPanelLoad()
        {
            // The dock portions come from the tool windows' current sizes and are set before those
            // windows are docked, so each side area opens at that width or height.
            dockPanel.DockLeftPortion      = Global.Instance.FormLayoutProjectRef.Width;
            dockPanel.DockBottomPortion    = Global.Instance.FormCompileViewRef.Height;
            dockPanel.DockRightPortion     = Global.Instance.FormModulesRef.Width;

            OpenFormInDockPanel(Global.Instance.FormLayoutProjectRef, DockState.DockLeft);
            OpenFormInDockPanel(Global.Instance.FormPropertiesPrjRef, DockState.DockLeft);
            // Both left windows share the left area, so the project layout is activated to make it
            // the tab that is showing.
            Global.Instance.FormLayoutProjectRef.Activate();
            OpenFormInDockPanel(Global.Instance.FormCompileViewRef  , DockState.DockBottomAutoHide);
            OpenFormInDockPanel(Global.Instance.FormModulesRef      , DockState.DockRight);
            Global.Instance.WindowManager.Show(Global.Instance.FormModulesRef.Pane, DockAlignment.Bottom, 0.3);

            // This subscription is made in DockPanelLoad, which is called from OnLoad.
            Global.Instance.FormCompileViewRef.DoubleClickListViewItem += FormCompileViewRef_DoubleClickListViewItem;

            m_infoProgress.Initialize(false);
        }

        /// <summary>
        /// Raises Show_Form only for modules whose Show flag is set, yet advances the progress for
        /// every module; for example, 5 modules with 2 shown give two Show_Form events and five
        /// progress steps.
        /// </summary>
        private void DockDocumentLoad()
        {
            ModuleList moduleList = Global.Instance.Project.Modules;

            m_infoProgress.Initialize(true, moduleList.Count);
            foreach (Module module in moduleList)
            {
                if (module.Show)
                {
                    RaiseEvent(eContext.Show_Form, module);
                }
                m_infoProgress.Increase(1);
            }
            m_infoProgress.Initialize(false);
        }

        void FormCompileViewRef_DoubleClickListViewItem(object sender, EventArgs e)
        {
            // The sender carries the double-clicked item's payload. CheckFormModuleOpend always
            // gets it first, and only a Module or an object[] is then forwarded as a Show_Form
            // payload.
            Global.Instance.CheckFormModuleOpend(sender);

            if (sender is Module)
            {
                RaiseEvent(eContext.Show_Form, sender as Module);
            }
            if (sender is object[])
            {
                RaiseEvent(eContext.Show_Form, sender as object[]);
            }
        }
        #endregion DockPanel

        #region Administrator
        /// <summary>
        /// A new array is built on each read; these items are visible only to administrators, while
        /// those in DeveloperControlUsed are visible only to developers.
        /// </summary>
        object[] AdministratorControlUsed
        {
            get
            {
                return new object[] {
                    gbAdministrator, btWizardEditor
                };
            }
        }

        object[] DeveloperControlUsed
        {
            get
            {
                return new object[] {
                    btVariableTypeList, btModuleList, btUuserInterfaceEditor
                };
            }
        }

        /// <summary>
        /// Both type tests are kept because a ToolStripMenuItem is not a Control; every item listed
        /// now is a menu item, so only the second test matches.
        /// </summary>
        private void InitializeAdministratorMode()
        {
            foreach (object item in this.AdministratorControlUsed)
            {
                if (item is Control)
                {
                    (item as Control).Visible = IsAdministrator();
                }
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Visible = IsAdministrator();
                }
            }
            foreach (object item in this.DeveloperControlUsed)
            {
                if (item is Control)
                {
                    (item as Control).Visible = IsDeveloper();
                }
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Visible = IsDeveloper();
                }
            }
            // The wizard library version is shown with three parts; for example, 2.1.4 gives
            // "(ver.2.1.4)". Version.ToString(3) needs a version with at least three parts.
            btWizardEditor.ShortcutKeyDisplayString = string.Format("(ver.{0})", Global.Instance.WizardLibrary.Version.ToString(3));
        }

        private void btModuleList_Click(object sender, EventArgs e)
        {
            // The list editors are modal and disposed by using when they close. The wizard and
            // user interface editors below are modeless and are not disposed here.
            using (FormEditModules form = new FormEditModules())
            {
                form.ShowDialog();
            }
        }

        private void btVariableTypeList_Click(object sender, EventArgs e)
        {
            using (FormEditVariableTypes form = new FormEditVariableTypes())
            {
                form.ShowDialog();
            }
        }

        private void btWizardEditor_Click(object sender, EventArgs e)
        {
            FormWizardLibraryEditor form = new FormWizardLibraryEditor();
            form.Show();
        }

        private void btUserInterfaceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormEditManagerItems form = new FormEditManagerItems();
            form.Show();
        }
        #endregion Administrator

        #region ToolStripMenu

        private void btScan_Click(object sender, EventArgs e)
        {
            // The scan view is docked as a closable document only when it is hidden; it is
            // activated every time, so a later click brings it to the front.
            if (Global.Instance.FormScanRef.Visible == false)
            {
                OpenFormInDockPanel(Global.Instance.FormScanRef, DockState.Document);

                Global.Instance.FormScanRef.CloseButtonVisible = true;
                Global.Instance.FormScanRef.CloseButton = true;
            }

            Global.Instance.FormScanRef.Activate();
        }

        private void btCompile_Click(object sender, EventArgs e)
        {
            // Compiles only when the save check returns true and IsEqual then reports no unsaved
            // change.
            if (this.CheckNeedSavePrj() && Global.Instance.Project.IsEqual())
            {
                this.CompilePrj();
            }
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            // The download dialog works on the current project, and any exception from creating or
            // showing it is caught and ignored.
            try
            {
                using (FormDownloadSettingsProject form = new FormDownloadSettingsProject())
                {
                    form.SetElement(Global.Instance.Project);
                    form.ShowDialog();
                }
            }
            catch (Exception)
            { }
        }

        protected override void OnExtraMenuItems()
        {
            // These are the same Save, Scan, Compile and Download items whose Enabled state
            // UpdateStatusControl sets.
            AddExtraMenuItems(50, new System.ComponentModel.Component[] {
                btSave, btScan, btCompile, btDownload
            });
        }

        #endregion  ToolStripMenu

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            // btWizardEditor and btUuserInterfaceEditor are not in this list.
            return new Language.Data.LanguageElement[] {
                gbPrj, 
                btNew,
                btLoad,
                btSave,
                btSaveAs,
                gbTools,
                btCompile,
                btScan,
                btDownload,
                gbAdministrator,
                btVariableTypeList,
                btModuleList
            };
        }
    }
}
