namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverHighInputSwitchCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        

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
      
        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { lbVariable, lbVariableTime, lbTime, lbEmergency, lbTimeMin };
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbTMin = new EvvaRio.CustomControls.ControlValue();
            this.cbVariableCodeTimer = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbEmergency = new MetroFramework.Controls.MetroLabel();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableTime = new MetroFramework.Controls.MetroLabel();
            this.ckEmergency = new MetroFramework.Controls.MetroCheckBox();
            this.lbTime = new MetroFramework.Controls.MetroLabel();
            this.ckTime = new MetroFramework.Controls.MetroCheckBox();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbTimeMin = new MetroFramework.Controls.MetroLabel();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTMin)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.nbTMin, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCodeTimer, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbEmergency, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableTime, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.ckEmergency, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTime, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.ckTime, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTimeMin, 0, 4);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 5;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(327, 164);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // nbTMin
            // 
            this.nbTMin.AutoSize = true;
            this.nbTMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTMin.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTMin.Location = new System.Drawing.Point(104, 134);
            this.nbTMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTMin.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTMin.Name = "nbTMin";
            this.nbTMin.Size = new System.Drawing.Size(117, 26);
            this.nbTMin.TabIndex = 12;
            this.nbTMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTMin.Unit = "x100ms";
            this.nbTMin.UseSelectable = true;
            this.nbTMin.ValueChanged += new System.EventHandler(this.nbTMin_ValueChanged);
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
            this.cbVariableCodeTimer.Location = new System.Drawing.Point(104, 38);
            this.cbVariableCodeTimer.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCodeTimer.Module = null;
            this.cbVariableCodeTimer.Name = "cbVariableCodeTimer";
            this.cbVariableCodeTimer.NoModule = false;
            this.cbVariableCodeTimer.Nullable = true;
            this.cbVariableCodeTimer.PromptText = "";
            this.cbVariableCodeTimer.SelectedIndex = -1;
            this.cbVariableCodeTimer.SelectedItem = null;
            this.cbVariableCodeTimer.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCodeTimer.TabIndex = 13;
            this.cbVariableCodeTimer.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableCodeTimer.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCodeTimer.UseSelectable = true;
            this.cbVariableCodeTimer.WithEmptyItem = true;
            this.cbVariableCodeTimer.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCodeExtra_SelectionChangeCommitted);
            // 
            // lbEmergency
            // 
            this.lbEmergency.AutoSize = true;
            this.lbEmergency.Location = new System.Drawing.Point(3, 100);
            this.lbEmergency.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbEmergency.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbEmergency.Name = "lbEmergency";
            this.lbEmergency.Size = new System.Drawing.Size(74, 26);
            this.lbEmergency.TabIndex = 11;
            this.lbEmergency.Text = "Emergency";
            this.lbEmergency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVariableCode
            // 
            this.cbVariableCode.AutoSize = true;
            this.cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCode.Editable = true;
            this.cbVariableCode.FormattingEnabled = true;
            this.cbVariableCode.ImageItem = false;
            this.cbVariableCode.ImageList = null;
            this.cbVariableCode.ItemHeight = 23;
            this.cbVariableCode.Location = new System.Drawing.Point(104, 3);
            this.cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCode.TabIndex = 13;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbVariableTime
            // 
            this.lbVariableTime.AutoSize = true;
            this.lbVariableTime.Location = new System.Drawing.Point(3, 38);
            this.lbVariableTime.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableTime.Name = "lbVariableTime";
            this.lbVariableTime.Size = new System.Drawing.Size(95, 19);
            this.lbVariableTime.TabIndex = 10;
            this.lbVariableTime.Text = "Variable Timer";
            this.lbVariableTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckEmergency
            // 
            this.ckEmergency.Location = new System.Drawing.Point(104, 103);
            this.ckEmergency.Name = "ckEmergency";
            this.ckEmergency.Size = new System.Drawing.Size(104, 24);
            this.ckEmergency.TabIndex = 12;
            this.ckEmergency.UseSelectable = true;
            this.ckEmergency.CheckedChanged += new System.EventHandler(this.ckEmergency_CheckedChanged);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(3, 70);
            this.lbTime.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbTime.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(38, 26);
            this.lbTime.TabIndex = 11;
            this.lbTime.Text = "Time";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckTime
            // 
            this.ckTime.Location = new System.Drawing.Point(104, 73);
            this.ckTime.Name = "ckTime";
            this.ckTime.Size = new System.Drawing.Size(104, 24);
            this.ckTime.TabIndex = 12;
            this.ckTime.UseSelectable = true;
            this.ckTime.CheckedChanged += new System.EventHandler(this.ckTime_CheckedChanged);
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
            // lbTimeMin
            // 
            this.lbTimeMin.AutoSize = true;
            this.lbTimeMin.Location = new System.Drawing.Point(3, 130);
            this.lbTimeMin.Name = "lbTimeMin";
            this.lbTimeMin.Size = new System.Drawing.Size(64, 19);
            this.lbTimeMin.TabIndex = 11;
            this.lbTimeMin.Text = "Time min";
            this.lbTimeMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DriverHighInputSwitchCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverHighInputSwitchCtrl";
            this.Size = new System.Drawing.Size(327, 164);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroLabel lbVariableTime;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCode;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCodeTimer;
        private MetroFramework.Controls.MetroLabel lbTime;
        private MetroFramework.Controls.MetroLabel lbEmergency;
        private MetroFramework.Controls.MetroLabel lbTimeMin;
        private MetroFramework.Controls.MetroCheckBox ckTime;
        private MetroFramework.Controls.MetroCheckBox ckEmergency;
        private EvvaRio.CustomControls.ControlValue nbTMin;
    }
}
