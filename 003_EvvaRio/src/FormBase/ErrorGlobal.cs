using System.Collections.Generic;

namespace EvvaRio.FormBase
{
    /// <summary>
    /// The windows that show an error mark while they are on screen; a window joins when shown and
    /// leaves when closing.
    /// </summary>
    public class ErrorGlobal
    {
        static readonly ErrorGlobal m_instance = new ErrorGlobal();
        readonly List<ICleanErrorIcon> m_groups = new List<ICleanErrorIcon>();

        public static ErrorGlobal Instance { get { return m_instance; } }

        public void AddGroup(ICleanErrorIcon group)
        {
            if (!m_groups.Contains(group))
                m_groups.Add(group);
        }

        public void RemoveGroup(ICleanErrorIcon group)
        {
            m_groups.Remove(group);
        }
    }
}
