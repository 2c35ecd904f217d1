/*
 * Models one module channel whose content is set by a variable type ID, which is resolved through
 * the global board settings only when it is read. Emptiness drives most other answers: ToString,
 * WithLowDriver and WithHighDriver all read IsEmpty. In wizard mode, IsEmpty asks the wizard
 * manager about a real channel instead of looking at the variable type. The virtual members return
 * neutral values (null drivers, an empty item list, no compatibility, no variable code) for
 * subclasses such as PhysicalOutput to override.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using ObvaRo.Data.Base_Class;
using System.Xml.Serialization;
using ObvaRo.Interface;
using ObvaRo.Data.Configuration;
using static ObvaRo.Enum.Tables;
using ObvaRo.Enum;




namespace ObvaRo.Data.Project
{
    [Serializable]
    public class Physical : BaseData , IChannel , IDataList
    {
        private Guid m_variableTypeID = Guid.Empty;
        private Boolean m_isVirtual;
        private Int32 m_index;
        private Boolean m_used;
        /// <summary>
        /// Tag is excluded from binary serialization, so it comes back with its default null after
        /// a round trip; Clear also resets it.
        /// </summary>
        [NonSerialized]
        private object m_tag;

        /// <summary>
        /// Riferimento al modulo parent
        /// </summary>
		public Module Module
        {
            get
            {
                // Null when there is no parent or the parent is not a Module, so callers must test
                // the result.
                return (Parent is Module) ? Parent as Module : null;
            }
        }

        /// <summary>
        /// Indica se il canale e' virtuale o reale
        /// </summary>
        public Boolean IsVirtual
        {
            get { return m_isVirtual; }
            set { m_isVirtual = value; }
        }

        /// <summary>
        /// Indice del canale
        /// </summary>
        public Int32 Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        /// <summary>
        /// Indica se il canale e' in uso
        /// </summary>
        public Boolean Used
        {
            get { return m_used; }
            set { m_used = value; }
        }

		/// <summary>
/// Identificatore del tipo di variabile
/// </summary>
public Guid VariableTypeID
{
    get { return m_variableTypeID; }
    set { m_variableTypeID = value; }
}

/// <summary>
/// Riferimento al tipo di variabile come Riferimento Oggetto
/// </summary>
public VariableType VariableTypeRef
{
    get
    {
        // Looked up again on every read, so the result follows any later change to VariableTypeID.
        return Global.Instance.BoardSettings.VariableTypeList.GetElementByID(VariableTypeID);
    }
}
	
        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        #region Override Metodi
        protected override int OnCompareTo(object obj)
        {
            // The base comparison must match first; then only Used and VariableTypeID are compared
            // here, and Index and IsVirtual are not. The result is 0 or -1.
            if (base.OnCompareTo(obj) != 0)
                return -1;
            Physical other = obj as Physical;
            if (other.Used == Used && other.VariableTypeID == VariableTypeID)
                return 0;

            return -1;
        }
        #endregion

        /// <summary>
        /// Torna il pin name del canale
        /// </summary>
        public string Pin
        {
            // An Index of 3 gives "pin.3".
            get { return String.Format("pin.{0}", Index); }
        }

        public override string ToString()
        {
            return String.Format("{0}", IsEmpty() ? DefineLabels.GetValue(ID_Label.Empty) : Desc);
        }

        /// <summary>
        /// Indica se l'item e' vuoto
        /// </summary>
        public Boolean IsEmpty()
        {
            // In wizard mode a real channel counts as empty unless the wizard manager holds its
            // ID, whatever its variable type. Virtual channels, and every channel outside wizard
            // mode, are empty only when VariableTypeID is Guid.Empty.
            if (ProjectManager.Instance != null &&
                ProjectManager.Instance.WizardMode && !IsVirtual)
                return !ProjectManager.Instance.WizardManager.Contains(ID);
            return VariableTypeID == Guid.Empty;
        }

        /// <summary>
        /// pulisce l'item
        /// </summary>
        public virtual void Clear()
        {
            // Only the description, the variable type and Tag are reset; Index, IsVirtual and Used
            // keep their values.
            Desc = string.Empty;
            VariableTypeID = Guid.Empty;
            Tag = null;
        }

        /// <summary>
        /// setta il tipo di variabile
        /// </summary>
        /// <param name="id"></param>
        public virtual void SetVariableTypeID(Guid id)
        {
            VariableTypeID = id;            
        }

        public void ApplyTemplate(IChannel channel)
        {
            // Casts to Physical and forwards to the virtual overload, which does nothing here;
            // subclasses do the actual copying.
            ApplyTemplate(channel as Physical);
        }

        public virtual void ApplyTemplate(Physical physical)
        {
        }

        public virtual BaseDataList GetItems(eItem type)
        {
            BaseDataList list = new BaseDataList();
            return list;
        }
        public virtual Boolean IsCompatible(ObjectVirtual item)
        {
            return false;
        }
        public virtual VariableCode GetVariableCode()
        {
            return null;
        }

        public virtual void Validate()
        { 
            
        }

        public Boolean IsNullOrEmptyDesc()
        {
            // The default description depends on the concrete type: define 0 for inputs, define 1
            // for outputs and an empty string for any other subclass. True means Desc still equals
            // that default.
            string def = string.Empty;

            if (this is PhysicalInput)
                def = PhysicalDefine.GetValue(0);
            if (this is PhysicalOutput)
                def = PhysicalDefine.GetValue(1);

            return Desc == def;
        }

        #region IDataList Membri di

        /// <summary>
        /// Sostituisce gli eventuali ID presenti nelle strutture
        /// con nuovi.. utile per le copie
        /// </summary>
        /// <param name="listID"></param>
        public virtual void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {

        }

        #endregion

        #region IChannel Members

        public virtual DataDriverClassType DriverLow
        {
            get { return null; }
        }

        public virtual DataDriverVaribleType DriverHigh
        {
            get { return null; }
        }
        /// <summary>
        /// Both driver checks are the same test: a channel has drivers exactly when it is not
        /// empty.
        /// </summary>
        public Boolean WithLowDriver()
        {
            return !IsEmpty();
        }
        public Boolean WithHighDriver()
        {
            return !IsEmpty();
        }
        #endregion
    }
}
