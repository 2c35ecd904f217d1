/*
 * Holds one LoginManger, created on first read, and loads or saves it as LoginManger.FILENAME in
 * the startup folder. Load reports success; Save returns nothing.
 */
using System.Windows.Forms;
using RendaLia.Data;

namespace RendaLia
{
    public partial class Global
    {
        private RendaLia.LoginManger m_LoginManger = null;

        public RendaLia.LoginManger LoginManger 
		{
			get 
			{
				if(m_LoginManger == null)
				{
					m_LoginManger = new RendaLia.LoginManger();
				}
                return m_LoginManger; 
			}
		}

        /// <summary>
        /// Returns the resource string, which is separate from the LoginManger.FILENAME used by
        /// Load and Save here.
        /// </summary>
        public string FILE_LOGIN_MANAGER
        {
            get { return RendaLia.Properties.Resources.FILE_LOGIN_MANAGER; }
        }
        
        public bool LoadLoginManager()
        {
            return this.LoginManger.Load(ApplicationStartupPath, RendaLia.LoginManger.FILENAME);
        }

        public void SaveLoginManager()
        {
            this.LoginManger.Save(ApplicationStartupPath, RendaLia.LoginManger.FILENAME);
        }
    }
}
