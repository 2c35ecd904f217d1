namespace EvvaRio.Forms.Wizard.SubPanel
{
    partial class SubPanelShade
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
            this.lpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbTimeDown = new System.Windows.Forms.NumericUpDownEx();
            this.lbTimeUp = new System.Windows.Forms.Label();
            this.nbTimeUp = new System.Windows.Forms.NumericUpDownEx();
            this.lbTimeDown = new System.Windows.Forms.Label();
            this.lpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeUp)).BeginInit();
            this.SuspendLayout();
            // 
            // lpMain
            // 
            this.lpMain.AutoSize = true;
            this.lpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lpMain.BackColor = System.Drawing.Color.Transparent;
            this.lpMain.ColumnCount = 2;
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.lpMain.Controls.Add(this.nbTimeDown, 1, 1);
            this.lpMain.Controls.Add(this.lbTimeUp, 0, 0);
            this.lpMain.Controls.Add(this.nbTimeUp, 1, 0);
            this.lpMain.Controls.Add(this.lbTimeDown, 0, 1);
            this.lpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpMain.Location = new System.Drawing.Point(0, 20);
            this.lpMain.Margin = new System.Windows.Forms.Padding(0);
            this.lpMain.Name = "lpMain";
            this.lpMain.RowCount = 2;
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.Size = new System.Drawing.Size(198, 64);
            this.lpMain.TabIndex = 0;
            // 
            // nbTimeDown
            // 
            this.nbTimeDown.DecimalPlaces = 1;
            this.nbTimeDown.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTimeDown.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeDown.Location = new System.Drawing.Point(102, 35);
            this.nbTimeDown.Name = "nbTimeDown";
            this.nbTimeDown.Size = new System.Drawing.Size(93, 26);
            this.nbTimeDown.TabIndex = 2;
            this.nbTimeDown.Unit = "sec";
            this.nbTimeDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbTimeDown.ValueChanged += new System.EventHandler(this.nbTimeDown_ValueChanged);
            // 
            // lbTimeUp
            // 
            this.lbTimeUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTimeUp.AutoEllipsis = true;
            this.lbTimeUp.AutoSize = true;
            this.lbTimeUp.Location = new System.Drawing.Point(3, 9);
            this.lbTimeUp.Name = "lbTimeUp";
            this.lbTimeUp.Size = new System.Drawing.Size(47, 13);
            this.lbTimeUp.TabIndex = 0;
            this.lbTimeUp.Text = "Time Up";
            // 
            // nbTimeUp
            // 
            this.nbTimeUp.DecimalPlaces = 1;
            this.nbTimeUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTimeUp.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeUp.Location = new System.Drawing.Point(102, 3);
            this.nbTimeUp.Name = "nbTimeUp";
            this.nbTimeUp.Size = new System.Drawing.Size(93, 26);
            this.nbTimeUp.TabIndex = 1;
            this.nbTimeUp.Unit = "sec";
            this.nbTimeUp.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbTimeUp.ValueChanged += new System.EventHandler(this.nbTimeUp_ValueChanged);
            // 
            // lbTimeDown
            // 
            this.lbTimeDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTimeDown.AutoEllipsis = true;
            this.lbTimeDown.AutoSize = true;
            this.lbTimeDown.Location = new System.Drawing.Point(3, 41);
            this.lbTimeDown.Name = "lbTimeDown";
            this.lbTimeDown.Size = new System.Drawing.Size(61, 13);
            this.lbTimeDown.TabIndex = 0;
            this.lbTimeDown.Text = "Time Down";
            // 
            // SubPanelShade
            // 
            this.Controls.Add(this.lpMain);
            this.Name = "SubPanelShade";
            this.Size = new System.Drawing.Size(198, 84);
            this.Controls.SetChildIndex(this.lpMain, 0);
            this.lpMain.ResumeLayout(false);
            this.lpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeUp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel lpMain;
        private System.Windows.Forms.NumericUpDownEx nbTimeUp;
        private System.Windows.Forms.NumericUpDownEx nbTimeDown;
        private System.Windows.Forms.Label lbTimeDown;
        private System.Windows.Forms.Label lbTimeUp;
    }
}
