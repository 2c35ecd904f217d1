/*
 * Gives Global one GatewayManager, created the first time the property is read and returned
 * unchanged on every later read.
 */
using System.CodeDom;
using System.Windows.Forms;
using RendaLia.Enum;
using ObvaRo.Data.Gateway;
using ObvaRo.Enum;


namespace RendaLia
{
    public partial class Global
    {
        private RendaLia.GatewayManager m_gatewayManager = null;
        public RendaLia.GatewayManager GatewayManager
        {
            get
            {
                if (m_gatewayManager == null)
                    m_gatewayManager = new RendaLia.GatewayManager();
                return m_gatewayManager;
            }
        }
    }
}
