/*
 * Keeps the process-wide current project and static flags for compiling, loading and
 * auto-generation, plus extension and dialog-filter constants for project files. New projects are
 * ProjectEngine2 instances. Convert builds a ProjectEngine2 from a ProjectEngine: it copies the
 * shared settings and, in wizard mode, rebuilds data items and connections against the new
 * project's channels. RestoreIstance assigns whatever BackupIstance last saved, or null if nothing
 * was saved. ChangeExtension rewrites a file name to the extension for its mode and can also
 * rename the file on disk.
 */
using System;
using ObvaRo.Data;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;
using System.IO;

namespace ObvaRo
{
    public class ProjectManager
    {
        public const string EXTENSION_WIZARD = ".febwprj";
        public const string EXTENSION_ADVANCED = ".febprj";
        /// <summary>
        /// The advanced filter accepts both extensions, so an advanced open dialog also lists
        /// wizard projects; the wizard filter accepts only its own extension.
        /// </summary>
        public const string FILTER_ADVANCED = "File Project PRILETIX|*" + EXTENSION_ADVANCED + ";*" + EXTENSION_WIZARD;
        public const string FILTER_WIZARD = "File Project PRILETIX|*" + EXTENSION_WIZARD;

        /// <summary>
        /// Holds a single snapshot, so a second backup replaces the first.
        /// </summary>
        private static IProject m_instanceBackup;

        public static void BackupIstance()
        {
            m_instanceBackup = Instance;
        }

        public static void RestoreIstance()
        {
            Instance = m_instanceBackup;
        }


        private static IProject m_instance;

        public static IProject Instance
        {
            get
            {
                return m_instance;
            }
            set
            {
                m_instance = value;
            }
        }


        private static bool m_inCompilation = false;
        public static bool InCompilation
        {
            get
            {
                return m_inCompilation;
            }
            set
            {
                m_inCompilation = value;
            }
        }


        /// <summary>
        /// Starts true, while KeepAutoGenerate starts false; only their setters change them.
        /// </summary>
        private static bool m_FirstAutoGenerate = true;
        public static bool FirstAutoGenerate
        {
            get
            {
                return m_FirstAutoGenerate;
            }
            set
            {
                m_FirstAutoGenerate = value;
            }
        }

        private static bool m_KeepAutoGenerate = false;
        public static bool KeepAutoGenerate
        {
            get
            {
                return m_KeepAutoGenerate;
            }
            set
            {
                m_KeepAutoGenerate = value;
            }
        }


        public static bool InLoading { get; set; }


        public static IProject Create(string name)
        {

            return new ProjectEngine2() { Name = name };         

        }

        public static ProjectEngine2 Convert(ProjectEngine prjV1)
        {
            ProjectEngine2 prjV2 = new ProjectEngine2();

            // The suffix marks the copy, so a source named "Plant" becomes "Plant_converted".
            prjV2.Name = prjV1.Name + "_converted";
            prjV2.User = prjV1.User;
            prjV2.Notes = prjV1.Notes;
            prjV2.SaveSettingToFile = prjV1.SaveSettingToFile;
            prjV2.VersionTool = prjV1.VersionTool;
            prjV2.PathFolder = prjV1.PathFolder;
            prjV2.WizardMode = prjV1.WizardMode;
            // Only SystemParameters and Places go through Clone; the other values, including the
            // protocol list, are assigned as they are.
            prjV2.SystemParameters = prjV1.SystemParameters.Clone();
            prjV2.Places = prjV1.Places.Clone();
            prjV2.ProtocolCodeHighUniqueList = prjV1.ProtocolCodeHighUniqueList;

            // Wizard data is flattened. Each real channel ID of a source item is paired with the
            // virtual ID at the same index, so IdChannelsVirtual must be at least as long as
            // IdChannelsReal. For example, an item with two real channels adds two entries that
            // share its Data.
            if (prjV2.WizardMode)
            {
                //Data
                for (int i = 0; i < prjV1.WizardManager.Items.Count; i++)
                    for (int j = 0; j < prjV1.WizardManager.Items[i].IdChannelsReal.Count; j++)
                        prjV2.WizardManager.Items.Add(prjV1.WizardManager.Items[i].IdChannelsReal[j], prjV1.WizardManager.Items[i].IdChannelsVirtual[j], prjV1.WizardManager.Items[i].Data);
                //Connection
                ObvaRo.Data.Project.Connection connection;
                // Connections are rebuilt after the data items so that GetChannelByID can resolve
                // channels by ID in the new project. A channel whose ID is not found stays null on
                // the new connection.
                foreach (ObvaRo.Data.Project.Connection c in prjV1.WizardManager.Connections)
                {
                    connection = new ObvaRo.Data.Project.Connection();

                    if (c.ChannelIn != null)
                        connection.ChannelIn = prjV2.GetChannelByID(c.ChannelIn.ID);

                    if (c.ChannelInExtra != null)
                        connection.ChannelInExtra = prjV2.GetChannelByID(c.ChannelInExtra.ID);

                    if (c.ChannelOut != null)
                        connection.ChannelOut = prjV2.GetChannelByID(c.ChannelOut.ID);

                    // A connection whose output channel cannot be resolved is dropped entirely,
                    // together with its references and variables.
                    if (connection.ChannelOut != null)
                    {
                        //Reference
                        connection.ChannelOutExtraList = c.ChannelOutExtraList;
                        IChannel channel;
                        // Output references are remapped by channel ID, skipping any channel the
                        // new project lacks. The remaining fields are copied as they are.
                        foreach (var item in c.ChannelOutListReferences)
                        {
                            channel = prjV2.GetChannelByID(item.Key.ID);
                            if (channel != null)
                                connection.ChannelOutListReferences.Add(channel, item.Value);
                        }

                        connection.ExtraStimulus = c.ExtraStimulus;
                        connection.IdLink = c.IdLink;
                        connection.IdLinkExtra = c.IdLinkExtra;
                        connection.References = c.References;
                        connection.VariableIn = c.VariableIn;
                        connection.VariableInExtra = c.VariableInExtra;
                        connection.VariableLinkInList = c.VariableLinkInList;
                        connection.VariableOut = c.VariableOut;
                        connection.VariableLinkOutList = c.VariableLinkOutList;

                        prjV2.WizardManager.Add(connection);
                    }
                }

                prjV2.WizardManager.ReferencesExtra = prjV1.WizardManager.ReferencesExtra;
            }
            return prjV2;

        }

        /// <summary>
        /// Picks the wizard or advanced extension from the mode. When move is true, the file is
        /// renamed on disk first, and fileName changes only if that succeeds. Any exception, for
        /// example from a missing source or an existing target, is swallowed and leaves fileName
        /// untouched.
        /// </summary>
        public static void ChangeExtension(bool wizardMode, ref string fileName, bool move)
        {
            try
            {
                string newFileName = fileName;

                if (wizardMode)
                    newFileName = Path.ChangeExtension(fileName, ProjectManager.EXTENSION_WIZARD);
                else
                    newFileName = Path.ChangeExtension(fileName, ProjectManager.EXTENSION_ADVANCED);

                if (move)
                    File.Move(fileName, newFileName);

                fileName = newFileName;
            }
            catch { }
        }




    }
}
