namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverHighInputVariatorCtrl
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
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbTMin = new EvvaRio.CustomControls.ControlValue();
            this.cbVariableCodeTimer = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbEmergency = new MetroFramework.Controls.MetroLabel();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableTime = new MetroFramework.Controls.MetroLabel();
            this.lbTimeMin = new MetroFramework.Controls.MetroLabel();
            this.ckEmergency = new MetroFramework.Controls.MetroCheckBox();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbValue = new MetroFramework.Controls.MetroLabel();
            this.lbDeltaTime = new MetroFramework.Controls.MetroLabel();
            this.lbStep = new MetroFramework.Controls.MetroLabel();
            this.metroFlowLayoutPanel1 = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.nbStepP = new EvvaRio.CustomControls.ControlValue();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.nbStepS = new EvvaRio.CustomControls.ControlValue();
            this.pnlRangeValueVariable = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.lbMin = new MetroFramework.Controls.MetroLabel();
            this.nbValueMin = new EvvaRio.CustomControls.ControlValue();
            this.lbMax = new MetroFramework.Controls.MetroLabel();
            this.nbValueMax = new EvvaRio.CustomControls.ControlValue();
            this.metroFlowLayoutPanel3 = new MetroFramework.Controls.MetroFlowLayoutPanel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.nbDTimeP = new EvvaRio.CustomControls.ControlValue();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.nbDTimeS = new EvvaRio.CustomControls.ControlValue();
            this.lbCyclical = new MetroFramework.Controls.MetroLabel();
            this.cbCyclical = new EvvaRio.CustomControls.ComboBoxBase();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTMin)).BeginInit();
            this.metroFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbStepP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbStepS)).BeginInit();
            this.pnlRangeValueVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValueMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbValueMax)).BeginInit();
            this.metroFlowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDTimeP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDTimeS)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.Controls.Add(this.nbTMin, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCodeTimer, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbEmergency, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableTime, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTimeMin, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckEmergency, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbValue, 0, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDeltaTime, 0, 7);
            this.metroDBLayoutPanel1.Controls.Add(this.lbStep, 0, 8);
            this.metroDBLayoutPanel1.Controls.Add(this.metroFlowLayoutPanel1, 1, 8);
            this.metroDBLayoutPanel1.Controls.Add(this.pnlRangeValueVariable, 1, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.metroFlowLayoutPanel3, 1, 7);
            this.metroDBLayoutPanel1.Controls.Add(this.lbCyclical, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.cbCyclical, 1, 2);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 9;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(324, 274);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // nbTMin
            // 
            this.nbTMin.AutoSize = true;
            this.nbTMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTMin.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTMin.ForceRange = false;
            this.nbTMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTMin.Location = new System.Drawing.Point(100, 148);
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
            this.nbTMin.Size = new System.Drawing.Size(115, 26);
            this.nbTMin.TabIndex = 3;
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
            this.cbVariableCodeTimer.Location = new System.Drawing.Point(100, 38);
            this.cbVariableCodeTimer.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCodeTimer.Module = null;
            this.cbVariableCodeTimer.Name = "cbVariableCodeTimer";
            this.cbVariableCodeTimer.NoModule = false;
            this.cbVariableCodeTimer.Nullable = true;
            this.cbVariableCodeTimer.PromptText = "";
            this.cbVariableCodeTimer.SelectedIndex = -1;
            this.cbVariableCodeTimer.SelectedItem = null;
            this.cbVariableCodeTimer.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCodeTimer.TabIndex = 1;
            this.cbVariableCodeTimer.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableCodeTimer.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCodeTimer.UseSelectable = true;
            this.cbVariableCodeTimer.WithEmptyItem = true;
            this.cbVariableCodeTimer.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCodeExtra_SelectionChangeCommitted);
            // 
            // lbEmergency
            // 
            this.lbEmergency.AutoSize = true;
            this.lbEmergency.Location = new System.Drawing.Point(3, 114);
            this.lbEmergency.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbEmergency.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbEmergency.Name = "lbEmergency";
            this.lbEmergency.Size = new System.Drawing.Size(74, 26);
            this.lbEmergency.TabIndex = 2;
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
            this.cbVariableCode.Location = new System.Drawing.Point(100, 3);
            this.cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCode.TabIndex = 0;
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
            this.lbVariableTime.Size = new System.Drawing.Size(91, 38);
            this.lbVariableTime.TabIndex = 1;
            this.lbVariableTime.Text = "Variable Code\r\nTimer";
            this.lbVariableTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTimeMin
            // 
            this.lbTimeMin.AutoSize = true;
            this.lbTimeMin.Location = new System.Drawing.Point(3, 144);
            this.lbTimeMin.Name = "lbTimeMin";
            this.lbTimeMin.Size = new System.Drawing.Size(64, 19);
            this.lbTimeMin.TabIndex = 3;
            this.lbTimeMin.Text = "Time min";
            this.lbTimeMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckEmergency
            // 
            this.ckEmergency.Location = new System.Drawing.Point(100, 117);
            this.ckEmergency.Name = "ckEmergency";
            this.ckEmergency.Size = new System.Drawing.Size(104, 24);
            this.ckEmergency.TabIndex = 2;
            this.ckEmergency.UseSelectable = true;
            this.ckEmergency.CheckedChanged += new System.EventHandler(this.ckEmergency_CheckedChanged);
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.Location = new System.Drawing.Point(3, 3);
            this.lbVariable.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(91, 19);
            this.lbVariable.TabIndex = 0;
            this.lbVariable.Text = "Variable Code";
            this.lbVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbValue
            // 
            this.lbValue.AutoSize = true;
            this.lbValue.Location = new System.Drawing.Point(3, 178);
            this.lbValue.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbValue.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(45, 26);
            this.lbValue.TabIndex = 4;
            this.lbValue.Text = "Valore";
            this.lbValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeltaTime
            // 
            this.lbDeltaTime.AutoSize = true;
            this.lbDeltaTime.Location = new System.Drawing.Point(3, 210);
            this.lbDeltaTime.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbDeltaTime.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbDeltaTime.Name = "lbDeltaTime";
            this.lbDeltaTime.Size = new System.Drawing.Size(72, 26);
            this.lbDeltaTime.TabIndex = 5;
            this.lbDeltaTime.Text = "Delta Time";
            this.lbDeltaTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStep
            // 
            this.lbStep.AutoSize = true;
            this.lbStep.Location = new System.Drawing.Point(3, 242);
            this.lbStep.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbStep.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbStep.Name = "lbStep";
            this.lbStep.Size = new System.Drawing.Size(35, 26);
            this.lbStep.TabIndex = 6;
            this.lbStep.Text = "Step";
            this.lbStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroFlowLayoutPanel1
            // 
            this.metroFlowLayoutPanel1.AutoSize = true;
            this.metroFlowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroFlowLayoutPanel1.Controls.Add(this.metroLabel5);
            this.metroFlowLayoutPanel1.Controls.Add(this.nbStepP);
            this.metroFlowLayoutPanel1.Controls.Add(this.metroLabel6);
            this.metroFlowLayoutPanel1.Controls.Add(this.nbStepS);
            this.metroFlowLayoutPanel1.FillControl = false;
            this.metroFlowLayoutPanel1.FillControlSquare = false;
            this.metroFlowLayoutPanel1.HideScrollBar = false;
            this.metroFlowLayoutPanel1.Location = new System.Drawing.Point(97, 242);
            this.metroFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroFlowLayoutPanel1.Name = "metroFlowLayoutPanel1";
            this.metroFlowLayoutPanel1.ResizeControl = true;
            this.metroFlowLayoutPanel1.Size = new System.Drawing.Size(195, 32);
            this.metroFlowLayoutPanel1.TabIndex = 6;
            this.metroFlowLayoutPanel1.WrapContents = false;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(3, 0);
            this.metroLabel5.MaximumSize = new System.Drawing.Size(0, 26);
            this.metroLabel5.MinimumSize = new System.Drawing.Size(0, 26);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(18, 26);
            this.metroLabel5.TabIndex = 11;
            this.metroLabel5.Text = "+";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbStepP
            // 
            this.nbStepP.AutoSize = true;
            this.nbStepP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbStepP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbStepP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbStepP.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbStepP.ForceRange = false;
            this.nbStepP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbStepP.Location = new System.Drawing.Point(24, 3);
            this.nbStepP.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nbStepP.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbStepP.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbStepP.Name = "nbStepP";
            this.nbStepP.Size = new System.Drawing.Size(72, 26);
            this.nbStepP.TabIndex = 0;
            this.nbStepP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbStepP.Unit = "";
            this.nbStepP.UseSelectable = true;
            this.nbStepP.ValueLeave += new System.EventHandler(this.nbStepP_Leave);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(102, 0);
            this.metroLabel6.MaximumSize = new System.Drawing.Size(0, 26);
            this.metroLabel6.MinimumSize = new System.Drawing.Size(0, 26);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(15, 26);
            this.metroLabel6.TabIndex = 14;
            this.metroLabel6.Text = "-";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbStepS
            // 
            this.nbStepS.AutoSize = true;
            this.nbStepS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbStepS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbStepS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbStepS.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbStepS.ForceRange = false;
            this.nbStepS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbStepS.Location = new System.Drawing.Point(120, 3);
            this.nbStepS.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nbStepS.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbStepS.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbStepS.Name = "nbStepS";
            this.nbStepS.Size = new System.Drawing.Size(72, 26);
            this.nbStepS.TabIndex = 1;
            this.nbStepS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbStepS.Unit = "";
            this.nbStepS.UseSelectable = true;
            this.nbStepS.ValueLeave += new System.EventHandler(this.nbStepS_Leave);
            // 
            // pnlRangeValueVariable
            // 
            this.pnlRangeValueVariable.AutoSize = true;
            this.pnlRangeValueVariable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlRangeValueVariable.Controls.Add(this.lbMin);
            this.pnlRangeValueVariable.Controls.Add(this.nbValueMin);
            this.pnlRangeValueVariable.Controls.Add(this.lbMax);
            this.pnlRangeValueVariable.Controls.Add(this.nbValueMax);
            this.pnlRangeValueVariable.FillControl = false;
            this.pnlRangeValueVariable.FillControlSquare = false;
            this.pnlRangeValueVariable.HideScrollBar = false;
            this.pnlRangeValueVariable.Location = new System.Drawing.Point(97, 178);
            this.pnlRangeValueVariable.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRangeValueVariable.Name = "pnlRangeValueVariable";
            this.pnlRangeValueVariable.ResizeControl = true;
            this.pnlRangeValueVariable.Size = new System.Drawing.Size(227, 32);
            this.pnlRangeValueVariable.TabIndex = 4;
            this.pnlRangeValueVariable.WrapContents = false;
            // 
            // lbMin
            // 
            this.lbMin.AutoSize = true;
            this.lbMin.Location = new System.Drawing.Point(3, 0);
            this.lbMin.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbMin.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(31, 26);
            this.lbMin.TabIndex = 11;
            this.lbMin.Text = "min";
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbValueMin
            // 
            this.nbValueMin.AutoSize = true;
            this.nbValueMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbValueMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbValueMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbValueMin.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbValueMin.ForceRange = false;
            this.nbValueMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbValueMin.Location = new System.Drawing.Point(37, 3);
            this.nbValueMin.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nbValueMin.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValueMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValueMin.Name = "nbValueMin";
            this.nbValueMin.Size = new System.Drawing.Size(72, 26);
            this.nbValueMin.TabIndex = 0;
            this.nbValueMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbValueMin.Unit = "";
            this.nbValueMin.UseSelectable = true;
            this.nbValueMin.ValueChanged += new System.EventHandler(this.nbValueMin_ValueChanged);
            this.nbValueMin.ValueLeave += new System.EventHandler(this.nbValueMin_Leave);
            // 
            // lbMax
            // 
            this.lbMax.AutoSize = true;
            this.lbMax.Location = new System.Drawing.Point(115, 0);
            this.lbMax.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbMax.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbMax.Name = "lbMax";
            this.lbMax.Size = new System.Drawing.Size(34, 26);
            this.lbMax.TabIndex = 14;
            this.lbMax.Text = "max";
            this.lbMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbValueMax
            // 
            this.nbValueMax.AutoSize = true;
            this.nbValueMax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbValueMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbValueMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbValueMax.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbValueMax.ForceRange = false;
            this.nbValueMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbValueMax.Location = new System.Drawing.Point(152, 3);
            this.nbValueMax.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nbValueMax.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValueMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbValueMax.Name = "nbValueMax";
            this.nbValueMax.Size = new System.Drawing.Size(72, 26);
            this.nbValueMax.TabIndex = 1;
            this.nbValueMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbValueMax.Unit = "";
            this.nbValueMax.UseSelectable = true;
            this.nbValueMax.ValueChanged += new System.EventHandler(this.nbValueMax_ValueChanged);
            this.nbValueMax.ValueLeave += new System.EventHandler(this.nbValueMax_Leave);
            // 
            // metroFlowLayoutPanel3
            // 
            this.metroFlowLayoutPanel3.AutoSize = true;
            this.metroFlowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroFlowLayoutPanel3.Controls.Add(this.metroLabel2);
            this.metroFlowLayoutPanel3.Controls.Add(this.nbDTimeP);
            this.metroFlowLayoutPanel3.Controls.Add(this.metroLabel9);
            this.metroFlowLayoutPanel3.Controls.Add(this.nbDTimeS);
            this.metroFlowLayoutPanel3.FillControl = false;
            this.metroFlowLayoutPanel3.FillControlSquare = false;
            this.metroFlowLayoutPanel3.HideScrollBar = false;
            this.metroFlowLayoutPanel3.Location = new System.Drawing.Point(97, 210);
            this.metroFlowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.metroFlowLayoutPanel3.Name = "metroFlowLayoutPanel3";
            this.metroFlowLayoutPanel3.ResizeControl = true;
            this.metroFlowLayoutPanel3.Size = new System.Drawing.Size(195, 32);
            this.metroFlowLayoutPanel3.TabIndex = 5;
            this.metroFlowLayoutPanel3.WrapContents = false;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(3, 0);
            this.metroLabel2.MaximumSize = new System.Drawing.Size(0, 26);
            this.metroLabel2.MinimumSize = new System.Drawing.Size(0, 26);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(18, 26);
            this.metroLabel2.TabIndex = 11;
            this.metroLabel2.Text = "+";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbDTimeP
            // 
            this.nbDTimeP.AutoSize = true;
            this.nbDTimeP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDTimeP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDTimeP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDTimeP.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDTimeP.ForceRange = false;
            this.nbDTimeP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDTimeP.Location = new System.Drawing.Point(24, 3);
            this.nbDTimeP.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nbDTimeP.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDTimeP.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDTimeP.Name = "nbDTimeP";
            this.nbDTimeP.Size = new System.Drawing.Size(72, 26);
            this.nbDTimeP.TabIndex = 0;
            this.nbDTimeP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDTimeP.Unit = "";
            this.nbDTimeP.UseSelectable = true;
            this.nbDTimeP.ValueLeave += new System.EventHandler(this.nbDTimeP_Leave);
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new System.Drawing.Point(102, 0);
            this.metroLabel9.MaximumSize = new System.Drawing.Size(0, 26);
            this.metroLabel9.MinimumSize = new System.Drawing.Size(0, 26);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(15, 26);
            this.metroLabel9.TabIndex = 14;
            this.metroLabel9.Text = "-";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbDTimeS
            // 
            this.nbDTimeS.AutoSize = true;
            this.nbDTimeS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDTimeS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbDTimeS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbDTimeS.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDTimeS.ForceRange = false;
            this.nbDTimeS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbDTimeS.Location = new System.Drawing.Point(120, 3);
            this.nbDTimeS.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nbDTimeS.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDTimeS.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbDTimeS.Name = "nbDTimeS";
            this.nbDTimeS.Size = new System.Drawing.Size(72, 26);
            this.nbDTimeS.TabIndex = 1;
            this.nbDTimeS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbDTimeS.Unit = "";
            this.nbDTimeS.UseSelectable = true;
            this.nbDTimeS.ValueLeave += new System.EventHandler(this.nbDTimeS_Leave);
            // 
            // lbCyclical
            // 
            this.lbCyclical.AutoSize = true;
            this.lbCyclical.Location = new System.Drawing.Point(3, 79);
            this.lbCyclical.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbCyclical.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbCyclical.Name = "lbCyclical";
            this.lbCyclical.Size = new System.Drawing.Size(52, 26);
            this.lbCyclical.TabIndex = 2;
            this.lbCyclical.Text = "Cyclical";
            this.lbCyclical.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCyclical
            // 
            this.cbCyclical.FormattingEnabled = true;
            this.cbCyclical.ImageItem = false;
            this.cbCyclical.ImageList = null;
            this.cbCyclical.ItemHeight = 23;
            this.cbCyclical.Location = new System.Drawing.Point(100, 82);
            this.cbCyclical.Name = "cbCyclical";
            this.cbCyclical.Nullable = false;
            this.cbCyclical.Size = new System.Drawing.Size(171, 29);
            this.cbCyclical.TabIndex = 7;
            this.cbCyclical.UseSelectable = true;
            this.cbCyclical.SelectionChangeCommitted += new System.EventHandler(this.cbCyclical_SelectionChangeCommitted);
            // 
            // DriverHighInputVariatorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverHighInputVariatorCtrl";
            this.Size = new System.Drawing.Size(324, 274);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTMin)).EndInit();
            this.metroFlowLayoutPanel1.ResumeLayout(false);
            this.metroFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbStepP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbStepS)).EndInit();
            this.pnlRangeValueVariable.ResumeLayout(false);
            this.pnlRangeValueVariable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbValueMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbValueMax)).EndInit();
            this.metroFlowLayoutPanel3.ResumeLayout(false);
            this.metroFlowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDTimeP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDTimeS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroLabel lbVariableTime;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCode;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCodeTimer;
        private MetroFramework.Controls.MetroLabel lbEmergency;
        private MetroFramework.Controls.MetroLabel lbTimeMin;
        private MetroFramework.Controls.MetroCheckBox ckEmergency;
        private EvvaRio.CustomControls.ControlValue nbTMin;
        private MetroFramework.Controls.MetroLabel lbValue;
        private MetroFramework.Controls.MetroLabel lbDeltaTime;
        private MetroFramework.Controls.MetroLabel lbStep;
        private MetroFramework.Controls.MetroFlowLayoutPanel metroFlowLayoutPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private EvvaRio.CustomControls.ControlValue nbStepP;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private EvvaRio.CustomControls.ControlValue nbStepS;
        private MetroFramework.Controls.MetroFlowLayoutPanel pnlRangeValueVariable;
        private MetroFramework.Controls.MetroLabel lbMin;
        private EvvaRio.CustomControls.ControlValue nbValueMin;
        private MetroFramework.Controls.MetroLabel lbMax;
        private EvvaRio.CustomControls.ControlValue nbValueMax;
        private MetroFramework.Controls.MetroFlowLayoutPanel metroFlowLayoutPanel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private EvvaRio.CustomControls.ControlValue nbDTimeP;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private EvvaRio.CustomControls.ControlValue nbDTimeS;
        private MetroFramework.Controls.MetroLabel lbCyclical;
        private CustomControls.ComboBoxBase cbCyclical;
    }
}
