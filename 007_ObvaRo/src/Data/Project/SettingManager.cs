using System;
using System.Collections.Generic;
using ObvaRo.Enum;
using ObvaRo.Interface;
using System.Xml.Serialization;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
	/// <summary>
    /// SettingManager
    /// </summary>
    [Serializable]
    public partial class SettingManager : List<ModuleSetting>
    {
        private Dictionary<Guid, ushort> m_protocolCodeHighUniqueList;
        private Dictionary<Guid, ManagerGuid> m_moduleManagerID;
        

        private Dictionary<Guid, EmbeddedFunction> m_moduleEmbenddedFunction;

        /// <summary>
        /// Gets or sets the unique high protocol codes by identifier.
        /// </summary>
        public Dictionary<Guid, ushort> ProtocolCodeHighUniqueList
        {
            get
            {
                if (m_protocolCodeHighUniqueList == null)
                    m_protocolCodeHighUniqueList = new Dictionary<Guid, ushort>();
                return m_protocolCodeHighUniqueList;
            }
            set
            {
                m_protocolCodeHighUniqueList = value;
            }
        }

        /// <summary>
        /// Gets all manager identifiers.
        /// </summary>
        /// <value>The module manager ID.</value>
        public Dictionary<Guid, ManagerGuid> ModuleManagerID
        {
            get
            {
                if (m_moduleManagerID == null)
                    m_moduleManagerID = new Dictionary<Guid, ManagerGuid>();
                return m_moduleManagerID;
            }
        }

        /// <summary>
        /// Gets all module of embedded functions.
        /// </summary>
        /// <value>The module embendded function.</value>
        public Dictionary<Guid, EmbeddedFunction> ModuleEmbenddedFunction
        {
            get
            {
                if (m_moduleEmbenddedFunction == null)
                    m_moduleEmbenddedFunction = new Dictionary<Guid, EmbeddedFunction>();
                return m_moduleEmbenddedFunction;
            }
        }

        /// <summary>
        /// Sets the embedded function.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="embeddedFunction">The embedded function.</param>
        public void SetEmbeddedFunction(Guid module, EmbeddedFunction embeddedFunction)
        {
            // The first function stored for a module is kept. Later calls can only raise Memory to
            // true, never clear it or replace the object.
            if (!ModuleEmbenddedFunction.ContainsKey(module))
                ModuleEmbenddedFunction.Add(module, embeddedFunction);
            if (embeddedFunction.Memory)
                ModuleEmbenddedFunction[module].Memory = true;
        }

        /// <summary>
        /// Gets the embedded function.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <returns></returns>
        public EmbeddedFunction GetEmbeddedFunction(Guid module)
        {
            // An unknown module gets a new default instance that is not stored, so changes to it
            // are lost.
            if (!ModuleEmbenddedFunction.ContainsKey(module))
                return new EmbeddedFunction();
            return ModuleEmbenddedFunction[module];
        }


        /// <summary>
        /// Reuses the module's existing entry or makes a new one; it is added only if it is not
        /// already in the list. A refresh event is raised every time.
        /// </summary>
        public void Add(Module module, byte[] settingsMap)
        {
            ModuleSetting setting = GetItem(module.ID);
            setting.IdModule = module.ID;
            setting.SettingsMap = settingsMap;
            if (IndexOf(setting) < 0)
                Add(setting);
            Global.RaiseEventAsync(this, Enum.eContextDataStorage.SettingManager_Refresh, module.ID);
        }

        /// <summary>
        /// Also drops the module's manager ID and embedded function, so nothing keyed by a removed
        /// module is left behind. No refresh event is raised, unlike Add and Clear.
        /// </summary>
        public void Remove(Guid id)
        {
            ModuleSetting item = GetItem(id, false);
            if (item != null)
            {
                int  pos = IndexOf(item);
                RemoveAt(pos);
            }
            if (ModuleManagerID.ContainsKey(id))
                ModuleManagerID.Remove(id);
            if (ModuleEmbenddedFunction.ContainsKey(id))
                ModuleEmbenddedFunction.Remove(id);
        }
        /// <summary>
        /// A null channel is ignored.
        /// </summary>
        public void Remove(IChannel item)
        {
            if (item == null)
                return;
            Remove(item.Module);
        }
        /// <summary>
        /// Removes settings for the input module, the output module and every module referenced by
        /// an output.
        /// </summary>
        public void Remove(Connection item)
        {
            Remove(item.ChannelIn.Module);
            Remove(item.ChannelOut.Module);
            foreach (KeyValuePair<IChannel, List<object>> item2 in item.ChannelOutListReferences)
                Remove(item2.Key.Module);
        }
        public void Remove(Module item)
        {
            if (item == null)
                return;
            Remove(item.ID);
        }

        public bool ContainsSomeUsed()
        {
            foreach (ModuleSetting item in this)
                if (!item.IsEmpty) return true;

            return false;
        }
        /// <summary>
        /// ProtocolCodeHighUniqueList is not cleared here.
        /// </summary>
        public void Clear()
        {
            base.Clear();
            ModuleEmbenddedFunction.Clear();
            ModuleManagerID.Clear();
            Global.RaiseEventAsync(this, Enum.eContextDataStorage.SettingManager_Refresh);
        }

        /// <summary>
        /// By default a missing ID yields a new, unattached ModuleSetting instead of null.
        /// </summary>
        private ModuleSetting GetItem(Guid id,bool createNew = true)
        {
            foreach (ModuleSetting item in this)
                if (item.IdModule == id) return item;

            return createNew ? new ModuleSetting() : null;
        }

        /// <summary>
        /// If the module has no entry, the search runs over subSettingsMap itself, so the result is
        /// 0.
        /// </summary>
        public int IndexOf(Module module, byte[] subSettingsMap)
        {
            byte[] thisSetting = subSettingsMap;
            foreach (ModuleSetting item in this)
            {
                if (item.IdModule == module.ID)
                {
                    thisSetting = item.SettingsMap;
                    break;
                }
            }
            return IndexOf(thisSetting, subSettingsMap);
        }

        public bool Contains(Guid id, bool checkSetting = true)
        {
            foreach (ModuleSetting item in this)
                if (item.IdModule == id)
                {
                    // With checkSetting, an entry with an empty map counts as absent.
                    return checkSetting ? (item.SettingsMap.Length != 0) : true;
                }
                
            return false;
        }

        
        
        /// <summary>
        /// Byte pattern search; returns the first offset or -1. The loop runs up to and including
        /// offset length minus pattern length, so a match that ends exactly at the array end is found.
        /// For example, with an array of length 4 and a pattern of length 2, offsets 0, 1 and 2 are
        /// tried. An empty pattern returns 0.
        /// </summary>
        public static int IndexOf(byte[] arrayToSearchThrough, byte[] patternToFind)
        {
            if (patternToFind.Length > arrayToSearchThrough.Length)
                return -1;
            for (int i = 0; i <= arrayToSearchThrough.Length - patternToFind.Length; i++)
            {
                bool found = true;
                for (int j = 0; j < patternToFind.Length; j++)
                {
                    if (arrayToSearchThrough[i + j] != patternToFind[j])
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
