namespace ObvaRo.Data.UserInterfaceWeb
{
    /// <summary>
    /// Editing permissions for an item in its container; all start as false, so each permission
    /// must be granted explicitly.
    /// </summary>
    public class BaseDataGUIEditing
    {
        private bool m_canDelete = false;
        /// <summary>
        /// Indica se l'elemento può essere cancellato all'interno del contenitore in cui si trova
        /// </summary>
        public bool CanDelete
        {
            get { return m_canDelete; }
            set { m_canDelete = value; }
        }
        private bool m_canEditIcon = false;
        /// <summary>
        /// Indica se l'elemento ha l'icona editabile
        /// </summary>
        public bool CanEditIcon
        {
            get { return m_canEditIcon; }
            set { m_canEditIcon = value; }
        }
        private bool m_canEditText = false;
        /// <summary>
        /// Indica se l'elemento ha il testo editabile
        /// </summary>
        public bool CanEditText
        {
            get { return m_canEditText; }
            set { m_canEditText = value; }
        }

        private bool m_canDrop = false;
        /// <summary>
        /// Indica se l'elemento può accettare degli elementi come fdrop
        /// </summary>
        public bool CanDrop
        {
            get { return m_canDrop; }
            set { m_canDrop = value; }
        }
    }
}
