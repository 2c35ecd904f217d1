/*
 * Creates the LanguageManager once but sets its RootFolder to ApplicationStartupPath on every
 * read, so a startup path assigned after first use still reaches it.
 */
using System.Windows.Forms;
using MetroFramework.Forms;
using RendaLia.Data;

namespace RendaLia
{
    public partial class Global
    {
        private RendaLia.LanguageManager m_languageManager = null;
        public RendaLia.LanguageManager LanguageManager 
        {
            get 
            {
                if(m_languageManager == null)
                    m_languageManager = new RendaLia.LanguageManager();
                m_languageManager.RootFolder = Global.ApplicationStartupPath;
                return m_languageManager; 
            }
        }
    }
}
