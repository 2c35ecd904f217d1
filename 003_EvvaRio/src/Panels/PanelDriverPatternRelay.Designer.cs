namespace EvvaRio.Panels
{
    partial class PanelDriverPatternRelay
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

        private void InitializeComponent()
        {
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.tlpBottom = new System.Windows.Forms.DBLayoutPanel();
            this.lbVariableValueLoad = new MetroFramework.Controls.MetroLabel();
            this.ckV = new MetroFramework.Controls.MetroCheckBox();
            this.lbDelayTime = new MetroFramework.Controls.MetroLabel();
            this.lbToggle = new MetroFramework.Controls.MetroLabel();
            this.nbDelayTime = new EvvaRio.CustomControls.ControlValue();
            this.ckToggle = new MetroFramework.Controls.MetroCheckBox();
            this.lbTime = new MetroFramework.Controls.MetroLabel();
            this.nbTime = new EvvaRio.CustomControls.ControlValue();
            this.tlpTop = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.gbInfo.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).BeginInit();
            this.tlpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInfo
            // 
            this.gbInfo.AutoSize = true;
            this.gbInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbInfo.Controls.Add(this.tlpMain);
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Margin = new System.Windows.Forms.Padding(0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(256, 213);
            this.gbInfo.TabIndex = 1;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.tlpBottom, 0, 1);
            this.tlpMain.Controls.Add(this.tlpTop, 0, 0);
            this.tlpMain.Location = new System.Drawing.Point(3, 20);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(250, 177);
            this.tlpMain.TabIndex = 4;
            // 
            // tlpBottom
            // 
            this.tlpBottom.AutoSize = true;
            this.tlpBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBottom.ColumnCount = 2;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottom.Controls.Add(this.lbVariableValueLoad, 0, 0);
            this.tlpBottom.Controls.Add(this.ckV, 1, 0);
            this.tlpBottom.Controls.Add(this.lbDelayTime, 0, 2);
            this.tlpBottom.Controls.Add(this.lbToggle, 0, 1);
            this.tlpBottom.Controls.Add(this.nbDelayTime, 1, 2);
            this.tlpBottom.Controls.Add(this.ckToggle, 1, 1);
            this.tlpBottom.Controls.Add(this.lbTime, 0, 3);
            this.tlpBottom.Controls.Add(this.nbTime, 1, 3);
            this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpBottom.Location = new System.Drawing.Point(0, 49);
            this.tlpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 4;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottom.Size = new System.Drawing.Size(250, 128);
            this.tlpBottom.TabIndex = 3;
            // 
            // lbVariableValueLoad
            // 
            this.lbVariableValueLoad.AutoSize = true;
            this.lbVariableValueLoad.FontSizeCustom = 0F;
            this.lbVariableValueLoad.Location = new System.Drawing.Point(3, 0);
            this.lbVariableValueLoad.Name = "lbVariableValueLoad";
            this.lbVariableValueLoad.Size = new System.Drawing.Size(121, 19);
            this.lbVariableValueLoad.TabIndex = 0;
            this.lbVariableValueLoad.Text = "Variable value load";
            // 
            // ckV
            // 
            this.ckV.AutoEllipsis = true;
            this.ckV.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckV.Location = new System.Drawing.Point(130, 3);
            this.ckV.Name = "ckV";
            this.ckV.Size = new System.Drawing.Size(70, 24);
            this.ckV.TabIndex = 14;
            this.ckV.UseSelectable = true;
            this.ckV.CheckedChanged += new System.EventHandler(this.ckV_CheckedChanged);
            // 
            // lbDelayTime
            // 
            this.lbDelayTime.AutoSize = true;
            this.lbDelayTime.FontSizeCustom = 0F;
            this.lbDelayTime.Location = new System.Drawing.Point(3, 60);
            this.lbDelayTime.Name = "lbDelayTime";
            this.lbDelayTime.Size = new System.Drawing.Size(74, 19);
            this.lbDelayTime.TabIndex = 13;
            this.lbDelayTime.Text = "Delay Time";
            this.lbDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbToggle
            // 
            this.lbToggle.AutoSize = true;
            this.lbToggle.FontSizeCustom = 0F;
            this.lbToggle.Location = new System.Drawing.Point(3, 30);
            this.lbToggle.Name = "lbToggle";
            this.lbToggle.Size = new System.Drawing.Size(50, 19);
            this.lbToggle.TabIndex = 13;
            this.lbToggle.Text = "Toggle";
            this.lbToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbDelayTime
            // 
            this.nbDelayTime.AutoSize = true;
            this.nbDelayTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDelayTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDelayTime.Location = new System.Drawing.Point(130, 64);
            this.nbDelayTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbDelayTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDelayTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDelayTime.Name = "nbDelayTime";
            this.nbDelayTime.Size = new System.Drawing.Size(111, 26);
            this.nbDelayTime.TabIndex = 15;
            this.nbDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDelayTime.Unit = "x10ms";
            this.nbDelayTime.UseSelectable = true;
            this.nbDelayTime.ValueChanged += new System.EventHandler(this.nbDelayTime_ValueChanged);
            // 
            // ckToggle
            // 
            this.ckToggle.AutoEllipsis = true;
            this.ckToggle.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.ckToggle.Location = new System.Drawing.Point(130, 33);
            this.ckToggle.Name = "ckToggle";
            this.ckToggle.Size = new System.Drawing.Size(70, 24);
            this.ckToggle.TabIndex = 14;
            this.ckToggle.UseSelectable = true;
            this.ckToggle.CheckedChanged += new System.EventHandler(this.ckToggle_CheckedChanged);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.FontSizeCustom = 0F;
            this.lbTime.Location = new System.Drawing.Point(3, 94);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(38, 19);
            this.lbTime.TabIndex = 13;
            this.lbTime.Text = "Time";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTime
            // 
            this.nbTime.AutoSize = true;
            this.nbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTime.Location = new System.Drawing.Point(130, 98);
            this.nbTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTime.Name = "nbTime";
            this.nbTime.Size = new System.Drawing.Size(117, 26);
            this.nbTime.TabIndex = 15;
            this.nbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTime.Unit = "x100ms";
            this.nbTime.UseSelectable = true;
            this.nbTime.ValueChanged += new System.EventHandler(this.nbTime_ValueChanged);
            // 
            // tlpTop
            // 
            this.tlpTop.AutoSize = true;
            this.tlpTop.ColumnCount = 1;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Controls.Add(this.lbDescription, 0, 0);
            this.tlpTop.Controls.Add(this.txtDesc, 0, 1);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 2;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTop.Size = new System.Drawing.Size(250, 49);
            this.tlpTop.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(244, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // PanelDriverPatternRelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbInfo);
            this.Name = "PanelDriverPatternRelay";
            this.Size = new System.Drawing.Size(256, 213);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpBottom.ResumeLayout(false);
            this.tlpBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).EndInit();
            this.tlpTop.ResumeLayout(false);
            this.tlpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private System.Windows.Forms.DBLayoutPanel tlpBottom;
        private MetroFramework.Controls.MetroLabel lbVariableValueLoad;
        private MetroFramework.Controls.MetroCheckBox ckV;
        private MetroFramework.Controls.MetroLabel lbDelayTime;
        private MetroFramework.Controls.MetroLabel lbToggle;
        private EvvaRio.CustomControls.ControlValue nbDelayTime;
        private MetroFramework.Controls.MetroCheckBox ckToggle;
        private MetroFramework.Controls.MetroLabel lbTime;
        private EvvaRio.CustomControls.ControlValue nbTime;
        private System.Windows.Forms.DBLayoutPanel tlpTop;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
    }
}
