/*
 * Edits the timing of an On pattern and an Off pattern from the project's pattern list in a wizard
 * sub-panel. OnConvertToInfoVariable copies each pattern's times and their allowed ranges into an
 * InfoVariables element. OnDetailUpdate loads that element into three numeric boxes, the
 * ValueChanged handlers write user edits back into it, and OnConvertToClass copies the values into
 * the patterns again. These steps are overrides of SubPanelBase hooks. The pattern list is fetched
 * once and cached, each pattern is looked up in it on every access, and controls for a missing
 * pattern are hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using ObvaRo.Data;
using ObvaRo.Interface;
using ObvaRo.Data.Project_Advanced;
using ObvaRo.Enum;
using EvvaRio.Tools;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelOnOff : SubPanelBase
    {
        private IContainer components;
        private DBLayoutPanel lpMain;
        private Label lbTimeToKeep;
        private NumericUpDownEx nbDelayOn;
        private NumericUpDownEx nbTimeToKeep;
        private Label lbDelayOn;
        private NumericUpDownEx nbDelayOff;
        private Label lbStarting;
        private Label lbTurnOff;
        private Label lbDelayOff;
        private BaseDataList m_patternList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.nbDelayOff = new System.Windows.Forms.NumericUpDownEx();
            this.nbDelayOn = new System.Windows.Forms.NumericUpDownEx();
            this.lbDelayOn = new System.Windows.Forms.Label();
            this.lbTimeToKeep = new System.Windows.Forms.Label();
            this.nbTimeToKeep = new System.Windows.Forms.NumericUpDownEx();
            this.lbStarting = new System.Windows.Forms.Label();
            this.lbTurnOff = new System.Windows.Forms.Label();
            this.lbDelayOff = new System.Windows.Forms.Label();
            this.lpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).BeginInit();
            this.SuspendLayout();
            // 
            // lpMain
            // 
            this.lpMain.AutoSize = true;
            this.lpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lpMain.BackColor = System.Drawing.Color.Transparent;
            this.lpMain.ColumnCount = 2;
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.lpMain.Controls.Add(this.nbDelayOff, 1, 4);
            this.lpMain.Controls.Add(this.nbDelayOn, 1, 1);
            this.lpMain.Controls.Add(this.lbDelayOn, 0, 1);
            this.lpMain.Controls.Add(this.lbTimeToKeep, 0, 2);
            this.lpMain.Controls.Add(this.nbTimeToKeep, 1, 2);
            this.lpMain.Controls.Add(this.lbStarting, 0, 0);
            this.lpMain.Controls.Add(this.lbTurnOff, 0, 3);
            this.lpMain.Controls.Add(this.lbDelayOff, 0, 4);
            this.lpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpMain.Location = new System.Drawing.Point(0, 20);
            this.lpMain.Margin = new System.Windows.Forms.Padding(0);
            this.lpMain.Name = "lpMain";
            this.lpMain.RowCount = 4;
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.Size = new System.Drawing.Size(198, 136);
            this.lpMain.TabIndex = 0;
            // 
            // nbDelayOff
            // 
            this.nbDelayOff.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbDelayOff.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayOff.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOff.Location = new System.Drawing.Point(102, 107);
            this.nbDelayOff.Name = "nbDelayOff";
            this.nbDelayOff.Size = new System.Drawing.Size(93, 26);
            this.nbDelayOff.TabIndex = 3;
            this.nbDelayOff.Unit = "sec";
            this.nbDelayOff.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOff.ValueChanged += new System.EventHandler(this.nbDelayOff_ValueChanged);
            // 
            // nbDelayOn
            // 
            this.nbDelayOn.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbDelayOn.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbDelayOn.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOn.Location = new System.Drawing.Point(102, 23);
            this.nbDelayOn.Name = "nbDelayOn";
            this.nbDelayOn.Size = new System.Drawing.Size(93, 26);
            this.nbDelayOn.TabIndex = 2;
            this.nbDelayOn.Unit = "sec";
            this.nbDelayOn.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbDelayOn.ValueChanged += new System.EventHandler(this.nbDelayOn_ValueChanged);
            // 
            // lbDelayOn
            // 
            this.lbDelayOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDelayOn.AutoEllipsis = true;
            this.lbDelayOn.AutoSize = true;
            this.lbDelayOn.Location = new System.Drawing.Point(3, 29);
            this.lbDelayOn.Name = "lbDelayOn";
            this.lbDelayOn.Size = new System.Drawing.Size(34, 13);
            this.lbDelayOn.TabIndex = 0;
            this.lbDelayOn.Text = "Delay";
            // 
            // lbTimeToKeep
            // 
            this.lbTimeToKeep.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTimeToKeep.AutoEllipsis = true;
            this.lbTimeToKeep.AutoSize = true;
            this.lbTimeToKeep.Location = new System.Drawing.Point(3, 61);
            this.lbTimeToKeep.Name = "lbTimeToKeep";
            this.lbTimeToKeep.Size = new System.Drawing.Size(69, 13);
            this.lbTimeToKeep.TabIndex = 0;
            this.lbTimeToKeep.Text = "Time to keep";
            // 
            // nbTimeToKeep
            // 
            this.nbTimeToKeep.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTimeToKeep.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeToKeep.Location = new System.Drawing.Point(102, 55);
            this.nbTimeToKeep.Name = "nbTimeToKeep";
            this.nbTimeToKeep.Size = new System.Drawing.Size(93, 26);
            this.nbTimeToKeep.TabIndex = 2;
            this.ToolTip.SetToolTip(this.nbTimeToKeep, "(sec)");
            this.nbTimeToKeep.Unit = "sec";
            this.nbTimeToKeep.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nbTimeToKeep.ValueChanged += new System.EventHandler(this.nbTimeToKeep_ValueChanged);
            // 
            // lbStarting
            // 
            this.lbStarting.AutoEllipsis = true;
            this.lbStarting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbStarting, 2);
            this.lbStarting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStarting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStarting.Location = new System.Drawing.Point(0, 0);
            this.lbStarting.Margin = new System.Windows.Forms.Padding(0);
            this.lbStarting.Name = "lbStarting";
            this.lbStarting.Size = new System.Drawing.Size(198, 20);
            this.lbStarting.TabIndex = 0;
            this.lbStarting.Text = "Starting";
            // 
            // lbTurnOff
            // 
            this.lbTurnOff.AutoEllipsis = true;
            this.lbTurnOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpMain.SetColumnSpan(this.lbTurnOff, 2);
            this.lbTurnOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTurnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTurnOff.Location = new System.Drawing.Point(0, 84);
            this.lbTurnOff.Margin = new System.Windows.Forms.Padding(0);
            this.lbTurnOff.Name = "lbTurnOff";
            this.lbTurnOff.Size = new System.Drawing.Size(198, 20);
            this.lbTurnOff.TabIndex = 0;
            this.lbTurnOff.Text = "Turn Off";
            // 
            // lbDelayOff
            // 
            this.lbDelayOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDelayOff.AutoEllipsis = true;
            this.lbDelayOff.AutoSize = true;
            this.lbDelayOff.Location = new System.Drawing.Point(3, 113);
            this.lbDelayOff.Name = "lbDelayOff";
            this.lbDelayOff.Size = new System.Drawing.Size(34, 13);
            this.lbDelayOff.TabIndex = 0;
            this.lbDelayOff.Text = "Delay";
            // 
            // SubPanelOnOff
            // 
            this.Controls.Add(this.lpMain);
            this.Name = "SubPanelOnOff";
            this.Size = new System.Drawing.Size(198, 156);
            this.Controls.SetChildIndex(this.lpMain, 0);
            this.lpMain.ResumeLayout(false);
            this.lpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbDelayOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Returns all five labels, including the two section headers that GetSubTitleControls also
        /// returns.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
                this.lbStarting, this.lbDelayOn, this.lbTimeToKeep, this.lbTurnOff, this.lbDelayOff
            };
        }

        protected override Control[] GetSubTitleControls()
        {
            return new Control[]
            {
                this.lbStarting, this.lbTurnOff
            };
        }

        public SubPanelOnOff()
        {
            InitializeComponent();

            OnSelectLanguage();
        }

        private BaseDataList getPatternList()
        {
            return Connection.GetPatternList();
        }

        /// <summary>
        /// The list is fetched lazily on first use and reused afterwards. If the fetch returns
        /// null, the next access fetches again.
        /// </summary>
        public BaseDataList PatternList
        {
            get 
            {
                if (m_patternList == null)
                {
                    m_patternList = getPatternList();
                }
                return m_patternList; 
            }
        }

        public IPattern PatternOn
        {
            get 
            {
                // There is no caching here, so every read searches PatternList again.
                IPattern pattern = PatternManager.GetType(ePatternType.On, PatternList);
                if (pattern == null)
                {
                    return null;
                }
                return pattern;
            }
        }

        public IPattern PatternOff
        {
            get
            {
                IPattern pattern = PatternManager.GetType(ePatternType.Off, PatternList);
                if (pattern == null)
                {
                    return null;
                }
                return pattern;
            }
        }

        /// <summary>
        /// Holds the edited values together with the min/max bounds taken from the patterns, so the
        /// numeric boxes can be limited to the ranges the patterns accept.
        /// </summary>
        [Serializable]
        private class InfoVariables : InfoVariablesBase
        {
            public Decimal DelayOn_Minimum { get; set; }
            public Decimal DelayOn_Maximum { get; set; }
            public Decimal DelayOn { get; set; }
            public Decimal TimeToKeep_Minimum { get; set; }
            public Decimal TimeToKeep_Maximum { get; set; }
            public Decimal TimeToKeep { get; set; }
            public Decimal DelayOff_Minimum { get; set; }
            public Decimal DelayOff_Maximum { get; set; }
            public Decimal DelayOff { get; set; }

            /// <summary>
            /// Only the three current values are compared, not their bounds. The result is 0 when
            /// they match and -1 otherwise, never 1. obj must be an InfoVariables, or the member
            /// access on var throws.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                InfoVariables var = obj as InfoVariables;
                if (var.DelayOn == DelayOn && var.TimeToKeep == TimeToKeep &&
                    var.DelayOff == DelayOff)
                {
                    return 0;
                }
                return -1;
            }
        }

        private InfoVariables Element
        {
            // ElementBase must hold an InfoVariables, the type GetInstance creates, or this cast
            // throws.
            get { return (InfoVariables)ElementBase; }
        }

        protected override void OnInitializeMembers()
        {
        }

        protected override void OnDetailUpdate()
        {
            // With one decimal place the boxes show values such as 2.5 sec.
            this.nbDelayOn.DecimalPlaces = 1;
            this.nbTimeToKeep.DecimalPlaces = 1;
            this.nbDelayOff.DecimalPlaces = 1;

            // Minimum and Maximum are set before Value because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value outside the current range. Setting the range
            // first lets the stored value fit.
            this.nbDelayOn.Minimum = Element.DelayOn_Minimum;
            this.nbDelayOn.Maximum = Element.DelayOn_Maximum;
            this.nbDelayOn.Value = Element.DelayOn;

            this.nbTimeToKeep.Minimum = Element.TimeToKeep_Minimum;
            this.nbTimeToKeep.Maximum = Element.TimeToKeep_Maximum;
            this.nbTimeToKeep.Value = Element.TimeToKeep;

            this.nbDelayOff.Minimum = Element.DelayOff_Minimum;
            this.nbDelayOff.Maximum = Element.DelayOff_Maximum;
            this.nbDelayOff.Value = Element.DelayOff;
        }

        protected override void OnUpdateStatusControls()
        {
            // The header and both boxes of the starting group appear only when an On pattern
            // exists, and the turn-off group only when an Off pattern exists.
            ControlTools.ControlShow(PatternOn != null, this.lbStarting, false);  
            ControlTools.ControlShow(PatternOn != null, this.nbDelayOn, false);
            ControlTools.ControlShow(PatternOn != null, this.nbTimeToKeep, false);
            ControlTools.ControlShow(PatternOff != null, this.lbTurnOff, false);
            ControlTools.ControlShow(PatternOff != null, this.nbDelayOff, false);
        }

        private void nbDelayOn_ValueChanged(object sender, EventArgs e)
        {
            // When Manual is true the change is ignored, so it is not copied into the element.
            if (Manual)
            {
                return;
            }

            // Each edit is stored only in the element. The patterns themselves change only when
            // OnConvertToClass runs.
            Element.DelayOn = this.nbDelayOn.Value;
            UpdateStatusControls();
        }

        private void nbTimeToKeep_ValueChanged(object sender, EventArgs e)
        {
            if (Manual)
            {
                return;
            }

            Element.TimeToKeep = this.nbTimeToKeep.Value;
            UpdateStatusControls();
        }

        private void nbDelayOff_ValueChanged(object sender, EventArgs e)
        {
            if (Manual)
            {
                return;
            }

            Element.DelayOff = this.nbDelayOff.Value;
            UpdateStatusControls();
        }

        protected override bool OnCanSave()
        {
            return true;
        }

        protected override void OnConvertToClass()
        {
            // A missing pattern is skipped, so its edited values are not written anywhere.
            if (PatternOn != null)
            {
                PatternOn.DelayTimeToSecond = Element.DelayOn;
                PatternOn.TimeToSecond = Element.TimeToKeep;
            }

            if (PatternOff != null)
            {
                PatternOff.DelayTimeToSecond = Element.DelayOff;
            }
        }

        protected override void OnConvertToInfoVariable()
        {
            // This initial instance is always replaced inside whichever branch runs.
            TimeSecond second = new TimeSecond();
            if (PatternOn != null)
            {
                // Each pattern time is cast to TimeSecond to read its allowed range and then
                // converted to decimal for the box. If a pattern is absent, its element fields
                // keep their previous values, which are zero on a fresh InfoVariables.
                second = (TimeSecond)PatternOn.DelayTimeToSecond;
                Element.DelayOn_Minimum = second.MinValue;
                Element.DelayOn_Maximum = second.MaxValue;
                Element.DelayOn = Convert.ToDecimal((decimal)second);
                second = (TimeSecond)PatternOn.TimeToSecond;
                Element.TimeToKeep_Minimum = second.MinValue;
                Element.TimeToKeep_Maximum = second.MaxValue;
                Element.TimeToKeep = Convert.ToDecimal((decimal)second);
            }
            if (PatternOff != null)
            {
                second = (TimeSecond)PatternOff.DelayTimeToSecond;
                Element.DelayOff_Minimum = second.MinValue;
                Element.DelayOff_Maximum = second.MaxValue;
                Element.DelayOff = Convert.ToDecimal((decimal)second);
            }
        }

        protected override void OnBeforeSave()
        {
        }

        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }
    }
}
