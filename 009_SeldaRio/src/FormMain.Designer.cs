namespace SeldaRio
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarEx = new SeldaRio.Controls.ProgressBarEx();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lbGatewayURL = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gatewayConfigurationPanel = new SeldaRio.Controls.NetworkConfigurationPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nbPort = new System.Windows.Forms.NumericUpDown();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbPort)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpMain.Controls.Add(this.progressBarEx, 0, 3);
            this.tlpMain.Controls.Add(this.txtUrl, 1, 1);
            this.tlpMain.Controls.Add(this.lbGatewayURL, 0, 0);
            this.tlpMain.Controls.Add(this.label2, 0, 1);
            this.tlpMain.Controls.Add(this.gatewayConfigurationPanel, 0, 2);
            this.tlpMain.Controls.Add(this.label1, 2, 1);
            this.tlpMain.Controls.Add(this.nbPort, 3, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(381, 428);
            this.tlpMain.TabIndex = 4;
            // 
            // progressBarEx
            // 
            this.progressBarEx.AutoHide = false;
            this.progressBarEx.AutoProgress = true;
            this.tlpMain.SetColumnSpan(this.progressBarEx, 4);
            this.progressBarEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarEx.Location = new System.Drawing.Point(3, 420);
            this.progressBarEx.Name = "progressBarEx";
            this.progressBarEx.Size = new System.Drawing.Size(375, 5);
            this.progressBarEx.Style = System.Windows.Forms.ProgressBarStyle.Continuous; // Mono draws no blocks in a bar this thin
            this.progressBarEx.TabIndex = 6;
            // 
            // txtUrl
            // 
            this.txtUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtUrl.Location = new System.Drawing.Point(44, 22);
            this.txtUrl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(272, 20);
            this.txtUrl.TabIndex = 2;
            // 
            // lbGatewayURL
            // 
            this.lbGatewayURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbGatewayURL.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lbGatewayURL, 2);
            this.lbGatewayURL.Location = new System.Drawing.Point(3, 3);
            this.lbGatewayURL.Margin = new System.Windows.Forms.Padding(3);
            this.lbGatewayURL.Name = "lbGatewayURL";
            this.lbGatewayURL.Size = new System.Drawing.Size(74, 13);
            this.lbGatewayURL.TabIndex = 3;
            this.lbGatewayURL.Text = "Gateway URL";
            this.lbGatewayURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 22);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "http://";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gatewayConfigurationPanel
            // 
            this.gatewayConfigurationPanel.AutoSize = true;
            this.gatewayConfigurationPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gatewayConfigurationPanel.BackColor = System.Drawing.Color.White;
            this.tlpMain.SetColumnSpan(this.gatewayConfigurationPanel, 4);
            this.gatewayConfigurationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gatewayConfigurationPanel.Location = new System.Drawing.Point(0, 45);
            this.gatewayConfigurationPanel.Margin = new System.Windows.Forms.Padding(0);
            this.gatewayConfigurationPanel.MinimumSize = new System.Drawing.Size(228, 294);
            this.gatewayConfigurationPanel.Name = "gatewayConfigurationPanel";
            this.gatewayConfigurationPanel.Size = new System.Drawing.Size(381, 372);
            this.gatewayConfigurationPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(316, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = ":";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbPort
            // 
            this.nbPort.Location = new System.Drawing.Point(324, 22);
            this.nbPort.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nbPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nbPort.Name = "nbPort";
            this.nbPort.Size = new System.Drawing.Size(54, 20);
            this.nbPort.TabIndex = 7;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbMessage,
            this.lbVersion});
            this.statusStrip1.Location = new System.Drawing.Point(0, 428);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(381, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbMessage
            // 
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(329, 17);
            this.lbMessage.Spring = true;
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVersion
            // 
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(37, 17);
            this.lbVersion.Text = "v0.0.0";
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(381, 450);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Gateway Tools";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbPort)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lbGatewayURL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbMessage;
        private System.Windows.Forms.ToolStripStatusLabel lbVersion;
        private SeldaRio.Controls.ProgressBarEx progressBarEx;
        private SeldaRio.Controls.NetworkConfigurationPanel gatewayConfigurationPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nbPort;
    }
}
