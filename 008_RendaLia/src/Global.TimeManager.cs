/*
 * Creates the TimeManager on first read; the backing field is public, so an instance assigned
 * there directly is returned instead.
 */
using System.Windows.Forms;

namespace RendaLia
{
    public partial class Global
    {
        public RendaLia.Manager.TimeManager m_timeManager = null;

        public RendaLia.Manager.TimeManager TimeManager 
        { 
            get
            {
                if (m_timeManager == null)
                {
                    m_timeManager = new RendaLia.Manager.TimeManager();
                }
                return m_timeManager; 
            }
        }
    }
}
