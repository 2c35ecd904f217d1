/*
 * Loads and saves the board, wizard library, wizard, user interface, gateway and virtual objects
 * settings, all held by ObvaRo.Global.Instance. Each section passes the AppData folder under the
 * startup path and a file name from the resources. Each property reads whatever DataStorage holds
 * at that moment. So ApplicationStartupPath must be set before any Load or Save, and reads made
 * before a Load see the state DataStorage had before it.
 */
using System.Windows.Forms;
using ObvaRo;
using RendaLia.Data;

namespace RendaLia
{
    public partial class Global
    {
        #region BoardSettings

        /// <summary>
        /// Board settings supply ConfigurationInfo.MapVersion, which Global.MapVersion and
        /// GetMapVersion read, so these must be loaded before a compiler initialization takes the
        /// map version bytes.
        /// </summary>
        public bool LoadBoardSettings()
        {
            return DataStorage.LoadBoardSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_BOARD_SETTINGS);
        }
        /// <summary>
        /// Not cached here: each read goes back to DataStorage.
        /// </summary>
        public ObvaRo.Data.BoardSettings BoardSettings
        {
            get { return DataStorage.BoardSettings; }
        }
        public bool SaveBoardSettings()
        {
            return DataStorage.SaveBoardSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_BOARD_SETTINGS);
        }

        #endregion

        #region WizardLibrary

        /// <summary>
        /// Returns DataStorage's result, so false from any Load or Save here means that call
        /// reported failure.
        /// </summary>
        public bool LoadWizardLibrary()
        {
            return DataStorage.LoadWizardLibrary(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_WIZARD_LIBRARY);
        }
        public ObvaRo.Data.WizardLibrary WizardLibrary
        {
            get { return DataStorage.WizardLibrary; }
        }
        public bool SaveWizardLibrary()
        {
            return DataStorage.SaveWizardLibrary(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_WIZARD_LIBRARY);
        }

        #endregion

        #region WizardSettings

        public bool LoadWizardSettings()
        {
            return DataStorage.LoadWizardSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_WIZARD_SETTINGS);
        }

        public ObvaRo.Data.WizardSettings WizardSettings
        {
            get
            {
                return DataStorage.WizardSettings;
            }
        }

        public bool SaveWizardSettings()
        {
            return DataStorage.SaveWizardSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_WIZARD_SETTINGS);
        }

        #endregion

        #region UserInterfaceSettings

        /// <summary>
        /// The file name comes from FILE_USER_INTERFACE_SETTINGS for both load and save, so a load
        /// and a later save use one file.
        /// </summary>
        public bool LoadUserInterfaceSettings()
        {
            return DataStorage.LoadUserInterfaceSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_USER_INTERFACE_SETTINGS);
        }

        public ObvaRo.Data.UserInterfaceSettings UserInterfaceSettings
        {
            get
            {
                return DataStorage.UserInterfaceSettings;
            }
        }

        public bool SaveUserInterfaceSettings()
        {
            return DataStorage.SaveUserInterfaceSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_USER_INTERFACE_SETTINGS);
        }

        #endregion
		
		#region GatewaySettings

        /// <summary>
        /// Gateway settings use the same AppData folder as all the other sections; only the
        /// resource file name differs.
        /// </summary>
        public bool LoadGatewaySettings()
        {
            return DataStorage.LoadGatewaySettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_GATEWAY_SETTINGS);
        }
        public ObvaRo.Data.GatewaySettings GatewaySettings
        {
            get { return DataStorage.GatewaySettings; }
        }
        public bool SaveGatewaySettings()
        {
            return DataStorage.SaveGatewaySettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_GATEWAY_SETTINGS);
        }

        #endregion
        
        #region VirtualObjectsSettings
        
        /// <summary>
        /// Virtual objects settings follow the same pattern: load, read through the property, then
        /// save back to the same file.
        /// </summary>
        public bool LoadVirtualObjectsSettings()
        {
            return DataStorage.LoadVirtualObjectsSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_VIRTUAL_OBJECTS_SETTINGS);
        }
        public ObvaRo.Data.VirtualObjectsSettings VirtualObjectsSettings
        {
            get { return DataStorage.VirtualObjectsSettings; }
        }
        public bool SaveVirtualObjectsSettings()
        {
            return DataStorage.SaveVirtualObjectsSettings(RendaLia.Data.Files.ApplicationDataFolder, RendaLia.Properties.Resources.FILE_VIRTUAL_OBJECTS_SETTINGS);
        }
        
        #endregion
    }
}
