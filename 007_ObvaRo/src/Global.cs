/*
 * Holds the application-wide settings objects behind one lazily created instance. Static helpers
 * build GUIDs from an eGuid value plus numbers and forward events to DataSourceManager. Each
 * settings property creates a default object on first read, so it never returns null. Load methods
 * replace it only when deserialization succeeds, and Save methods write whatever the property
 * currently returns; the wizard library uses SharedMethods.Binary, the others
 * SharedMethods.Deserialize and Serialize.
 */
namespace ObvaRo
{
    using DataSourceChange;
    using DataSourceChange.Data;
    using ObvaRo.Tools;
    using ObvaRo.Data;
    using ObvaRo.Data.Configuration;
    using ObvaRo.Data.Project;
    using ObvaRo.Data.UserInterfaceWeb;
    using ObvaRo.Enum;
    using System;
    using System.ComponentModel;

    public class Global
    {
        private BoardSettings m_boardSettings;
        private GatewaySettings m_gatewaySettings;
        private Locales m_localesManager;
        private UserInterfaceSettings m_UserInterfaceSettings;
        private VirtualObjectsSettings m_VirtualObjectsSettings;
        private WizardLibrary m_WizardLibrary;
        private WizardSettings m_WizardSettings;

        /// <summary>
        /// Builds a GUID string in the 8-4-4-4-12 layout: the eGuid value as 8 decimal digits, the
        /// three strings as given, and v4 as 12 decimal digits. Each string must be exactly four
        /// hex characters, or the Guid constructor throws FormatException.
        /// </summary>
        public static Guid CreateGuid(eGuid eGuid, string v1, string v2, string v3, int v4)
        {
            int num = (int) eGuid;
            return new Guid($"{num:00000000}-{v1}-{v2}-{v3}-{v4:000000000000}");
        }

        public static Guid CreateGuid(eGuid eGuid, int data)
        {
            return CreateGuid(eGuid, 0, 0, 0, data);
        }

        public static Guid CreateGuid(eGuid eGuid, int data, bool random)
        {
            if (random)
            {
                // Random mode fills the middle three groups from a new GUID, so only the first and
                // last groups follow from eGuid and data.
                Guid guid = Guid.NewGuid();
                string[] strArray = guid.ToString().Split(new char[] { '-' });
                return CreateGuid(eGuid, strArray[1], strArray[2], strArray[3], data);
            }
            return CreateGuid(eGuid, 0, 0, 0, data);
        }

        /// <summary>
        /// Numeric form of the same layout; decimal digits are valid hex, so the text parses as
        /// long as each number fits its width. For example, an eGuid value of 5 with v1 to v3 = 0
        /// and v4 = 42 gives 00000005-0000-0000-0000-000000000042. A v1 to v3 above 9999, an eGuid
        /// value above 99999999 or any negative value makes a group the wrong length, and parsing
        /// throws FormatException.
        /// </summary>
        public static Guid CreateGuid(eGuid eGuid, int v1, int v2, int v3, int v4)
        {
            int num = (int) eGuid;
            return new Guid($"{num:00000000}-{v1:0000}-{v2:0000}-{v3:0000}-{v4:000000000000}");
        }

        /// <summary>
        /// Writes v1, v2 and v4 as uppercase hex padded to 4, 4 and 12 digits, while eGuid stays
        /// decimal and the fourth group comes from a new GUID. For example, v1 = 255 gives 00FF and
        /// v4 = 4096 gives 000000001000. PadLeft never truncates, so v1 or v2 above 0xFFFF, or any
        /// negative value (8 hex digits), produces an over-long group and parsing throws.
        /// </summary>
        public static Guid CreateGuidHex(eGuid eGuid, int v1, int v2, int v4)
        {
            Guid guid = Guid.NewGuid();
            string[] strArray = guid.ToString().Split(new char[] { '-' });
            int num = (int) eGuid;
            string str = strArray[3];
            return new Guid($"{num:00000000}-{v1.ToString("X").PadLeft(4, '0')}-{v2.ToString("X").PadLeft(4, '0')}-{str}-{v4.ToString("X").PadLeft(12, '0')}");
        }

        public bool LoadBoardSettings(string path, string fileName)
        {
            BoardSettings g = new BoardSettings();
            // Deserializes into a fresh object and assigns it only on success, so a failed load
            // leaves the current BoardSettings in place. The other Load methods follow the same
            // pattern.
            if (SharedMethods.Deserialize<BoardSettings>(path, fileName, ref g))
            {
                this.BoardSettings = g;
                return true;
            }
            return false;
        }

        public bool LoadGatewaySettings(string path, string fileName)
        {
            GatewaySettings g = new GatewaySettings();
            if (SharedMethods.Deserialize<GatewaySettings>(path, fileName, ref g))
            {
                this.GatewaySettings = g;
                return true;
            }
            return false;
        }

        public bool LoadUserInterfaceSettings(string path, string fileName)
        {
            UserInterfaceSettings g = new UserInterfaceSettings();
            if (SharedMethods.Deserialize<UserInterfaceSettings>(path, fileName, ref g))
            {
                this.UserInterfaceSettings = g;
                return true;
            }
            return false;
        }

        public bool LoadVirtualObjectsSettings(string path, string fileName)
        {
            VirtualObjectsSettings g = new VirtualObjectsSettings();
            if (SharedMethods.Deserialize<VirtualObjectsSettings>(path, fileName, ref g))
            {
                this.VirtualObjectsSettings = g;
                return true;
            }
            return false;
        }

        public bool LoadWizardLibrary(string path, string fileName)
        {
            WizardLibrary g = new WizardLibrary();
            if (SharedMethods.Binary.Deserialize<WizardLibrary>(path, fileName, ref g, true))
            {
                this.WizardLibrary = g;
                return true;
            }
            return false;
        }

        public bool LoadWizardSettings(string path, string fileName)
        {
            WizardSettings g = new WizardSettings();
            if (SharedMethods.Deserialize<WizardSettings>(path, fileName, ref g))
            {
                this.WizardSettings = g;
                return true;
            }
            return false;
        }

        public ObvaRo.Data.Configuration.Module GetModule(Guid id)
        {
            // Looks the module up in the current BoardSettings, which is created empty if none was
            // loaded.
            return this.BoardSettings.ModuleList.GetElementByID(id);
        }

        public static void RaiseEvent(object sender, Context context, params object[] args)
        {
            // Static pass-through to DataSourceManager; RaiseEventAsync does the same with the
            // async counterpart.
            DataSourceManager.RaiseEvent(sender, context, args);
        }

        public static void RaiseEventAsync(object sender, Context context, params object[] args)
        {
            DataSourceManager.RaiseEventAsync(sender, context, args);
        }

        public bool SaveBoardSettings(string path, string fileName)
        {
            // If nothing was loaded, the property getter creates a default BoardSettings, so a
            // default object is written rather than null.
            return SharedMethods.Serialize<BoardSettings>(path, fileName, this.BoardSettings);
        }

        public bool SaveGatewaySettings(string path, string fileName)
        {
            return SharedMethods.Serialize<GatewaySettings>(path, fileName, this.GatewaySettings);
        }

        public bool SaveUserInterfaceSettings(string path, string fileName)
        {
            return SharedMethods.Serialize<UserInterfaceSettings>(path, fileName, this.UserInterfaceSettings);
        }

        public bool SaveVirtualObjectsSettings(string path, string fileName)
        {
            return SharedMethods.Serialize<VirtualObjectsSettings>(path, fileName, this.VirtualObjectsSettings);
        }

        public bool SaveWizardLibrary(string path, string fileName)
        {
            return SharedMethods.Binary.Serialize<WizardLibrary>(path, fileName, this.WizardLibrary, true);
        }

        public bool SaveWizardSettings(string path, string fileName)
        {
            return SharedMethods.Serialize<WizardSettings>(path, fileName, this.WizardSettings);
        }

        /// <summary>
        /// Rethrows if building the singleton throws.
        /// </summary>
        public static Global Instance
        {
            get
            {
                try
                {
                    // Reading Nested.Instance starts the nested class's static initialization on
                    // first use, which creates the single Global. If that initialization throws,
                    // the runtime raises TypeInitializationException, and each later access throws
                    // again.
                    return Nested.Instance;
                }
                catch (Exception exception)
                {
                    throw;
                }
            }
        }

        public BoardSettings BoardSettings
        {
            get
            {
                // Created on first read; assigning null makes the next read create a new default
                // object. The other settings properties work the same way.
                if (this.m_boardSettings == null)
                {
                    this.m_boardSettings = new BoardSettings();
                }
                return this.m_boardSettings;
            }
            set
            {
                this.m_boardSettings = value;
            }
        }

        public GatewaySettings GatewaySettings
        {
            get
            {
                if (this.m_gatewaySettings == null)
                {
                    this.m_gatewaySettings = new GatewaySettings();
                }
                return this.m_gatewaySettings;
            }
            set
            {
                this.m_gatewaySettings = value;
            }
        }

        public Locales LocalesManager
        {
            get
            {
                if (this.m_localesManager == null)
                {
                    this.m_localesManager = new Locales();
                }
                return this.m_localesManager;
            }
            set
            {
                this.m_localesManager = value;
            }
        }

        public SettingManager SettingManager
        {
            get
            {
                // Not stored here; it is read from ProjectManager.Instance on every call.
                return ProjectManager.Instance.SettingManager;
            }
        }

        public UserInterfaceSettings UserInterfaceSettings
        {
            get
            {
                if (this.m_UserInterfaceSettings == null)
                {
                    this.m_UserInterfaceSettings = new UserInterfaceSettings();
                }
                return this.m_UserInterfaceSettings;
            }
            set
            {
                this.m_UserInterfaceSettings = value;
            }
        }

        public VirtualObjectsSettings VirtualObjectsSettings
        {
            get
            {
                if (this.m_VirtualObjectsSettings == null)
                {
                    this.m_VirtualObjectsSettings = new VirtualObjectsSettings();
                }
                return this.m_VirtualObjectsSettings;
            }
            set
            {
                this.m_VirtualObjectsSettings = value;
            }
        }

        public WizardLibrary WizardLibrary
        {
            get
            {
                if (this.m_WizardLibrary == null)
                {
                    this.m_WizardLibrary = new WizardLibrary();
                }
                return this.m_WizardLibrary;
            }
            set
            {
                this.m_WizardLibrary = value;
            }
        }

        public WizardSettings WizardSettings
        {
            get
            {
                if (this.m_WizardSettings == null)
                {
                    this.m_WizardSettings = new WizardSettings();
                }
                return this.m_WizardSettings;
            }
            set
            {
                this.m_WizardSettings = value;
            }
        }

        private class Nested
        {
            /// <summary>
            /// Created when Nested is first initialized. The explicit static constructor keeps the
            /// runtime from running this initializer before Instance is first read.
            /// </summary>
            private static readonly Global m_instance = new Global();

            static Nested()
            {
                LicenseManager.UsageMode.ToString();
            }

            public static Global Instance
            {
                get
                {
                    return m_instance;
                }
            }
        }
    }
}
