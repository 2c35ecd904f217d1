/*
 * Creates one UIManager on the first read of the property and returns it on every later read.
 */
using System.Windows.Forms;

namespace RendaLia
{
    public partial class Global
    {
        private RendaLia.UIManager m_UIManager = null;
        public RendaLia.UIManager UIManager
        {
            get
            {
                if (m_UIManager == null)
                    m_UIManager = new RendaLia.UIManager();
                return m_UIManager;
            }
        }
    }
}
