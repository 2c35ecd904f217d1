namespace EvvaRio.CustomControls.Panel
{
    partial class SubItemLightOnOff
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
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
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbStatus = new MetroFramework.Controls.MetroLabel();
            this.ctrlStatus = new GooglePolymer.Controls.Toogle();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lbStatus, 0, 0);
            this.tlpMain.Controls.Add(this.ctrlStatus, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.Size = new System.Drawing.Size(150, 20);
            this.tlpMain.TabIndex = 0;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbStatus.Location = new System.Drawing.Point(3, 2);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(38, 15);
            this.lbStatus.TabIndex = 8;
            this.lbStatus.Text = "Status";
            this.lbStatus.UseStyleColors = true;
            // 
            // ctrlStatus
            // 
            this.ctrlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlStatus.Location = new System.Drawing.Point(108, 0);
            this.ctrlStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlStatus.MaximumSize = new System.Drawing.Size(42, 26);
            this.ctrlStatus.MinimumSize = new System.Drawing.Size(42, 26);
            this.ctrlStatus.Name = "ctrlStatus";
            this.ctrlStatus.Size = new System.Drawing.Size(42, 26);
            this.ctrlStatus.TabIndex = 6;
            this.ctrlStatus.CheckedChanged += new System.EventHandler(this.ctrlValue_CheckedChanged);
            // 
            // SubItemLightOnOff
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(150, 26);
            this.Name = "SubItemLightOnOff";
            this.Size = new System.Drawing.Size(150, 26);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.DBLayoutPanel tlpMain;
        private GooglePolymer.Controls.Toogle ctrlStatus;
        private MetroFramework.Controls.MetroLabel lbStatus;

    }
}
