/*
 * Gives a one-button start and stop for the shared bus scan in Global.Instance.BusManager, with a
 * status label beside it. The constructor registers for three contexts, and OnRefreshElement
 * routes each one. A status change redraws the button through UpdateControls, a time update writes
 * its first argument into the label, and a communication error puts the localized error title
 * there. The click only asks BusManager to start or stop; the caption and label change when the
 * status context comes back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using MetroFramework.Controls;
using Priletix.Controls;
using RendaLia.Data;

namespace EvvaRio.Forms.Download
{
    /// <summary>
    /// Starts and stops the scan of the bus on the configured COM port and shows how long the scan
    /// has left, or the communication error.
    /// </summary>
    public class CommunicationControlManager : UserControlRefreshable
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flpMain;
        private MetroLabel lbStatus;
        private MetroButton btScan;

        public CommunicationControlManager()
        {
            InitializeComponent();

            // Registration is skipped at design time so the designer never touches Global.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            RaiseEventAdd(eContext.BusManager_Status);
            RaiseEventAdd(eContext.BusManager_TimeSpam);
            RaiseEventAdd(eContext.Communication_Error);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;
            UpdateControls();
        }

        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            if (context == eContext.BusManager_Status)
                UpdateControls();
            if (context == eContext.BusManager_TimeSpam)
                lbStatus.Text = Convert.ToString(arg[0]);
            if (context == eContext.Communication_Error)
                lbStatus.Text = Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_TITLE_COMMUNICATION_ERROR);
        }

        void UpdateControls()
        {
            // The caption names the action the next click will take: Stop while the scan runs,
            // Start otherwise. The label is cleared only when stopped, so a running scan keeps its
            // last time or error text.
            bool run = Global.Instance.BusManager.IsRun();
            btScan.Text = Global.Instance.DefineLabels.GetValue(run ? RendaLia.ID_Label.Stop : RendaLia.ID_Label.Start);
            if (!run)
                lbStatus.Text = string.Empty;
        }

        void btScan_Click(object sender, EventArgs e)
        {
            // The choice follows BusManager's state at the moment of the click, not the button
            // text.
            if (Global.Instance.BusManager.IsRun())
                Global.Instance.BusManager.Stop();
            else
                Global.Instance.BusManager.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flpMain = new FlowLayoutPanel();
            this.lbStatus = new MetroLabel();
            this.btScan = new MetroButton();
            this.flpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flpMain.BackColor = Color.Transparent;
            this.flpMain.Controls.Add(this.lbStatus);
            this.flpMain.Controls.Add(this.btScan);
            this.flpMain.Dock = DockStyle.Fill;
            this.flpMain.Margin = new Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.WrapContents = false;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.Name = "lbStatus";
            // 
            // btScan
            // 
            this.btScan.Name = "btScan";
            this.btScan.Size = new Size(75, 26);
            this.btScan.TabIndex = 0;
            this.btScan.Text = "Start";
            this.btScan.UseSelectable = true;
            this.btScan.Click += new EventHandler(this.btScan_Click);
            // 
            // CommunicationControlManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flpMain);
            this.Margin = new Padding(0);
            this.Name = "CommunicationControlManager";
            this.Size = new Size(109, 26);
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
