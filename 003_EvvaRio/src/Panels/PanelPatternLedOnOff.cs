/*
 * Edits one LedOnOffPattern element and previews its blink sequence on an LED control. The base
 * class passes the element to OnInitializeElement, fills the combo lists in OnInitializeControls,
 * and OnDetailUpdate then copies each element field into its control and refreshes visibility.
 * Each control handler returns early while the inherited m_manual flag is set; otherwise it writes
 * the value back into the element and raises OnValueChanged. Handlers for timing or bit values
 * also restart the LED preview, because those values feed the interval and status arrays.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using MetroFramework.Forms;
using EvvaRio.CustomControls;

using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data;
using ObvaRo;
using ObvaRo.Enum;
using System.Drawing;
using MetroFramework.Controls;
using Language;


#endregion

namespace EvvaRio.Panels
{
    public class PanelPatternLedOnOff : PanelBaseData
    {
        #region INIT

        public PanelPatternLedOnOff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until OnInitializeElement runs. The `as` cast also gives null for any element
        /// that is not a LedOnOffPattern, and the later methods use it without a check.
        /// </summary>
        private LedOnOffPattern m_element;

        #endregion

        #region EVENT

        protected override void OnInitializeElement(BaseData element)
        {
            // The description is appended to whatever caption gbInfo already has, so each call
            // adds another " - Desc" suffix.
            gbInfo.Text += " - " + element.Desc;
            m_element = element as LedOnOffPattern;
        }

        protected override void UpDateStatusControl()
        {
            // At most one of the three sub-panels is shown. A type that matches none of the three
            // hides all of them.
            pnlPattern0.Visible = m_element.Type == eTypePattern.Pattern_0;
            pnlPattern1.Visible = m_element.Type == eTypePattern.Pattern_1;
            pnlPattern2.Visible = m_element.Type == eTypePattern.Pattern_2;
            ledControl.Visible = m_element.Type == eTypePattern.Pattern_0 || m_element.Type == eTypePattern.Pattern_1;

            // The blink is stopped before it is re-armed. For Pattern_2 the LED is hidden and
            // stays stopped, because UpDateStatusControlLed skips a hidden LED.
            ledControl.BlinkDisable();
            UpDateStatusControlLed();
        }

        protected void UpDateStatusControlLed()
        {
            if (ledControl.Visible)
            {
                var intervals = m_element.GetIntevalArray();
                var status = m_element.GetStatusArray();
                // BlinkEnable gets repeat true only for Pattern_1; Pattern_0 passes false. The
                // intervals and states come from the element's own arrays, so the element must
                // already hold the edited values.
                bool repeat = m_element.Type == eTypePattern.Pattern_1;
                ledControl.BlinkEnable(intervals, status, repeat);
            }
        }
        #endregion

        #region IDISPOSABLE

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private MetroGroupBox gbInfo;
        private DBLayoutPanel tlpMain;
        private DBLayoutPanel pnlPattern0;
        private DBLayoutPanel pnlPattern2;
        private MetroLabel lbFrequency;
        private MetroLabel lbVariable;
        private ComboBoxBase cbPrefix;
        private ComboBoxVariableCode cbVariable;
        private MetroLabel lbStatus;
        private MetroLabel lbBesimo;
        private ControlValue nbBitTime;
        private MetroTrackBar tbBesimo;
        private MetroLabel lbBitTime;
        private BitmapCtrl bmpStatusLogic;
        private DBLayoutPanel pnlPattern1;
        private ControlValue nbTOn;
        private ControlValue nbTOff;
        private MetroLabel lbTOn;
        private MetroLabel lbTOff;
        private DBLayoutPanel tlpTop;
        private MetroLabel lbDescription;
        private MetroTextBox txtDesc;
        private MetroLabel lbType;
        private ComboBoxBase cbType;
        private LedControl ledControl;
        private ComboBoxFormula cbFormula;
        private MetroLabel lbFormula;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelPatternLedOnOff));
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.ledControl = new EvvaRio.CustomControls.LedControl();
            this.tlpTop = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.lbType = new MetroFramework.Controls.MetroLabel();
            this.cbType = new EvvaRio.CustomControls.ComboBoxBase();
            this.pnlPattern0 = new System.Windows.Forms.DBLayoutPanel();
            this.lbStatus = new MetroFramework.Controls.MetroLabel();
            this.lbBesimo = new MetroFramework.Controls.MetroLabel();
            this.nbBitTime = new EvvaRio.CustomControls.ControlValue();
            this.tbBesimo = new MetroFramework.Controls.MetroTrackBar();
            this.lbBitTime = new MetroFramework.Controls.MetroLabel();
            this.bmpStatusLogic = new EvvaRio.CustomControls.BitmapCtrl();
            this.pnlPattern1 = new System.Windows.Forms.DBLayoutPanel();
            this.nbTOn = new EvvaRio.CustomControls.ControlValue();
            this.nbTOff = new EvvaRio.CustomControls.ControlValue();
            this.lbTOn = new MetroFramework.Controls.MetroLabel();
            this.lbTOff = new MetroFramework.Controls.MetroLabel();
            this.pnlPattern2 = new System.Windows.Forms.DBLayoutPanel();
            this.lbFrequency = new MetroFramework.Controls.MetroLabel();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.cbPrefix = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbVariable = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.cbFormula = new EvvaRio.CustomControls.ComboBoxFormula();
            this.lbFormula = new MetroFramework.Controls.MetroLabel();
            this.gbInfo.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl)).BeginInit();
            this.tlpTop.SuspendLayout();
            this.pnlPattern0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbBitTime)).BeginInit();
            this.pnlPattern1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOff)).BeginInit();
            this.pnlPattern2.SuspendLayout();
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
            this.gbInfo.Size = new System.Drawing.Size(360, 401);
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
            this.tlpMain.Controls.Add(this.ledControl, 0, 1);
            this.tlpMain.Controls.Add(this.tlpTop, 0, 0);
            this.tlpMain.Controls.Add(this.pnlPattern0, 0, 2);
            this.tlpMain.Controls.Add(this.pnlPattern1, 0, 3);
            this.tlpMain.Controls.Add(this.pnlPattern2, 0, 4);
            this.tlpMain.Location = new System.Drawing.Point(3, 20);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(354, 365);
            this.tlpMain.TabIndex = 2;
            // 
            // ledControl
            // 
            this.ledControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ledControl.BackColor = System.Drawing.Color.Transparent;
            this.ledControl.Color = EvvaRio.CustomControls.LedControl.eColor.Green;
            this.ledControl.Image = ((System.Drawing.Image)(resources.GetObject("ledControl.Image")));
            this.ledControl.Location = new System.Drawing.Point(311, 57);
            this.ledControl.Name = "ledControl";
            this.ledControl.Size = new System.Drawing.Size(40, 40);
            this.ledControl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ledControl.TabIndex = 3;
            this.ledControl.TabStop = false;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 2;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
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
            this.tlpTop.Size = new System.Drawing.Size(354, 54);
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
            this.txtDesc.Size = new System.Drawing.Size(216, 29);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.FontSizeCustom = 0F;
            this.lbType.Location = new System.Drawing.Point(225, 0);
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
            this.cbType.Location = new System.Drawing.Point(225, 22);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(126, 29);
            this.cbType.TabIndex = 1;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // pnlPattern0
            // 
            this.pnlPattern0.AutoSize = true;
            this.pnlPattern0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPattern0.ColumnCount = 2;
            this.pnlPattern0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.pnlPattern0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPattern0.Controls.Add(this.lbStatus, 0, 2);
            this.pnlPattern0.Controls.Add(this.lbBesimo, 0, 0);
            this.pnlPattern0.Controls.Add(this.nbBitTime, 1, 1);
            this.pnlPattern0.Controls.Add(this.tbBesimo, 1, 0);
            this.pnlPattern0.Controls.Add(this.lbBitTime, 0, 1);
            this.pnlPattern0.Controls.Add(this.bmpStatusLogic, 1, 2);
            this.pnlPattern0.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern0.Location = new System.Drawing.Point(0, 100);
            this.pnlPattern0.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPattern0.Name = "pnlPattern0";
            this.pnlPattern0.RowCount = 3;
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern0.Size = new System.Drawing.Size(354, 92);
            this.pnlPattern0.TabIndex = 0;
            this.pnlPattern0.Visible = false;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.FontSizeCustom = 0F;
            this.lbStatus.Location = new System.Drawing.Point(3, 63);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(74, 19);
            this.lbStatus.TabIndex = 2;
            this.lbStatus.Text = "Status Logic";
            this.lbStatus.WrapToLine = true;
            // 
            // lbBesimo
            // 
            this.lbBesimo.AutoSize = true;
            this.lbBesimo.FontSizeCustom = 0F;
            this.lbBesimo.Location = new System.Drawing.Point(3, 0);
            this.lbBesimo.Name = "lbBesimo";
            this.lbBesimo.Size = new System.Drawing.Size(58, 19);
            this.lbBesimo.TabIndex = 0;
            this.lbBesimo.Text = "B-esimo";
            // 
            // nbBitTime
            // 
            this.nbBitTime.AutoSize = true;
            this.nbBitTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbBitTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbBitTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbBitTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbBitTime.Location = new System.Drawing.Point(83, 33);
            this.nbBitTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbBitTime.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBitTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbBitTime.Name = "nbBitTime";
            this.nbBitTime.Size = new System.Drawing.Size(111, 26);
            this.nbBitTime.TabIndex = 1;
            this.nbBitTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbBitTime.Unit = "x10ms";
            this.nbBitTime.UseSelectable = true;
            this.nbBitTime.ValueChanged += new System.EventHandler(this.nbBitTime_ValueChanged);
            // 
            // tbBesimo
            // 
            this.tbBesimo.BackColor = System.Drawing.Color.Transparent;
            this.tbBesimo.Location = new System.Drawing.Point(83, 3);
            this.tbBesimo.Maximum = 16;
            this.tbBesimo.Minimum = 1;
            this.tbBesimo.Name = "tbBesimo";
            this.tbBesimo.Size = new System.Drawing.Size(253, 23);
            this.tbBesimo.TabIndex = 3;
            this.tbBesimo.Value = 16;
            this.tbBesimo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tbBesimo_Scroll);
            // 
            // lbBitTime
            // 
            this.lbBitTime.AutoSize = true;
            this.lbBitTime.FontSizeCustom = 0F;
            this.lbBitTime.Location = new System.Drawing.Point(3, 29);
            this.lbBitTime.Name = "lbBitTime";
            this.lbBitTime.Size = new System.Drawing.Size(57, 19);
            this.lbBitTime.TabIndex = 1;
            this.lbBitTime.Text = "Bit Time";
            // 
            // bmpStatusLogic
            // 
            this.bmpStatusLogic.AutoSize = true;
            this.bmpStatusLogic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bmpStatusLogic.BitExclusive = false;
            this.bmpStatusLogic.InvertBit = true;
            this.bmpStatusLogic.LabelStart = 0;
            this.bmpStatusLogic.Location = new System.Drawing.Point(80, 63);
            this.bmpStatusLogic.Margin = new System.Windows.Forms.Padding(0);
            this.bmpStatusLogic.Name = "bmpStatusLogic";
            this.bmpStatusLogic.NBit = 16;
            this.bmpStatusLogic.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.bmpStatusLogic.Size = new System.Drawing.Size(256, 29);
            this.bmpStatusLogic.TabIndex = 2;
            this.bmpStatusLogic.UseSelectable = true;
            this.bmpStatusLogic.ValueChanged += new System.EventHandler(this.bmpStatusLogic_ValueChanged);
            // 
            // pnlPattern1
            // 
            this.pnlPattern1.AutoSize = true;
            this.pnlPattern1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPattern1.ColumnCount = 2;
            this.pnlPattern1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.pnlPattern1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPattern1.Controls.Add(this.nbTOn, 1, 0);
            this.pnlPattern1.Controls.Add(this.nbTOff, 1, 1);
            this.pnlPattern1.Controls.Add(this.lbTOn, 0, 0);
            this.pnlPattern1.Controls.Add(this.lbTOff, 0, 1);
            this.pnlPattern1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern1.Location = new System.Drawing.Point(0, 192);
            this.pnlPattern1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPattern1.Name = "pnlPattern1";
            this.pnlPattern1.RowCount = 2;
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern1.Size = new System.Drawing.Size(354, 68);
            this.pnlPattern1.TabIndex = 1;
            this.pnlPattern1.Visible = false;
            // 
            // nbTOn
            // 
            this.nbTOn.AutoSize = true;
            this.nbTOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTOn.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTOn.Location = new System.Drawing.Point(83, 4);
            this.nbTOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTOn.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOn.Name = "nbTOn";
            this.nbTOn.Size = new System.Drawing.Size(111, 26);
            this.nbTOn.TabIndex = 0;
            this.nbTOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbTOn.Unit = "x10ms";
            this.nbTOn.UseSelectable = true;
            this.nbTOn.ValueChanged += new System.EventHandler(this.nbTOn_ValueChanged);
            // 
            // nbTOff
            // 
            this.nbTOff.AutoSize = true;
            this.nbTOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTOff.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTOff.Location = new System.Drawing.Point(83, 38);
            this.nbTOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTOff.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOff.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTOff.Name = "nbTOff";
            this.nbTOff.Size = new System.Drawing.Size(111, 26);
            this.nbTOff.TabIndex = 1;
            this.nbTOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbTOff.Unit = "x10ms";
            this.nbTOff.UseSelectable = true;
            this.nbTOff.ValueChanged += new System.EventHandler(this.nbTOff_ValueChanged);
            // 
            // lbTOn
            // 
            this.lbTOn.AutoSize = true;
            this.lbTOn.FontSizeCustom = 0F;
            this.lbTOn.Location = new System.Drawing.Point(3, 0);
            this.lbTOn.Name = "lbTOn";
            this.lbTOn.Size = new System.Drawing.Size(38, 19);
            this.lbTOn.TabIndex = 0;
            this.lbTOn.Text = "T On";
            // 
            // lbTOff
            // 
            this.lbTOff.AutoSize = true;
            this.lbTOff.FontSizeCustom = 0F;
            this.lbTOff.Location = new System.Drawing.Point(3, 34);
            this.lbTOff.Name = "lbTOff";
            this.lbTOff.Size = new System.Drawing.Size(39, 19);
            this.lbTOff.TabIndex = 1;
            this.lbTOff.Text = "T Off";
            // 
            // pnlPattern2
            // 
            this.pnlPattern2.AutoSize = true;
            this.pnlPattern2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPattern2.ColumnCount = 2;
            this.pnlPattern2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.pnlPattern2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPattern2.Controls.Add(this.lbFrequency, 0, 0);
            this.pnlPattern2.Controls.Add(this.lbVariable, 0, 1);
            this.pnlPattern2.Controls.Add(this.cbPrefix, 1, 0);
            this.pnlPattern2.Controls.Add(this.cbVariable, 1, 1);
            this.pnlPattern2.Controls.Add(this.cbFormula, 1, 2);
            this.pnlPattern2.Controls.Add(this.lbFormula, 0, 2);
            this.pnlPattern2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPattern2.Location = new System.Drawing.Point(0, 260);
            this.pnlPattern2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPattern2.Name = "pnlPattern2";
            this.pnlPattern2.RowCount = 3;
            this.pnlPattern2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPattern2.Size = new System.Drawing.Size(354, 105);
            this.pnlPattern2.TabIndex = 2;
            this.pnlPattern2.Visible = false;
            // 
            // lbFrequency
            // 
            this.lbFrequency.AutoSize = true;
            this.lbFrequency.FontSizeCustom = 0F;
            this.lbFrequency.Location = new System.Drawing.Point(3, 0);
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.Size = new System.Drawing.Size(69, 19);
            this.lbFrequency.TabIndex = 0;
            this.lbFrequency.Text = "Frequency";
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 35);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(57, 19);
            this.lbVariable.TabIndex = 1;
            this.lbVariable.Text = "Variable";
            // 
            // cbPrefix
            // 
            this.cbPrefix.FormattingEnabled = true;
            this.cbPrefix.ImageItem = false;
            this.cbPrefix.ImageList = null;
            this.cbPrefix.ItemHeight = 23;
            this.cbPrefix.Location = new System.Drawing.Point(93, 3);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Nullable = false;
            this.cbPrefix.Size = new System.Drawing.Size(170, 29);
            this.cbPrefix.TabIndex = 0;
            this.cbPrefix.UseSelectable = true;
            this.cbPrefix.SelectionChangeCommitted += new System.EventHandler(this.cbPrefix_SelectionChangeCommitted);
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
            this.cbVariable.Location = new System.Drawing.Point(93, 38);
            this.cbVariable.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariable.Module = null;
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.NoModule = false;
            this.cbVariable.Nullable = true;
            this.cbVariable.PromptText = "";
            this.cbVariable.SelectedIndex = -1;
            this.cbVariable.SelectedItem = null;
            this.cbVariable.Size = new System.Drawing.Size(214, 29);
            this.cbVariable.TabIndex = 1;
            this.cbVariable.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariable.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariable.UseSelectable = true;
            this.cbVariable.WithEmptyItem = false;
            this.cbVariable.SelectionChangeCommitted += new System.EventHandler(this.cbVariable_SelectionChangeCommitted);
            // 
            // cbFormula
            // 
            this.cbFormula.AutoSize = true;
            this.cbFormula.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbFormula.Editable = true;
            this.cbFormula.FormattingEnabled = true;
            this.cbFormula.ImageItem = false;
            this.cbFormula.ImageList = null;
            this.cbFormula.ItemHeight = 23;
            this.cbFormula.Location = new System.Drawing.Point(93, 73);
            this.cbFormula.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbFormula.Module = null;
            this.cbFormula.Name = "cbFormula";
            this.cbFormula.NoModule = false;
            this.cbFormula.Nullable = true;
            this.cbFormula.PromptText = "";
            this.cbFormula.SelectedIndex = -1;
            this.cbFormula.SelectedItem = null;
            this.cbFormula.Size = new System.Drawing.Size(199, 29);
            this.cbFormula.TabIndex = 2;
            this.cbFormula.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbFormula.UseSelectable = true;
            this.cbFormula.WithEmptyItem = false;
            this.cbFormula.SelectionChangeCommitted += new System.EventHandler(this.cbFormula_SelectionChangeCommitted);
            // 
            // lbFormula
            // 
            this.lbFormula.AutoSize = true;
            this.lbFormula.FontSizeCustom = 0F;
            this.lbFormula.Location = new System.Drawing.Point(3, 70);
            this.lbFormula.Name = "lbFormula";
            this.lbFormula.Size = new System.Drawing.Size(58, 19);
            this.lbFormula.TabIndex = 1;
            this.lbFormula.Text = "Formula";
            // 
            // PanelPatternLedOnOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbInfo);
            this.Name = "PanelPatternLedOnOff";
            this.Size = new System.Drawing.Size(360, 401);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl)).EndInit();
            this.tlpTop.ResumeLayout(false);
            this.tlpTop.PerformLayout();
            this.pnlPattern0.ResumeLayout(false);
            this.pnlPattern0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbBitTime)).EndInit();
            this.pnlPattern1.ResumeLayout(false);
            this.pnlPattern1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTOff)).EndInit();
            this.pnlPattern2.ResumeLayout(false);
            this.pnlPattern2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region BASE_CLASS
        /// <summary>
        /// Returns the pattern-specific editors from the Pattern_0 and Pattern_2 panels.
        /// </summary>
        protected override Control[] GetControlAdvancedV()
        {
            return new Control[] { 
                tbBesimo, nbBitTime, nbBitTime, bmpStatusLogic,
                cbVariable, cbFormula,
            };
        }

        protected override Control[] GetControlAdvancedH()
        {
            return new Control[] { 
                txtDesc, cbType
            };
        }

        protected override void OnInitializeControls()
        {
            // These lists must be filled before OnDetailUpdate looks up items in the same tables;
            // otherwise the SelectedItem assignments have nothing to match.
            cbType.DataSource = Tables.TypeLedOnOffPatternDefine;
            cbPrefix.DataSource = Tables.FrequencyDefine;

            cbVariable.Module = Module;
            cbFormula.Module = Module;
        }

        protected override void OnDetailUpdate()
        {
            txtDesc.Text = m_element.Desc;
            // The description text is selected and focused so that typing replaces it at once.
            txtDesc.SelectAll();
            txtDesc.Focus();
            cbType.SelectedItem = Tables.TypeLedOnOffPatternDefine.GetItem(m_element.Type);

            // N drives both the trackbar position and the bit count in bmpStatusLogic; for
            // example, N = 8 shows eight status bits.
            tbBesimo.Value = m_element.N;
            // The designer leaves Minimum and Maximum at 0, so Maximum is raised to 127 before
            // BitTime is assigned.
            nbBitTime.Maximum = 127;
            nbBitTime.Value = m_element.BitTime;
            bmpStatusLogic.NBit = m_element.N;
            // NBit is set before SetBitmap so that the bitmap is loaded at the element's current
            // bit count.
            bmpStatusLogic.SetBitmap(m_element.StatusLogicN);

            nbTOn.Value = m_element.TOn;
            nbTOff.Value = m_element.TOff;

            cbPrefix.SelectedItem = Tables.FrequencyDefine.GetItem(m_element.Prefix);

            cbVariable.SetID(m_element.VariableCodeSourceID);
            cbFormula.SetID(m_element.FormulaID);

            // Visibility and the LED preview run last, after every field has been loaded, so the
            // preview reflects the loaded values.
            UpDateStatusControl();
        }

        #endregion

        #region CONTROL EVENT

        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            m_element.Desc = txtDesc.Text.Trim();
            OnValueChanged();
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // The new type is stored first, so that UpDateStatusControl switches panels and
            // rebuilds the preview for that type.
            m_element.Type = (eTypePattern)Tables.TypeLedOnOffPatternDefine.GetValue(cbType.SelectedItem);
            OnValueChanged();
            UpDateStatusControl();
        }

        private void tbBesimo_Scroll(object sender, ScrollEventArgs e)
        {
            if (m_manual)
                return;

            // The trackbar range of 1 to 16 fits in a byte. NBit follows N so the bit editor shows
            // exactly N bits; StatusLogicN is not read back here.
            m_element.N = (byte)tbBesimo.Value;
            bmpStatusLogic.NBit = m_element.N;
            OnValueChanged();
            UpDateStatusControlLed();
        }

        private void nbBitTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            m_element.BitTime = nbBitTime.ValueByte;
            OnValueChanged();
            UpDateStatusControlLed();
        }

        private void bmpStatusLogic_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // The whole bitmap is written back, not just the bit that changed, and then the
            // preview is rebuilt from it.
            m_element.StatusLogicN = bmpStatusLogic.GetBitmap();
            OnValueChanged();
            UpDateStatusControlLed();
        }

        private void nbTOn_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // TOn and TOff feed the interval array, so the LED is restarted with the new timing.
            m_element.TOn = nbTOn.ValueByte;
            OnValueChanged();
            UpDateStatusControlLed();
        }

        private void nbTOff_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            m_element.TOff = nbTOff.ValueByte;
            OnValueChanged();
            UpDateStatusControlLed();
        }

        private void cbPrefix_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // The Prefix, Variable and Formula handlers skip the LED refresh, since these fields
            // belong to the Pattern_2 panel, where the LED is hidden.
            m_element.Prefix = (eFrequency)Tables.FrequencyDefine.GetValue(cbPrefix.SelectedItem);
            OnValueChanged();
        }

        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // GetID is read after the commit, so the element takes whatever ID the picker resolves
            // for its current selection.
            m_element.VariableCodeSourceID = cbVariable.GetID();
            OnValueChanged();
        }

        private void cbFormula_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            m_element.FormulaID = cbFormula.GetID();
            OnValueChanged();
        }
        #endregion
    }
}
