/*
 * Holds the permission and display flags for one element. The five Can flags and CanShowHide start
 * false, so nothing is allowed until enabled. ShowDescription and ShowValue start true.
 */
namespace GooglePolymer.Data {
    public class Info {
        private bool m_canMove;
        private bool m_canDelete;
        private bool m_canEditIcon;
        private bool m_canEditText;
        private bool m_canDrop;
        public bool CanMove { get { return this.m_canMove; } set { this.m_canMove = value; } }
        public bool CanDelete { get { return this.m_canDelete; } set { this.m_canDelete = value; } }
        public bool CanEditIcon { get { return this.m_canEditIcon; } set { this.m_canEditIcon = value; } }
        public bool CanEditText { get { return this.m_canEditText; } set { this.m_canEditText = value; } }
        public bool CanDrop { get { return this.m_canDrop; } set { this.m_canDrop = value; } }
        public bool ShowDescription { get { return this.m_showDescription; } set { this.m_showDescription = value; } }
        public bool ShowValue { get { return this.m_showValue; } set { this.m_showValue = value; } }

        public bool CanShowHide { get; set; }

        public Info() {
        }

        bool m_showDescription = true;
        bool m_showValue = true;
    }
}
