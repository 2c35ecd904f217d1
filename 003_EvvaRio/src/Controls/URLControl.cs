using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.Data;
using RendaLia;

namespace EvvaRio.Controls
{
    /// <summary>
    /// Label showing the gateway address, an HTTP or FTP address, or an HTTP or FTP port, as Type
    /// says. A click opens its editor (GatewayPortControl for a port, GatewayUrlControl otherwise)
    /// and shows the new value after OK.
    /// </summary>
    public class URLControl : Label
    {
        private eTypeURL_Control m_type;
        public eTypeURL_Control Type
        {
            get { return m_type; }
            set { m_type = value; RefreshText(); }
        }

        public URLControl()
        {
            Cursor = Cursors.Hand;
        }

        public void RefreshText()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            switch (Type)
            {
                case eTypeURL_Control.URL: Text = GatewayManager.DEFAULT_IP; break;
                case eTypeURL_Control.HTTP_URL: Text = GatewayManager.GetUrlHTTP(); break;
                case eTypeURL_Control.FTP_URL: Text = GatewayManager.GetUrlFTP(); break;
                case eTypeURL_Control.HTTP_PORT: Text = GatewayManager.GetPortHTTP().ToString(); break;
                case eTypeURL_Control.FTP_PORT: Text = GatewayManager.GetPortFTP().ToString(); break;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            bool port = Type == eTypeURL_Control.HTTP_PORT || Type == eTypeURL_Control.FTP_PORT;
            using (Control editor = port ? (Control)new GatewayPortControl() { Type = Type } : new GatewayUrlControl() { Type = Type })
            {
                if (Global.Instance.ShowFormAutosize(Global.Instance.StyleManager, editor, FindForm()))
                    RefreshText();
            }
        }
    }
}
