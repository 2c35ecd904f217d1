/*
 * Wizard page that compiles the current project and lets the user download the result. A Build or
 * Rebuild click disables the parent form and hands Build or Rebuild to the background worker,
 * tagged with the Completed context. Those methods start the timer and call DoBuild, which checks
 * the modules, converts the project with ConvertProject, runs the RendaLia compile and stores the
 * outcome in the static m_compiledOK flag. When Completed comes back, OnRefreshElement stops the
 * timer, enables the form, refreshes the buttons and shows either success or the gathered errors.
 * m_prjWizard holds the project being built and is copied to Global.Instance.Project on save.
 */
#region USING_DIRECTIVES

using System;
using System.ComponentModel;
using LannoTro;
using LannoTro.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using static ObvaRo.Manager;
using RendaLia;
using EvvaRio.Forms.Download;
using static EvvaRio.Global;
using EvvaRio.Tools;
using Jacksonsoft;
using DataSourceChange;
using System.Windows.Forms;
using DataSourceChange.Data;

#endregion

namespace EvvaRio.Forms.Wizard.Panel
{
    public partial class PageCompiler : PageBase
    {
        #region MEMBERS

        /// <summary>
        /// Starts as m_project and is replaced by the converted project after each DoBuild that
        /// passes CheckBuild; Rebuild sets it back to m_project.
        /// </summary>
        private IProject m_prjWizard; // Project used in this wizard
        /// <summary>
        /// Static, so the result of the last build is shared by every PageCompiler instance and
        /// exposed through CompiledOK.
        /// </summary>
        private static bool m_compiledOK = false; //COMPILED SUCCESSFULLY !!!

        #endregion

        #region CONSTRUCTOR

        public PageCompiler()
        {
            InitializeComponent();
            // In the designer the page stops after creating its controls, so no context events are
            // registered.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) { return; }
            RaiseEventAdd(eContextCompiler.Completed);
            RaiseEventAdd(eContextDataStorage.SettingManager_Refresh);
        }

        #endregion

        #region PROPERTIES

        public static bool CompiledOK
        {
            get { return m_compiledOK; }
            set { m_compiledOK = value; }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Runs when the background build raises the Completed context; it stops the timer, enables
        /// the parent form again after the click disabled it, then reports the result.
        /// </summary>
        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            // Only Completed is handled here; SettingManager_Refresh and any other context go
            // through the base handler alone.
            if (context == eContextCompiler.Completed)
            {
                Global.Instance.TimeManager.Stop(this);
                ParentForm.Enabled = true;

                UpdateStatusControls();

                // On success the project is saved with the owning form; on failure the message
                // lists the causes and RaiseEventSave is called instead.
                if (m_compiledOK)
                {
                    string s = Global.Instance.DefineMessages.GetValue(ID_Message.MSG_COMPILE_COMPLITED);
                    MyMessageBox.Show(this, s, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Global.Instance.ProjectSave(FindForm());
                }
                else
                {
                    string s = Global.Instance.DefineMessages.GetValue(ID_Message.MSG_COMPILE_FAILED);


                    // Builder errors are added under a warning header, joined with a newline and
                    // dash, followed by any conversion error that ConvertProject still holds.
                    BaseDataList erreursBuilder = m_prjWizard.WizardManager.GetErrorBuilder();
                    if (erreursBuilder != null && erreursBuilder.Count != 0)
                    {
                        s += "\n" + Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_OBJECTS);
                        s += "\n" + erreursBuilder.ToStringJoin("\n - ");
                    }

                    if (!ConvertProject.WithoutError())
                    {
                        s += "\n" + ConvertProject.GetError();
                    }

                    MyMessageBox.Show(this, s, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    RaiseEventSave();
                }
            }
        }

        //Update download / build / rebuild button status
        private void UpdateStatusControls()
        {
            // Each button follows the wizard project's own state, so this must run only after
            // m_prjWizard has been set.
            btRebuild.Enabled = m_prjWizard.CanRebuild();
            btBuild.Enabled = m_prjWizard.CanBuild();
            btDownload.Enabled = m_prjWizard.CanDownload();
        }

        #region DOWNLOAD

        private void Download()
        {
            try
            {
                // The dialog works on the current wizard project, which may be the converted one
                // from the last build, and is disposed when it closes.
                using (var form = new FormDownloadSettingsProject())
                {
                    form.SetElement(m_prjWizard);
                    form.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion DOWNLOAD

        #region BUILD

        /// <summary>
        /// Rebuild resets the project and passes all as true, whereas Build keeps the current
        /// m_prjWizard and passes false.
        /// </summary>
        private void Rebuild()
        {
            Global.Instance.TimeManager.Start(this);

            // The setting manager is emptied before m_prjWizard is pointed back at m_project, so
            // the rebuild starts without earlier settings.
            m_project.SettingManager.Clear();

            InitializeProject(); //Reload the project from its initial state

            DoBuild(true);
        }

        private void Build()
        {
            Global.Instance.TimeManager.Start(this);

            DoBuild(false);
        }

        /// <summary>
        /// Wait-window handler form of DoBuild: the first argument is unboxed as the all flag.
        /// </summary>
        private void _DoBuild(object sender, WaitWindowEventArgs e)
        {
            bool all = (bool)e.Arguments[0];
            DoBuild(all);
        }

        /// <summary>
        /// Launch compilation project.
        /// </summary>
        private void DoBuild(bool all)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Test if an object is declared under the good module
            if (m_prjWizard.WizardManager.CheckBuild())
            {
                // The converted project replaces m_prjWizard even when the conversion then reports
                // an error.
                m_prjWizard = ConvertProject.ToAdvanced(m_prjWizard, all, false);

                if (ConvertProject.WithoutError())
                {
                    if (Global.DebugMode)
                    {
                        Global.Instance.FormCompileViewRef.Show();
                    }

                    var setManager = new RendaLia.SettingsManager();

                    // Settings are written to the project folder only in debug mode for an
                    // administrator; otherwise SetProject receives an empty path.
                    m_prjWizard.SaveSettingToFile = Global.DebugMode && Global.Instance.IsAdministrator();



                    if (m_prjWizard.SaveSettingToFile)
                    {
                        setManager.SetProject(m_prjWizard, m_prjWizard.PathFolder, all);
                    }
                    else
                    {
                        setManager.SetProject(m_prjWizard, String.Empty, all);
                    }

                    m_compiledOK = setManager.RunCompile();

                }
                else
                {
                    m_compiledOK = false;
                }
            }
            else
            {
                m_compiledOK = false;
            }

            // Reached on every path: the file flag is cleared, and ForceCompile stays set while
            // the last build has failed.
            m_prjWizard.SaveSettingToFile = false;
            m_prjWizard.UserInterfaceManager.ForceCompile = !m_compiledOK;

            UpdateStatusControls();

            Cursor.Current = Cursors.Default;
        }

        #endregion BUILD

        #endregion

        #region INHERITED_METHODS

        protected override void _load()
        {
            // Each load starts as not compiled, and the project is set before the grid and the
            // buttons read it.
            m_compiledOK = false;

            btDownload.Enabled = false;

            InitializeProject();

            RefreshModules();

            UpdateStatusControls();
        }

        protected override void _save()
        {
            // Publishes the wizard project, possibly the converted one, as the global project
            // before the base save runs.
            Global.Instance.Project = m_prjWizard;
            Global.Instance.Project.SetInstance();

            base._save();
        }

        /// <summary>
        /// These overrides only forward to PageBase.
        /// </summary>
        protected override void _cancel()
        {
            base._cancel();
        }

        protected override bool _isBusy()
        {
            return base._isBusy();
        }

        protected override bool _pageValid()
        {
            return base._pageValid();
        }

        protected override string _validatingMessage()
        {
            return base._validatingMessage();
        }

        #endregion

        #region INITIALIZE

        private void InitializeProject()
        {
            m_prjWizard = m_project;
        }
        #endregion

        #region MODULES

        private void RefreshModules()
        {
            gridModules1.Items = m_project.Modules.GetBaseList();
            gridModules1.RefreshItems();
        }

        #endregion

        #region EVENT

        private void btRebuild_Click(object sender, EventArgs e)
        {
            // Holding Ctrl turns on DebugMode, which DoBuild reads to show the compile view and to
            // decide whether settings are saved to file.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                Global.DebugMode = true; //SAVE & DEBUG MODE
            }

            // The form stays disabled until OnRefreshElement receives the Completed context and
            // enables it again.
            ParentForm.Enabled = false;
            DataSourceManager.BackgroundWorker.DoWorkVoid(this, eContextCompiler.Completed, new BackgroundWorkerManager.Void_Methods(Rebuild));
        }


        private void btBuild_Click(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                Global.DebugMode = true; //SAVE & DEBUG MODE
            }

            // Same flow as Rebuild, but it runs Build, which keeps the current wizard project.
            ParentForm.Enabled = false;
            DataSourceManager.BackgroundWorker.DoWorkVoid(this, eContextCompiler.Completed, new BackgroundWorkerManager.Void_Methods(Build));
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            Download();
        }

        #endregion
    }
}
