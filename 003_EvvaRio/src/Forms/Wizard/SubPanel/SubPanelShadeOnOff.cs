/*
 * Edits the delay and the keep time of the project's On pattern. OnConvertToInfoVariable copies
 * both values and their TimeSecond bounds from the pattern into an InfoVariables element.
 * OnDetailUpdate applies those bounds and values to two numeric boxes, and the change handlers
 * write edits back into the element. OnConvertToClass writes the element back to the pattern. The
 * pattern list comes from Connection once and is cached, while PatternOn looks up the On pattern
 * on each access. With no On pattern, both boxes are hidden and no values are read or written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Interface;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data;
using ObvaRo.Data.Project_Advanced;
using EvvaRio.Tools;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelShadeOnOff : SubPanelBase
    {
        #region Dichiarazioni
        /// <summary>
        /// Passed to lpMain's constructor and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DBLayoutPanel lpMain;
        private System.Windows.Forms.NumericUpDownEx nbDelay;
        private System.Windows.Forms.Label lbDelay;
        private System.Windows.Forms.Label lbTimeToKeep;
        private System.Windows.Forms.NumericUpDownEx nbTimeToKeep;
        #endregion

        #region Dichiarazioni Form

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the labels in column 0 and the numeric boxes in column 1 on rows 1 and 2. The delay
        /// box's increment comes from the decimal(int[]) constructor: low word 1 with scale 1 in
        /// the flags word gives 0.1.
        /// </summary>
        private void InitializeComponent()
        {
           this.components = new System.ComponentModel.Container();
           this.lpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
           this.nbDelay = new System.Windows.Forms.NumericUpDownEx();
           this.lbDelay = new System.Windows.Forms.Label();
           this.lbTimeToKeep = new System.Windows.Forms.Label();
           this.nbTimeToKeep = new System.Windows.Forms.NumericUpDownEx();
           this.lpMain.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.nbDelay)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).BeginInit();
           this.SuspendLayout();
           //
           //lpMain
           //
           this.lpMain.AutoSize = true;
           this.lpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
           this.lpMain.BackColor = Color.Transparent;
           this.lpMain.ColumnCount = 2;
           this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
           this.lpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
           this.lpMain.Controls.Add(this.lbTimeToKeep, 0, 2);
           this.lpMain.Controls.Add(this.nbTimeToKeep, 1, 2);
           this.lpMain.Controls.Add(this.nbDelay, 1, 1);
           this.lpMain.Controls.Add(this.lbDelay, 0, 1);
           this.lpMain.Dock = System.Windows.Forms.DockStyle.Top;
           this.lpMain.Location = new System.Drawing.Point(0, 20);
           this.lpMain.Margin = new System.Windows.Forms.Padding(0);
           this.lpMain.Name = "lpMain";
           this.lpMain.RowCount = 3;
           this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.lpMain.Size = new System.Drawing.Size(198, 64);
           this.lpMain.TabIndex = 0;
           //
           //nbDelay
           //
           this.nbDelay.Dock = System.Windows.Forms.DockStyle.Top;
           this.nbDelay.Font = new System.Drawing.Font("Segoe UI Light", 14.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           System.Windows.Forms.NumericUpDownEx delayIncrementTarget = this.nbDelay;
           int[] delayIncrementBits = new int[4];
           delayIncrementBits[0] = 1;
           delayIncrementBits[3] = 65536;
           delayIncrementTarget.Increment = new decimal(delayIncrementBits);
           this.nbDelay.Location = new System.Drawing.Point(102, 3);
           this.nbDelay.Name = "nbDelay";
           this.nbDelay.Size = new System.Drawing.Size(93, 26);
           this.nbDelay.TabIndex = 2;
           this.nbDelay.Unit = "sec";
           System.Windows.Forms.NumericUpDownEx delayValueTarget = this.nbDelay;
           int[] delayValueBits = new int[4];
           delayValueBits[0] = 0;
           delayValueTarget.Value = new decimal(delayValueBits);
           this.nbDelay.ValueChanged += new System.EventHandler(this.nbDelayOn_ValueChanged);
           //
           //lbDelay
           //
           this.lbDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbDelay.AutoEllipsis = true;
           this.lbDelay.AutoSize = true;
           this.lbDelay.Location = new System.Drawing.Point(3, 9);
           this.lbDelay.Name = "lbDelay";
           this.lbDelay.Size = new System.Drawing.Size(34, 13);
           this.lbDelay.TabIndex = 0;
           this.lbDelay.Text = "Delay";
           //
           //lbTimeToKeep
           //
           this.lbTimeToKeep.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbTimeToKeep.AutoEllipsis = true;
           this.lbTimeToKeep.AutoSize = true;
           this.lbTimeToKeep.Location = new System.Drawing.Point(3, 41);
           this.lbTimeToKeep.Name = "lbTimeToKeep";
           this.lbTimeToKeep.Size = new System.Drawing.Size(69, 13);
           this.lbTimeToKeep.TabIndex = 3;
           this.lbTimeToKeep.Text = "Time to keep";
           //
           //nbTimeToKeep
           //
           this.nbTimeToKeep.Dock = System.Windows.Forms.DockStyle.Top;
           this.nbTimeToKeep.Font = new System.Drawing.Font("Segoe UI Light", 14.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.nbTimeToKeep.Location = new System.Drawing.Point(102, 35);
           this.nbTimeToKeep.Name = "nbTimeToKeep";
           this.nbTimeToKeep.Size = new System.Drawing.Size(93, 26);
           this.nbTimeToKeep.TabIndex = 4;
           this.ToolTip.SetToolTip(this.nbTimeToKeep, "(sec)");
           this.nbTimeToKeep.Unit = "sec";
           System.Windows.Forms.NumericUpDownEx keepValueTarget = this.nbTimeToKeep;
           int[] keepValueBits = new int[4];
           keepValueBits[0] = 0;
           keepValueTarget.Value = new decimal(keepValueBits);
           this.nbTimeToKeep.ValueChanged += new System.EventHandler(this.nbTimeToKeep_ValueChanged);
           //
           //SubPanelShadeOnOff
           //
           this.Controls.Add(this.lpMain);
           this.Name = "SubPanelShadeOnOff";
           this.Size = new System.Drawing.Size(198, 84);
           //
           //MyBase
           //

           this.Controls.SetChildIndex(this.lpMain, 0);
           this.lpMain.ResumeLayout(false);
           this.lpMain.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.nbDelay)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).EndInit();
           this.ResumeLayout(false);
           this.PerformLayout();

        }

        #endregion

        #region Costruttore

        /// <summary>
        /// Both labels are localised; the numeric boxes are not.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]{
				this.lbDelay, this.lbTimeToKeep};
        }

        protected override System.Windows.Forms.Control[] GetSubTitleControls()
        {
            return new System.Windows.Forms.Control[] { };
        }

        public SubPanelShadeOnOff()
        {
            InitializeComponent();
            OnSelectLanguage();
        }

        #endregion

        #region Funzionalità
        /// <summary>
        /// Fetched from Connection on first access. OnInitializeMembers does not clear it, so it
        /// persists for the panel's life.
        /// </summary>
        private BaseDataList m_patternList;
        private BaseDataList getPatternList()
        {
            return Connection.GetPatternList();
        }
        public BaseDataList PatternList
        {
            get
            {
                if (this.m_patternList == null)
                {
                    this.m_patternList = this.getPatternList();
                }
                return this.m_patternList;
            }
        }
        /// <summary>
        /// Searches PatternList anew on every access, so each use in OnConvertToClass and
        /// OnConvertToInfoVariable repeats the lookup.
        /// </summary>
        public IPattern PatternOn
        {
            get
            {
                IPattern pattern = PatternManager.GetType(ePatternType.On, PatternList);
                return pattern == null ? null : pattern;
            }
        }
        protected override void OnInitializeMembers()
        {
        }
        protected override void OnDetailUpdate()
        {
            // One decimal place matches the 0.1 steps. Minimum and Maximum are set before Value
            // because NumericUpDown rejects a Value outside the current range. For example, a
            // DelayOn of 150 set before raising a Maximum of 100 would fail.
            nbDelay.DecimalPlaces = 1;
            nbTimeToKeep.DecimalPlaces = 1;
            this.nbDelay.Minimum = this.Element.DelayOn_Minimum;
            this.nbDelay.Maximum = this.Element.DelayOn_Maximum;
            this.nbDelay.Value = this.Element.DelayOn;
            this.nbTimeToKeep.Minimum = this.Element.TimeToKeep_Minimum;
            this.nbTimeToKeep.Maximum = this.Element.TimeToKeep_Maximum;
            this.nbTimeToKeep.Value = this.Element.TimeToKeep;
        }
        protected override void OnUpdateStatusControls()
        {
            // Without a On pattern both fields are hidden and OnConvertToClass writes
            // nothing.
            ControlTools.ControlShow(this.PatternOn != null, this.nbDelay, false);
            ControlTools.ControlShow(this.PatternOn != null, this.nbTimeToKeep, false);
        }
        /// <summary>
        /// Writes to DelayOn despite the control's shorter name.
        /// </summary>
        private void nbDelayOn_ValueChanged(object sender, System.EventArgs e)
        {
            if (Manual)
                return;
            Element.DelayOn = nbDelay.Value;
            this.UpdateStatusControls();
        }
        private void nbTimeToKeep_ValueChanged(object sender, System.EventArgs e)
        {
            if (Manual)
                return;
            Element.TimeToKeep = nbTimeToKeep.Value;
            this.UpdateStatusControls();
        }
        protected override bool OnCanSave()
        {
            return true;
        }
        /// <summary>
        /// Assigns the decimal element values to the pattern's time properties; nothing is written
        /// when no On pattern exists.
        /// </summary>
        protected override void OnConvertToClass()
        {
            if (this.PatternOn != null)
            {
                PatternOn.DelayTimeToSecond = Element.DelayOn;
                PatternOn.TimeToSecond = Element.TimeToKeep;
            }
        }
        protected override void OnConvertToInfoVariable()
        {
            // Replaced inside the branch; without an On pattern, Element keeps its earlier values.
            TimeSecond to = new TimeSecond();
            if (PatternOn != null)
            {
                to = (TimeSecond)PatternOn.DelayTimeToSecond;
                // The bounds come from the pattern's own TimeSecond, so OnDetailUpdate limits each
                // box to what that value allows.
                Element.DelayOn_Minimum = to.MinValue;
                Element.DelayOn_Maximum = to.MaxValue;
                // The explicit cast turns the TimeSecond into a decimal number of seconds for the
                // numeric box.
                Element.DelayOn = System.Convert.ToDecimal((decimal)to);
                
                to = (TimeSecond)PatternOn.TimeToSecond;
                Element.TimeToKeep_Minimum = to.MinValue;
                Element.TimeToKeep_Maximum = to.MaxValue;
                Element.TimeToKeep = System.Convert.ToDecimal((decimal)to);
            }
        }
        protected override void OnBeforeSave()
        {
        }

        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }
        private InfoVariables Element
        {
            get
            {
                return ((InfoVariables)this.ElementBase);
            }
        }
        #endregion

        #region Classi

        [global::System.Serializable]
        private class InfoVariables : SubPanelBase.InfoVariablesBase
        {
            #region "Funzionalità"
            public decimal DelayOn_Minimum { get; set; }
            public decimal DelayOn_Maximum { get; set; }
            public decimal DelayOn { get; set; }
            public decimal TimeToKeep_Minimum { get; set; }
            public decimal TimeToKeep_Maximum { get; set; }
            public decimal TimeToKeep { get; set; }
            /// <summary>
            /// Compares only DelayOn and TimeToKeep, ignoring the bounds. It returns 0 on a match
            /// and -1 otherwise.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                InfoVariables other = obj as InfoVariables;
                if (other.DelayOn == this.DelayOn &&
                    other.TimeToKeep == this.TimeToKeep)
                    return 0;
                return -1;
            }
            #endregion
        }
        #endregion

    }
}
