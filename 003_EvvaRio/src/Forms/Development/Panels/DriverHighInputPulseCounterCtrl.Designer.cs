namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverHighInputPulseCounterCtrl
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
            metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            cbVariableCodeTimer = new EvvaRio.CustomControls.ComboBoxVariableCode();
            cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            lbVariableTime = new MetroFramework.Controls.MetroLabel();
            lbVariable = new MetroFramework.Controls.MetroLabel();
            nbTimeDefault = new EvvaRio.CustomControls.ControlValue();
            lbTime = new MetroFramework.Controls.MetroLabel();
            lbEmergency = new MetroFramework.Controls.MetroLabel();
            nbTime = new EvvaRio.CustomControls.ControlValue();
            ckEmergency = new MetroFramework.Controls.MetroCheckBox();
            lbTimeDefault = new MetroFramework.Controls.MetroLabel();
            lbTOffMin = new MetroFramework.Controls.MetroLabel();
            nbTOffMin = new EvvaRio.CustomControls.ControlValue();
            nbTOnMin = new EvvaRio.CustomControls.ControlValue();
            lbTOnMin = new MetroFramework.Controls.MetroLabel();
            metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nbTimeDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nbTOffMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nbTOnMin)).BeginInit();
            SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            metroDBLayoutPanel1.AutoSize = true;
            metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            metroDBLayoutPanel1.ColumnCount = 2;
            metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            metroDBLayoutPanel1.Controls.Add(cbVariableCodeTimer, 1, 1);
            metroDBLayoutPanel1.Controls.Add(cbVariableCode, 1, 0);
            metroDBLayoutPanel1.Controls.Add(lbVariableTime, 0, 1);
            metroDBLayoutPanel1.Controls.Add(lbVariable, 0, 0);
            metroDBLayoutPanel1.Controls.Add(nbTimeDefault, 1, 4);
            metroDBLayoutPanel1.Controls.Add(lbTime, 0, 3);
            metroDBLayoutPanel1.Controls.Add(lbEmergency, 0, 2);
            metroDBLayoutPanel1.Controls.Add(nbTime, 1, 3);
            metroDBLayoutPanel1.Controls.Add(ckEmergency, 1, 2);
            metroDBLayoutPanel1.Controls.Add(lbTimeDefault, 0, 4);
            metroDBLayoutPanel1.Controls.Add(lbTOffMin, 0, 5);
            metroDBLayoutPanel1.Controls.Add(nbTOffMin, 1, 5);
            metroDBLayoutPanel1.Controls.Add(nbTOnMin, 1, 6);
            metroDBLayoutPanel1.Controls.Add(lbTOnMin, 0, 6);
            metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            metroDBLayoutPanel1.RowCount = 7;
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            metroDBLayoutPanel1.Size = new System.Drawing.Size(252, 236);
            metroDBLayoutPanel1.TabIndex = 0;
            // 
            // cbVariableCodeTimer
            // 
            cbVariableCodeTimer.AutoSize = true;
            cbVariableCodeTimer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cbVariableCodeTimer.Editable = true;
            cbVariableCodeTimer.FormattingEnabled = true;
            cbVariableCodeTimer.ImageItem = false;
            cbVariableCodeTimer.ImageList = null;
            cbVariableCodeTimer.ItemHeight = 23;
            cbVariableCodeTimer.Location = new System.Drawing.Point(108, 38);
            cbVariableCodeTimer.MinimumSize = new System.Drawing.Size(220, 25);
            cbVariableCodeTimer.Module = null;
            cbVariableCodeTimer.Name = "cbVariableCodeTimer";
            cbVariableCodeTimer.Nullable = true;
            cbVariableCodeTimer.PromptText = "";
            cbVariableCodeTimer.Size = new System.Drawing.Size(170, 29);
            cbVariableCodeTimer.TabIndex = 1;
            cbVariableCodeTimer.UseSelectable = true;
            cbVariableCodeTimer.WithEmptyItem = true;
            cbVariableCodeTimer.SelectionChangeCommitted += cbVariableCodeExtra_SelectionChangeCommitted;
            // 
            // cbVariableCode
            // 
            cbVariableCode.AutoSize = true;
            cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cbVariableCode.Editable = true;
            cbVariableCode.FormattingEnabled = true;
            cbVariableCode.ImageItem = false;
            cbVariableCode.ImageList = null;
            cbVariableCode.ItemHeight = 23;
            cbVariableCode.Location = new System.Drawing.Point(108, 3);
            cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            cbVariableCode.Module = null;
            cbVariableCode.Name = "cbVariableCode";
            cbVariableCode.Nullable = true;
            cbVariableCode.PromptText = "";
            cbVariableCode.SelectedIndex = -1;
            cbVariableCode.SelectedItem = null;
            cbVariableCode.Size = new System.Drawing.Size(170, 29);
            cbVariableCode.TabIndex = 0;
            cbVariableCode.ToolTipMessage = CustomControls.ComboBoxBaseEdit.eImage.Error;
            cbVariableCode.UseSelectable = true;
            cbVariableCode.WithEmptyItem = false;
            cbVariableCode.SelectionChangeCommitted += cbVariableCode_SelectionChangeCommitted;
            // 
            // lbVariableTime
            // 
            lbVariableTime.AutoSize = true;
            lbVariableTime.Location = new System.Drawing.Point(3, 38);
            lbVariableTime.Margin = new System.Windows.Forms.Padding(3);
            lbVariableTime.Name = "lbVariableTime";
            lbVariableTime.Size = new System.Drawing.Size(95, 19);
            lbVariableTime.TabIndex = 10;
            lbVariableTime.Text = "Variable Timer";
            lbVariableTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVariable
            // 
            lbVariable.AutoSize = true;
            lbVariable.Location = new System.Drawing.Point(3, 3);
            lbVariable.Margin = new System.Windows.Forms.Padding(3);
            lbVariable.Name = "lbVariable";
            lbVariable.Size = new System.Drawing.Size(57, 19);
            lbVariable.TabIndex = 10;
            lbVariable.Text = "Variable";
            lbVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTimeDefault
            // 
            nbTimeDefault.AutoSize = true;
            nbTimeDefault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nbTimeDefault.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            nbTimeDefault.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nbTimeDefault.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            nbTimeDefault.Location = new System.Drawing.Point(108, 138);
            nbTimeDefault.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            nbTimeDefault.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTimeDefault.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTimeDefault.Name = "nbTimeDefault";
            nbTimeDefault.Size = new System.Drawing.Size(117, 26);
            nbTimeDefault.TabIndex = 4;
            nbTimeDefault.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            nbTimeDefault.Unit = "x100ms";
            nbTimeDefault.UseSelectable = true;
            nbTimeDefault.ValueLeave += nbTimeDefault_Leave;
            // 
            // lbTime
            // 
            lbTime.AutoSize = true;
            lbTime.Location = new System.Drawing.Point(3, 100);
            lbTime.Name = "lbTime";
            lbTime.Size = new System.Drawing.Size(38, 19);
            lbTime.TabIndex = 11;
            lbTime.Text = "Time";
            lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEmergency
            // 
            lbEmergency.AutoSize = true;
            lbEmergency.Location = new System.Drawing.Point(3, 70);
            lbEmergency.MaximumSize = new System.Drawing.Size(0, 26);
            lbEmergency.MinimumSize = new System.Drawing.Size(0, 26);
            lbEmergency.Name = "lbEmergency";
            lbEmergency.Size = new System.Drawing.Size(74, 26);
            lbEmergency.TabIndex = 11;
            lbEmergency.Text = "Emergency";
            lbEmergency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTime
            // 
            nbTime.AutoSize = true;
            nbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nbTime.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            nbTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nbTime.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            nbTime.Location = new System.Drawing.Point(108, 104);
            nbTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            nbTime.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTime.Name = "nbTime";
            nbTime.Size = new System.Drawing.Size(117, 26);
            nbTime.TabIndex = 3;
            nbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            nbTime.Unit = "x100ms";
            nbTime.UseSelectable = true;
            nbTime.ValueLeave += nbTime_Leave;
            // 
            // ckEmergency
            // 
            ckEmergency.Location = new System.Drawing.Point(108, 73);
            ckEmergency.Name = "ckEmergency";
            ckEmergency.Size = new System.Drawing.Size(104, 24);
            ckEmergency.TabIndex = 2;
            ckEmergency.UseSelectable = true;
            ckEmergency.CheckedChanged += ckEmergency_CheckedChanged;
            // 
            // lbTimeDefault
            // 
            lbTimeDefault.AutoSize = true;
            lbTimeDefault.Location = new System.Drawing.Point(3, 134);
            lbTimeDefault.Name = "lbTimeDefault";
            lbTimeDefault.Size = new System.Drawing.Size(99, 19);
            lbTimeDefault.TabIndex = 11;
            lbTimeDefault.Text = "Time to Default";
            lbTimeDefault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTOffMin
            // 
            lbTOffMin.AutoSize = true;
            lbTOffMin.Location = new System.Drawing.Point(3, 168);
            lbTOffMin.Name = "lbTOffMin";
            lbTOffMin.Size = new System.Drawing.Size(87, 19);
            lbTOffMin.TabIndex = 11;
            lbTOffMin.Text = "Time Min Off";
            lbTOffMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTOffMin
            // 
            nbTOffMin.AutoSize = true;
            nbTOffMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nbTOffMin.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            nbTOffMin.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nbTOffMin.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            nbTOffMin.Location = new System.Drawing.Point(108, 172);
            nbTOffMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            nbTOffMin.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTOffMin.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTOffMin.Name = "nbTOffMin";
            nbTOffMin.Size = new System.Drawing.Size(111, 26);
            nbTOffMin.TabIndex = 5;
            nbTOffMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            nbTOffMin.Unit = "x10ms";
            nbTOffMin.UseSelectable = true;
            nbTOffMin.ValueLeave += nbTOffMin_Leave;
            // 
            // nbTOnMin
            // 
            nbTOnMin.AutoSize = true;
            nbTOnMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nbTOnMin.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            nbTOnMin.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            nbTOnMin.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            nbTOnMin.Location = new System.Drawing.Point(108, 206);
            nbTOnMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            nbTOnMin.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTOnMin.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            nbTOnMin.Name = "nbTOnMin";
            nbTOnMin.Size = new System.Drawing.Size(111, 26);
            nbTOnMin.TabIndex = 6;
            nbTOnMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            nbTOnMin.Unit = "x10ms";
            nbTOnMin.UseSelectable = true;
            nbTOnMin.ValueLeave += nbTOnMin_Leave;
            // 
            // lbTOnMin
            // 
            lbTOnMin.AutoSize = true;
            lbTOnMin.Location = new System.Drawing.Point(3, 202);
            lbTOnMin.Name = "lbTOnMin";
            lbTOnMin.Size = new System.Drawing.Size(86, 19);
            lbTOnMin.TabIndex = 11;
            lbTOnMin.Text = "Time Min On";
            lbTOnMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DriverHighInputPulseCounterCtrl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(metroDBLayoutPanel1);
            Name = "DriverHighInputPulseCounterCtrl";
            Size = new System.Drawing.Size(252, 236);
            metroDBLayoutPanel1.ResumeLayout(false);
            metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nbTimeDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nbTOffMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nbTOnMin)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroLabel lbVariableTime;
        private CustomControls.ComboBoxVariableCode cbVariableCode;
        private CustomControls.ComboBoxVariableCode cbVariableCodeTimer;
        private MetroFramework.Controls.MetroLabel lbTimeDefault;
        private MetroFramework.Controls.MetroLabel lbEmergency;
        private MetroFramework.Controls.MetroLabel lbTime;
        private MetroFramework.Controls.MetroCheckBox ckEmergency;
        private CustomControls.ControlValue nbTime;
        private CustomControls.ControlValue nbTimeDefault;
        private MetroFramework.Controls.MetroLabel lbTOffMin;
        private CustomControls.ControlValue nbTOffMin;
        private CustomControls.ControlValue nbTOnMin;
        private MetroFramework.Controls.MetroLabel lbTOnMin;
    }
}
