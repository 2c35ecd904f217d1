namespace EvvaRio.Panels
{
    partial class PanelPatternLed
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
            this.pnlBlock1 = new System.Windows.Forms.DBLayoutPanel();
            this.lbFormulaC = new MetroFramework.Controls.MetroLabel();
            this.lbVariableFB = new MetroFramework.Controls.MetroLabel();
            this.cbVariableFB = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.cbFormulaC = new EvvaRio.CustomControls.ComboBoxFormula();
            this.voReferenceValue = new EvvaRio.CustomControls.ValueObjectCtrl();
            this.lbReferenceValue = new MetroFramework.Controls.MetroLabel();
            this.lbFormulaFB = new MetroFramework.Controls.MetroLabel();
            this.cbFormulaFB = new EvvaRio.CustomControls.ComboBoxFormula();
            this.lbActuationTime = new MetroFramework.Controls.MetroLabel();
            this.nbActuationTime = new EvvaRio.CustomControls.ControlValue();
            this.lbRefDMax = new MetroFramework.Controls.MetroLabel();
            this.lbRegDMax = new MetroFramework.Controls.MetroLabel();
            this.cbRefDMax = new EvvaRio.CustomControls.ControlValue();
            this.cbRegDMax = new EvvaRio.CustomControls.ControlValue();
            this.pnlBlock0 = new System.Windows.Forms.DBLayoutPanel();
            this.lbStop = new MetroFramework.Controls.MetroLabel();
            this.lbStart = new MetroFramework.Controls.MetroLabel();
            this.lbStep = new MetroFramework.Controls.MetroLabel();
            this.lbM = new MetroFramework.Controls.MetroLabel();
            this.lbStepTime = new MetroFramework.Controls.MetroLabel();
            this.nbStepTime = new EvvaRio.CustomControls.ControlValue();
            this.stepStart = new EvvaRio.CustomControls.StepCtrl();
            this.stepStop = new EvvaRio.CustomControls.StepCtrl();
            this.stepStep = new EvvaRio.CustomControls.StepCtrl();
            this.cbM = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbIndexM = new MetroFramework.Controls.MetroLabel();
            this.cbIndexM = new EvvaRio.CustomControls.ComboBoxPatternLed();
            this.tlpTop = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.lbType = new MetroFramework.Controls.MetroLabel();
            this.cbType = new EvvaRio.CustomControls.ComboBoxBase();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.gbInfo.SuspendLayout();
            this.pnlBlock1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbActuationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRefDMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRegDMax)).BeginInit();
            this.pnlBlock0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbStepTime)).BeginInit();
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
            this.gbInfo.Size = new System.Drawing.Size(492, 655);
            this.gbInfo.TabIndex = 1;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // pnlBlock1
            // 
            this.pnlBlock1.AutoSize = true;
            this.pnlBlock1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBlock1.ColumnCount = 2;
            this.pnlBlock1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.pnlBlock1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBlock1.Controls.Add(this.lbFormulaC, 0, 0);
            this.pnlBlock1.Controls.Add(this.lbVariableFB, 0, 2);
            this.pnlBlock1.Controls.Add(this.cbVariableFB, 1, 2);
            this.pnlBlock1.Controls.Add(this.cbFormulaC, 1, 0);
            this.pnlBlock1.Controls.Add(this.voReferenceValue, 1, 1);
            this.pnlBlock1.Controls.Add(this.lbReferenceValue, 0, 1);
            this.pnlBlock1.Controls.Add(this.lbFormulaFB, 0, 3);
            this.pnlBlock1.Controls.Add(this.cbFormulaFB, 1, 3);
            this.pnlBlock1.Controls.Add(this.lbActuationTime, 0, 4);
            this.pnlBlock1.Controls.Add(this.nbActuationTime, 1, 4);
            this.pnlBlock1.Controls.Add(this.lbRefDMax, 0, 5);
            this.pnlBlock1.Controls.Add(this.lbRegDMax, 0, 6);
            this.pnlBlock1.Controls.Add(this.cbRefDMax, 1, 5);
            this.pnlBlock1.Controls.Add(this.cbRegDMax, 1, 6);
            this.pnlBlock1.Location = new System.Drawing.Point(0, 368);
            this.pnlBlock1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBlock1.Name = "pnlBlock1";
            this.pnlBlock1.RowCount = 7;
            this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock1.Size = new System.Drawing.Size(486, 251);
            this.pnlBlock1.TabIndex = 0;
            this.pnlBlock1.Visible = false;
            // 
            // lbFormulaC
            // 
            this.lbFormulaC.AutoSize = true;
            this.lbFormulaC.FontSizeCustom = 0F;
            this.lbFormulaC.Location = new System.Drawing.Point(3, 0);
            this.lbFormulaC.Name = "lbFormulaC";
            this.lbFormulaC.Size = new System.Drawing.Size(58, 19);
            this.lbFormulaC.TabIndex = 0;
            this.lbFormulaC.Text = "Formula";
            // 
            // lbVariableFB
            // 
            this.lbVariableFB.AutoSize = true;
            this.lbVariableFB.FontSizeCustom = 0F;
            this.lbVariableFB.Location = new System.Drawing.Point(3, 73);
            this.lbVariableFB.Name = "lbVariableFB";
            this.lbVariableFB.Size = new System.Drawing.Size(65, 38);
            this.lbVariableFB.TabIndex = 1;
            this.lbVariableFB.Text = "Variable\r\nFeedback";
            // 
            // cbVariableFB
            // 
            this.cbVariableFB.AutoSize = true;
            this.cbVariableFB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableFB.Editable = true;
            this.cbVariableFB.FormattingEnabled = true;
            this.cbVariableFB.ImageItem = false;
            this.cbVariableFB.ImageList = null;
            this.cbVariableFB.ItemHeight = 23;
            this.cbVariableFB.Location = new System.Drawing.Point(93, 76);
            this.cbVariableFB.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableFB.Module = null;
            this.cbVariableFB.Name = "cbVariableFB";
            this.cbVariableFB.NoModule = false;
            this.cbVariableFB.Nullable = true;
            this.cbVariableFB.PromptText = "";
            this.cbVariableFB.SelectedIndex = -1;
            this.cbVariableFB.SelectedItem = null;
            this.cbVariableFB.Size = new System.Drawing.Size(214, 29);
            this.cbVariableFB.TabIndex = 2;
            this.cbVariableFB.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableFB.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal_External;
            this.cbVariableFB.UseSelectable = true;
            this.cbVariableFB.WithEmptyItem = true;
            this.cbVariableFB.SelectionChangeCommitted += new System.EventHandler(this.cbVariableFB_SelectionChangeCommitted);
            // 
            // cbFormulaC
            // 
            this.cbFormulaC.AutoSize = true;
            this.cbFormulaC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbFormulaC.Editable = true;
            this.cbFormulaC.FormattingEnabled = true;
            this.cbFormulaC.ImageItem = false;
            this.cbFormulaC.ImageList = null;
            this.cbFormulaC.ItemHeight = 23;
            this.cbFormulaC.Location = new System.Drawing.Point(93, 3);
            this.cbFormulaC.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbFormulaC.Module = null;
            this.cbFormulaC.Name = "cbFormulaC";
            this.cbFormulaC.NoModule = false;
            this.cbFormulaC.Nullable = true;
            this.cbFormulaC.PromptText = "";
            this.cbFormulaC.SelectedIndex = -1;
            this.cbFormulaC.SelectedItem = null;
            this.cbFormulaC.Size = new System.Drawing.Size(199, 29);
            this.cbFormulaC.TabIndex = 0;
            this.cbFormulaC.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbFormulaC.UseSelectable = true;
            this.cbFormulaC.WithEmptyItem = false;
            this.cbFormulaC.SelectionChangeCommitted += new System.EventHandler(this.cbFormulaC_SelectionChangeCommitted);
            // 
            // voReferenceValue
            // 
            this.voReferenceValue.AutoSize = true;
            this.voReferenceValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.voReferenceValue.Location = new System.Drawing.Point(93, 35);
            this.voReferenceValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.voReferenceValue.MinimumSize = new System.Drawing.Size(393, 25);
            this.voReferenceValue.Name = "voReferenceValue";
            this.voReferenceValue.Size = new System.Drawing.Size(390, 35);
            this.voReferenceValue.TabIndex = 1;
            this.voReferenceValue.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.voReferenceValue.UseSelectable = true;
            this.voReferenceValue.ValueChanged += new System.EventHandler(this.voReferenceValue_ValueChanged);
            // 
            // lbReferenceValue
            // 
            this.lbReferenceValue.AutoSize = true;
            this.lbReferenceValue.FontSizeCustom = 0F;
            this.lbReferenceValue.Location = new System.Drawing.Point(3, 35);
            this.lbReferenceValue.Name = "lbReferenceValue";
            this.lbReferenceValue.Size = new System.Drawing.Size(67, 38);
            this.lbReferenceValue.TabIndex = 0;
            this.lbReferenceValue.Text = "Reference\r\nValue";
            // 
            // lbFormulaFB
            // 
            this.lbFormulaFB.AutoSize = true;
            this.lbFormulaFB.FontSizeCustom = 0F;
            this.lbFormulaFB.Location = new System.Drawing.Point(3, 111);
            this.lbFormulaFB.Name = "lbFormulaFB";
            this.lbFormulaFB.Size = new System.Drawing.Size(65, 38);
            this.lbFormulaFB.TabIndex = 0;
            this.lbFormulaFB.Text = "Formula\r\nFeedback";
            // 
            // cbFormulaFB
            // 
            this.cbFormulaFB.AutoSize = true;
            this.cbFormulaFB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbFormulaFB.Editable = true;
            this.cbFormulaFB.FormattingEnabled = true;
            this.cbFormulaFB.ImageItem = false;
            this.cbFormulaFB.ImageList = null;
            this.cbFormulaFB.ItemHeight = 23;
            this.cbFormulaFB.Location = new System.Drawing.Point(93, 114);
            this.cbFormulaFB.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbFormulaFB.Module = null;
            this.cbFormulaFB.Name = "cbFormulaFB";
            this.cbFormulaFB.NoModule = false;
            this.cbFormulaFB.Nullable = true;
            this.cbFormulaFB.PromptText = "";
            this.cbFormulaFB.SelectedIndex = -1;
            this.cbFormulaFB.SelectedItem = null;
            this.cbFormulaFB.Size = new System.Drawing.Size(199, 29);
            this.cbFormulaFB.TabIndex = 3;
            this.cbFormulaFB.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbFormulaFB.UseSelectable = true;
            this.cbFormulaFB.WithEmptyItem = false;
            this.cbFormulaFB.SelectionChangeCommitted += new System.EventHandler(this.cbFormulaFB_SelectionChangeCommitted);
            // 
            // lbActuationTime
            // 
            this.lbActuationTime.AutoSize = true;
            this.lbActuationTime.FontSizeCustom = 0F;
            this.lbActuationTime.Location = new System.Drawing.Point(3, 149);
            this.lbActuationTime.Name = "lbActuationTime";
            this.lbActuationTime.Size = new System.Drawing.Size(64, 19);
            this.lbActuationTime.TabIndex = 4;
            this.lbActuationTime.Text = "Actuation";
            // 
            // nbActuationTime
            // 
            this.nbActuationTime.AutoSize = true;
            this.nbActuationTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbActuationTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbActuationTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbActuationTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbActuationTime.Location = new System.Drawing.Point(93, 153);
            this.nbActuationTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbActuationTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbActuationTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbActuationTime.Name = "nbActuationTime";
            this.nbActuationTime.Size = new System.Drawing.Size(111, 26);
            this.nbActuationTime.TabIndex = 4;
            this.nbActuationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbActuationTime.Unit = "x10ms";
            this.nbActuationTime.UseSelectable = true;
            this.nbActuationTime.ValueChanged += new System.EventHandler(this.nbActuationTime_ValueChanged);
            // 
            // lbRefDMax
            // 
            this.lbRefDMax.AutoSize = true;
            this.lbRefDMax.FontSizeCustom = 0F;
            this.lbRefDMax.Location = new System.Drawing.Point(3, 183);
            this.lbRefDMax.Name = "lbRefDMax";
            this.lbRefDMax.Size = new System.Drawing.Size(74, 19);
            this.lbRefDMax.TabIndex = 4;
            this.lbRefDMax.Text = "Ref  ∆ max";
            // 
            // lbRegDMax
            // 
            this.lbRegDMax.AutoSize = true;
            this.lbRegDMax.FontSizeCustom = 0F;
            this.lbRegDMax.Location = new System.Drawing.Point(3, 217);
            this.lbRegDMax.Name = "lbRegDMax";
            this.lbRegDMax.Size = new System.Drawing.Size(74, 19);
            this.lbRegDMax.TabIndex = 4;
            this.lbRegDMax.Text = "Reg ∆ max";
            // 
            // cbRefDMax
            // 
            this.cbRefDMax.AutoSize = true;
            this.cbRefDMax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbRefDMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbRefDMax.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbRefDMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbRefDMax.Location = new System.Drawing.Point(93, 187);
            this.cbRefDMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRefDMax.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbRefDMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbRefDMax.Name = "cbRefDMax";
            this.cbRefDMax.Size = new System.Drawing.Size(72, 26);
            this.cbRefDMax.TabIndex = 5;
            this.cbRefDMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cbRefDMax.Unit = "";
            this.cbRefDMax.UseSelectable = true;
            this.cbRefDMax.ValueChanged += new System.EventHandler(this.cbRefDMax_ValueChanged);
            // 
            // cbRegDMax
            // 
            this.cbRegDMax.AutoSize = true;
            this.cbRegDMax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbRegDMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbRegDMax.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbRegDMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbRegDMax.Location = new System.Drawing.Point(93, 221);
            this.cbRegDMax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRegDMax.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbRegDMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbRegDMax.Name = "cbRegDMax";
            this.cbRegDMax.Size = new System.Drawing.Size(72, 26);
            this.cbRegDMax.TabIndex = 6;
            this.cbRegDMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cbRegDMax.Unit = "";
            this.cbRegDMax.UseSelectable = true;
            this.cbRegDMax.ValueChanged += new System.EventHandler(this.cbRegDMax_ValueChanged);
            // 
            // pnlBlock0
            // 
            this.pnlBlock0.AutoSize = true;
            this.pnlBlock0.ColumnCount = 2;
            this.pnlBlock0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.pnlBlock0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBlock0.Controls.Add(this.lbStop, 0, 4);
            this.pnlBlock0.Controls.Add(this.lbStart, 0, 3);
            this.pnlBlock0.Controls.Add(this.lbStep, 0, 5);
            this.pnlBlock0.Controls.Add(this.lbM, 0, 0);
            this.pnlBlock0.Controls.Add(this.lbStepTime, 0, 2);
            this.pnlBlock0.Controls.Add(this.nbStepTime, 1, 2);
            this.pnlBlock0.Controls.Add(this.stepStart, 1, 3);
            this.pnlBlock0.Controls.Add(this.stepStop, 1, 4);
            this.pnlBlock0.Controls.Add(this.stepStep, 1, 5);
            this.pnlBlock0.Controls.Add(this.cbM, 1, 0);
            this.pnlBlock0.Controls.Add(this.lbIndexM, 0, 1);
            this.pnlBlock0.Controls.Add(this.cbIndexM, 1, 1);
            this.pnlBlock0.Location = new System.Drawing.Point(0, 54);
            this.pnlBlock0.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBlock0.Name = "pnlBlock0";
            this.pnlBlock0.RowCount = 6;
            this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlBlock0.Size = new System.Drawing.Size(486, 314);
            this.pnlBlock0.TabIndex = 0;
            this.pnlBlock0.Visible = false;
            // 
            // lbStop
            // 
            this.lbStop.AutoSize = true;
            this.lbStop.FontSizeCustom = 0F;
            this.lbStop.Location = new System.Drawing.Point(3, 174);
            this.lbStop.Name = "lbStop";
            this.lbStop.Size = new System.Drawing.Size(36, 19);
            this.lbStop.TabIndex = 1;
            this.lbStop.Text = "Stop";
            // 
            // lbStart
            // 
            this.lbStart.AutoSize = true;
            this.lbStart.FontSizeCustom = 0F;
            this.lbStart.Location = new System.Drawing.Point(3, 104);
            this.lbStart.Name = "lbStart";
            this.lbStart.Size = new System.Drawing.Size(36, 19);
            this.lbStart.TabIndex = 1;
            this.lbStart.Text = "Start";
            // 
            // lbStep
            // 
            this.lbStep.AutoSize = true;
            this.lbStep.FontSizeCustom = 0F;
            this.lbStep.Location = new System.Drawing.Point(3, 244);
            this.lbStep.Name = "lbStep";
            this.lbStep.Size = new System.Drawing.Size(35, 19);
            this.lbStep.TabIndex = 1;
            this.lbStep.Text = "Step";
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.FontSizeCustom = 0F;
            this.lbM.Location = new System.Drawing.Point(3, 0);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(21, 19);
            this.lbM.TabIndex = 1;
            this.lbM.Text = "M";
            // 
            // lbStepTime
            // 
            this.lbStepTime.AutoSize = true;
            this.lbStepTime.FontSizeCustom = 0F;
            this.lbStepTime.Location = new System.Drawing.Point(3, 70);
            this.lbStepTime.Name = "lbStepTime";
            this.lbStepTime.Size = new System.Drawing.Size(68, 19);
            this.lbStepTime.TabIndex = 1;
            this.lbStepTime.Text = "Step Time";
            // 
            // nbStepTime
            // 
            this.nbStepTime.AutoSize = true;
            this.nbStepTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbStepTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbStepTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbStepTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbStepTime.Location = new System.Drawing.Point(93, 74);
            this.nbStepTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbStepTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbStepTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbStepTime.Name = "nbStepTime";
            this.nbStepTime.Size = new System.Drawing.Size(117, 26);
            this.nbStepTime.TabIndex = 2;
            this.nbStepTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbStepTime.Unit = "x100ms";
            this.nbStepTime.UseSelectable = true;
            this.nbStepTime.ValueChanged += new System.EventHandler(this.nbStepTime_ValueChanged);
            // 
            // stepStart
            // 
            this.stepStart.AutoSize = true;
            this.stepStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stepStart.BlockVisible = false;
            this.stepStart.Location = new System.Drawing.Point(93, 104);
            this.stepStart.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.stepStart.Name = "stepStart";
            this.stepStart.Size = new System.Drawing.Size(390, 70);
            this.stepStart.TabIndex = 3;
            this.stepStart.UseSelectable = true;
            this.stepStart.ValueChanged += new System.EventHandler(this.stepStart_ValueChanged);
            // 
            // stepStop
            // 
            this.stepStop.AutoSize = true;
            this.stepStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stepStop.BlockVisible = false;
            this.stepStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepStop.Location = new System.Drawing.Point(93, 174);
            this.stepStop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.stepStop.Name = "stepStop";
            this.stepStop.Size = new System.Drawing.Size(390, 70);
            this.stepStop.TabIndex = 4;
            this.stepStop.UseSelectable = true;
            this.stepStop.ValueChanged += new System.EventHandler(this.stepStop_ValueChanged);
            // 
            // stepStep
            // 
            this.stepStep.AutoSize = true;
            this.stepStep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stepStep.BlockVisible = false;
            this.stepStep.Location = new System.Drawing.Point(93, 244);
            this.stepStep.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.stepStep.Name = "stepStep";
            this.stepStep.Size = new System.Drawing.Size(390, 70);
            this.stepStep.TabIndex = 5;
            this.stepStep.UseSelectable = true;
            this.stepStep.ValueChanged += new System.EventHandler(this.stepStep_ValueChanged);
            // 
            // cbM
            // 
            this.cbM.FormattingEnabled = true;
            this.cbM.ImageItem = false;
            this.cbM.ImageList = null;
            this.cbM.ItemHeight = 23;
            this.cbM.Location = new System.Drawing.Point(93, 3);
            this.cbM.Name = "cbM";
            this.cbM.Nullable = false;
            this.cbM.Size = new System.Drawing.Size(152, 29);
            this.cbM.TabIndex = 0;
            this.cbM.UseSelectable = true;
            this.cbM.SelectionChangeCommitted += new System.EventHandler(this.cbM_SelectionChangeCommitted);
            // 
            // lbIndexM
            // 
            this.lbIndexM.AutoSize = true;
            this.lbIndexM.FontSizeCustom = 0F;
            this.lbIndexM.Location = new System.Drawing.Point(3, 35);
            this.lbIndexM.Name = "lbIndexM";
            this.lbIndexM.Size = new System.Drawing.Size(56, 19);
            this.lbIndexM.TabIndex = 1;
            this.lbIndexM.Text = "Index M";
            // 
            // cbIndexM
            // 
            this.cbIndexM.AutoSize = true;
            this.cbIndexM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbIndexM.Editable = false;
            this.cbIndexM.FormattingEnabled = true;
            this.cbIndexM.ImageItem = false;
            this.cbIndexM.ImageList = null;
            this.cbIndexM.ItemHeight = 23;
            this.cbIndexM.Location = new System.Drawing.Point(93, 38);
            this.cbIndexM.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbIndexM.Module = null;
            this.cbIndexM.Name = "cbIndexM";
            this.cbIndexM.NoModule = false;
            this.cbIndexM.Nullable = true;
            this.cbIndexM.PromptText = "";
            this.cbIndexM.SelectedIndex = -1;
            this.cbIndexM.SelectedItem = null;
            this.cbIndexM.Size = new System.Drawing.Size(170, 29);
            this.cbIndexM.TabIndex = 1;
            this.cbIndexM.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbIndexM.UseSelectable = true;
            this.cbIndexM.WithEmptyItem = false;
            this.cbIndexM.SelectionChangeCommitted += new System.EventHandler(this.cbIndexM_SelectionChangeCommitted);
            // 
            // tlpTop
            // 
            this.tlpTop.AutoSize = true;
            this.tlpTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTop.ColumnCount = 2;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop.Controls.Add(this.lbDescription, 0, 0);
            this.tlpTop.Controls.Add(this.txtDesc, 0, 1);
            this.tlpTop.Controls.Add(this.lbType, 1, 0);
            this.tlpTop.Controls.Add(this.cbType, 1, 1);
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 2;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTop.Size = new System.Drawing.Size(486, 54);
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
            this.txtDesc.Size = new System.Drawing.Size(348, 29);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.FontSizeCustom = 0F;
            this.lbType.Location = new System.Drawing.Point(357, 0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(37, 19);
            this.lbType.TabIndex = 0;
            this.lbType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = false;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(357, 22);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(126, 29);
            this.cbType.TabIndex = 1;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.pnlBlock0, 0, 1);
            this.tlpMain.Controls.Add(this.pnlBlock1, 0, 1);
            this.tlpMain.Controls.Add(this.tlpTop, 0, 0);
            this.tlpMain.Location = new System.Drawing.Point(3, 20);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(486, 619);
            this.tlpMain.TabIndex = 4;
            // 
            // PanelPatternLed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbInfo);
            this.Name = "PanelPatternLed";
            this.Size = new System.Drawing.Size(492, 655);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.pnlBlock1.ResumeLayout(false);
            this.pnlBlock1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbActuationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRefDMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRegDMax)).EndInit();
            this.pnlBlock0.ResumeLayout(false);
            this.pnlBlock0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbStepTime)).EndInit();
            this.tlpTop.ResumeLayout(false);
            this.tlpTop.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private System.Windows.Forms.DBLayoutPanel pnlBlock1;
        private MetroFramework.Controls.MetroLabel lbFormulaC;
        private MetroFramework.Controls.MetroLabel lbVariableFB;
        private CustomControls.ComboBoxVariableCode cbVariableFB;
        private CustomControls.ComboBoxFormula cbFormulaC;
        private CustomControls.ValueObjectCtrl voReferenceValue;
        private MetroFramework.Controls.MetroLabel lbReferenceValue;
        private MetroFramework.Controls.MetroLabel lbFormulaFB;
        private CustomControls.ComboBoxFormula cbFormulaFB;
        private MetroFramework.Controls.MetroLabel lbActuationTime;
        private CustomControls.ControlValue nbActuationTime;
        private MetroFramework.Controls.MetroLabel lbRefDMax;
        private MetroFramework.Controls.MetroLabel lbRegDMax;
        private CustomControls.ControlValue cbRefDMax;
        private CustomControls.ControlValue cbRegDMax;
        private System.Windows.Forms.DBLayoutPanel pnlBlock0;
        private MetroFramework.Controls.MetroLabel lbStop;
        private MetroFramework.Controls.MetroLabel lbStart;
        private MetroFramework.Controls.MetroLabel lbStep;
        private MetroFramework.Controls.MetroLabel lbM;
        private MetroFramework.Controls.MetroLabel lbStepTime;
        private CustomControls.ControlValue nbStepTime;
        private CustomControls.StepCtrl stepStart;
        private CustomControls.StepCtrl stepStop;
        private CustomControls.StepCtrl stepStep;
        private CustomControls.ComboBoxBase cbM;
        private MetroFramework.Controls.MetroLabel lbIndexM;
        private CustomControls.ComboBoxPatternLed cbIndexM;
        private System.Windows.Forms.DBLayoutPanel tlpTop;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroLabel lbType;
        private CustomControls.ComboBoxBase cbType;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
    }
}
