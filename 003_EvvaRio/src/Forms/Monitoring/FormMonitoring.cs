using System;
using System.ComponentModel;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;

namespace EvvaRio.Forms.Monitoring
{
    /// <summary>
    /// Monitoring screen of the launcher: the bus sniffer as the document of a dock panel.
    /// </summary>
    public class FormMonitoring : FormBase.FormBase
    {
        public FormMonitoring()
        {
            Name = "FormMonitoring";
            Text = "Monitoring";
            Size = new Size(1000, 650);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            OpenFormInDockPanel(Global.Instance.FormSnifferRef, DockState.Document);
        }
    }
}
