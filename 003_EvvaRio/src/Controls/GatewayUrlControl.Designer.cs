namespace EvvaRio.Controls
{
    partial class GatewayUrlControl
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpFTPInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lbPrefix = new MetroFramework.Controls.MetroLabel();
            this.txt = new Priletix.Controls.TextBoxIP();
            this.gatewayPortControl1 = new EvvaRio.Controls.GatewayPortControl();
            this.tlpFTPInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFTPInfo
            // 
            this.tlpFTPInfo.AutoSize = true;
            this.tlpFTPInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpFTPInfo.BackColor = System.Drawing.Color.Transparent;
            this.tlpFTPInfo.ColumnCount = 3;
            this.tlpFTPInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFTPInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFTPInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFTPInfo.Controls.Add(this.lbPrefix, 0, 0);
            this.tlpFTPInfo.Controls.Add(this.txt, 1, 0);
            this.tlpFTPInfo.Controls.Add(this.gatewayPortControl1, 2, 0);
            this.tlpFTPInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpFTPInfo.Location = new System.Drawing.Point(0, 0);
            this.tlpFTPInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFTPInfo.Name = "tlpFTPInfo";
            this.tlpFTPInfo.RowCount = 2;
            this.tlpFTPInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpFTPInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFTPInfo.Size = new System.Drawing.Size(310, 32);
            this.tlpFTPInfo.TabIndex = 0;
            // 
            // lbPrefix
            // 
            this.lbPrefix.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbPrefix.AutoSize = true;
            this.lbPrefix.Location = new System.Drawing.Point(0, 6);
            this.lbPrefix.Margin = new System.Windows.Forms.Padding(0);
            this.lbPrefix.Name = "lbPrefix";
            this.lbPrefix.Size = new System.Drawing.Size(18, 19);
            this.lbPrefix.TabIndex = 0;
            this.lbPrefix.Text = "...";
            this.lbPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt.Dock = System.Windows.Forms.DockStyle.Top;
            this.txt.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txt.IP = "";
            this.txt.Location = new System.Drawing.Point(21, 3);
            this.txt.LockBox1 = false;
            this.txt.LockBox2 = false;
            this.txt.LockBox3 = false;
            this.txt.LockBox4 = true;
            this.txt.LockExternalEvent = false;
            this.txt.MinimumSize = new System.Drawing.Size(180, 26);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(186, 26);
            this.txt.TabIndex = 1;
            this.txt.UseSelectable = true;
            // 
            // gatewayPortControl1
            // 
            this.gatewayPortControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gatewayPortControl1.AutoSize = true;
            this.gatewayPortControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gatewayPortControl1.Location = new System.Drawing.Point(210, 3);
            this.gatewayPortControl1.LockExternalEvent = false;
            this.gatewayPortControl1.Margin = new System.Windows.Forms.Padding(0);
            this.gatewayPortControl1.MinimumSize = new System.Drawing.Size(100, 26);
            this.gatewayPortControl1.Name = "gatewayPortControl1";
            this.gatewayPortControl1.PORT = ((long)(21));
            this.gatewayPortControl1.Size = new System.Drawing.Size(100, 26);
            this.gatewayPortControl1.TabIndex = 2;
            this.gatewayPortControl1.Type = EvvaRio.Data.eTypeURL_Control.URL;
            this.gatewayPortControl1.UseSelectable = true;
            // 
            // GatewayUrlControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpFTPInfo);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(310, 0);
            this.Name = "GatewayUrlControl";
            this.Size = new System.Drawing.Size(310, 32);
            this.tlpFTPInfo.ResumeLayout(false);
            this.tlpFTPInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpFTPInfo;
        private MetroFramework.Controls.MetroLabel lbPrefix;
        private Priletix.Controls.TextBoxIP txt;
        private GatewayPortControl gatewayPortControl1;

    }
}
