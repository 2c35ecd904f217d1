namespace EvvaRio.Panels
{
  partial class PanelDriverPatternLed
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
      this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
      this.tlpBottom = new System.Windows.Forms.DBLayoutPanel();
      this.lbVariableValueLoad = new MetroFramework.Controls.MetroLabel();
      this.ckV = new MetroFramework.Controls.MetroCheckBox();
      this.nbDelayTime = new EvvaRio.CustomControls.ControlValue();
      this.lbDelayTime = new MetroFramework.Controls.MetroLabel();
      this.nbTime = new EvvaRio.CustomControls.ControlValue();
      this.lbTime = new MetroFramework.Controls.MetroLabel();
      this.lbPatternOnOff = new MetroFramework.Controls.MetroLabel();
      this.cbPatternLedOnOff = new EvvaRio.CustomControls.ComboBoxPatternLedOnOff();
      this.lbStatus = new MetroFramework.Controls.MetroLabel();
      this.lbBreak = new MetroFramework.Controls.MetroLabel();
      this.ckStatus = new MetroFramework.Controls.MetroCheckBox();
      this.ckBreak = new MetroFramework.Controls.MetroCheckBox();
      this.tlpTop = new System.Windows.Forms.DBLayoutPanel();
      this.lbDescription = new MetroFramework.Controls.MetroLabel();
      this.txtDesc = new MetroFramework.Controls.MetroTextBox();
      this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
      this.gbInfo.SuspendLayout();
      this.tlpBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nbTime)).BeginInit();
      this.tlpTop.SuspendLayout();
      this.tlpMain.SuspendLayout();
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
      this.gbInfo.Size = new System.Drawing.Size(355, 278);
      this.gbInfo.TabIndex = 1;
      this.gbInfo.TabStop = false;
      this.gbInfo.Text = "Info";
      this.gbInfo.UseStyleColors = true;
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
      this.tlpBottom.Controls.Add(this.nbDelayTime, 1, 5);
      this.tlpBottom.Controls.Add(this.lbDelayTime, 0, 5);
      this.tlpBottom.Controls.Add(this.nbTime, 1, 1);
      this.tlpBottom.Controls.Add(this.lbTime, 0, 1);
      this.tlpBottom.Controls.Add(this.lbPatternOnOff, 0, 4);
      this.tlpBottom.Controls.Add(this.cbPatternLedOnOff, 1, 4);
      this.tlpBottom.Controls.Add(this.lbStatus, 0, 3);
      this.tlpBottom.Controls.Add(this.lbBreak, 0, 2);
      this.tlpBottom.Controls.Add(this.ckStatus, 1, 3);
      this.tlpBottom.Controls.Add(this.ckBreak, 1, 2);
      this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Top;
      this.tlpBottom.Location = new System.Drawing.Point(0, 49);
      this.tlpBottom.Margin = new System.Windows.Forms.Padding(0);
      this.tlpBottom.Name = "tlpBottom";
      this.tlpBottom.RowCount = 6;
      this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpBottom.Size = new System.Drawing.Size(349, 193);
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
      this.ckV.Size = new System.Drawing.Size(19, 24);
      this.ckV.TabIndex = 14;
      this.ckV.UseSelectable = true;
      this.ckV.CheckedChanged += new System.EventHandler(this.ckV_CheckedChanged);
      // 
      // nbDelayTime
      // 
      this.nbDelayTime.AutoSize = true;
      this.nbDelayTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.nbDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.nbDelayTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.nbDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.nbDelayTime.Location = new System.Drawing.Point(130, 163);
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
      // lbDelayTime
      // 
      this.lbDelayTime.AutoSize = true;
      this.lbDelayTime.FontSizeCustom = 0F;
      this.lbDelayTime.Location = new System.Drawing.Point(3, 159);
      this.lbDelayTime.Name = "lbDelayTime";
      this.lbDelayTime.Size = new System.Drawing.Size(74, 19);
      this.lbDelayTime.TabIndex = 13;
      this.lbDelayTime.Text = "Delay Time";
      this.lbDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // nbTime
      // 
      this.nbTime.AutoSize = true;
      this.nbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.nbTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.nbTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.nbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.nbTime.Location = new System.Drawing.Point(130, 34);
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
      // lbTime
      // 
      this.lbTime.AutoSize = true;
      this.lbTime.FontSizeCustom = 0F;
      this.lbTime.Location = new System.Drawing.Point(3, 30);
      this.lbTime.Name = "lbTime";
      this.lbTime.Size = new System.Drawing.Size(38, 19);
      this.lbTime.TabIndex = 13;
      this.lbTime.Text = "Time";
      this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbPatternOnOff
      // 
      this.lbPatternOnOff.AutoSize = true;
      this.lbPatternOnOff.FontSizeCustom = 0F;
      this.lbPatternOnOff.Location = new System.Drawing.Point(3, 124);
      this.lbPatternOnOff.Name = "lbPatternOnOff";
      this.lbPatternOnOff.Size = new System.Drawing.Size(97, 19);
      this.lbPatternOnOff.TabIndex = 13;
      this.lbPatternOnOff.Text = "Pattern On/Off";
      this.lbPatternOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cbPatternLedOnOff
      // 
      this.cbPatternLedOnOff.AutoSize = true;
      this.cbPatternLedOnOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.cbPatternLedOnOff.Editable = true;
      this.cbPatternLedOnOff.FormattingEnabled = true;
      this.cbPatternLedOnOff.ImageItem = false;
      this.cbPatternLedOnOff.ImageList = null;
      this.cbPatternLedOnOff.ItemHeight = 23;
      this.cbPatternLedOnOff.Location = new System.Drawing.Point(130, 127);
      this.cbPatternLedOnOff.MinimumSize = new System.Drawing.Size(220, 25);
      this.cbPatternLedOnOff.Module = null;
      this.cbPatternLedOnOff.Name = "cbPatternLedOnOff";
      this.cbPatternLedOnOff.NoModule = false;
      this.cbPatternLedOnOff.Nullable = true;
      this.cbPatternLedOnOff.PromptText = "";
      this.cbPatternLedOnOff.SelectedIndex = -1;
      this.cbPatternLedOnOff.SelectedItem = null;
      this.cbPatternLedOnOff.Size = new System.Drawing.Size(214, 29);
      this.cbPatternLedOnOff.TabIndex = 16;
      this.cbPatternLedOnOff.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
      this.cbPatternLedOnOff.UseSelectable = true;
      this.cbPatternLedOnOff.WithEmptyItem = false;
      this.cbPatternLedOnOff.SelectionChangeCommitted += new System.EventHandler(this.cbPatternLedOnOff_SelectionChangeCommitted);
      // 
      // lbStatus
      // 
      this.lbStatus.AutoSize = true;
      this.lbStatus.FontSizeCustom = 0F;
      this.lbStatus.Location = new System.Drawing.Point(3, 94);
      this.lbStatus.Name = "lbStatus";
      this.lbStatus.Size = new System.Drawing.Size(43, 19);
      this.lbStatus.TabIndex = 13;
      this.lbStatus.Text = "Status";
      this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbStatus.Visible = false;
      // 
      // lbBreak
      // 
      this.lbBreak.AutoSize = true;
      this.lbBreak.FontSizeCustom = 0F;
      this.lbBreak.Location = new System.Drawing.Point(3, 64);
      this.lbBreak.Name = "lbBreak";
      this.lbBreak.Size = new System.Drawing.Size(42, 19);
      this.lbBreak.TabIndex = 13;
      this.lbBreak.Text = "Break";
      this.lbBreak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ckStatus
      // 
      this.ckStatus.AutoEllipsis = true;
      this.ckStatus.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
      this.ckStatus.Location = new System.Drawing.Point(130, 97);
      this.ckStatus.Name = "ckStatus";
      this.ckStatus.Size = new System.Drawing.Size(19, 24);
      this.ckStatus.TabIndex = 14;
      this.ckStatus.UseSelectable = true;
      this.ckStatus.Visible = false;
      this.ckStatus.CheckedChanged += new System.EventHandler(this.ckStatus_CheckedChanged);
      // 
      // ckBreak
      // 
      this.ckBreak.AutoEllipsis = true;
      this.ckBreak.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
      this.ckBreak.Location = new System.Drawing.Point(130, 67);
      this.ckBreak.Name = "ckBreak";
      this.ckBreak.Size = new System.Drawing.Size(19, 24);
      this.ckBreak.TabIndex = 14;
      this.ckBreak.UseSelectable = true;
      this.ckBreak.CheckedChanged += new System.EventHandler(this.ckBreak_CheckedChanged);
      // 
      // tlpTop
      // 
      this.tlpTop.ColumnCount = 1;
      this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpTop.Controls.Add(this.lbDescription, 0, 0);
      this.tlpTop.Controls.Add(this.txtDesc, 0, 1);
      this.tlpTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.tlpTop.Location = new System.Drawing.Point(0, 0);
      this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
      this.tlpTop.Name = "tlpTop";
      this.tlpTop.RowCount = 2;
      this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpTop.Size = new System.Drawing.Size(349, 49);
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
      this.txtDesc.Size = new System.Drawing.Size(343, 24);
      this.txtDesc.TabIndex = 0;
      this.txtDesc.UseSelectable = true;
      this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
      // 
      // tlpMain
      // 
      this.tlpMain.AutoSize = true;
      this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tlpMain.ColumnCount = 1;
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpMain.Controls.Add(this.tlpBottom, 0, 0);
      this.tlpMain.Controls.Add(this.tlpTop, 0, 0);
      this.tlpMain.Location = new System.Drawing.Point(3, 20);
      this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
      this.tlpMain.Name = "tlpMain";
      this.tlpMain.RowCount = 2;
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpMain.Size = new System.Drawing.Size(349, 242);
      this.tlpMain.TabIndex = 4;
      // 
      // PanelDriverPatternLed
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.gbInfo);
      this.Name = "PanelDriverPatternLed";
      this.Size = new System.Drawing.Size(355, 278);
      this.gbInfo.ResumeLayout(false);
      this.gbInfo.PerformLayout();
      this.tlpBottom.ResumeLayout(false);
      this.tlpBottom.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nbDelayTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nbTime)).EndInit();
      this.tlpTop.ResumeLayout(false);
      this.tlpTop.PerformLayout();
      this.tlpMain.ResumeLayout(false);
      this.tlpMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private MetroFramework.Controls.MetroGroupBox gbInfo;
    private System.Windows.Forms.DBLayoutPanel tlpBottom;
    private MetroFramework.Controls.MetroLabel lbVariableValueLoad;
    private MetroFramework.Controls.MetroCheckBox ckV;
    private CustomControls.ControlValue nbDelayTime;
    private MetroFramework.Controls.MetroLabel lbDelayTime;
    private CustomControls.ControlValue nbTime;
    private MetroFramework.Controls.MetroLabel lbTime;
    private MetroFramework.Controls.MetroLabel lbPatternOnOff;
    private CustomControls.ComboBoxPatternLedOnOff cbPatternLedOnOff;
    private MetroFramework.Controls.MetroLabel lbStatus;
    private MetroFramework.Controls.MetroLabel lbBreak;
    private MetroFramework.Controls.MetroCheckBox ckStatus;
    private MetroFramework.Controls.MetroCheckBox ckBreak;
    private System.Windows.Forms.DBLayoutPanel tlpTop;
    private MetroFramework.Controls.MetroLabel lbDescription;
    private MetroFramework.Controls.MetroTextBox txtDesc;
    private System.Windows.Forms.DBLayoutPanel tlpMain;
  }
}
