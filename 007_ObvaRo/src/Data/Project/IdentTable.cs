using System;
using ObvaRo.Data.Configuration;
using ObvaRo.Tools;
using System.Xml.Serialization;


namespace ObvaRo.Data.Project
{
    /// <summary>
    /// IdentTable
    /// </summary>
    [Serializable]
    public class IdentTable : IComparable<IdentTable>
    {
        private Module m_parent;
        private CodeBoard m_code = new CodeBoard();
        private Int32 m_index;
        /// <summary>
        /// Both versions start at 0.0, the same value Empty() sets.
        /// </summary>
        private Version m_FwVersion = new Version("00.00");
        private Version m_SettingVersion = new Version("00.00");
        private string m_projectCode = string.Empty;
        private Guid m_idOwner = Guid.Empty;

        /// <summary>
        /// Riferimento al modulo.
        /// </summary>
        public Module Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        /// <summary>
        /// Indice del modulo.
        /// </summary>
        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        /// <summary>
        /// IdentCode del modulo.
        /// </summary>
        public CodeBoard Code
        {
            get { return m_code; }
            set { m_code = value; }
        }

        /// <summary>
        /// Versione firmware flashata sul modulo.
        /// </summary>
        public Version FwVersion
        {
            get { return m_FwVersion; }
            set { m_FwVersion = value; }
        }

        /// <summary>
        /// Versione firmware dei setting salvati.
        /// </summary>
        public Version SettingVersion
        {
            get { return m_SettingVersion; }
            set { m_SettingVersion = value; }
        }

        /// <summary>
        /// ProjectCode del modulo.
        /// </summary>
        public string ProjectCode
        {
            get { return m_projectCode; }
            set { m_projectCode = value; }
        }

        public Guid IDOwner
        {
            get { return m_idOwner; }
            set { m_idOwner = value; }
        }

        /// <summary>
        /// Riferimento al tipo board by reference
        /// </summary>
        public ObvaRo.Data.Configuration.Module Owner
        {
            get { return Global.Instance.GetModule(IDOwner); }
        }

        #region Membri di IComparable<IdentTable>

        /// <summary>
        /// Equality only: returns 0 or -1. Index and Parent are not compared.
        /// </summary>
        public int CompareTo(IdentTable other)
        {
            if (other.Code.CompareTo(Code) == 0 &&
                other.FwVersion.CompareTo(FwVersion) == 0 &&
                other.SettingVersion.CompareTo(SettingVersion) == 0 &&
                other.ProjectCode == ProjectCode &&
                other.IDOwner == IDOwner)
                return 0;
            return -1;
        }
        #endregion

        /// <summary>
        /// Torna il nome del modulo nella table
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            if (Parent == null)
                return Owner != null ? GetText() : "-";
            return Parent.Desc;
        }

        /// <summary>
        /// Torna il serial number presente nella table
        /// </summary>
        /// <returns></returns>
        public string GetSerialNumber()
        {
            if (!Code.IsEmpty())
              return Code.ToText();
            return "-";
        }

        /// <summary>
        /// Torna il tipo di modulo nella table
        /// </summary>
        /// <returns></returns>
        public string GetModuleType()
        {
            if (Owner != null)
                return Owner.GetText(false);
            return "-";
        }

        /// <summary>
        /// Torna la versione del firmware nella table
        /// </summary>
        /// <returns></returns>
        public string GetVersionFirmware()
        {
            return FwVersion.ToString();
        }

        /// <summary>
        /// Torna la versione del settings nella table
        /// </summary>
        /// <returns></returns>
        public string GetVersionSetting()
        {
            return SettingVersion.ToString();
        }

        /// <summary>
        /// If several board types match, the last one wins. If none match, IDOwner is left
        /// unchanged.
        /// </summary>
        public void SetOwner()
        {
            foreach (ObvaRo.Data.Configuration.Module item in Global.Instance.BoardSettings.ModuleList)
                if (item.Type == Code.Type)
                    IDOwner = item.ID;
        }

        public bool EqualsCode(IdentTable item)
        {
            // Compares only the numeric code.
            return Code.Int32 == item.Code.Int32;
        }

        /// <summary>
        /// Detected means it is attached to a module and has a non-empty code that is not random.
        /// </summary>
        public bool WasDetected()
        {
            if (Parent == null)
                return false;
            if ( Code.IsEmpty())
                return false;
             if (Code.RandomCode)
                return false;

             return true;
           
        }

        /// <summary>
        /// Makes the table undetected: no parent, an empty random code and versions of 0.0. IDOwner
        /// and ProjectCode are kept.
        /// </summary>
        public void Empty()
        {
            this.Parent = null;
            this.Code.Empty();
            this.Code.RandomCode = true;
            this.SettingVersion = new Version(0, 0);
            this.FwVersion = new Version(0, 0);
        }

        /// <summary>
        /// Needs a valid Owner, unlike GetModuleType, which falls back to "-".
        /// </summary>
        public string GetText(bool withExtra = false)
        {
            string text = String.Format("{0} - SN:{1}",
                Owner.GetText(withExtra),
                Code.ToText());
            return text.Trim();
        }
    }
}
