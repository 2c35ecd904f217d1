/*
 * Shows the running version in a label and, when checking is enabled, looks in the background for
 * a newer release, revealing an update icon if one exists. CheckVersion starts one shared static
 * BackgroundWorker, whose DoWork stores the result in the static m_newVersion flag and raises
 * CheckVersionComplete. The constructor subscribes to that event, so OnRefreshElement receives it
 * and syncs the icon's visibility. Checks start on load and whenever CheckNewVersion is set to
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using ObvaRo.Data.Project;
using ObvaRo.Data;
using RendaLia.Data;
using EvdaRo;
using EvvaRio;
using RendaLia;
using Priletix.Controls;
using Language;
using MetroFramework.Components;
using MetroFramework;
using MetroFramework.Controls;
using ObvaRo.Enum;

namespace EvvaRio.Controls
{
    public class VersionControlManager : UserControlRefreshable
    {
        public VersionControlManager()
        {
            this.InitializeComponent();

            // In the designer the control is only drawn, so it skips subscribing to the completion
            // event.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
            {
                return;
            }
            RaiseEventAdd(eContext.CheckVersionComplete);

        }
        bool m_checkNewVersion = false;
        public bool CheckNewVersion
        {
            get { return m_checkNewVersion; }
            set
            {
                // The assignment runs inside the condition, so the new value is stored first and
                // only a true value starts a check; setting false just stops future checks.
                if (m_checkNewVersion = value)
                {
                    CheckVersion();
                }
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbVersion.Text = string.Format("v.{0}", AboutBox.AssemblyVersion);
            UpdateStatusControl();
            CheckVersion();
        }

        private void CheckVersion()
        {
            if (!CheckNewVersion)
            {
                return;
            }
            // The flag is static, so once any instance has found an update, no instance checks
            // again.
            if (m_newVersion)
            {
                //have been checked new one
                return;
            }
            // The worker is static and created once, so DoWork is attached a single time even when
            // several instances load.
            if (m_backGroundWorker == null)
            {
                m_backGroundWorker = new BackgroundWorker();
                m_backGroundWorker.DoWork += BackGroundWorker_DoWork;
            }
            // RunWorkerAsync throws if the worker is already running, so an instance loading
            // during another's check simply relies on that check's completion event.
            if (m_backGroundWorker.IsBusy)
            {
                return;
            }
            m_backGroundWorker.RunWorkerAsync();
        }
        static BackgroundWorker m_backGroundWorker;
        static bool m_newVersion = false;
        public void BackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread; if the call throws, the flag keeps its old value and
                // no completion event is raised.
                m_newVersion = AutoUpdateCore.Global.Instance.CheckUpdate(AboutBox.Version, "YOUR_UPDATE_ACCESS_TOKEN", false);
                RaiseEvent(eContext.CheckVersionComplete);
            }
            catch
            {

            }
        }

        protected override void OnRefreshElement(object sender, Context context, params object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);
            if (context == eContext.CheckVersionComplete)
            {
                UpdateStatusControl();
            }
        }
        void UpdateStatusControl()
        {
            pbUpdate.Visible = m_newVersion;
        }

        private void pbUpdate_Click(object sender, EventArgs e)
        {
            Global.RunUpdate(AboutBox.AssemblyTitle);
        }

        private void lbVersion_Click(object sender, EventArgs e)
        {
            AboutBox f = new AboutBox();
            f.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbVersion = new MetroLabel();
            this.tlpMain = new TableLayoutPanel();
            this.pbUpdate = new PictureBox();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.pbUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = AnchorStyles.Left;
            this.lbVersion.AutoSize = true;
            this.lbVersion.Cursor = Cursors.Hand;
            this.lbVersion.FontSize = MetroLabelSize.Small;
            this.lbVersion.Location = new Point(28, 6);
            this.lbVersion.Margin = new Padding(3, 6, 3, 3);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new Size(65, 15);
            this.lbVersion.TabIndex = 12;
            this.lbVersion.Text = "ver.00.00.00";
            this.lbVersion.TextAlign = ContentAlignment.MiddleRight;
            this.lbVersion.UseStyleColors = true;
            this.lbVersion.Click += new EventHandler(this.lbVersion_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = Color.Transparent;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.lbVersion, 1, 0);
            this.tlpMain.Controls.Add(this.pbUpdate, 0, 0);
            this.tlpMain.Cursor = Cursors.Default;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.Size = new Size(96, 25);
            this.tlpMain.TabIndex = 13;
            // 
            // pbUpdate
            // 
            this.pbUpdate.BackgroundImage = Properties.Resources.Software_Installer_48;
            this.pbUpdate.BackgroundImageLayout = ImageLayout.Zoom;
            this.pbUpdate.Cursor = Cursors.Hand;
            this.pbUpdate.Location = new Point(0, 0);
            this.pbUpdate.Margin = new Padding(0);
            this.pbUpdate.Name = "pbUpdate";
            this.pbUpdate.Size = new Size(25, 25);
            this.pbUpdate.TabIndex = 13;
            this.pbUpdate.TabStop = false;
            this.pbUpdate.Click += new EventHandler(this.pbUpdate_Click);
            // 
            // VersionControlManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Name = "Version";
            this.Size = new Size(96, 25);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((ISupportInitialize)(this.pbUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private MetroLabel lbVersion;
        private TableLayoutPanel tlpMain;
        private PictureBox pbUpdate;
    }
}
