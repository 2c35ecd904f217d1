/*
 * Runs compilation over a project's modules and tracks whether any error message was raised. The
 * constructor registers the instance with DataSourceManager for compiler AddMessage events.
 * RefreshElementStatus sets the static CompilerWithError flag when such a message carries
 * IconType.Error. SetProject must be called before RunCompile, which compiles each configured
 * module with a new Compiler and then saves the XML report.
 */
using System.Collections.Generic;
using System.Linq;

using DataSourceChange;
using DataSourceChange.Data;
using DataSourceChange.Interface;

using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using static ObvaRo.Manager;

using LannoTro.Base;
using LannoTro.Data;

namespace LannoTro
{
    public class SettingsManager : IRefreshable
    {
        private bool delay;

        private IProject m_project = null;

        /// <summary>
        /// Static, so it is shared by every instance and by any code reading
        /// SettingsManager.CompilerWithError.
        /// </summary>
        private static bool m_compilerWithError = false;

        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            if (context == eContextCompiler.AddMessage)
            {
                // The handler expects arg[1] to be an IconType; another type throws
                // InvalidCastException.
                IconType iconType = (IconType)arg[1];

                if (iconType == IconType.Error)
                {
                    CompilerWithError = true;
                }
            }
        }

        private string m_pathFolder = string.Empty;
        private bool m_allModules;

        public SettingsManager()
        {
            DataSourceManager.Add(this, eContextCompiler.AddMessage);
        }

        ~SettingsManager()
        {
            DataSourceManager.Remove(this);
        }

        public bool Delay
        {
            set
            {
                delay = value;
            }
            get
            {
                return delay;
            }
        }

        public static bool CompilerWithError
        {
            set
            {
                m_compilerWithError = value;
            }
            get
            {
                return m_compilerWithError;
            }
        }

        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// Stores the inputs and then calls the virtual Initialize hook, which is empty here.
        /// </summary>
        public void SetProject(IProject project, string pathFolder, bool allModules = true)
        {
            m_project = project;
            m_pathFolder = pathFolder;
            m_allModules = allModules;

            Initialize();
        }

        public bool RunCompile()
        {
            // Cleared first so that errors from an earlier run do not carry over; the return value
            // itself depends only on the Compiler.Do results.
            CompilerWithError = false;

            bool compilationOk = true;

            DataSourceManager.RaiseEvent(this, eContextCompiler.Init);

            ProjectManager.InCompilation = true;

            ModuleList moduleList = m_project.Modules;

            // When m_allModules is false, modules that have a ModuleSetting entry in
            // Global.Instance.SettingManager are removed from the list before compiling.
            moduleList = RefreshList(moduleList, m_allModules);
            
            Progress progress = new Progress();

            progress.Initialize(true, moduleList.Count);

            foreach (Module item in moduleList)
            {
                item.ClearCompile();

                if (item.IsConfigured())
                {
                    Compiler compiler = new Compiler();

                    // A failing module sets the result to false but does not stop the remaining
                    // modules.
                    if (!compiler.Do(m_pathFolder, item, m_project, delay))
                    {
                        compilationOk = false;
                    }
                }
            }

            progress.Initialize(false);

            ProjectManager.InCompilation = false;

            // The report is skipped when no folder is set; when written, it covers every
            // configured module of the project, not only the filtered list.
            if (!string.IsNullOrEmpty(m_pathFolder))
            {
                Report.Save(m_pathFolder, m_project, Global.Instance.SettingManager);
            }

            foreach (Module item in moduleList)
            {
                item.ClearCompile();
            }

            return compilationOk;
        }

        private ModuleList RefreshList(ModuleList list, bool allModules)
        {
            if (allModules)
            {
                return list;
            }

            foreach (ModuleSetting item in Global.Instance.SettingManager)
            {
                Module module = list.GetElementByID(item.IdModule);

                if (module != null)
                {
                    list.Remove(module);
                }
            }

            return list;
        }
    }
}
