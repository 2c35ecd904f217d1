/*
 * Implements IProject as a serializable project that also makes itself the global
 * ProjectManager.Instance whenever one is constructed. Rooms, Modules and the channel lookups hold
 * no data of their own: each access walks Places, then the plans in each place, then the rooms in
 * each plan, and builds fresh lists. The wizard, setting and user interface managers are created
 * lazily on first get. Backup followed by IsEqual detects changes by comparing a stored clone
 * against the current state through CompareTo. The file also holds ModuleSetting, which resolves
 * its module through the global project instance, and BaseDataImage, which stores an image as
 * bytes for XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObvaRo.Tools;
using System.IO;
using ObvaRo.Base_Class;
using ObvaRo.Data;
using ObvaRo.Data.Project.Wizard;
using Language.Data;
using ObvaRo.Data.UserInterfaceWeb;
using Language;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Delegate;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data
{
    [Serializable]
    public class ProjectEngine2 : IProject
    {
        private Guid m_code = Guid.NewGuid();
        private string m_user = String.Empty;
        private string m_notes = String.Empty;
        private bool m_saveSettingToFile = true;
               
        private string m_name = String.Empty;
        private  SystemParameters m_systemParameters = new SystemParameters();
        private bool m_wizardMode = false;        
        private Version m_versionTool;
        private MyBaseDataList<ObvaRo.Data.Project.Place> m_places = new MyBaseDataList<ObvaRo.Data.Project.Place>();

        /// <summary>
        /// Public and NonSerialized; the VariableCodeOnBusList getter creates it and refills it.
        /// </summary>
        [NonSerialized]
        public VariableCodeOnBusList m_VariableCodeOnBusList = null;

        [NonSerialized]
        private String m_pathFolder = String.Empty;

        /// <summary>
        /// Snapshot taken by Backup and read by IsEqual; NonSerialized, so the snapshot is not
        /// carried along when the project is serialized.
        /// </summary>
        [NonSerialized]
        private ProjectEngine2 m_oldIstance = null;

        /// <summary>
        /// Created on first use by the ProtocolCodeHighUniqueList getter, so a null here just means
        /// nothing has been assigned yet.
        /// </summary>
        private Dictionary<Guid, UInt16> m_protocolCodeHighUniqueList = null;

       #region ToString

        /// <summary>
        /// Builds the text in steps and adds User and Notes only when they are non-empty, e.g.
        /// "Name:Home - Version:01.02.03 - WizardMode:False".
        /// </summary>
        public override string ToString()
        {
            string txt = string.Format("Name:{0} - Version:{1}", Name, GetVersionTool());
            
            if (!string.IsNullOrEmpty(User))
            {
                txt = string.Format("{0} - User:{1}", txt, User);
            }
            if (!string.IsNullOrEmpty(Notes))
            {
                txt = string.Format("{0} - Notes:{1}", txt, Notes);
            }
            txt = string.Format("{0} - WizardMode:{1}", txt, WizardMode);

            return txt;
        }
#endregion

        #region Setting

        public Guid Code
        {
            get { return m_code; }
            set { m_code = value; }
        }

        public string User
        {
            get { return m_user; }
            set { m_user = value; }
        }

        public string Notes
        {
            get { return m_notes; }
            set { m_notes = value; }
        }

        public bool SaveSettingToFile
        {
            get { return m_saveSettingToFile; }
            set { m_saveSettingToFile = value; }
        }

        public bool WizardMode
        {
            get { return m_wizardMode; }
            set { m_wizardMode = value; }
        }

        #endregion
         
        #region Ident

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public Version VersionTool
        {
            get { return m_versionTool; }
            set { m_versionTool = value; }
        }

        /// <summary>
        /// Pads each part to two digits, so version 1.2.3 gives "01.02.03"; VersionTool must be
        /// set, because it is dereferenced here.
        /// </summary>
        public string GetVersionTool()
        {
            return string.Format("{0:00}.{1:00}.{2:00}",
                VersionTool.Major, VersionTool.Minor, VersionTool.Build);
        }
        public SystemParameters SystemParameters
        {
            get { return m_systemParameters; }
            set { m_systemParameters = value; }
        }
        /// <summary>
        /// Recreates the list when the field is null, so callers never get null back even after
        /// Places was assigned null.
        /// </summary>
        public MyBaseDataList<ObvaRo.Data.Project.Place> Places
        {
            get
            {
                if (m_places == null)
                {
                    m_places = new MyBaseDataList<ObvaRo.Data.Project.Place>();
                }

                return m_places;
            }
            set
            {
                m_places = value;
            }
        }

        #endregion
                      
        /// <summary>
        /// Each new project replaces the global ProjectManager.Instance through SetInstance.
        /// </summary>
        public ProjectEngine2()
        {
            SetInstance();
        }

        public void SetInstance()
        {
            ObvaRo.ProjectManager.Instance = this;
        }

        public void Clear()
        {
        }

        /// <summary>
        /// Any exception during cloning is swallowed and reported as a null result.
        /// </summary>
        public IProject Clone()
        {
            try
            {
                return SharedMethods.CloneObject<ProjectEngine2>(this);
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Checks that a clone compares equal to the original; a null clone or any exception gives
        /// false.
        /// </summary>
        public bool Validate()
        {
            try
            {
                IProject prj = Clone();

                return IsEqual(prj);
            }
            catch (Exception)
            {
            }

            return false;
        }

        public string PathFolder
        {
            get { return m_pathFolder; }
            set { m_pathFolder = value; }
        }

        /// <summary>
        /// Builds a one-branch hierarchy: the place goes into Places, the plan into the place and
        /// the room into the plan.
        /// </summary>
        public void Initialize(string namePlace, string namePlan, string nameRoom)
        {
            ObvaRo.Data.Project.Place place = new ObvaRo.Data.Project.Place();
            place.Desc = namePlace;

            ObvaRo.Data.Project.Plan plan = new ObvaRo.Data.Project.Plan();
            plan.Desc = namePlan;

            ObvaRo.Data.Project.Room room = new ObvaRo.Data.Project.Room();
            room.Desc = nameRoom;

            Places.AddElement(place, false);
            place.Items.AddElement(plan, false);
            plan.Items.AddElement(room, false);
        }

        #region IsEqual

        /// <summary>
        /// Replaces any earlier snapshot; the next IsEqual call compares against this clone.
        /// </summary>
        public void Backup()
        {            
            m_oldIstance = this.Clone() as ProjectEngine2;
        }

        /// <summary>
        /// Returns false when Backup has not been called or its clone failed, because
        /// IsEqual(IProject) treats null as unequal.
        /// </summary>
        public bool IsEqual()
        {
            return IsEqual(m_oldIstance);
        }

        public bool IsEqual(IProject obj)
        {
            if (obj == null)
            {
                return false;
            }

            return 0 == CompareTo(obj);
        }

        /// <summary>
        /// The project name follows the file name without its extension, e.g. "Home.prj" sets Name
        /// to "Home".
        /// </summary>
        public void SetName(FileInfo fi)
        {
            string fileName = Path.GetFileNameWithoutExtension(fi.Name);

            if (fileName != Name)
            {
                Name = fileName;
            }
        }

        public bool EqualName(FileInfo fi)
        {
            string fileName = Path.GetFileNameWithoutExtension(fi.Name);

            return (fileName == Name);
        }

        #endregion

        #region Rooms

        /// <summary>
        /// A new list is built on every get, in Place, Plan, Room order, so adding to or removing
        /// from it does not change the project.
        /// </summary>
        public MyBaseDataList<ObvaRo.Data.Project.Room> Rooms
        {
            get
            {
                MyBaseDataList<ObvaRo.Data.Project.Room> list = new MyBaseDataList<ObvaRo.Data.Project.Room>();

                foreach (ObvaRo.Data.Project.Place dataP in Places)
                {
                    foreach (ObvaRo.Data.Project.Plan dataF in dataP.Items)
                    {
                        foreach (ObvaRo.Data.Project.Room dataR in dataF.Items)
                        {
                            list.Add(dataR, false);
                        }
                    }
                }

                return list;
            }
        }

        #endregion

        #region Modules

        /// <summary>
        /// Returns the ID of the first room holding a module with this ID, or Guid.Empty when no
        /// room holds it.
        /// </summary>
        public Guid GetRoomIDByModuleID(Guid id)
        {
            MyBaseDataList<ObvaRo.Data.Project.Room> rooms = this.Rooms;

            foreach (ObvaRo.Data.Project.Room room in rooms)
            {
                ObvaRo.Data.Project.Module itemTemp = room.Items.GetElementByID(id);

                if (itemTemp != null)
                {
                    return room.ID;                
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Concatenates each place's Modules into a new ModuleList; the many callers that use this
        /// property rebuild the list on every access.
        /// </summary>
        public ObvaRo.Data.ModuleList Modules
        {
            get
            {
                ObvaRo.Data.ModuleList modules = new ObvaRo.Data.ModuleList();

                foreach (ObvaRo.Data.Project.Place dataP in Places)
                {
                    modules.AddRange(dataP.Modules, false);
                }

                return modules;
            }
        }

        public ObvaRo.Data.Project.Module GetModuleByID(Guid id)
        {
            return this.Modules.GetElementByID(id);            
        }
        /// <summary>
        /// Resolves the virtual object to channel IDs through the wizard manager and returns the
        /// module of the first channel found, or null when there is none.
        /// </summary>
        public ObvaRo.Data.Project.Module GetModuleByObjectVirtual(ObvaRo.Data.Project.ObjectVirtual item)
        {
            List<Guid> idList = WizardManager.GetChannelIDList(item);
            List<ObvaRo.Interface.IChannel> chList = GetChannelsByID(idList);

            if (chList == null || chList.Count == 0)
            {
                return null;
            }

            return chList[0].Module;
        }

        public ObvaRo.Data.Project.Module GetModuleByCodeBoard(CodeBoard codeBoard)
        {
            return this.Modules.GetElementByCodeBoard(codeBoard);
        }

        #endregion

        #region GetTreeView

        /// <summary>
        /// Returns [place, plan, room, module] for the first room holding module.ID, or an empty
        /// list; module must not be null. GetTreeView below works the same way.
        /// </summary>
        public List<object> GetModuleParentTree(ObvaRo.Data.Project.Module module)
        {
            List<object> list = new List<object>();

            foreach (ObvaRo.Data.Project.Place place in Places)
            {
                foreach (ObvaRo.Data.Project.Plan plan in place.Items)
                {
                    foreach (ObvaRo.Data.Project.Room room in plan.Items)
                    {
                        if (room.Items.Contains(module.ID))
                        {
                            list.Add(place);
                            list.Add(plan);
                            list.Add(room);
                            list.Add(module);

                            return list;
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Passes the module to every room's Replace, so each room decides whether it holds a
        /// matching module.
        /// </summary>
        public void ReplaceModule(ObvaRo.Data.Project.Module item)
        {
            foreach (ObvaRo.Data.Project.Place place in Places)
            {
                foreach (ObvaRo.Data.Project.Plan plan in place.Items)
                {
                    foreach (ObvaRo.Data.Project.Room room in plan.Items)
                    {
                        room.Replace(item);
                    }
                }
            }
        }

        /// <summary>
        /// The same collection reference, passed by ref, goes to every room in turn.
        /// </summary>
        public void ReplaceModules(ObvaRo.Data.ModuleList collection)
        {
            foreach (ObvaRo.Data.Project.Place place in Places)
            {
                foreach (ObvaRo.Data.Project.Plan plan in place.Items)
                {
                    foreach (ObvaRo.Data.Project.Room room in plan.Items)
                    {
                        room.Replace(ref collection);
                    }
                }
            }
        }

        public List<object> GetTreeView(ObvaRo.Data.Project.Module module)
        {
            List<object> list = new List<object>();

            foreach (ObvaRo.Data.Project.Place place in Places)
            {
                foreach (ObvaRo.Data.Project.Plan plan in place.Items)
                {
                    foreach (ObvaRo.Data.Project.Room room in plan.Items)
                    {
                        if (room.Items.Contains(module.ID))
                        {
                            list.Add(place);
                            list.Add(plan);
                            list.Add(room);
                            list.Add(module);
                            return list;
                        }
                    }
                }
            }

            return list;
        }

        #endregion

        #region Channels

        /// <summary>
        /// The list is rebuilt from all modules on every get unless ProjectManager.KeepAutoGenerate
        /// is set, in which case it is rebuilt only while it is empty.
        /// </summary>
        public VariableCodeOnBusList VariableCodeOnBusList
        {
            get
            {
                if (m_VariableCodeOnBusList == null)
                {
                    m_VariableCodeOnBusList = new VariableCodeOnBusList();
                }

                if (!ObvaRo.ProjectManager.KeepAutoGenerate
                    || m_VariableCodeOnBusList.Count == 0)
                {
                    VariableCodeOnBusListRefresh();
                }

                return m_VariableCodeOnBusList;
            }
        }

        private void VariableCodeOnBusListRefresh()
        {
            // Clearing first keeps modules from being added twice on repeated refreshes.
            VariableCodeOnBusListClear();

            ObvaRo.Data.ModuleList modules = this.Modules;

            foreach (ObvaRo.Data.Project.Module module in modules)
            {
                m_VariableCodeOnBusList.Add(module);
            }
        }

        private void VariableCodeOnBusListClear()
        {
            // Guards callers that reach this before the getter has created the list.
            if (m_VariableCodeOnBusList == null)
            {
                return;
            }

            m_VariableCodeOnBusList.Clear();
        }

        /// <summary>
        /// Returns the first non-null channel found by asking each module in turn, or null.
        /// </summary>
        public ObvaRo.Interface.IChannel GetChannelByID(Guid id)
        {
            ObvaRo.Data.ModuleList modules = this.Modules;

            foreach (ObvaRo.Data.Project.Module module in modules)
            {
                ObvaRo.Interface.IChannel channel = module.GetChannelByID(id);

                if (channel != null)
                {
                    return channel;
                }
            }

            return null;
        }

        /// <summary>
        /// An empty ID list gives an empty list, but no module matching the first ID gives null;
        /// callers must handle both.
        /// </summary>
        public List<ObvaRo.Interface.IChannel> GetChannelsByID(List<Guid> listID)
        {
            List<ObvaRo.Interface.IChannel> listR = new List<ObvaRo.Interface.IChannel>();

            if (listID.Count == 0)
            {
                return listR;
            }

            ObvaRo.Data.ModuleList modules = Modules;

            // Only the module holding the first ID is searched, so IDs that belong to other
            // modules are left out of the result.
            foreach (ObvaRo.Data.Project.Module module in modules)
            {
                ObvaRo.Interface.IChannel ch = module.GetChannelByID(listID[0]);

                if (ch != null)
                {
                    foreach (var id in listID)
                    {
                        ch = module.GetChannelByID(id);

                        if (ch != null)
                        {
                            listR.Add(ch);
                        }
                    }

                    return listR;
                }
            }

            return null;
        }

        #endregion

        #region ProtocolCodeHighUniqueList

        public Dictionary<Guid, UInt16> ProtocolCodeHighUniqueList
        {
            get
            {
                if (m_protocolCodeHighUniqueList == null)
                {
                    m_protocolCodeHighUniqueList = new Dictionary<Guid, UInt16>();
                }

                return m_protocolCodeHighUniqueList;
            }
            set { m_protocolCodeHighUniqueList = value; }
        }

        /// <summary>
        /// Outside compilation this returns 0 and leaves the table untouched.
        /// </summary>
        public UInt16 GetProtocolCodeHigh(ObvaRo.Data.Project.Module module)
        {
            if (!ObvaRo.ProjectManager.InCompilation)
            {
                return 0;
            }

            // Drops entries for modules no longer in the project before a lookup or insert.
            SynchronizesProtocolCode();

            if (!ProtocolCodeHighUniqueList.ContainsKey(module.ID))
            {
                // Takes the last 8 hex characters of a new Guid and keeps the upper 16 bits, e.g.
                // "...1a2b3c4d" gives 0x1A2B3C4D and then 0x1A2B.
                Guid guid = Guid.NewGuid();
                string s = guid.ToString();

                s = s.Substring((s.Length) - 8);

                UInt32 p = UInt32.Parse(s, System.Globalization.NumberStyles.HexNumber);

                UInt16 pc = (UInt16)(p >> 16);

                ProtocolCodeHighUniqueList.Add(module.ID, pc);
            }

            // Once stored, a module keeps the same value on later calls for as long as it stays in
            // the project.
            return ProtocolCodeHighUniqueList[module.ID];
        }

        private void SynchronizesProtocolCode()
        {
            ObvaRo.Data.ModuleList modules = this.Modules;
            // Keys are collected first and removed afterwards, because removing from a dictionary
            // while enumerating its Keys throws.
            List<Guid> listDel = new List<Guid>();

            foreach (Guid key in ProtocolCodeHighUniqueList.Keys)
            {
                if (!modules.Contains(key))
                {
                    listDel.Add(key);
                }
            }

            foreach (Guid key in listDel)
            {
                ProtocolCodeHighUniqueList.Remove(key);
            }

        }

        #endregion

        #region Method Command

        /// <summary>
        /// True when the UI manager has no project or the setting manager holds no entries.
        /// </summary>
        public bool CanInitializeProjectBuilded()
        {
            return (
                UserInterfaceManager.Project == null
                || SettingManager.Count == 0
                );
        }

        public bool CanRebuild()
        {
            if (this.Modules.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Outside wizard mode, any module is enough; in wizard mode the result depends on each
        /// module's entry in the global SettingManager.
        /// </summary>
        public bool CanBuild()
        {

            if (Modules.Count == 0)
            {
                return false;
            }

            if (!WizardMode)
            {
                return true;
            }

            foreach (ObvaRo.Data.Project.Module module in this.Modules)
            {
                // The combined condition is true exactly when the global SettingManager does not
                // contain the module ID, so one such module allows the build.
                if (((module == null) || (!module.Ident.WasDetected())
                    || !Global.Instance.SettingManager.Contains(module.ID, true))
                    && !Global.Instance.SettingManager.Contains(module.ID, true))
                {
                    return true;
                }
            }

            return false;
        }

        public bool CanDownload()
        {
            return this.SettingManager.ContainsSomeUsed();
        }

        #endregion

        #region GetCode

        /// <summary>
        /// The project code as the 16 bytes of its Guid.
        /// </summary>
        public List<byte> GetCode()
        {
            List<byte> list = new List<byte>(Code.ToByteArray());

            return list;
        }
        /// <summary>
        /// Layout is the user length byte, then the name length byte, then the user and name as
        /// ASCII, e.g. User "ab" and Name "Home" give [2, 4, 'a', 'b', 'H', 'o', 'm', 'e'].
        /// </summary>
        public List<byte> GetInfo()
        {
            List<byte> list = new List<byte>();

            // The byte cast keeps only the low 8 bits, so lengths match the text that follows only
            // up to 255 characters.
            list.Add((byte)User.Length);
            list.Add((byte)Name.Length);

            // ASCII encoding turns characters outside ASCII into '?', one byte per character.
            list.AddRange(ASCIIEncoding.ASCII.GetBytes(User));
            list.AddRange(ASCIIEncoding.ASCII.GetBytes(Name));

            return list;
        }
        public List<byte> GetSystemParameters()
        {
            List<byte> list = new List<byte>(this.SystemParameters.ToByteArray());

            return list;
        }

        #endregion

        #region TemplateManager

        private ObvaRo.Data.Project.IWizardManager m_templateManager = null;
        public ObvaRo.Data.Project.IWizardManager WizardManager
        {
            get 
            {
                if (m_templateManager == null)
                {
                    m_templateManager = new ObvaRo.Data.WizardManager();
                }

                return m_templateManager;
            }
            set
            {
                // A value of another IWizardManager type is stored as null, so the next get
                // creates a new WizardManager.
                m_templateManager = value as ObvaRo.Data.WizardManager;
            }
        }

        #endregion

        #region SettingManager

        private ObvaRo.Data.Project.SettingManager m_settingManager = null;
        public ObvaRo.Data.Project.SettingManager SettingManager
        {
            get
            {
                if (m_settingManager == null)
                {
                    m_settingManager = new ObvaRo.Data.Project.SettingManager();
                }

                return m_settingManager;
            }
            set
            {
                m_settingManager = value;
            }
        }

        #endregion

        #region UserInterfaceManager

        private UserInterfaceManager m_userInterfaceManager = null;

        public IUserInterfaceManager UserInterfaceManager
        {
            get
            {
                if (m_userInterfaceManager == null)
                {
                    m_userInterfaceManager = new UserInterfaceManager();
                }

                // Set on every get, so the manager always refers back to the project that returned
                // it.
                m_userInterfaceManager.Project = this;

                return m_userInterfaceManager;
            }
            set
            {
                // As with WizardManager, a value of another type is stored as null and replaced on
                // the next get.
                m_userInterfaceManager = value as UserInterfaceManager;
            }
        }

        #endregion

        #region IComparable Membri di

        public int CompareTo(object obj)
        {
            return CompareTo(obj, true);
        }

        /// <summary>
        /// Returns only 0 for equal or -1 otherwise; a non-ProjectEngine2 argument gives -1.
        /// </summary>
        public int CompareTo(object obj, bool checkUIEngine)
        {
            ProjectEngine2 value = obj as ProjectEngine2;

            if (value == null)
            {
                return -1;
            }

            // The user interface manager is compared only when checkUIEngine is true and this
            // project is in wizard mode.
            if (checkUIEngine && (value.UserInterfaceManager.CompareTo(UserInterfaceManager) != 0)
                && WizardMode)
            {
                return -1;
            }

            // Code, VersionTool, SaveSettingToFile and WizardMode are not compared, so projects
            // that differ only in these count as equal.
            if ((value.Name == Name)
                && (value.User == User)
                && (value.Notes == Notes)
                && (value.SystemParameters.CompareTo(SystemParameters) == 0)
                && (value.Places.Equals(Places))
                && (value.WizardManager.CompareTo(WizardManager) == 0))
            {
                return 0;
            }

            return -1;
        }

        #endregion
}
}

namespace ObvaRo.Data.Project
{
    /// <summary>
    /// Holds a module's settings bytes keyed by module ID; the module itself is looked up in the
    /// current global project on each access.
    /// </summary>
    [Serializable]
    public class ModuleSetting
    {
        private Guid m_idModule;
        public Guid IdModule
        {
            get
            {
                return m_idModule;
            }
            set
            {
                m_idModule = value;
            }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so SettingsMap.Length can be read at once.
        /// </summary>
        private Byte[] m_settingsMap = new Byte[0];
        public Byte[] SettingsMap
        {
            get
            {
                return m_settingsMap;
            }
            set
            {
                m_settingsMap = value;
            }
        }

        public Module Module
        {
            get
            {
                return ProjectManager.Instance.GetModuleByID(IdModule);
            }
        }

        /// <summary>
        /// Code and Name dereference Module, so they need a module with IdModule in the current
        /// ProjectManager.Instance.
        /// </summary>
        public CodeBoard Code
        {
            get
            {
                return this.Module.Ident.Code;
            }
        }

        public string Name
        {
            get
            {
                return this.Module.Ident.GetName();
            }
        }

        /// <summary>
        /// True when the module cannot be found or its code board is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (this.Module == null)
                {
                    return true;
                }

                return Code.IsEmpty();
            }
        }

        public override string ToString()
        {
            // Reads Name first, so it also needs the module to be found, e.g. "Kitchen - 012byte -
            // False".
            return string.Format("{0} - {1:000}byte - {2}", Name, SettingsMap.Length, IsEmpty);
        }

    }
}

namespace ObvaRo.Base_Class
{
	[Serializable]
	public class BaseDataImage : ObvaRo.Data.Base_Class.BaseData
	{
		private System.Drawing.Image m_image = null;
		/// <summary>
		/// The Image itself is skipped by XML serialization; ImageBuffer carries it as the "Image"
		/// element instead.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Drawing.Image Image {
			get { return m_image; }
			set { m_image = value; }
		}
		[System.Xml.Serialization.XmlElement("Image")]
		public System.Byte[] ImageBuffer
		{
			// Converts the image to bytes through its type's TypeConverter, or returns null when
			// there is no image.
			get {
				if (m_image != null)
				{
					System.ComponentModel.TypeConverter myImgTypeConverter = System.ComponentModel.TypeDescriptor.GetConverter(m_image.GetType());
					return (System.Byte[])(myImgTypeConverter.ConvertTo(m_image, typeof(System.Byte[])));
				}
				return null;
			}
			// Decodes the bytes into a new Bitmap, and a null value clears the image.
			set {
				if (value != null)
				{
					System.IO.MemoryStream myMemoryStream = new System.IO.MemoryStream(value);
					m_image = new System.Drawing.Bitmap(myMemoryStream);
				}
				else
				{
                    m_image = null;
				}
			}
		}

		/// <summary>
		/// Returns 0 for equal and -1 otherwise, once the base comparison has passed.
		/// </summary>
		protected override int OnCompareTo(object obj)
		{
			if (base.OnCompareTo(obj) != 0)
			{
				return -1;
			}

			BaseDataImage src = (obj as BaseDataImage);
			// Same reference, including both null, counts as equal before the costlier byte
			// comparison.
			if (src.Image == this.Image)
			{
				return 0;
			}
            // Falls back to comparing the converted byte buffers element by element.
            if (ObvaRo.Tools.SharedMethods.AreArrayEquals<byte>(this.ImageBuffer,src.ImageBuffer))
			{
				return 0;
			}

			return -1;
		}
	}
}
