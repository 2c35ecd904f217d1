namespace EvvaRio.Forms.Administrator
{
    partial class FormEditPatternAnalog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroGroupBox gbInfo;

        private MetroFramework.Controls.MetroLabel lbDescription;

        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private CustomControls.ControlValue nbDelayTime;
        private MetroFramework.Controls.MetroLabel lbDelayTime;
        private MetroFramework.Controls.MetroLabel lbBlockP;
        private MetroFramework.Controls.MetroLabel lbPattern;
        private MetroFramework.Controls.MetroLabel lbTime;
        private CustomControls.ControlValue nbTime;
        private CustomControls.ComboBoxPatternLed cbPatternLed;
        private CustomControls.ControlValue nbBlockP;
        private CustomControls.ComboBoxBase cbTypePatten;
        private MetroFramework.Controls.MetroLabel lbType;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbDelayTime = new EvvaRio.CustomControls.ControlValue();
            this.lbDelayTime = new MetroFramework.Controls.MetroLabel();
            this.lbTime = new MetroFramework.Controls.MetroLabel();
            this.nbTime = new EvvaRio.CustomControls.ControlValue();
            this.lbPattern = new MetroFramework.Controls.MetroLabel();
            this.lbBlockP = new MetroFramework.Controls.MetroLabel();
            this.cbPatternLed = new EvvaRio.CustomControls.ComboBoxPatternLed();
            this.nbBlockP = new EvvaRio.CustomControls.ControlValue();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.cbTypePatten = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbType = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlockP)).BeginInit();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(495, 294);
            this.splitContainer_main.SplitterDistance = 164;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(327, 263);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(327, 263);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1Collapsed
            // 
            this.scMain.Panel1Collapsed = true;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(321, 240);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.Controls.Add(this.nbDelayTime, 1, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.lbDelayTime, 0, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTime, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.nbTime, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbPattern, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.lbBlockP, 0, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.cbPatternLed, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.nbBlockP, 1, 2);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 104);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 5;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(321, 136);
            this.metroDBLayoutPanel2.TabIndex = 3;
            // 
            // nbDelayTime
            // 
            this.nbDelayTime.AutoSize = true;
            this.nbDelayTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDelayTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayTime.ForceRange = false;
            this.nbDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDelayTime.Location = new System.Drawing.Point(94, 107);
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
            this.nbDelayTime.Size = new System.Drawing.Size(109, 26);
            this.nbDelayTime.TabIndex = 15;
            this.nbDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDelayTime.Unit = "x10ms";
            this.nbDelayTime.UseSelectable = true;
            this.nbDelayTime.ValueChanged += new System.EventHandler(this.nbDelayTime_ValueChanged);
            // 
            // lbDelayTime
            // 
            this.lbDelayTime.AutoSize = true;
            this.lbDelayTime.FontSizeCustom = 0F;
            this.lbDelayTime.Location = new System.Drawing.Point(3, 103);
            this.lbDelayTime.Name = "lbDelayTime";
            this.lbDelayTime.Size = new System.Drawing.Size(74, 19);
            this.lbDelayTime.TabIndex = 13;
            this.lbDelayTime.Text = "Delay Time";
            this.lbDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.FontSizeCustom = 0F;
            this.lbTime.Location = new System.Drawing.Point(3, 0);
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
            this.nbTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTime.ForceRange = false;
            this.nbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTime.Location = new System.Drawing.Point(94, 4);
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
            this.nbTime.Size = new System.Drawing.Size(115, 26);
            this.nbTime.TabIndex = 15;
            this.nbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTime.Unit = "x100ms";
            this.nbTime.UseSelectable = true;
            this.nbTime.ValueChanged += new System.EventHandler(this.nbTime_ValueChanged);
            // 
            // lbPattern
            // 
            this.lbPattern.AutoSize = true;
            this.lbPattern.FontSizeCustom = 0F;
            this.lbPattern.Location = new System.Drawing.Point(3, 34);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(50, 19);
            this.lbPattern.TabIndex = 13;
            this.lbPattern.Text = "Pattern";
            this.lbPattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBlockP
            // 
            this.lbBlockP.AutoSize = true;
            this.lbBlockP.FontSizeCustom = 0F;
            this.lbBlockP.Location = new System.Drawing.Point(3, 69);
            this.lbBlockP.Name = "lbBlockP";
            this.lbBlockP.Size = new System.Drawing.Size(85, 19);
            this.lbBlockP.TabIndex = 13;
            this.lbBlockP.Text = "Block Pattern";
            this.lbBlockP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPatternLed
            // 
            this.cbPatternLed.AutoSize = true;
            this.cbPatternLed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbPatternLed.Editable = true;
            this.cbPatternLed.FormattingEnabled = true;
            this.cbPatternLed.ImageItem = false;
            this.cbPatternLed.ImageList = null;
            this.cbPatternLed.ItemHeight = 23;
            this.cbPatternLed.Location = new System.Drawing.Point(94, 37);
            this.cbPatternLed.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbPatternLed.Module = null;
            this.cbPatternLed.Name = "cbPatternLed";
            this.cbPatternLed.NoModule = false;
            this.cbPatternLed.Nullable = true;
            this.cbPatternLed.PromptText = "";
            this.cbPatternLed.SelectedIndex = -1;
            this.cbPatternLed.SelectedItem = null;
            this.cbPatternLed.Size = new System.Drawing.Size(220, 29);
            this.cbPatternLed.TabIndex = 18;
            this.cbPatternLed.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbPatternLed.UseSelectable = true;
            this.cbPatternLed.WithEmptyItem = true;
            this.cbPatternLed.SelectionChangeCommitted += new System.EventHandler(this.cbPatternLed_SelectionChangeCommitted);
            // 
            // nbBlockP
            // 
            this.nbBlockP.AutoSize = true;
            this.nbBlockP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbBlockP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbBlockP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbBlockP.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbBlockP.ForceRange = false;
            this.nbBlockP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbBlockP.Location = new System.Drawing.Point(94, 73);
            this.nbBlockP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbBlockP.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBlockP.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBlockP.Name = "nbBlockP";
            this.nbBlockP.Size = new System.Drawing.Size(72, 26);
            this.nbBlockP.TabIndex = 15;
            this.nbBlockP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbBlockP.Unit = "";
            this.nbBlockP.UseSelectable = true;
            this.nbBlockP.ValueChanged += new System.EventHandler(this.nbBlockP_ValueChanged);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 1;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.cbTypePatten, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbType, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 4;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(321, 104);
            this.metroDBLayoutPanel1.TabIndex = 0;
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
            this.txtDesc.Size = new System.Drawing.Size(315, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // cbTypePatten
            // 
            this.metroDBLayoutPanel1.SetColumnSpan(this.cbTypePatten, 2);
            this.cbTypePatten.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTypePatten.FormattingEnabled = true;
            this.cbTypePatten.ImageItem = false;
            this.cbTypePatten.ImageList = null;
            this.cbTypePatten.ItemHeight = 23;
            this.cbTypePatten.Location = new System.Drawing.Point(3, 72);
            this.cbTypePatten.MinimumSize = new System.Drawing.Size(220, 0);
            this.cbTypePatten.Name = "cbTypePatten";
            this.cbTypePatten.Nullable = false;
            this.cbTypePatten.Size = new System.Drawing.Size(315, 29);
            this.cbTypePatten.TabIndex = 15;
            this.cbTypePatten.UseSelectable = true;
            this.cbTypePatten.SelectionChangeCommitted += new System.EventHandler(this.cbTypePatten_SelectionChangeCommitted);
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.FontSizeCustom = 0F;
            this.lbType.Location = new System.Drawing.Point(3, 49);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(36, 19);
            this.lbType.TabIndex = 13;
            this.lbType.Text = "Type";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormEditPatternAnalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(505, 364);
            this.Name = "FormEditPatternAnalog";
            this.Tag = "Pattern Info";
            this.Text = "Pattern Info";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbBlockP)).EndInit();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
