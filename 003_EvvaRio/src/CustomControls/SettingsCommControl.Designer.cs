namespace EvvaRio.CustomControls
{
    partial class SettingsCommControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlPanel = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbCOM = new MetroFramework.Controls.MetroLabel();
            this.comboBoxCOM1 = new EvvaRio.CustomControls.ComboBoxCOM();
            this.lbGateway = new MetroFramework.Controls.MetroLabel();
            this.labelURL1 = new EvvaRio.Controls.URLControl();
            this.lbHTTP = new MetroFramework.Controls.MetroLabel();
            this.lbFTP = new MetroFramework.Controls.MetroLabel();
            this.labelURL2 = new EvvaRio.Controls.URLControl();
            this.labelURL3 = new EvvaRio.Controls.URLControl();
            this.lbCredentialFTP = new MetroFramework.Controls.MetroLabel();
            this.btCredential = new MetroFramework.Controls.MetroButton();
            this.tlPanel.SuspendLayout();
            this.SuspendLayout();

            //
            // tlPanel
            //
            this.tlPanel.AutoSize = true;
            this.tlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlPanel.BackColor = System.Drawing.Color.Transparent;
            this.tlPanel.ColumnCount = 2;
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPanel.Controls.Add(this.lbCOM, 0, 0);
            this.tlPanel.Controls.Add(this.comboBoxCOM1, 0, 1);
            this.tlPanel.Controls.Add(this.lbGateway, 0, 2);
            this.tlPanel.Controls.Add(this.labelURL1, 0, 3);
            this.tlPanel.Controls.Add(this.lbHTTP, 0, 4);
            this.tlPanel.Controls.Add(this.lbFTP, 1, 4);
            this.tlPanel.Controls.Add(this.labelURL2, 0, 5);
            this.tlPanel.Controls.Add(this.labelURL3, 1, 5);
            this.tlPanel.Controls.Add(this.lbCredentialFTP, 0, 6);
            this.tlPanel.Controls.Add(this.btCredential, 0, 7);
            this.tlPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlPanel.Location = new System.Drawing.Point(0, 0);
            this.tlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tlPanel.Name = "tlPanel";
            this.tlPanel.RowCount = 8;
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlPanel.Size = new System.Drawing.Size(250, 237);
            this.tlPanel.TabIndex = 0;
            //
            // lbCOM
            //
            this.lbCOM.AutoSize = true;
            this.tlPanel.SetColumnSpan(this.lbCOM, 2);
            this.lbCOM.Location = new System.Drawing.Point(0, 3);
            this.lbCOM.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbCOM.Name = "lbCOM";
            this.lbCOM.Size = new System.Drawing.Size(41, 19);
            this.lbCOM.TabIndex = 12;
            this.lbCOM.Text = "COM";
            this.lbCOM.UseStyleColors = true;
            //
            // comboBoxCOM1
            //
            this.tlPanel.SetColumnSpan(this.comboBoxCOM1, 2);
            this.comboBoxCOM1.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxCOM1.FormattingEnabled = true;
            this.comboBoxCOM1.ImageItem = false;
            this.comboBoxCOM1.ImageList = null;
            this.comboBoxCOM1.ItemHeight = 23;
            this.comboBoxCOM1.Location = new System.Drawing.Point(0, 28);
            this.comboBoxCOM1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.comboBoxCOM1.Name = "comboBoxCOM1";
            this.comboBoxCOM1.Nullable = false;
            this.comboBoxCOM1.Size = new System.Drawing.Size(250, 29);
            this.comboBoxCOM1.TabIndex = 13;
            this.comboBoxCOM1.UseSelectable = true;
            //
            // lbGateway
            //
            this.lbGateway.AutoSize = true;
            this.tlPanel.SetColumnSpan(this.lbGateway, 2);
            this.lbGateway.Location = new System.Drawing.Point(0, 63);
            this.lbGateway.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbGateway.Name = "lbGateway";
            this.lbGateway.Size = new System.Drawing.Size(58, 19);
            this.lbGateway.TabIndex = 12;
            this.lbGateway.Text = "Gateway";
            this.lbGateway.UseStyleColors = true;
            //
            // labelURL1
            //
            this.labelURL1.AutoSize = true;
            this.labelURL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlPanel.SetColumnSpan(this.labelURL1, 2);
            this.labelURL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelURL1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelURL1.Location = new System.Drawing.Point(0, 88);
            this.labelURL1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelURL1.Name = "labelURL1";
            this.labelURL1.Size = new System.Drawing.Size(250, 29);
            this.labelURL1.TabIndex = 14;
            this.labelURL1.TabStop = true;
            this.labelURL1.Text = "<url>";
            this.labelURL1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelURL1.Type = EvvaRio.Data.eTypeURL_Control.URL;
            //
            // lbHTTP
            //
            this.lbHTTP.AutoSize = true;
            this.lbHTTP.Location = new System.Drawing.Point(0, 123);
            this.lbHTTP.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbHTTP.Name = "lbHTTP";
            this.lbHTTP.Size = new System.Drawing.Size(77, 19);
            this.lbHTTP.TabIndex = 12;
            this.lbHTTP.Text = "Port (HTTP)";
            this.lbHTTP.UseStyleColors = true;
            //
            // lbFTP
            //
            this.lbFTP.AutoSize = true;
            this.lbFTP.Location = new System.Drawing.Point(125, 123);
            this.lbFTP.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbFTP.Name = "lbFTP";
            this.lbFTP.Size = new System.Drawing.Size(68, 19);
            this.lbFTP.TabIndex = 12;
            this.lbFTP.Text = "Port (FTP)";
            this.lbFTP.UseStyleColors = true;
            //
            // labelURL2
            //
            this.labelURL2.AutoSize = true;
            this.labelURL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelURL2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelURL2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelURL2.Location = new System.Drawing.Point(0, 148);
            this.labelURL2.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.labelURL2.Name = "labelURL2";
            this.labelURL2.Size = new System.Drawing.Size(124, 29);
            this.labelURL2.TabIndex = 14;
            this.labelURL2.TabStop = true;
            this.labelURL2.Text = "<port>";
            this.labelURL2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelURL2.Type = EvvaRio.Data.eTypeURL_Control.HTTP_PORT;
            //
            // labelURL3
            //
            this.labelURL3.AutoSize = true;
            this.labelURL3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelURL3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelURL3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelURL3.Location = new System.Drawing.Point(126, 148);
            this.labelURL3.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.labelURL3.Name = "labelURL3";
            this.labelURL3.Size = new System.Drawing.Size(124, 29);
            this.labelURL3.TabIndex = 14;
            this.labelURL3.TabStop = true;
            this.labelURL3.Text = "<port>";
            this.labelURL3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelURL3.Type = EvvaRio.Data.eTypeURL_Control.FTP_PORT;
            //
            // lbCredentialFTP
            //
            this.lbCredentialFTP.AutoSize = true;
            this.tlPanel.SetColumnSpan(this.lbCredentialFTP, 2);
            this.lbCredentialFTP.Location = new System.Drawing.Point(0, 183);
            this.lbCredentialFTP.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbCredentialFTP.Name = "lbCredentialFTP";
            this.lbCredentialFTP.Size = new System.Drawing.Size(95, 19);
            this.lbCredentialFTP.TabIndex = 12;
            this.lbCredentialFTP.Text = "Credential FTP";
            this.lbCredentialFTP.UseStyleColors = true;
            //
            // btCredential
            //
            this.btCredential.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btCredential.BackgroundImageInverted = false;
            this.btCredential.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCredential.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCredential.BackgroundImageZoom = 100;
            this.tlPanel.SetColumnSpan(this.btCredential, 2);
            this.btCredential.Dock = System.Windows.Forms.DockStyle.Top;
            this.btCredential.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btCredential.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btCredential.Location = new System.Drawing.Point(0, 208);
            this.btCredential.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btCredential.Name = "btCredential";
            this.btCredential.Size = new System.Drawing.Size(250, 26);
            this.btCredential.TabIndex = 15;
            this.btCredential.Text = "...";
            this.btCredential.UseSelectable = true;
            this.btCredential.Click += new System.EventHandler(this.btCredential_Click);
            //
            // SettingsCommControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlPanel);
            this.MinimumSize = new System.Drawing.Size(250, 237);
            this.Name = "SettingsCommControl";
            this.Size = new System.Drawing.Size(250, 237);
            this.tlPanel.ResumeLayout(false);
            this.tlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel tlPanel;
        private MetroFramework.Controls.MetroLabel lbCOM;
        private EvvaRio.CustomControls.ComboBoxCOM comboBoxCOM1;
        private MetroFramework.Controls.MetroLabel lbGateway;
        private EvvaRio.Controls.URLControl labelURL1;
        private MetroFramework.Controls.MetroLabel lbHTTP;
        private MetroFramework.Controls.MetroLabel lbFTP;
        private EvvaRio.Controls.URLControl labelURL2;
        private EvvaRio.Controls.URLControl labelURL3;
        private MetroFramework.Controls.MetroLabel lbCredentialFTP;
        private MetroFramework.Controls.MetroButton btCredential;
    }
}
