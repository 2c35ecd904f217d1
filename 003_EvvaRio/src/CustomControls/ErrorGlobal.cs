using System.Collections.Generic;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// A window whose error marks can be cleared.
    /// </summary>
    public interface ICleanErrorIcon
    {
        void CleanErrorIcon();
    }

    /// <summary>
    /// Validation state of a dock window; Undefined shows no mark.
    /// </summary>
    public enum ValidateState
    {
        Undefined
    }

    /// <summary>
    /// The dock windows on screen: each joins when shown and leaves when closing.
    /// </summary>
    public class ErrorGlobal
    {
        public static readonly ErrorGlobal Instance = new ErrorGlobal();

        private readonly List<FormBaseDockContent> m_groups = new List<FormBaseDockContent>();

        public IEnumerable<FormBaseDockContent> Groups
        {
            get { return m_groups.ToArray(); }
        }

        public void AddGroup(FormBaseDockContent form)
        {
            if (!m_groups.Contains(form))
                m_groups.Add(form);
        }

        public void RemoveGroup(FormBaseDockContent form)
        {
            m_groups.Remove(form);
        }
    }

    /// <summary>
    /// Shows a dock window's validation state: its tab header carries " (!)" while the state is
    /// not Undefined. The menus list the open windows by their headers, so refreshing them
    /// refreshes the header of every window on screen.
    /// </summary>
    public class Label_ErrorManager
    {
        private const string Mark = " (!)";
        private readonly FormBaseDockContent m_form;

        public Label_ErrorManager(FormBaseDockContent form)
        {
            m_form = form;
        }

        public void ShowErrorStatusInMenus()
        {
            foreach (FormBaseDockContent form in ErrorGlobal.Instance.Groups)
                form.ControlErrorManager.ShowErrorStatusInTabHeader();
        }

        public void ShowErrorStatusInTabHeader()
        {
            string text = m_form.Text.EndsWith(Mark) ? m_form.Text.Substring(0, m_form.Text.Length - Mark.Length) : m_form.Text;
            m_form.Text = m_form.Validate == ValidateState.Undefined ? text : text + Mark;
        }
    }
}
