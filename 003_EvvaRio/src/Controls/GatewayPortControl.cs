/*
 * A user control that edits one gateway port number in a numeric box and stores it through
 * GatewayManager. Type picks which port PORT reads and writes: the HTTP port for HTTP_URL and
 * HTTP_PORT, the FTP port for FTP_URL and FTP_PORT, and none for URL. Load_UI copies PORT into the
 * box and Save_UI copies the box back, so Type must be set before either is called.
 */
using System;
using System.Windows.Forms;
using Language;
using Language.Data;
using Priletix.Controls;
using EvvaRio.Data;
using RendaLia;

namespace EvvaRio.Controls
{
    public partial class GatewayPortControl : UserControlRefreshable, ZenbeVel.Base.IControl
    {
        /// <summary>
        /// Localizable caption, returned by GetTitle and handed out through GetLanguageElements.
        /// </summary>
        private ElementVirtual Title = ElementVirtual.Create("Title", "Set port");

        protected override LanguageElement[] GetLanguageElements()
        {
            LanguageElement[] elements = new LanguageElement[1];
            elements[0] = Title;
            return elements;
        }

        private eTypeURL_Control m_type = eTypeURL_Control.URL;
        public eTypeURL_Control Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public GatewayPortControl()
        {
            InitializeComponent();
        }

        #region Interface Implementations

        public string GetTitle()
        {
            return Title.Text;
        }

        public void Load_UI()
        {
            numericValue.Value = this.PORT;

            this.numericValue.Focus();
        }

        public bool Save_UI()
        {
            // The box's decimal Value is cast to long; the designer caps the box at 65535, so the
            // stored number cannot exceed that.
            this.PORT = (long)this.numericValue.Value;

            // Always reports success; nothing is checked here.
            return true;
        }

        #endregion

        public long PORT
        {
            get
            {
                switch (Type)
                {
                    case eTypeURL_Control.URL:
                        // The URL kind has no port of its own, so it reads 0. A control left at
                        // the default Type shows 0 after Load_UI.
                        return 0;

                    case eTypeURL_Control.HTTP_URL:
                    case eTypeURL_Control.HTTP_PORT:
                        return GatewayManager.GetPortHTTP();
                    
                    case eTypeURL_Control.FTP_URL:
                    case eTypeURL_Control.FTP_PORT:
                        return GatewayManager.GetPortFTP();
                    
                    default:
                        return 0;
                }
            }
            set
            {
                // URL and any other kind match no case, so the value is dropped and GatewayManager
                // is left unchanged.
                switch (Type)
                {
                    case eTypeURL_Control.HTTP_URL:
                    case eTypeURL_Control.HTTP_PORT:
                        GatewayManager.SetPortHTTP(value);
                        break;
                    case eTypeURL_Control.FTP_URL:
                    case eTypeURL_Control.FTP_PORT:
                        GatewayManager.SetPortFTP(value);
                        break;
               }
            }
        }
    }
}
