/*
 * Holds a board configuration made of configuration info, a list of modules and a list of variable
 * types, and offers an equality test and a lookup of modules by variable id. CompareTo gives 0
 * only when all three parts match and -1 otherwise, so it tests equality rather than order.
 * GetModules asks each module whether one of its channel groups holds the given id and collects
 * the modules that answer yes.
 */
using System;
using System.Xml.Serialization;
using ObvaRo.Settings.Board;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Interface;
using System.Reflection;
using Module = ObvaRo.Data.Configuration.Module;
using ObvaRo.Enum;

namespace ObvaRo.Data
{
    [Serializable]
    public class BoardSettings : IComparable<BoardSettings>
    {
        /// <summary>
        /// Starts with an empty instance; the getter also rebuilds it if null was assigned.
        /// </summary>
        private ConfigurationInfo m_configurationInfo = new ConfigurationInfo();

        private MyBaseDataList<Module> m_moduleList = new MyBaseDataList<Module>();

        private MyBaseDataList<VariableType> m_variableTypeList = new MyBaseDataList<VariableType>();

        /// <summary>
        /// Costruttore
        /// </summary>
        public BoardSettings()
        {
        }

        /// <summary>
        /// Informazioni di configurazione del plc
        /// </summary>
        public ConfigurationInfo ConfigurationInfo
        {
            get
            {
                // Replacing null here lets CompareTo and other callers read ConfigurationInfo
                // without a null check, so assigning null yields a fresh empty instance on the
                // next read.
                if (m_configurationInfo == null)
                {
                    m_configurationInfo = new ConfigurationInfo();
                }
                return m_configurationInfo;
            }
            set { m_configurationInfo = value; }
        }

        /// <summary>
        /// Configurazione dei moduli
        /// </summary>
        public MyBaseDataList<Module> ModuleList
        {
            get { return m_moduleList; }
            set { m_moduleList = value; }
        }

        /// <summary>
        /// Variabili utilizzabili con i relativi codici
        /// </summary>
        public MyBaseDataList<VariableType> VariableTypeList
        {
            get { return m_variableTypeList; }
            set { m_variableTypeList = value; }
        }
        
        /// <summary>
        /// Override metodo CompareTo
        /// </summary>
        /// <param name="other"></param>
        /// <returns>L'oggetto confrontato</returns>
        public int CompareTo(BoardSettings other)
        {
            // The checks short-circuit left to right, so the configuration info is compared first
            // and both list comparisons are skipped as soon as one part differs.
            if (this.ConfigurationInfo.CompareTo(other.ConfigurationInfo) == 0 && 
                ObvaRo.Tools.SharedMethods.AreListsEquals(this.ModuleList, other.ModuleList, true) && 
                ObvaRo.Tools.SharedMethods.AreListsEquals(this.VariableTypeList, other.VariableTypeList, true))
            {
                return 0;
            }

            // Every mismatch gives -1 and never 1, so the result is only useful as an equal or
            // not-equal answer.
            return -1;
        }

        /// <summary>
        /// Restituisce la lista di moduli che contengono una variabile
        /// </summary>
        /// <param name="idVariable"></param>
        /// <returns></returns>
        public MyBaseDataList<Module> GetModules(Guid idVariable)
        {
            // A new list is built on each call, so changing it does not touch ModuleList; it stays
            // empty when no module holds the id.
            MyBaseDataList<Module> moduleResult = new MyBaseDataList<Module>();

            foreach (var item in ModuleList)
            {
                if (item.Contains(idVariable))
                {
                    moduleResult.Add(item, false);
                }
            }

            return moduleResult;
        }
    }
}
