/*
 * Compiles one module's settings into a fresh SettingMap. Each pointer is initialized against the
 * project and the module while a Progress object tracks the work. If the static CompilerWithError
 * flag on SettingsManager is set, the module's compile data is cleared. Otherwise the compiled map
 * is registered with the global setting manager and, if the project asks for it, saved to a .bin
 * file. The static MapVersion, ToolVersion and SettingManager properties are shared by every
 * Compiler instance.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Tools;
using System.Windows.Forms;
using static ObvaRo.Manager;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using LannoTro.Setting.Pointer;
using LannoTro.Setting;
using Language;
using LannoTro.Base;
using RendaLia.Data;

namespace LannoTro.Base
{
    public class Compiler
    {
        #region PROPRIETA'
        static private List<byte> m_mapVersion;
        static public List<byte> MapVersion
        {
            get { return Compiler.m_mapVersion; }
            set { Compiler.m_mapVersion = value; }
        }

        static private List<byte> m_toolVersion;
        static public List<byte> ToolVersion
        {
            get { return Compiler.m_toolVersion; }
            set { Compiler.m_toolVersion = value; }
        }

        static public SettingManager SettingManager
        {
            set { Compiler.m_settingManager = value; }
            get { return Compiler.m_settingManager; }
        }
        #endregion
        #region METODI STATICI
        static private SettingManager m_settingManager;
        #endregion

        /// <summary>
        /// Returns false when the compile error flag is set after all pointers have run. Otherwise
        /// it returns true, or the result of setting.Save when the project saves settings to file.
        /// </summary>
        public bool Do(string pathFolder, ObvaRo.Data.Project.Module moduleCompile, IProject project, bool delay=false)
        {
            SettingMap setting = new SettingMap();

            // The parent links are refreshed before any pointer reads from the module during
            // initialization.
            moduleCompile.RefreshParent();

            Progress progressInfo=new Progress();
            progressInfo.Sender = moduleCompile;
            progressInfo.Delay = delay;

            // The progress total is the full pointer count. Any PointerProtocolMappingVariable
            // skipped in the loop gets its Increase from the final InitializePoint call instead.
            progressInfo.Initialize(true, setting.Pointers.Items.Length);

            foreach (PointerBase item in setting.Pointers.Items)
            {
                //skip, il mapping viene inizializzato al termine
                if (item is PointerProtocolMappingVariable)
                    continue;

                InitializePoint(item, project, moduleCompile, progressInfo);
            }

            // The protocol mapping pointer is initialized last, after all the others.
            InitializePoint(setting.Pointers.Items[(int)ePointer.ProtocolMappingVariable], project, moduleCompile, progressInfo);

            progressInfo.Initialize(false);

            // The flag is read only after every pointer has been initialized, so one failing
            // pointer does not stop the others from running.
            if (SettingsManager.CompilerWithError)
            {
                moduleCompile.ClearCompile();
                return false;
            }

            bool result = true;
            ObvaRo.Global.Instance.SettingManager.Add(moduleCompile, setting.Compile());

            // Il dato è recuperabile
            if (project.SaveSettingToFile)
            {
              // The file name joins project name, module description and identifier code. For
              // example, project "Plant", module "Main" and code text "01" give
              // "Plant_Main_01.bin".
              result = setting.Save(pathFolder, String.Format("{0}_{1}_{2}.bin", project.Name, moduleCompile.Desc, moduleCompile.Ident.Code.ToText()));
            }

            return result;
        }

        /// <summary>
        /// Any exception from Initialize is discarded and the progress counter is still advanced,
        /// so the caller's loop always runs to the end.
        /// </summary>
        void InitializePoint(PointerBase item, IProject project, Module module, Progress progressInfo) 
        {
            try
            {
                item.Initialize(project, module);
            }
            catch (Exception)
            {
            }

            progressInfo.Increase();
        }
    }
}
