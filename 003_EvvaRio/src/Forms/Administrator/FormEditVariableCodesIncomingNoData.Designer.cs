namespace EvvaRio.Forms.Administrator
{
    partial class FormEditVariableCodesIncomingNoData
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Libera le risorse in uso.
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

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbDeltaType = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbVariableCodeTimer = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbDelta = new MetroFramework.Controls.MetroLabel();
            this.lbDeltaType = new MetroFramework.Controls.MetroLabel();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbMT = new MetroFramework.Controls.MetroLabel();
            this.cbMT = new EvvaRio.CustomControls.ComboBoxBase();
            this.ckDelta = new MetroFramework.Controls.MetroCheckBox();
            this.lbDeltaValue = new MetroFramework.Controls.MetroLabel();
            this.txtDeltaValue = new EvvaRio.CustomControls.ControlValue();
            this.lbVariableTimer = new MetroFramework.Controls.MetroLabel();
            this.lbVariableEvent = new MetroFramework.Controls.MetroLabel();
            this.cbVariableCodeEvent = new EvvaRio.CustomControls.ComboBoxVariableCode();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeltaValue)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(540, 284);
            this.splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(336, 253);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(336, 253);
            this.gbInfo.TabIndex = 2;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1Collapsed = true;
            this.scMain.Size = new System.Drawing.Size(330, 230);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.cbDeltaType, 1, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCodeTimer, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDelta, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDeltaType, 0, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbMT, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.cbMT, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.ckDelta, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDeltaValue, 0, 8);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDeltaValue, 1, 8);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableTimer, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableEvent, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCodeEvent, 1, 2);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 10;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(330, 230);
            this.metroDBLayoutPanel1.TabIndex = 1;
            // 
            // cbDeltaType
            // 
            this.cbDeltaType.FormattingEnabled = true;
            this.cbDeltaType.ImageItem = false;
            this.cbDeltaType.ImageList = null;
            this.cbDeltaType.ItemHeight = 23;
            this.cbDeltaType.Location = new System.Drawing.Point(102, 164);
            this.cbDeltaType.MinimumSize = new System.Drawing.Size(100, 0);
            this.cbDeltaType.Name = "cbDeltaType";
            this.cbDeltaType.Nullable = false;
            this.cbDeltaType.Size = new System.Drawing.Size(225, 29);
            this.cbDeltaType.TabIndex = 9;
            this.cbDeltaType.UseSelectable = true;
            this.cbDeltaType.SelectionChangeCommitted += new System.EventHandler(this.cbDeltaTime_SelectionChangeCommitted);
            // 
            // cbVariableCodeTimer
            // 
            this.cbVariableCodeTimer.AutoSize = true;
            this.cbVariableCodeTimer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCodeTimer.Editable = true;
            this.cbVariableCodeTimer.FormattingEnabled = true;
            this.cbVariableCodeTimer.ImageItem = false;
            this.cbVariableCodeTimer.ImageList = null;
            this.cbVariableCodeTimer.ItemHeight = 23;
            this.cbVariableCodeTimer.Location = new System.Drawing.Point(102, 108);
            this.cbVariableCodeTimer.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCodeTimer.Module = null;
            this.cbVariableCodeTimer.Name = "cbVariableCodeTimer";
            this.cbVariableCodeTimer.NoModule = false;
            this.cbVariableCodeTimer.Nullable = true;
            this.cbVariableCodeTimer.PromptText = "";
            this.cbVariableCodeTimer.SelectedIndex = -1;
            this.cbVariableCodeTimer.SelectedItem = null;
            this.cbVariableCodeTimer.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCodeTimer.TabIndex = 6;
            this.cbVariableCodeTimer.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableCodeTimer.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCodeTimer.UseSelectable = true;
            this.cbVariableCodeTimer.WithEmptyItem = true;
            this.cbVariableCodeTimer.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCodeTimer_SelectionChangeCommitted);
            // 
            // cbVariableCode
            // 
            this.cbVariableCode.AutoSize = true;
            this.cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCode.Editable = false;
            this.cbVariableCode.FormattingEnabled = true;
            this.cbVariableCode.ImageItem = false;
            this.cbVariableCode.ImageList = null;
            this.cbVariableCode.ItemHeight = 23;
            this.cbVariableCode.Location = new System.Drawing.Point(102, 38);
            this.cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCode.TabIndex = 5;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.External;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbDelta
            // 
            this.lbDelta.AutoSize = true;
            this.lbDelta.FontSizeCustom = 0F;
            this.lbDelta.Location = new System.Drawing.Point(3, 140);
            this.lbDelta.Name = "lbDelta";
            this.lbDelta.Size = new System.Drawing.Size(39, 19);
            this.lbDelta.TabIndex = 0;
            this.lbDelta.Text = "Delta";
            this.lbDelta.WrapToLine = true;
            // 
            // lbDeltaType
            // 
            this.lbDeltaType.AutoSize = true;
            this.lbDeltaType.FontSizeCustom = 0F;
            this.lbDeltaType.Location = new System.Drawing.Point(3, 161);
            this.lbDeltaType.Name = "lbDeltaType";
            this.lbDeltaType.Size = new System.Drawing.Size(70, 19);
            this.lbDeltaType.TabIndex = 0;
            this.lbDeltaType.Text = "Delta Type";
            this.lbDeltaType.WrapToLine = true;
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 35);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(55, 19);
            this.lbVariable.TabIndex = 3;
            this.lbVariable.Text = "Variable";
            // 
            // lbMT
            // 
            this.lbMT.AutoSize = true;
            this.lbMT.FontSizeCustom = 0F;
            this.lbMT.Location = new System.Drawing.Point(3, 0);
            this.lbMT.Name = "lbMT";
            this.lbMT.Size = new System.Drawing.Size(28, 19);
            this.lbMT.TabIndex = 3;
            this.lbMT.Text = "MT";
            // 
            // cbMT
            // 
            this.cbMT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMT.FormattingEnabled = true;
            this.cbMT.ImageItem = false;
            this.cbMT.ImageList = null;
            this.cbMT.ItemHeight = 23;
            this.cbMT.Location = new System.Drawing.Point(102, 3);
            this.cbMT.Name = "cbMT";
            this.cbMT.Nullable = false;
            this.cbMT.Size = new System.Drawing.Size(225, 29);
            this.cbMT.TabIndex = 7;
            this.cbMT.UseSelectable = true;
            this.cbMT.SelectionChangeCommitted += new System.EventHandler(this.cbMT_SelectionChangeCommitted);
            // 
            // ckDelta
            // 
            this.ckDelta.AutoSize = true;
            this.ckDelta.Location = new System.Drawing.Point(102, 143);
            this.ckDelta.Name = "ckDelta";
            this.ckDelta.Size = new System.Drawing.Size(26, 15);
            this.ckDelta.TabIndex = 8;
            this.ckDelta.Text = " ";
            this.ckDelta.UseSelectable = true;
            this.ckDelta.CheckedChanged += new System.EventHandler(this.ckDelta_CheckedChanged);
            // 
            // lbDeltaValue
            // 
            this.lbDeltaValue.AutoSize = true;
            this.lbDeltaValue.FontSizeCustom = 0F;
            this.lbDeltaValue.Location = new System.Drawing.Point(3, 196);
            this.lbDeltaValue.Name = "lbDeltaValue";
            this.lbDeltaValue.Size = new System.Drawing.Size(73, 19);
            this.lbDeltaValue.TabIndex = 0;
            this.lbDeltaValue.Text = "Delta Value";
            this.lbDeltaValue.WrapToLine = true;
            // 
            // txtDeltaValue
            // 
            this.txtDeltaValue.AutoSize = true;
            this.txtDeltaValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtDeltaValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txtDeltaValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDeltaValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtDeltaValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDeltaValue.ForceRange = false;
            this.txtDeltaValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtDeltaValue.Location = new System.Drawing.Point(102, 200);
            this.txtDeltaValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDeltaValue.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDeltaValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDeltaValue.Name = "txtDeltaValue";
            this.txtDeltaValue.Size = new System.Drawing.Size(72, 26);
            this.txtDeltaValue.TabIndex = 4;
            this.txtDeltaValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeltaValue.Unit = "";
            this.txtDeltaValue.UseSelectable = true;
            this.txtDeltaValue.ValueChanged += new System.EventHandler(this.txtDValue_ValueChanged);
            // 
            // lbVariableTimer
            // 
            this.lbVariableTimer.AutoSize = true;
            this.lbVariableTimer.FontSizeCustom = 0F;
            this.lbVariableTimer.Location = new System.Drawing.Point(3, 105);
            this.lbVariableTimer.Name = "lbVariableTimer";
            this.lbVariableTimer.Size = new System.Drawing.Size(93, 19);
            this.lbVariableTimer.TabIndex = 3;
            this.lbVariableTimer.Text = "Variable Timer";
            // 
            // lbVariableEvent
            // 
            this.lbVariableEvent.AutoSize = true;
            this.lbVariableEvent.FontSizeCustom = 0F;
            this.lbVariableEvent.Location = new System.Drawing.Point(3, 70);
            this.lbVariableEvent.Name = "lbVariableEvent";
            this.lbVariableEvent.Size = new System.Drawing.Size(90, 19);
            this.lbVariableEvent.TabIndex = 3;
            this.lbVariableEvent.Text = "Variable Event";
            // 
            // cbVariableCodeEvent
            // 
            this.cbVariableCodeEvent.AutoSize = true;
            this.cbVariableCodeEvent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCodeEvent.Editable = true;
            this.cbVariableCodeEvent.FormattingEnabled = true;
            this.cbVariableCodeEvent.ImageItem = false;
            this.cbVariableCodeEvent.ImageList = null;
            this.cbVariableCodeEvent.ItemHeight = 23;
            this.cbVariableCodeEvent.Location = new System.Drawing.Point(102, 73);
            this.cbVariableCodeEvent.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCodeEvent.Module = null;
            this.cbVariableCodeEvent.Name = "cbVariableCodeEvent";
            this.cbVariableCodeEvent.NoModule = false;
            this.cbVariableCodeEvent.Nullable = true;
            this.cbVariableCodeEvent.PromptText = "";
            this.cbVariableCodeEvent.SelectedIndex = -1;
            this.cbVariableCodeEvent.SelectedItem = null;
            this.cbVariableCodeEvent.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCodeEvent.TabIndex = 6;
            this.cbVariableCodeEvent.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCodeEvent.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCodeEvent.UseSelectable = true;
            this.cbVariableCodeEvent.WithEmptyItem = true;
            this.cbVariableCodeEvent.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCodeEvent_SelectionChangeCommitted);
            // 
            // FormEditVariableCodesIncomingNoData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(550, 354);
            this.Name = "FormEditVariableCodesIncomingNoData";
            this.Tag = "Incoming No Data Variable List";
            this.Text = "Incoming No Data Variable List";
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
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeltaValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private CustomControls.ControlValue txtDeltaValue;
        private MetroFramework.Controls.MetroLabel lbDelta;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private CustomControls.ComboBoxVariableCode cbVariableCode;
        private CustomControls.ComboBoxVariableCode cbVariableCodeTimer;
        private MetroFramework.Controls.MetroLabel lbVariableTimer;
        private MetroFramework.Controls.MetroLabel lbDeltaType;
        private MetroFramework.Controls.MetroLabel lbMT;
        private CustomControls.ComboBoxBase cbMT;
        private CustomControls.ComboBoxBase cbDeltaType;
        private MetroFramework.Controls.MetroCheckBox ckDelta;
        private MetroFramework.Controls.MetroLabel lbDeltaValue;
        private MetroFramework.Controls.MetroLabel lbVariableEvent;
        private CustomControls.ComboBoxVariableCode cbVariableCodeEvent;
    }
}
