/*
 * Holds the application configuration on Global and loads or saves it as
 * ApplicationConfiguration.FILENAME in the startup folder through SharedMethods.
 */
using System.Windows.Forms;
using RendaLia.Data;
using ObvaRo.Tools;

namespace RendaLia
{
    public partial class Global
    {
        private ApplicationConfiguration m_appConfiguration = new ApplicationConfiguration();
		
		public ApplicationConfiguration AppConfiguration 
		{
			get 
			{
				// Rebuilt with defaults when null, so callers such as BaseManager.COM never read
				// through a null.
				if(m_appConfiguration == null)
				{
					m_appConfiguration = new ApplicationConfiguration();
				}
                return m_appConfiguration; 
			}
            set { m_appConfiguration = value; }
		}
		
		public bool LoadApplicationConfiguration()
		{
			// Passed by ref so deserializing can replace the held instance.
			bool ok = SharedMethods.Deserialize<ApplicationConfiguration>(ApplicationStartupPath, ApplicationConfiguration.FILENAME, ref m_appConfiguration);
			
			return ok;
		}
		
		public bool SaveApplicationConfiguration()
		{
			return SharedMethods.Serialize<ApplicationConfiguration>(ApplicationStartupPath, ApplicationConfiguration.FILENAME, m_appConfiguration);
		}
	}
}
