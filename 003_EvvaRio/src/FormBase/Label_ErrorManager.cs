using EvvaRio.CustomControls;
using EvvaRio.DockContents;

namespace EvvaRio.FormBase
{
    /// <summary>
    /// Shows a dock window's validation state in its tab caption: an error puts a mark before the
    /// window text, any other state shows the text alone.
    /// </summary>
    public class Label_ErrorManager
    {
        const string ERROR_MARK = "(!) ";
        readonly FormBaseDockContent m_owner;

        public Label_ErrorManager(FormBaseDockContent owner)
        {
            m_owner = owner;
        }

        public void ShowErrorStatusInTabHeader()
        {
            m_owner.TabText = m_owner.Validate == ValidateState.Error ? ERROR_MARK + m_owner.Text : m_owner.Text;
        }

        /// <summary>
        /// Raised for every window when the errors are invalidated, so each caption is rebuilt.
        /// </summary>
        public void ShowErrorStatusInMenus()
        {
            ShowErrorStatusInTabHeader();
        }
    }
}
