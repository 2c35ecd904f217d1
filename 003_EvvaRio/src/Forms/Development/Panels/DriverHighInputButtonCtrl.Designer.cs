namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverHighInputButtonCtrl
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
            this.tlpTop = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbnPressureVariable = new MetroFramework.Controls.MetroLabel();
            this.lbnPressureMultiple = new MetroFramework.Controls.MetroLabel();
            this.ckEvent = new MetroFramework.Controls.MetroCheckBox();
            this.nbPressureVarible = new EvvaRio.CustomControls.ControlValue();
            this.nbPressureMultiple = new EvvaRio.CustomControls.ControlValue();
            this.lbEvent = new MetroFramework.Controls.MetroLabel();
            this.tlpEvent = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableTimeE = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.cbVariableE = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableTimerE = new MetroFramework.Controls.MetroLabel();
            this.lbVariableE = new MetroFramework.Controls.MetroLabel();
            this.lbEmergencyE = new MetroFramework.Controls.MetroLabel();
            this.ckEmergencyE = new MetroFramework.Controls.MetroCheckBox();
            this.lbTimeMinE = new MetroFramework.Controls.MetroLabel();
            this.nbTminE = new EvvaRio.CustomControls.ControlValue();
            this.tlpBlock = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableTimeB = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableTimerB = new MetroFramework.Controls.MetroLabel();
            this.lbVariableB = new MetroFramework.Controls.MetroLabel();
            this.nbTimeDefault = new EvvaRio.CustomControls.ControlValue();
            this.lbEmergencyB = new MetroFramework.Controls.MetroLabel();
            this.lbTimeMinB = new MetroFramework.Controls.MetroLabel();
            this.ckEmergencyB = new MetroFramework.Controls.MetroCheckBox();
            this.lbTimeDefault = new MetroFramework.Controls.MetroLabel();
            this.lbPause = new MetroFramework.Controls.MetroLabel();
            this.nbPause = new EvvaRio.CustomControls.ControlValue();
            this.nbDefaultValue = new EvvaRio.CustomControls.ControlValue();
            this.lbDefaultValue = new MetroFramework.Controls.MetroLabel();
            this.gridPVariable = new EvvaRio.CustomControls.GridBaseDataListEdit();
            this.gridPMultiple = new EvvaRio.CustomControls.GridBaseDataListEdit();
            this.lbPressureVariable = new MetroFramework.Controls.MetroLabel();
            this.lbPressureMultiple = new MetroFramework.Controls.MetroLabel();
            this.nbTminB = new EvvaRio.CustomControls.ControlValue();
            this.cbVariableB = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.tlpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbPressureVarible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPressureMultiple)).BeginInit();
            this.tlpEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTminE)).BeginInit();
            this.tlpBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTminB)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTop
            // 
            this.tlpTop.AutoSize = true;
            this.tlpTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTop.ColumnCount = 2;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTop.Controls.Add(this.lbnPressureVariable, 0, 1);
            this.tlpTop.Controls.Add(this.lbnPressureMultiple, 0, 2);
            this.tlpTop.Controls.Add(this.ckEvent, 1, 0);
            this.tlpTop.Controls.Add(this.nbPressureVarible, 1, 1);
            this.tlpTop.Controls.Add(this.nbPressureMultiple, 1, 2);
            this.tlpTop.Controls.Add(this.lbEvent, 0, 0);
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 3;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpTop.Size = new System.Drawing.Size(208, 98);
            this.tlpTop.TabIndex = 0;
            // 
            // lbnPressureVariable
            // 
            this.lbnPressureVariable.AutoSize = true;
            this.lbnPressureVariable.Location = new System.Drawing.Point(3, 33);
            this.lbnPressureVariable.Margin = new System.Windows.Forms.Padding(3);
            this.lbnPressureVariable.Name = "lbnPressureVariable";
            this.lbnPressureVariable.Size = new System.Drawing.Size(124, 19);
            this.lbnPressureVariable.TabIndex = 10;
            this.lbnPressureVariable.Text = "n. Pressure Variable";
            this.lbnPressureVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbnPressureMultiple
            // 
            this.lbnPressureMultiple.AutoSize = true;
            this.lbnPressureMultiple.Location = new System.Drawing.Point(3, 67);
            this.lbnPressureMultiple.Margin = new System.Windows.Forms.Padding(3);
            this.lbnPressureMultiple.Name = "lbnPressureMultiple";
            this.lbnPressureMultiple.Size = new System.Drawing.Size(123, 19);
            this.lbnPressureMultiple.TabIndex = 10;
            this.lbnPressureMultiple.Text = "n. Pressure Multiple";
            this.lbnPressureMultiple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckEvent
            // 
            this.ckEvent.Location = new System.Drawing.Point(133, 3);
            this.ckEvent.Name = "ckEvent";
            this.ckEvent.Size = new System.Drawing.Size(64, 24);
            this.ckEvent.TabIndex = 0;
            this.ckEvent.UseSelectable = true;
            this.ckEvent.CheckedChanged += new System.EventHandler(this.ckEvent_CheckedChanged);
            // 
            // nbPressureVarible
            // 
            this.nbPressureVarible.AutoSize = true;
            this.nbPressureVarible.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbPressureVarible.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbPressureVarible.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbPressureVarible.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbPressureVarible.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbPressureVarible.Location = new System.Drawing.Point(133, 34);
            this.nbPressureVarible.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbPressureVarible.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbPressureVarible.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbPressureVarible.Name = "nbPressureVarible";
            this.nbPressureVarible.Size = new System.Drawing.Size(72, 26);
            this.nbPressureVarible.TabIndex = 1;
            this.nbPressureVarible.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbPressureVarible.Unit = "";
            this.nbPressureVarible.UseSelectable = true;
            this.nbPressureVarible.ValueChanged += new System.EventHandler(this.nbPressureVarible_Leave);
            // 
            // nbPressureMultiple
            // 
            this.nbPressureMultiple.AutoSize = true;
            this.nbPressureMultiple.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbPressureMultiple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbPressureMultiple.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbPressureMultiple.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbPressureMultiple.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbPressureMultiple.Location = new System.Drawing.Point(133, 68);
            this.nbPressureMultiple.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbPressureMultiple.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbPressureMultiple.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbPressureMultiple.Name = "nbPressureMultiple";
            this.nbPressureMultiple.Size = new System.Drawing.Size(72, 26);
            this.nbPressureMultiple.TabIndex = 2;
            this.nbPressureMultiple.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbPressureMultiple.Unit = "";
            this.nbPressureMultiple.UseSelectable = true;
            this.nbPressureMultiple.ValueChanged += new System.EventHandler(this.nbPressureMultiple_Leave);
            // 
            // lbEvent
            // 
            this.lbEvent.AutoSize = true;
            this.lbEvent.Location = new System.Drawing.Point(3, 0);
            this.lbEvent.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbEvent.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbEvent.Name = "lbEvent";
            this.lbEvent.Size = new System.Drawing.Size(40, 26);
            this.lbEvent.TabIndex = 3;
            this.lbEvent.Text = "Event";
            this.lbEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpEvent
            // 
            this.tlpEvent.AutoSize = true;
            this.tlpEvent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpEvent.ColumnCount = 2;
            this.tlpEvent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEvent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEvent.Controls.Add(this.cbVariableTimeE, 1, 1);
            this.tlpEvent.Controls.Add(this.cbVariableE, 1, 0);
            this.tlpEvent.Controls.Add(this.lbVariableTimerE, 0, 1);
            this.tlpEvent.Controls.Add(this.lbVariableE, 0, 0);
            this.tlpEvent.Controls.Add(this.lbEmergencyE, 0, 2);
            this.tlpEvent.Controls.Add(this.ckEmergencyE, 1, 2);
            this.tlpEvent.Controls.Add(this.lbTimeMinE, 0, 3);
            this.tlpEvent.Controls.Add(this.nbTminE, 1, 3);
            this.tlpEvent.Location = new System.Drawing.Point(0, 98);
            this.tlpEvent.Margin = new System.Windows.Forms.Padding(0);
            this.tlpEvent.Name = "tlpEvent";
            this.tlpEvent.RowCount = 4;
            this.tlpEvent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpEvent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEvent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpEvent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpEvent.Size = new System.Drawing.Size(338, 134);
            this.tlpEvent.TabIndex = 12;
            // 
            // cbVariableTimeE
            // 
            this.cbVariableTimeE.AutoSize = true;
            this.cbVariableTimeE.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableTimeE.Editable = true;
            this.cbVariableTimeE.FormattingEnabled = true;
            this.cbVariableTimeE.ImageItem = false;
            this.cbVariableTimeE.ImageList = null;
            this.cbVariableTimeE.ItemHeight = 23;
            this.cbVariableTimeE.Location = new System.Drawing.Point(115, 38);
            this.cbVariableTimeE.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableTimeE.Module = null;
            this.cbVariableTimeE.Name = "cbVariableTimeE";
            this.cbVariableTimeE.NoModule = false;
            this.cbVariableTimeE.Nullable = true;
            this.cbVariableTimeE.PromptText = "";
            this.cbVariableTimeE.SelectedIndex = -1;
            this.cbVariableTimeE.SelectedItem = null;
            this.cbVariableTimeE.Size = new System.Drawing.Size(220, 29);
            this.cbVariableTimeE.TabIndex = 1;
            this.cbVariableTimeE.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableTimeE.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableTimeE.UseSelectable = true;
            this.cbVariableTimeE.WithEmptyItem = true;
            this.cbVariableTimeE.SelectionChangeCommitted += new System.EventHandler(this.cbVariableTimeE_SelectionChangeCommitted);
            // 
            // cbVariableE
            // 
            this.cbVariableE.AutoSize = true;
            this.cbVariableE.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableE.Editable = true;
            this.cbVariableE.FormattingEnabled = true;
            this.cbVariableE.ImageItem = false;
            this.cbVariableE.ImageList = null;
            this.cbVariableE.ItemHeight = 23;
            this.cbVariableE.Location = new System.Drawing.Point(115, 3);
            this.cbVariableE.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableE.Module = null;
            this.cbVariableE.Name = "cbVariableE";
            this.cbVariableE.NoModule = false;
            this.cbVariableE.Nullable = true;
            this.cbVariableE.PromptText = "";
            this.cbVariableE.SelectedIndex = -1;
            this.cbVariableE.SelectedItem = null;
            this.cbVariableE.Size = new System.Drawing.Size(220, 29);
            this.cbVariableE.TabIndex = 0;
            this.cbVariableE.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableE.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableE.UseSelectable = true;
            this.cbVariableE.WithEmptyItem = false;
            this.cbVariableE.SelectionChangeCommitted += new System.EventHandler(this.cbVariableE_SelectionChangeCommitted);
            // 
            // lbVariableTimerE
            // 
            this.lbVariableTimerE.AutoSize = true;
            this.lbVariableTimerE.Location = new System.Drawing.Point(3, 38);
            this.lbVariableTimerE.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableTimerE.Name = "lbVariableTimerE";
            this.lbVariableTimerE.Size = new System.Drawing.Size(106, 19);
            this.lbVariableTimerE.TabIndex = 10;
            this.lbVariableTimerE.Text = "Variable Timer E";
            this.lbVariableTimerE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVariableE
            // 
            this.lbVariableE.AutoSize = true;
            this.lbVariableE.Location = new System.Drawing.Point(3, 3);
            this.lbVariableE.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableE.Name = "lbVariableE";
            this.lbVariableE.Size = new System.Drawing.Size(68, 19);
            this.lbVariableE.TabIndex = 10;
            this.lbVariableE.Text = "Variable E";
            this.lbVariableE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEmergencyE
            // 
            this.lbEmergencyE.AutoSize = true;
            this.lbEmergencyE.Location = new System.Drawing.Point(3, 70);
            this.lbEmergencyE.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbEmergencyE.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbEmergencyE.Name = "lbEmergencyE";
            this.lbEmergencyE.Size = new System.Drawing.Size(74, 26);
            this.lbEmergencyE.TabIndex = 11;
            this.lbEmergencyE.Text = "Emergency";
            this.lbEmergencyE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckEmergencyE
            // 
            this.ckEmergencyE.Location = new System.Drawing.Point(115, 73);
            this.ckEmergencyE.Name = "ckEmergencyE";
            this.ckEmergencyE.Size = new System.Drawing.Size(104, 24);
            this.ckEmergencyE.TabIndex = 2;
            this.ckEmergencyE.UseSelectable = true;
            this.ckEmergencyE.CheckedChanged += new System.EventHandler(this.ckEmergencyE_CheckedChanged);
            // 
            // lbTimeMinE
            // 
            this.lbTimeMinE.AutoSize = true;
            this.lbTimeMinE.Location = new System.Drawing.Point(3, 100);
            this.lbTimeMinE.Name = "lbTimeMinE";
            this.lbTimeMinE.Size = new System.Drawing.Size(64, 19);
            this.lbTimeMinE.TabIndex = 11;
            this.lbTimeMinE.Text = "Time Min";
            this.lbTimeMinE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTminE
            // 
            this.nbTminE.AutoSize = true;
            this.nbTminE.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTminE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTminE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTminE.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTminE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTminE.Location = new System.Drawing.Point(115, 104);
            this.nbTminE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTminE.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbTminE.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbTminE.Name = "nbTminE";
            this.nbTminE.Size = new System.Drawing.Size(111, 26);
            this.nbTminE.TabIndex = 3;
            this.nbTminE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTminE.Unit = "x10ms";
            this.nbTminE.UseSelectable = true;
            this.nbTminE.ValueLeave += new System.EventHandler(this.nbTminE_Leave);
            // 
            // tlpBlock
            // 
            this.tlpBlock.AutoSize = true;
            this.tlpBlock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBlock.ColumnCount = 2;
            this.tlpBlock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBlock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBlock.Controls.Add(this.cbVariableTimeB, 1, 1);
            this.tlpBlock.Controls.Add(this.lbVariableTimerB, 0, 1);
            this.tlpBlock.Controls.Add(this.lbVariableB, 0, 0);
            this.tlpBlock.Controls.Add(this.nbTimeDefault, 1, 3);
            this.tlpBlock.Controls.Add(this.lbEmergencyB, 0, 2);
            this.tlpBlock.Controls.Add(this.lbTimeMinB, 0, 6);
            this.tlpBlock.Controls.Add(this.ckEmergencyB, 1, 2);
            this.tlpBlock.Controls.Add(this.lbTimeDefault, 0, 3);
            this.tlpBlock.Controls.Add(this.lbPause, 0, 4);
            this.tlpBlock.Controls.Add(this.nbPause, 1, 4);
            this.tlpBlock.Controls.Add(this.nbDefaultValue, 1, 5);
            this.tlpBlock.Controls.Add(this.lbDefaultValue, 0, 5);
            this.tlpBlock.Controls.Add(this.gridPVariable, 1, 7);
            this.tlpBlock.Controls.Add(this.gridPMultiple, 1, 8);
            this.tlpBlock.Controls.Add(this.lbPressureVariable, 0, 7);
            this.tlpBlock.Controls.Add(this.lbPressureMultiple, 0, 8);
            this.tlpBlock.Controls.Add(this.nbTminB, 1, 6);
            this.tlpBlock.Controls.Add(this.cbVariableB, 1, 0);
            this.tlpBlock.Location = new System.Drawing.Point(0, 232);
            this.tlpBlock.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBlock.Name = "tlpBlock";
            this.tlpBlock.RowCount = 9;
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBlock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBlock.Size = new System.Drawing.Size(342, 306);
            this.tlpBlock.TabIndex = 13;
            // 
            // cbVariableTimeB
            // 
            this.cbVariableTimeB.AutoSize = true;
            this.cbVariableTimeB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableTimeB.Editable = true;
            this.cbVariableTimeB.FormattingEnabled = true;
            this.cbVariableTimeB.ImageItem = false;
            this.cbVariableTimeB.ImageList = null;
            this.cbVariableTimeB.ItemHeight = 23;
            this.cbVariableTimeB.Location = new System.Drawing.Point(119, 38);
            this.cbVariableTimeB.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableTimeB.Module = null;
            this.cbVariableTimeB.Name = "cbVariableTimeB";
            this.cbVariableTimeB.NoModule = false;
            this.cbVariableTimeB.Nullable = true;
            this.cbVariableTimeB.PromptText = "";
            this.cbVariableTimeB.SelectedIndex = -1;
            this.cbVariableTimeB.SelectedItem = null;
            this.cbVariableTimeB.Size = new System.Drawing.Size(220, 29);
            this.cbVariableTimeB.TabIndex = 1;
            this.cbVariableTimeB.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableTimeB.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableTimeB.UseSelectable = true;
            this.cbVariableTimeB.WithEmptyItem = true;
            this.cbVariableTimeB.SelectionChangeCommitted += new System.EventHandler(this.cbVariableTimeB_SelectionChangeCommitted);
            // 
            // lbVariableTimerB
            // 
            this.lbVariableTimerB.AutoSize = true;
            this.lbVariableTimerB.Location = new System.Drawing.Point(3, 38);
            this.lbVariableTimerB.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableTimerB.Name = "lbVariableTimerB";
            this.lbVariableTimerB.Size = new System.Drawing.Size(95, 19);
            this.lbVariableTimerB.TabIndex = 10;
            this.lbVariableTimerB.Text = "Variable Timer";
            this.lbVariableTimerB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVariableB
            // 
            this.lbVariableB.AutoSize = true;
            this.lbVariableB.Location = new System.Drawing.Point(3, 3);
            this.lbVariableB.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableB.Name = "lbVariableB";
            this.lbVariableB.Size = new System.Drawing.Size(57, 19);
            this.lbVariableB.TabIndex = 10;
            this.lbVariableB.Text = "Variable";
            this.lbVariableB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTimeDefault
            // 
            this.nbTimeDefault.AutoSize = true;
            this.nbTimeDefault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTimeDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTimeDefault.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTimeDefault.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTimeDefault.Location = new System.Drawing.Point(119, 104);
            this.nbTimeDefault.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTimeDefault.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbTimeDefault.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbTimeDefault.Name = "nbTimeDefault";
            this.nbTimeDefault.Size = new System.Drawing.Size(117, 26);
            this.nbTimeDefault.TabIndex = 3;
            this.nbTimeDefault.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTimeDefault.Unit = "x100ms";
            this.nbTimeDefault.UseSelectable = true;
            this.nbTimeDefault.ValueLeave += new System.EventHandler(this.nbTimeDefault_ValueChanged);
            // 
            // lbEmergencyB
            // 
            this.lbEmergencyB.AutoSize = true;
            this.lbEmergencyB.Location = new System.Drawing.Point(3, 70);
            this.lbEmergencyB.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbEmergencyB.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbEmergencyB.Name = "lbEmergencyB";
            this.lbEmergencyB.Size = new System.Drawing.Size(74, 26);
            this.lbEmergencyB.TabIndex = 11;
            this.lbEmergencyB.Text = "Emergency";
            this.lbEmergencyB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTimeMinB
            // 
            this.lbTimeMinB.AutoSize = true;
            this.lbTimeMinB.Location = new System.Drawing.Point(3, 202);
            this.lbTimeMinB.Name = "lbTimeMinB";
            this.lbTimeMinB.Size = new System.Drawing.Size(64, 19);
            this.lbTimeMinB.TabIndex = 11;
            this.lbTimeMinB.Text = "Time Min";
            this.lbTimeMinB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckEmergencyB
            // 
            this.ckEmergencyB.Location = new System.Drawing.Point(119, 73);
            this.ckEmergencyB.Name = "ckEmergencyB";
            this.ckEmergencyB.Size = new System.Drawing.Size(104, 24);
            this.ckEmergencyB.TabIndex = 2;
            this.ckEmergencyB.UseSelectable = true;
            this.ckEmergencyB.CheckedChanged += new System.EventHandler(this.ckEmergencyB_CheckedChanged);
            // 
            // lbTimeDefault
            // 
            this.lbTimeDefault.AutoSize = true;
            this.lbTimeDefault.Location = new System.Drawing.Point(3, 100);
            this.lbTimeDefault.Name = "lbTimeDefault";
            this.lbTimeDefault.Size = new System.Drawing.Size(99, 19);
            this.lbTimeDefault.TabIndex = 11;
            this.lbTimeDefault.Text = "Time to Default";
            this.lbTimeDefault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPause
            // 
            this.lbPause.AutoSize = true;
            this.lbPause.Location = new System.Drawing.Point(3, 134);
            this.lbPause.Name = "lbPause";
            this.lbPause.Size = new System.Drawing.Size(43, 19);
            this.lbPause.TabIndex = 11;
            this.lbPause.Text = "Pause";
            this.lbPause.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbPause
            // 
            this.nbPause.AutoSize = true;
            this.nbPause.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbPause.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbPause.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbPause.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbPause.Location = new System.Drawing.Point(119, 138);
            this.nbPause.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbPause.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbPause.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbPause.Name = "nbPause";
            this.nbPause.Size = new System.Drawing.Size(111, 26);
            this.nbPause.TabIndex = 4;
            this.nbPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbPause.Unit = "x10ms";
            this.nbPause.UseSelectable = true;
            this.nbPause.ValueLeave += new System.EventHandler(this.nbPause_ValueChanged);
            // 
            // nbDefaultValue
            // 
            this.nbDefaultValue.AutoSize = true;
            this.nbDefaultValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDefaultValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDefaultValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDefaultValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDefaultValue.Location = new System.Drawing.Point(119, 172);
            this.nbDefaultValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbDefaultValue.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbDefaultValue.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbDefaultValue.Name = "nbDefaultValue";
            this.nbDefaultValue.Size = new System.Drawing.Size(72, 26);
            this.nbDefaultValue.TabIndex = 5;
            this.nbDefaultValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDefaultValue.Unit = "";
            this.nbDefaultValue.UseSelectable = true;
            this.nbDefaultValue.ValueLeave += new System.EventHandler(this.nbDefaultValue_ValueChanged);
            // 
            // lbDefaultValue
            // 
            this.lbDefaultValue.AutoSize = true;
            this.lbDefaultValue.Location = new System.Drawing.Point(3, 168);
            this.lbDefaultValue.Name = "lbDefaultValue";
            this.lbDefaultValue.Size = new System.Drawing.Size(86, 19);
            this.lbDefaultValue.TabIndex = 11;
            this.lbDefaultValue.Text = "Default Value";
            this.lbDefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridPVariable
            // 
            this.gridPVariable.AutoSize = true;
            this.gridPVariable.AutoSizeHeight = false;
            this.gridPVariable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridPVariable.Editable = true;
            this.gridPVariable.Location = new System.Drawing.Point(119, 239);
            this.gridPVariable.Module = null;
            this.gridPVariable.Name = "gridPVariable";
            this.gridPVariable.Selectable = false;
            this.gridPVariable.Size = new System.Drawing.Size(214, 29);
            this.gridPVariable.TabIndex = 12;
            this.gridPVariable.UseSelectable = true;
            this.gridPVariable.Warning = false;
            this.gridPVariable.Editing += new System.EventHandler(this.gridPVariable_Editing);
            // 
            // gridPMultiple
            // 
            this.gridPMultiple.AutoSize = true;
            this.gridPMultiple.AutoSizeHeight = false;
            this.gridPMultiple.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridPMultiple.Editable = true;
            this.gridPMultiple.Location = new System.Drawing.Point(119, 274);
            this.gridPMultiple.Module = null;
            this.gridPMultiple.Name = "gridPMultiple";
            this.gridPMultiple.Selectable = false;
            this.gridPMultiple.Size = new System.Drawing.Size(214, 29);
            this.gridPMultiple.TabIndex = 12;
            this.gridPMultiple.UseSelectable = true;
            this.gridPMultiple.Warning = false;
            this.gridPMultiple.Editing += new System.EventHandler(this.gridPMultiple_Editing);
            // 
            // lbPressureVariable
            // 
            this.lbPressureVariable.AutoSize = true;
            this.lbPressureVariable.Location = new System.Drawing.Point(3, 236);
            this.lbPressureVariable.Name = "lbPressureVariable";
            this.lbPressureVariable.Size = new System.Drawing.Size(110, 19);
            this.lbPressureVariable.TabIndex = 11;
            this.lbPressureVariable.Text = "Pressure Variable";
            this.lbPressureVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPressureMultiple
            // 
            this.lbPressureMultiple.AutoSize = true;
            this.lbPressureMultiple.Location = new System.Drawing.Point(3, 271);
            this.lbPressureMultiple.Name = "lbPressureMultiple";
            this.lbPressureMultiple.Size = new System.Drawing.Size(109, 19);
            this.lbPressureMultiple.TabIndex = 11;
            this.lbPressureMultiple.Text = "Pressure Multiple";
            this.lbPressureMultiple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTminB
            // 
            this.nbTminB.AutoSize = true;
            this.nbTminB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTminB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTminB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTminB.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTminB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTminB.Location = new System.Drawing.Point(119, 206);
            this.nbTminB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTminB.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbTminB.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nbTminB.Name = "nbTminB";
            this.nbTminB.Size = new System.Drawing.Size(111, 26);
            this.nbTminB.TabIndex = 5;
            this.nbTminB.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTminB.Unit = "x10ms";
            this.nbTminB.UseSelectable = true;
            this.nbTminB.ValueLeave += new System.EventHandler(this.nbTminB_Leave);
            // 
            // cbVariableB
            // 
            this.cbVariableB.AutoSize = true;
            this.cbVariableB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableB.Editable = true;
            this.cbVariableB.FormattingEnabled = true;
            this.cbVariableB.ImageItem = false;
            this.cbVariableB.ImageList = null;
            this.cbVariableB.ItemHeight = 23;
            this.cbVariableB.Location = new System.Drawing.Point(119, 3);
            this.cbVariableB.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableB.Module = null;
            this.cbVariableB.Name = "cbVariableB";
            this.cbVariableB.NoModule = false;
            this.cbVariableB.Nullable = true;
            this.cbVariableB.PromptText = "";
            this.cbVariableB.SelectedIndex = -1;
            this.cbVariableB.SelectedItem = null;
            this.cbVariableB.Size = new System.Drawing.Size(220, 29);
            this.cbVariableB.TabIndex = 0;
            this.cbVariableB.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableB.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableB.UseSelectable = true;
            this.cbVariableB.WithEmptyItem = false;
            this.cbVariableB.SelectionChangeCommitted += new System.EventHandler(this.cbVariableB_SelectionChangeCommitted);
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.tlpBlock, 0, 2);
            this.tlpMain.Controls.Add(this.tlpEvent, 0, 1);
            this.tlpMain.Controls.Add(this.tlpTop, 0, 0);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(342, 538);
            this.tlpMain.TabIndex = 14;
            // 
            // DriverHighInputButtonCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "DriverHighInputButtonCtrl";
            this.Size = new System.Drawing.Size(345, 541);
            this.tlpTop.ResumeLayout(false);
            this.tlpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbPressureVarible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPressureMultiple)).EndInit();
            this.tlpEvent.ResumeLayout(false);
            this.tlpEvent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTminE)).EndInit();
            this.tlpBlock.ResumeLayout(false);
            this.tlpBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTminB)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel tlpTop;
        private MetroFramework.Controls.MetroLabel lbnPressureMultiple;
        private MetroFramework.Controls.MetroLabel lbnPressureVariable;
        private MetroFramework.Controls.MetroLabel lbEvent;
        private MetroFramework.Controls.MetroCheckBox ckEvent;
        private EvvaRio.CustomControls.ControlValue nbPressureVarible;
        private EvvaRio.CustomControls.ControlValue nbPressureMultiple;
        private System.Windows.Forms.DBLayoutPanel tlpEvent;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableTimeE;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableE;
        private MetroFramework.Controls.MetroLabel lbVariableTimerE;
        private MetroFramework.Controls.MetroLabel lbVariableE;
        private MetroFramework.Controls.MetroLabel lbEmergencyE;
        private MetroFramework.Controls.MetroCheckBox ckEmergencyE;
        private EvvaRio.CustomControls.ControlValue nbTminE;
        private MetroFramework.Controls.MetroLabel lbTimeMinE;
        private System.Windows.Forms.DBLayoutPanel tlpBlock;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableTimeB;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableB;
        private MetroFramework.Controls.MetroLabel lbVariableTimerB;
        private MetroFramework.Controls.MetroLabel lbVariableB;
        private EvvaRio.CustomControls.ControlValue nbTimeDefault;
        private MetroFramework.Controls.MetroLabel lbTimeDefault;
        private MetroFramework.Controls.MetroLabel lbPause;
        private EvvaRio.CustomControls.ControlValue nbPause;
        private EvvaRio.CustomControls.ControlValue nbDefaultValue;
        private MetroFramework.Controls.MetroLabel lbDefaultValue;
        private EvvaRio.CustomControls.GridBaseDataListEdit gridPVariable;
        private EvvaRio.CustomControls.GridBaseDataListEdit gridPMultiple;
        private MetroFramework.Controls.MetroLabel lbPressureVariable;
        private MetroFramework.Controls.MetroLabel lbPressureMultiple;
        private MetroFramework.Controls.MetroLabel lbTimeMinB;
        private EvvaRio.CustomControls.ControlValue nbTminB;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbEmergencyB;
        private MetroFramework.Controls.MetroCheckBox ckEmergencyB;
    }
}
