using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data;
using MetroFramework.Controls;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Panel of the variable links of a template, one VariableLinkCtrl each (the link in its Tag),
    /// whose channel is chosen among the template's channels; any change raises ValueChanged.
    /// </summary>
    public class FlowLinkBaseData : MetroFlowLayoutPanel
    {
        public event EventHandler ValueChanged;

        public FlowLinkBaseData()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
        }

        public void Initialiaze(BaseDataList links, BaseDataList channels)
        {
            Controls.Clear();
            foreach (object link in links)
            {
                VariableLinkCtrl ctrl = new VariableLinkCtrl();
                ctrl.StyleManager = StyleManager;
                ctrl.Tag = link;
                ctrl.Initialize(channels);
                ctrl.ValueChanged += Link_ValueChanged;
                Controls.Add(ctrl);
            }
        }

        private void Link_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
