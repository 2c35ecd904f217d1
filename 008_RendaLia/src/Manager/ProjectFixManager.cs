/*
 * Decides whether a stored project can be opened by the current tool, and upgrades wizard-mode
 * projects saved by older tool versions. Fix runs version-gated steps in ascending order, each
 * applied when the project's VersionTool is below that step's version, so an old project also
 * passes through every later step. Connection repairs are collected as text and shown in one
 * message raised through DataSourceManager, after which the wizard manager's own Fix methods run.
 */
using RendaLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RendaLia.Manager
{
    using Context = DataSourceChange.Data.Context;
    using MainEvent = DataSourceChange.DataSourceManager;
    using Local = RendaLia.Global;
    using Event = RendaLia.Data;
    using ObvaRo.Data;
    using ObvaRo.Data.Project;
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Enum;

    public class ProjectFixManager
    {
        #region VERSIONI BASE
        /// <summary>
        /// The oldest tool version whose wizard projects are still accepted; each read returns a
        /// new Version.
        /// </summary>
        public static Version VERSION_BASE_WIZARD { get { return new Version(0, 1, 12); } }
        #endregion

        public static bool Compatible(IProject prj, Version versTool) 
        {
            // Non-wizard projects are always accepted, and the current tool version is stamped on
            // them when none is recorded. Wizard projects need a recorded version of at least
            // 0.1.12: 0.1.11 is rejected, while 0.1.12 and later pass.
            if (!prj.WizardMode)
            {
                if (prj.VersionTool == null) prj.VersionTool = versTool;
                return true;
            }
            if (prj.VersionTool == null) return false;
            else if (prj.VersionTool.CompareTo(VERSION_BASE_WIZARD) < 0) return false;
            return true;

        }

        public static void Fix(IProject prj) 
        {
            if (!prj.WizardMode) return;
            List<string> details = new List<string>();
            // ToString(3) gives major.minor.build, e.g. 0.3.20, and throws ArgumentException if
            // the version has no build part.
            string versTool = prj.VersionTool.ToString(3);

            bool found = false;
            #region VERSIONE 0.1.12
            // Each region compares against its own version, so a project at 0.3.20 skips the
            // 0.1.12 and 0.3.12 regions but runs the 0.3.24 region and every 0.6.x region.
            if (prj.VersionTool.CompareTo(Version.Parse("0.1.12")) < 0) 
            {
                found = false;
                foreach (var obj in prj.WizardManager.Connections) 
                {
                    var item = prj.WizardManager.GetObjectVirtual(obj.ChannelOut);
                    var driver = item.GetTypeDriver();
                    if (driver == ePhysicalType.Log)
                    {
                        obj.References = prj.WizardManager.GetAllReferences(obj.ChannelOut, obj.VariableOut, obj.VariableOut.IdChannel);
                        details.Add("  - " + obj);
                        found = true;
                    }
                }
                if (found) details.Insert(0, " Connections:");
            }
            #endregion

            #region VERSIONE 0.3.12
            if (prj.VersionTool.CompareTo(Version.Parse("0.3.12")) < 0)
            {
                found = false;
                foreach (var obj in prj.WizardManager.Connections)
                {
                    var item = prj.WizardManager.GetObjectVirtual(obj.ChannelOut);
                    if (item == null) continue;
                    var driver = item.GetTypeDriver();
                    if (driver == ePhysicalType.Log)
                    {
                        obj.References = prj.WizardManager.GetAllReferences(obj.ChannelOut, obj.VariableOut, obj.VariableOut.IdChannel);
                        details.Add("  - " + obj);
                        found = true;
                    }
                }
                if (found) details.Insert(0, " Connections:");
            }
            #endregion

            #region VERSIONE 0.3.24
            if (prj.VersionTool.CompareTo(Version.Parse("0.3.24")) < 0)
            {
                found = false;
                foreach (var obj in prj.WizardManager.Connections)
                {
                    var item = prj.WizardManager.GetObjectVirtual(obj.ChannelOut);
                    // As in the 0.3.12 region, an unresolved output object is skipped here
                    // instead of being dereferenced.
                    if (item == null) continue;
                    // Only output objects whose code is 5 are rebuilt, and their references use
                    // the ID of the virtual item's channel for ChannelOut rather than
                    // VariableOut.IdChannel.
                    if (item.Info.Code != "5") continue;
                    var virt = prj.WizardManager.GetItem(item);
                    var chn = virt.GetChannelVirtual(obj.ChannelOut.ID);
                    obj.References = prj.WizardManager.GetAllReferences(obj.ChannelOut, obj.VariableOut, chn.ID);
                    obj.ChannelOutExtraList = prj.WizardManager.GetAllReferencesExtra();
                    details.Add("  - " + obj);
                    found = true;
                }
                if (found) details.Insert(0, " Connections:");
            }
            #endregion

            #region VERSIONE 0.6.3
            if (prj.VersionTool.CompareTo(Version.Parse("0.6.3")) < 0)
            {
                // Clears the project's settings manager; nothing here rebuilds it.
                prj.SettingManager = null;
            }
            #endregion

            #region VERSIONE 0.6.8
            if (prj.VersionTool.CompareTo(Version.Parse("0.6.8")) < 0)
            {
                prj.UserInterfaceManager.RefreshCategory(true);
            }
            #endregion

            #region VERSIONE 0.6.20
            if (prj.VersionTool.CompareTo(Version.Parse("0.6.20")) < 0)
            {
                var connections = prj.WizardManager.Connections;
                for (int i = 0; i < connections.Count; i++) 
                {
                    var obj = connections[i];
                    // Connections with an empty IdLink are removed. The index steps back after
                    // RemoveAt so the element shifted into slot i is checked too: with A and B
                    // empty and C linked, A is removed at 0, B moves to 0 and is removed, and C
                    // stays.
                    if (obj.IdLink != Guid.Empty) continue;
                    connections.RemoveAt(i);
                    i--;
                }
            }
            #endregion

            // Only the connection regions add details, so a project changed only by the 0.6.x
            // regions raises no message.
            if (details.Count != 0) 
            {
                string msg = Local.Instance.DefineMessages.GetValue(ID_Message.MSG_FIL_PROJECT_i);
                string descr = string.Join("\n", details.ToArray());
                msg = string.Format(msg, versTool, descr);
                MainEvent.RaiseEvent(prj, (Context)Event.eContext.Show_Message, msg, prj.Name);
            }
            // Both wizard-manager fixes run for every wizard-mode project, whether or not any
            // region applied.
            prj.WizardManager.Fix();
            prj.WizardManager.Fix(prj);
        }

        public static void Align(IUserInterfaceManager uiEngine, ObvaRo.Data.UserInterfaceSettings uiSetting) 
        {
            // Refreshes the user interface engine with the given settings in the currently
            // selected language.
            uiEngine.Refresh(uiSetting, Local.Instance.LanguageManager.LanguageSelected, false);
        }

        void StaticProject()
        {
        }
    }
}
