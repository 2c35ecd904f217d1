namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverHighInputAnalogCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableTime = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.cbVariable = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableTimer = new MetroFramework.Controls.MetroLabel();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbEmergency = new MetroFramework.Controls.MetroLabel();
            this.lbShift = new MetroFramework.Controls.MetroLabel();
            this.ckEmergency = new MetroFramework.Controls.MetroCheckBox();
            this.lbFlagInterpolation = new MetroFramework.Controls.MetroLabel();
            this.gridPointList = new EvvaRio.CustomControls.GridBaseDataListEdit();
            this.lbPointList = new MetroFramework.Controls.MetroLabel();
            this.nbShift = new EvvaRio.CustomControls.ControlValue();
            this.ckFlagInterpolation = new MetroFramework.Controls.MetroCheckBox();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPointList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbShift)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.cbVariableTime, 1, 1);
            this.tlpMain.Controls.Add(this.cbVariable, 1, 0);
            this.tlpMain.Controls.Add(this.lbVariableTimer, 0, 1);
            this.tlpMain.Controls.Add(this.lbVariable, 0, 0);
            this.tlpMain.Controls.Add(this.lbEmergency, 0, 2);
            this.tlpMain.Controls.Add(this.lbShift, 0, 4);
            this.tlpMain.Controls.Add(this.ckEmergency, 1, 2);
            this.tlpMain.Controls.Add(this.lbFlagInterpolation, 0, 3);
            this.tlpMain.Controls.Add(this.gridPointList, 1, 5);
            this.tlpMain.Controls.Add(this.lbPointList, 0, 5);
            this.tlpMain.Controls.Add(this.nbShift, 1, 4);
            this.tlpMain.Controls.Add(this.ckFlagInterpolation, 1, 3);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(340, 199);
            this.tlpMain.TabIndex = 13;
            // 
            // cbVariableTime
            // 
            this.cbVariableTime.AutoSize = true;
            this.cbVariableTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableTime.Editable = true;
            this.cbVariableTime.FormattingEnabled = true;
            this.cbVariableTime.ImageItem = false;
            this.cbVariableTime.ImageList = null;
            this.cbVariableTime.ItemHeight = 23;
            this.cbVariableTime.Location = new System.Drawing.Point(117, 38);
            this.cbVariableTime.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableTime.Module = null;
            this.cbVariableTime.Name = "cbVariableTime";
            this.cbVariableTime.NoModule = false;
            this.cbVariableTime.Nullable = true;
            this.cbVariableTime.PromptText = "";
            this.cbVariableTime.SelectedIndex = -1;
            this.cbVariableTime.SelectedItem = null;
            this.cbVariableTime.Size = new System.Drawing.Size(220, 29);
            this.cbVariableTime.TabIndex = 1;
            this.cbVariableTime.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableTime.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableTime.UseSelectable = true;
            this.cbVariableTime.WithEmptyItem = true;
            this.cbVariableTime.SelectionChangeCommitted += new System.EventHandler(this.cbVariableTime_SelectedIndexChanged);
            // 
            // cbVariable
            // 
            this.cbVariable.AutoSize = true;
            this.cbVariable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariable.Editable = true;
            this.cbVariable.FormattingEnabled = true;
            this.cbVariable.ImageItem = false;
            this.cbVariable.ImageList = null;
            this.cbVariable.ItemHeight = 23;
            this.cbVariable.Location = new System.Drawing.Point(117, 3);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Module = null;
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.NoModule = false;
            this.cbVariable.Nullable = true;
            this.cbVariable.PromptText = "";
            this.cbVariable.SelectedIndex = -1;
            this.cbVariable.SelectedItem = null;
            this.cbVariable.Size = new System.Drawing.Size(220, 29);
            this.cbVariable.TabIndex = 0;
            this.cbVariable.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = false;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // lbVariableTimer
            // 
            this.lbVariableTimer.AutoSize = true;
            this.lbVariableTimer.Location = new System.Drawing.Point(3, 38);
            this.lbVariableTimer.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableTimer.Name = "lbVariableTimer";
            this.lbVariableTimer.Size = new System.Drawing.Size(95, 19);
            this.lbVariableTimer.TabIndex = 10;
            this.lbVariableTimer.Text = "Variable Timer";
            this.lbVariableTimer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.Location = new System.Drawing.Point(3, 3);
            this.lbVariable.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(57, 19);
            this.lbVariable.TabIndex = 10;
            this.lbVariable.Text = "Variable";
            this.lbVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEmergency
            // 
            this.lbEmergency.AutoSize = true;
            this.lbEmergency.Location = new System.Drawing.Point(3, 70);
            this.lbEmergency.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbEmergency.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbEmergency.Name = "lbEmergency";
            this.lbEmergency.Size = new System.Drawing.Size(74, 26);
            this.lbEmergency.TabIndex = 11;
            this.lbEmergency.Text = "Emergency";
            this.lbEmergency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbShift
            // 
            this.lbShift.AutoSize = true;
            this.lbShift.Location = new System.Drawing.Point(3, 130);
            this.lbShift.Name = "lbShift";
            this.lbShift.Size = new System.Drawing.Size(34, 19);
            this.lbShift.TabIndex = 11;
            this.lbShift.Text = "Shift";
            this.lbShift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckEmergency
            // 
            this.ckEmergency.Location = new System.Drawing.Point(117, 73);
            this.ckEmergency.Name = "ckEmergency";
            this.ckEmergency.Size = new System.Drawing.Size(104, 24);
            this.ckEmergency.TabIndex = 2;
            this.ckEmergency.UseSelectable = true;
            this.ckEmergency.CheckedChanged += new System.EventHandler(this.ckEmergency_CheckedChanged);
            // 
            // lbFlagInterpolation
            // 
            this.lbFlagInterpolation.AutoSize = true;
            this.lbFlagInterpolation.Location = new System.Drawing.Point(3, 100);
            this.lbFlagInterpolation.Name = "lbFlagInterpolation";
            this.lbFlagInterpolation.Size = new System.Drawing.Size(108, 19);
            this.lbFlagInterpolation.TabIndex = 11;
            this.lbFlagInterpolation.Text = "FlagInterpolation";
            this.lbFlagInterpolation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridPointList
            // 
            this.gridPointList.AutoSize = true;
            this.gridPointList.AutoSizeHeight = true;
            this.gridPointList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridPointList.Editable = true;
            this.gridPointList.Location = new System.Drawing.Point(117, 167);
            this.gridPointList.Module = null;
            this.gridPointList.Name = "gridPointList";
            this.gridPointList.Selectable = false;
            this.gridPointList.Size = new System.Drawing.Size(214, 29);
            this.gridPointList.TabIndex = 12;
            this.gridPointList.UseSelectable = true;
            this.gridPointList.Warning = false;
            this.gridPointList.Editing += new System.EventHandler(this.gridPointList_Editing);
            // 
            // lbPointList
            // 
            this.lbPointList.AutoSize = true;
            this.lbPointList.Location = new System.Drawing.Point(3, 164);
            this.lbPointList.Name = "lbPointList";
            this.lbPointList.Size = new System.Drawing.Size(61, 19);
            this.lbPointList.TabIndex = 11;
            this.lbPointList.Text = "Point List";
            this.lbPointList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbShift
            // 
            this.nbShift.AutoSize = true;
            this.nbShift.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbShift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbShift.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbShift.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbShift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbShift.Location = new System.Drawing.Point(117, 134);
            this.nbShift.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbShift.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbShift.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbShift.Name = "nbShift";
            this.nbShift.Size = new System.Drawing.Size(72, 26);
            this.nbShift.TabIndex = 5;
            this.nbShift.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbShift.Unit = "";
            this.nbShift.UseSelectable = true;
            this.nbShift.ValueChangedTimer += new System.EventHandler(this.nbShift_ValueLeave);
            // 
            // ckFlagInterpolation
            // 
            this.ckFlagInterpolation.Location = new System.Drawing.Point(117, 103);
            this.ckFlagInterpolation.Name = "ckFlagInterpolation";
            this.ckFlagInterpolation.Size = new System.Drawing.Size(45, 24);
            this.ckFlagInterpolation.TabIndex = 2;
            this.ckFlagInterpolation.UseSelectable = true;
            this.ckFlagInterpolation.CheckedChanged += new System.EventHandler(this.ckFlagInterpolation_CheckedChanged);
            // 
            // DriverHighInputAnalogCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "DriverHighInputAnalogCtrl";
            this.Size = new System.Drawing.Size(340, 199);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPointList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbShift)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableTime;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariable;
        private MetroFramework.Controls.MetroLabel lbVariableTimer;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroLabel lbEmergency;
        private MetroFramework.Controls.MetroCheckBox ckEmergency;
        private MetroFramework.Controls.MetroLabel lbFlagInterpolation;
        private EvvaRio.CustomControls.GridBaseDataListEdit gridPointList;
        private MetroFramework.Controls.MetroLabel lbPointList;
        private MetroFramework.Controls.MetroLabel lbShift;
        private EvvaRio.CustomControls.ControlValue nbShift;
        private MetroFramework.Controls.MetroCheckBox ckFlagInterpolation;
    }
}
