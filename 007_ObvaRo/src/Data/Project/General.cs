using System;
using System.Collections.Generic;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Configuration;
using ObvaRo.Enum;
using System.Xml.Serialization;

namespace ObvaRo.Data.Project
{
    /// <summary>
    /// Base class for a board channel: index, used flag, linked variable type and a tag kept only
    /// in memory.
    /// </summary>
    [Serializable]
    public class General : BaseData, IChannel
    {
        private Guid m_variableTypeID = Guid.Empty;

        private int m_index;

        private bool m_used;

        /// <summary>
        /// Modulo di Rif
        /// </summary>
        public Module Module
        {
            get
            {
                // Null when the parent is not a Module.
                if (Parent is Module)
                {
                    return (Module)Parent;
                }

                return null;
            }
        }

        /// <summary>
        /// Indice degli array
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }
        
        /// <summary>
        /// True se č usato
        /// </summary>
        public bool Used
        {
            get { return m_used; }
            set { m_used = value; }
        }

        /// <summary>
        /// Id del type associato al canale
        /// </summary>
        public Guid VariableTypeID
        {
            get { return m_variableTypeID; }
            set { m_variableTypeID = value; }
        }

        /// <summary>
        /// Reife variabile
        /// </summary>
        public VariableType VariableTypeRef
        {
            // Resolved through the global board settings on every read, so it follows later
            // changes to that list.
            get { return Global.Instance.BoardSettings.VariableTypeList.GetElementByID(VariableTypeID); }
        }

        /// <summary>
        /// Tag
        /// </summary>
        [NonSerialized]
        private object m_tag;
        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag = value;
            }
        }

        /// <summary>
        /// Override metodo CompareTo generale 
        /// </summary>
        /// <param name="obj">Eventuale controllo aggiuntivo</param>
        /// <returns></returns>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            General general = obj as General;

            // Equal only when Used and the variable type match beyond the base check.
            if (general.Used == this.Used && general.VariableTypeID == this.VariableTypeID)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Override
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0}", IsEmpty() ? ObvaRo.Enum.Tables.DefineLabels.GetValue(Enum.ID_Label.Empty) : Desc);
        }

        /// <summary>
        /// Controllo se canale vuoto
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // In wizard mode a non-virtual channel is empty unless the wizard manager lists its
            // ID; otherwise a channel is empty when it has no variable type.
            if (ProjectManager.Instance != null && ProjectManager.Instance.WizardMode && !this.IsVirtual)
            {
                return !ProjectManager.Instance.WizardManager.Contains(this.ID);
            }

            return VariableTypeID == Guid.Empty;
        }

        /// <summary>
        /// Pulizia canali
        /// </summary>
        public virtual void Clear()
        {
            // Resets description, variable type and tag; Used and Index keep their values.
            Desc = string.Empty;
            VariableTypeID = Guid.Empty;
            Tag = null;
        }

        /// <summary>
        /// Assegna un id di tipo di variabile
        /// </summary>
        /// <param name="id"></param>
        public virtual void SetVariableTypeID(Guid id)
        {
            VariableTypeID = id;
        }

        /// <summary>
        /// Worker di apply
        /// </summary>
        /// <param name="channel"></param>
        public void ApplyTemplate(IChannel channel)
        {
            // A channel that is not a General arrives as null.
            ApplyTemplate(channel as General);
        }

        /// <summary>
        /// Apply Template
        /// </summary>
        /// <param name="general"></param>
        public virtual void ApplyTemplate(General general)
        {

        }

        /// <summary>
        /// Estrae gli elementi in base al tipo
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual BaseDataList GetItems(eItem type)
        {
            return new BaseDataList();
        }

        /// <summary>
        /// Restituisce true se compatibile
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public virtual bool IsCompatible(ObjectVirtual item)
        {
            return false;
        }

        /// <summary>
        /// Mi retituisce il variableCode
        /// </summary>
        /// <returns></returns>
        public virtual VariableCode GetVariableCode()
        {
            return null;
        }

        /// <summary>
        /// Controlla la validitā del canale
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Restituisce se con driver basso
        /// </summary>
        /// <returns></returns>
        public bool WithLowDriver()
        {
            return false;
        }

        /// <summary>
        /// Restiuisce se con driver alto
        /// </summary>
        /// <returns></returns>
        public bool WithHighDriver()
        {
            // A high driver is reported for every non-empty channel.
            return !IsEmpty();
        }

        /// <summary>
        /// Controlla se il canale contiene la descrizione di default
        /// </summary>
        /// <returns></returns>
        public bool IsNullOrEmptyDesc()
        {
            string defaultDescription = string.Empty;
            // Output channels are compared with a fixed physical label; every other channel with
            // the empty string.
            if (this is GeneralOutput)
            {
                defaultDescription = ObvaRo.Enum.Tables.PhysicalDefine.GetValue(2);
            }

            return Desc == defaultDescription;
        }

        /// <summary>
        /// Caso reloader
        /// </summary>
        /// <param name="listID"></param>
        public virtual void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {
        }

        public virtual DataDriverClassType DriverLow
        {
            get
            {
                return null;
            }
        }

        public virtual DataDriverVaribleType DriverHigh
        {
            get
            {
                return null;
            }
        }

        public override object Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }

        private bool m_isVirtual;
        public bool IsVirtual
        {
            get { return m_isVirtual; }
            set { m_isVirtual = value; }
        }
    }
}
