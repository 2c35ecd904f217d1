/*
 * Creates the BusManager on first read and returns that same instance afterwards, once per Global
 * instance.
 */
using System.Windows.Forms;

namespace RendaLia
{
    public partial class Global
    {
        private RendaLia.BusManager m_busManager = null;

        public RendaLia.BusManager BusManager
        {
            get
            {
                if (m_busManager == null)
                {
                    m_busManager = new RendaLia.BusManager();
                }
                return m_busManager;
            }
        }
    }
}
