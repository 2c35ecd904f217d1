/*
 * Holds the project model as a hierarchy of places, plans, rooms and modules, along with system
 * parameters, descriptive text and lazily created wizard, user-interface and setting managers.
 * Each constructed engine registers itself as ProjectManager.Instance. Module, room and channel
 * queries rebuild their collections by walking the hierarchy on every access. Change detection
 * works by cloning: Backup stores a copy, IsEqual compares against it, and Validate compares the
 * project with a fresh clone. During compilation, each module is given a random 16-bit protocol
 * code high that stays stored per module ID until that module disappears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using ObvaRo.Interface;
using ObvaRo.Tools;

namespace ObvaRo.Data
{
  [Serializable]
  public class ProjectEngine : IProject, IComparable
  {
        /// <summary>
        /// Excluded from serialization, so a serialized copy does not carry the folder path.
        /// </summary>
        [NonSerialized]
        private string m_pathFolder = string.Empty;
    #region Property
    /// <summary>
    /// memorizza la versione dello strumento usato durante la costruzione del progetto
    /// </summary>
    private Version m_versionTool=null;
        /// <summary>
        /// Holds the snapshot made by Backup, which IsEqual() compares against. It is excluded from
        /// serialization.
        /// </summary>
        [NonSerialized]
        private ProjectEngine m_old = null;
        /// <summary>
        /// Defaults to true.
        /// </summary>
        private bool m_saveSettingToFile = true;
        private TemplateManager m_templateManager = null;
        private UserInterfaceEngine m_userInterfaceEngine = null;


        /// <summary>
        /// A cache that the VariableCodeOnBusList property rebuilds from the modules. It is
        /// excluded from serialization.
        /// </summary>
        [NonSerialized]
        public VariableCodeOnBusList m_VariableCodeOnBusList = null;
        private bool m_wizardMode = false;

        /// <summary>
        /// contiene la lista
        /// Ogni nuova costruzione il high del protocollo cambia
        /// </summary>
        private Dictionary<Guid, ushort> m_protocolCodeHighUniqueList = null;
        /// <summary>
        /// Created on first access through SettingManager, and re-created whenever it has been set
        /// to null.
        /// </summary>
        private SettingManager m_settingManager = null;

        #endregion

        #region Property Implement

        public Version VersionTool
        {
            get
            { return m_versionTool; }
            set
            { m_versionTool = value; }
        }

        public string GetVersionTool()
            {
                // Formats each part with two digits, so version 1.2.3 becomes "01.02.03".
                // VersionTool must be set first.
                return string.Format("{0:00}.{1:00}.{2:00}", VersionTool.Major, VersionTool.Minor, VersionTool.Build);

                }


        [System.Runtime.Serialization.OnDeserialized()]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
          {
            // Migration runs only while ProjectManager reports a load in progress.
            if (!ProjectManager.InLoading) return;

            //aggiunta place nelle versioni precedenti
            //vado ad aggiungere il place mancante
            if (m_places == null)
            {
                // Data without a places list gets its top-level Plans moved under a new place
                // named "Home". Plans is replaced afterwards with an empty list, so each plan ends
                // up in only one place.
                Place p= new Place();
                p.Desc = "Home";
                // This must come before Plans is reset, otherwise the place would receive the new
                // empty list.
                p.Items = Plans;
                Plans = new MyBaseDataList<Plan>();
                Places.Add(p);
            }
          }

      public string PathFolder
        {
            get { return m_pathFolder; }
            set { m_pathFolder = value; }
        }


        #endregion


        public ProjectEngine()
        {
            // Each new engine replaces the global instance in ProjectManager.
            SetInstance();
        }


        /// <summary>
        /// Builds a single place → plan → room chain from the three names. The elements are added
        /// with the check off, and AddElement gives each one a new ID.
        /// </summary>
        public void Initialize(string namePlace, string namePlan, string nameRoom)
        {
            Place place = new Place();
            place.Desc = namePlace;

            Plan plan = new Plan();
            plan.Desc = namePlan;

            Room room = new Room();
            room.Desc = nameRoom;


            place.Items.AddElement(plan,false);
            plan.Items.AddElement(room,false);
            Places.AddElement(place,false);
        }



        #region Property Save
        /// <summary>
        /// memorizza se l'applicazione dei setting deve salvare le informazioni in un file esterno
        /// </summary>
        public bool SaveSettingToFile
        {
            get { return m_saveSettingToFile; }
            set { m_saveSettingToFile = value; }
        }



        /// <summary>
        /// memorizza info generale dell'impianto
        /// </summary>
        private Guid m_code = Guid.NewGuid();
        /// <summary>
        /// memorizza info generale dell'impianto
        /// </summary>
        public Guid Code
        {
            // Every new engine starts with its own random Guid.
            get { return m_code; }
            set { m_code = value; }
        }

        private SystemParameters m_systemParameters = new SystemParameters();
        public SystemParameters SystemParameters
        {
            get { return m_systemParameters; }
            set { m_systemParameters = value; }
        }


        private string m_user = string.Empty;
        public string User
        {
            get { return m_user; }
            set { m_user = value; }
        }


        private string m_name = string.Empty;
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private MyBaseDataList<Place> m_places = new MyBaseDataList<Place>();
        public MyBaseDataList<Place> Places
        {
            get
            {
                // Recreated when null, which is the case OnDeserialized looks for before its
                // migration.
                if (m_places==null) m_places = new MyBaseDataList<Place>();
                return m_places;
            }
            set { m_places = value; }
        }


        private MyBaseDataList<Plan> m_plans = new MyBaseDataList<Plan>();
        public MyBaseDataList<Plan> Plans
        {
            get { return m_plans; }
            set { m_plans = value; }
        }



        private string m_notes = string.Empty;
        public string Notes
        {
            get { return m_notes; }
            set { m_notes = value; }
        }

        public IWizardManager WizardManager
        {
            get
            {
                if (m_templateManager == null)
                    m_templateManager = new TemplateManager();

                return m_templateManager;
            }
            // A value that is not a TemplateManager is stored as null, and the getter then
            // supplies a fresh TemplateManager. Clear relies on this.
            set { m_templateManager = value as TemplateManager; }
        }
        public IUserInterfaceManager UserInterfaceManager
        {
            get
            {
                if (m_userInterfaceEngine == null)
                    m_userInterfaceEngine = new UserInterfaceEngine();

                return m_userInterfaceEngine;
            }
            // Same rule as WizardManager: anything that is not a UserInterfaceEngine, including
            // null, leads to a new engine on the next read.
            set { m_userInterfaceEngine = value as UserInterfaceEngine; }

        }
        public SettingManager SettingManager
        {
            get
            {
                
                    if (m_settingManager == null)
                        m_settingManager = new SettingManager();

                    return m_settingManager;
                
            }
            set
            { m_settingManager = value; }
        }

        #endregion

        #region i.Compareable

        public int CompareTo(object obj)
        {
            return CompareTo(obj, true);
        }


        public int CompareTo(object obj, bool checkUIEngine)
        {
            // Any object that is not a ProjectEngine gives -1. Every difference also gives -1, and
            // equality gives 0, never a positive value.
            ProjectEngine project = obj as ProjectEngine;
            if (project == null) return -1;

            // User-interface differences count only when checkUIEngine is set and this project is
            // in wizard mode.
            if (checkUIEngine && (project.UserInterfaceManager.CompareTo(this.UserInterfaceManager) != 0) && WizardMode==true)
                  return -1;

            // Cheap string fields are checked before the system parameters and the lists. Reading
            // the manager properties on both sides creates any missing manager.
            if (project.Name != this.Name) return -1;
            if (project.User != this.User) return -1;
            if (project.Notes != this.Notes) return -1;
            if (project.SystemParameters.CompareTo(this.SystemParameters) != 0) return -1;
            // Places are compared through MyBaseDataList.Equals, which delegates to
            // SharedMethods.AreListsEquals.
            if (!project.Places.Equals(this.Places)) return -1;
            if (project.WizardManager.CompareTo(this.WizardManager) != 0) return -1;


            return 0;
        }


        /// <summary>
        /// Controlla che i due Impianti siano uguali
        /// </summary>
        public bool IsEqual()
        {
            // False until Backup has produced a snapshot, and also false when that backup's clone
            // failed.
            return IsEqual(m_old);
        }


        /// <summary>
        /// Controlla che i due Impianti siano uguali
        /// </summary>
        public bool IsEqual(IProject obj)
        {
            // Compares with the UI check on.
            if (obj == null) return false;
            return (this.CompareTo(obj) == 0);
        }


        public void Backup()
        {
            // Clone returns null when cloning throws. In that case m_old is null and IsEqual()
            // reports a change.
            m_old = Clone() as ProjectEngine;
        }



        /// <summary>
        /// Controlla che l'oggetto sia valido
        /// </summary>
        public bool Validate()
        {
            try
            {
                // True only if the project can be cloned and the clone compares as equal. Any
                // exception, or a null clone, gives false.
                IProject clone = Clone();
                return IsEqual(clone);
            }
            catch (System.Exception)
            {
            }

            return false;
        }


        #endregion

        #region Property Clone
        /// <summary>
        /// Duplica l'oggetto
        /// </summary>
        /// <returns></returns>
        public IProject Clone()
        {
            try
            {
                // Any exception during copying is swallowed and turned into null.
                return SharedMethods.CloneObject(this);
            }
            catch (System.Exception)
            {
                return null;
            }
        }




        public IProject CloneForCompile()
        {
            // The managers are removed only from the copy, so the live project keeps its own.
            IProject clone = Clone();
            clone.Clear();
            return clone;
        }
        #endregion



        #region Metodi

        #region Set Global istance

        public void SetInstance()
        {
            // Called from the constructor.
            ProjectManager.Instance = this;
        }
        #endregion

        #region Get Collection

        public ModuleList Modules
        {
            get 
            {
                // A new list is built on each read, so editing it does not change the project.
                // Each place's modules are appended with the check flag false.
                ModuleList n = new  ModuleList();
                foreach (var p in Places)
                  {
                    n.AddRange(p.Modules, false);
                  }
                return n;
            }
        }



        /// <summary>
        /// Walks the places, then each place's Items, then each of those Items, and searches the
        /// last level's Items for the module. It returns the ID of the first container found, or
        /// Guid.Empty.
        /// </summary>
        public Guid GetRoomIDByModuleID(Guid id)
          {
            foreach (var p in this.Places)
              {
                foreach (var pi in p.Items)
                  {
                    foreach (var ri in pi.Items)
                      {
                        // Same three-level walk as GetRoomIDByModuleID, but it returns the module
                        // itself instead of its container ID.
                        Module module = ri.Items.GetElementByID(id);
                        if (module != null)
                            return ri.ID;
                      }
                  }
              }
            return Guid.Empty;
          }

        public Module GetModuleByCodeBoard(CodeBoard codeBoard)
        {
          foreach (var p in this.Places)
          {
            foreach (var pi in p.Items)
            {
              foreach (var ri in pi.Items)
                {
                    Module module = ri.Items.GetElementByCodeBoard(codeBoard);
                    if (module != null)
                        return module;
                }
            }
          }
          return null;
        }



        /// <summary>
        /// Restituisce il modulo indicato
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Module GetModuleByID(Guid id)
        {
            foreach (var p in this.Places)
              {
                foreach (var pi in p.Items)
                  {
                    foreach (var ri in pi.Items)
                      {
                        Module module = ri.Items.GetElementByID(id);
                        if (module != null)
                            return module;
                      }
                  }
              }
            return null;
        }

        public Module GetModuleByObjectVirtual(ObjectVirtual item)
        {
            // The wizard manager supplies the channel IDs linked to the item. The owner is the
            // module of the first channel resolved.
            List<Guid> listChannelID = this.WizardManager.GetChannelIDList(item);
            List<IChannel> listChannel = GetChannelsByID(listChannelID);
            // No linked channels, or none that could be resolved, gives null.
            if (listChannel == null || listChannel.Count == 0) return null;
            return listChannel[0].Module;

        }


        public IChannel GetChannelByID(Guid id)
        {
            
            ModuleList list = Modules;
            // Modules are searched in hierarchy order, and the first module that knows the ID
            // wins.
            foreach (Module module in list)
              {
                IChannel outputChannel = module.GetChannelByID(id);
                if (outputChannel != null) return outputChannel;
              }

            return null;
        }


        public List<IChannel> GetChannelsByID(List<Guid> listID)
          {
            List<IChannel> list = new List<IChannel>();
            // An empty ID list gives an empty list. If no module owns the first ID, the method
            // returns null instead of an empty list.
            if (listID.Count==0) return list;
            ModuleList modules = Modules;

            foreach (Module module in modules)
            {
                // The owning module is chosen by the first ID alone. The remaining IDs are
                // resolved only inside that module. Example: with IDs [a, b], where a is in M1 and
                // b is in M2, the result holds only channel a.
                IChannel outputChannel = module.GetChannelByID(listID[0]);
                if (outputChannel != null)
                    {
                        foreach (Guid id in listID)
                          {
                            outputChannel = module.GetChannelByID(id);
                            if (outputChannel != null)
                                list.Add(outputChannel);
                          }
                        return list;
                    }

                
            }
            return null;
          }
        #endregion




        /// <summary>
        /// elimina un moudle
        /// </summary>
        public void RemoveModule(Module module)
        {
            // The module is removed from the first container whose Items hold its ID, and the
            // search then stops.
            foreach (var p in this.Places)
              {
                foreach (var pi in p.Items)
                  {
                    foreach (var ri in pi.Items)
                      {
                        if (ri.Items.Contains(module.ID))
                          {
                            ri.Items.DeleteElement(module.ID);
                            return;
                          }
                      }
                  }
              }
        }


        public void ReplaceModule(Module item)
          {
        foreach (var p in this.Places)
          {
            foreach (var pi in p.Items)
              {
                foreach (var ri in pi.Items)
                  {
                    // Every container is given the module to replace. What Replace does with it is
                    // decided by the container.
                    ri.Replace(item);
                  }
              }
          }
          }

        public void ReplaceModules(ModuleList collection)
        {
            foreach (var p in this.Places)
              {
                foreach (var pi in p.Items)
                  {
                    foreach (var ri in pi.Items)
                      {
                        // The collection is passed by ref, so a reassignment made by one container
                        // is what the following containers receive.
                        ri.Replace(ref collection);
                      }
                  }
              }
        }

        #region VariableCodeOnBusList
        public VariableCodeOnBusList VariableCodeOnBusList
        {
            get
            {
                // Created on first read.
                if (m_VariableCodeOnBusList==null)
                    m_VariableCodeOnBusList = new VariableCodeOnBusList();

                // With KeepAutoGenerate off, every read rebuilds the list from the current
                // modules. With it on, the list is rebuilt only while it is empty.
                if (!ProjectManager.KeepAutoGenerate || m_VariableCodeOnBusList.Count==0)
                  {
                  VariableCodeOnBusListRefresh();
                  }
                  
                    
                return m_VariableCodeOnBusList;
            }

        }


        /// <summary>
        /// Clears the list and then re-adds the current modules in hierarchy order.
        /// </summary>
        private void VariableCodeOnBusListRefresh()
        {
            VariableCodeOnBusListClear();
            ModuleList modules = Modules;
            foreach (var module in modules)
              {
                m_VariableCodeOnBusList.Add(module);
              }

        }

        private void VariableCodeOnBusListClear()
        {
            if (m_VariableCodeOnBusList == null) return;
            m_VariableCodeOnBusList.Clear();

        }



        #endregion

        /// <summary>
        /// restituisce la lista dei rooms
        /// </summary>
        /// <returns></returns>
        public MyBaseDataList<Room> Rooms
        {
            get 
            {
                // A new list is built on each read, and its items are not given a new parent. Add
                // with the check off still skips an entry that the list's default equality already
                // holds.
                MyBaseDataList<Room> list = new MyBaseDataList<Room>();
                foreach (var p in this.Places)
                  {
                    foreach (var pi in p.Items)
                      {
                        foreach (var ri in pi.Items)
                          {
                            list.Add(ri, false);
                          }
                      }
                  }
                return list;
            }
        }


                


        /// <summary>
        /// restistuisce true se il sistema sta operando in wizard mode
        /// </summary>
        public bool WizardMode
        {
            get { return m_wizardMode; }
            set { m_wizardMode = value; }
        }

        #region Function

        /// <summary>
        /// porta il progetto a riferirsi al nuobvo nome del file
        /// </summary>
        /// <param name="fileInfo"></param>
        public  void SetName(FileInfo fileInfo)
        {
            // Takes the file name without its extension, so "Home.prj" sets Name to "Home".
            string fileName = System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
            if (fileName != this.Name)
            {
                this.Name = fileName;
            }

        }
        public bool EqualName(FileInfo fileInfo)
        {
            string fileName = System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
            // Uses ordinal, case-sensitive string equality, so "home" does not match a Name of
            // "Home".
            return fileName == this.Name;

        }

        public List<byte> GetCode()
        {
            // Guid.ToByteArray always yields 16 bytes, in .NET's mixed-endian field order.
            List<byte> n = new List<byte>(this.Code.ToByteArray());
            return n;
            
        }

        public List<byte> GetSystemParameters()
        {
            List<byte> n = new List<byte>(this.SystemParameters.ToByteArray());
            return n;

        }


        public List<byte> GetInfo()
        {
            List<byte> infoName = new List<byte>();
            // Layout: user length, name length, then the ASCII bytes of User and of Name. For
            // example, User "ab" and Name "xyz" give 2, 3, 'a', 'b', 'x', 'y', 'z'. Each length is
            // stored in one byte and wraps above 255.
            infoName.Add((byte)User.Length);
            infoName.Add((byte)Name.Length);
            infoName.AddRange(ASCIIEncoding.ASCII.GetBytes(User));
            infoName.AddRange(ASCIIEncoding.ASCII.GetBytes(Name));

            return infoName;
        }

        #endregion

        #region Property validation
        public bool CanRebuild()
        {
            return CanBuild();
        }

        public bool CanBuild()
        {
            // Building needs at least one module somewhere in the hierarchy. The Modules
            // collection is rebuilt for this check.
            if (Modules.Count == 0)
                return false;

            return true;
        }


        public bool CanDownload()
        {
            return SettingManager.ContainsSomeUsed();

        }

        public bool CanInitializeProjectBuilded()
        {
            // True when the UI manager has no Project or there are no settings. Reading either
            // manager creates it if it is missing.
            return (this.UserInterfaceManager.Project == null || SettingManager.Count == 0);
        }

        #endregion

        #region Calcolo caratteristiche di passaggio canali di output

        public List<object> GetModuleParentTree(Module module)
        {
            List<object> list = new List<object>();
            foreach (var place in Places)
                        {
                          foreach (var plan in place.Items)
                          {
                              foreach (var room in plan.Items)
                              {
                                  // Returns [place, plan, room, module] for the first container
                                  // holding the module's ID, or an empty list when none does.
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

        #region ProtocolCodeHigh
        public Dictionary<Guid, ushort> ProtocolCodeHighUniqueList
            {
                get
                  {
                     // Maps module ID to its protocol code high. The map is created on first
                     // access.
                     if (m_protocolCodeHighUniqueList == null) m_protocolCodeHighUniqueList = new Dictionary<Guid, ushort>();
                      return m_protocolCodeHighUniqueList;
                  }
                set { m_protocolCodeHighUniqueList = value; }
            }


        /// <summary>
        /// resistuisce il protocol code high
        /// </summary>
        /// <returns></returns>
        public ushort GetProtocolCodeHigh(Module module)
        {

            // durante la costruzione del programma mi serve un protocol code high per la procedura di build
            //ma non ha senso. Al di fuori della procedura di build, il protocol code high deve sempre essere zero.

            if (ProjectManager.InCompilation == false) return 0;


            // Entries for modules that no longer exist are removed first, so only current modules
            // keep a stored value.
            SynchronizesProtocolCode();


            // se non presente un protocol code high per questo modulo procedo alla sua generazione
            if (!ProtocolCodeHighUniqueList.ContainsKey(module.ID))
              {
                // The new value is random: the last 8 hex digits of a fresh Guid are parsed, and
                // the upper 16 bits are kept. For example, "1a2b3c4d" gives 0x1A2B3C4D and then
                // 0x1A2B. After that, the stored value is returned on every call for the module.
                Guid idTemp=Guid.NewGuid();
                string value = idTemp.ToString();

                // prendo solo le ultim 8 lettere x poi convertirlo in ushort
                value = value.Substring(value.Length-8);

                uint temp = uint.Parse(value,System.Globalization.NumberStyles.HexNumber);
                ushort high = (ushort)((uint)(temp)>>16);
                
                ProtocolCodeHighUniqueList.Add(module.ID, high);
              }

            //se siamo in fase di costruzione restituisco sempre il protocol code high nuovo
            return ProtocolCodeHighUniqueList[module.ID];            
            }


        /// <summary>
        /// routine per sincronizzare la lista del protocol code con i moduli effettivi. In questo modo 
        /// se viene cancellato un modulo il suo protocol code high viene eliminato.
        /// E poi non abbiamo problemi di unicità del protocol code high
        /// </summary>
        private void SynchronizesProtocolCode()
        {
          ModuleList list = Modules;
          List<Guid> eliminatedList = new List<Guid>();
          // Stale keys are collected first and removed afterwards, because removing entries while
          // enumerating the dictionary's Keys throws InvalidOperationException.
          foreach (Guid item in ProtocolCodeHighUniqueList.Keys)
            {
              if (list.Contains(item)==false)
                  eliminatedList.Add(item);
          }
          foreach (Guid item in eliminatedList)
            {
              this.ProtocolCodeHighUniqueList.Remove(item);
          }
          }

        #endregion


        public void Clear()
        {
            // Setting the managers to null means the next read of each property creates a fresh,
            // empty manager.
            SettingManager = null;
            WizardManager = null;
            UserInterfaceManager =null;
            }
        #endregion
    }
}
