using System;

using ObvaRo.Data.Project;
using ObvaRo.Enum;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelDoorLock : SubPanelBase
    {
        #region InfoVariables

        /// <summary>
        /// Editable state of the panel: the allowed range and the time, all in seconds.
        /// </summary>
        [Serializable]
        private class InfoVariables : InfoVariablesBase
        {
            public decimal Minimum { get; set; }
            public decimal Maximum { get; set; }
            public decimal TimeToKeep { get; set; }

            /// <summary>
            /// Only TimeToKeep counts: equal times give 0, any other time gives -1, whatever the
            /// limits.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                InfoVariables info = obj as InfoVariables;

                if (info.TimeToKeep == TimeToKeep)
                {
                    return 0;
                }

                return -1;
            }
        }

        private InfoVariables Element { get { return (InfoVariables)ElementBase; } }

        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }
        #endregion
        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DBLayoutPanel lpMain;
        private System.Windows.Forms.Label lbTimeToKeep;
        private System.Windows.Forms.NumericUpDownEx nbTimeToKeep;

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
            this.lbTimeToKeep = new System.Windows.Forms.Label();
            this.nbTimeToKeep = new System.Windows.Forms.NumericUpDownEx();
            this.lpMain.SuspendLayout();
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
            this.lpMain.Controls.Add(this.lbTimeToKeep, 0, 1);
            this.lpMain.Controls.Add(this.nbTimeToKeep, 1, 1);
            this.lpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpMain.Location = new System.Drawing.Point(0, 20);
            this.lpMain.Margin = new System.Windows.Forms.Padding(0);
            this.lpMain.Name = "lpMain";
            this.lpMain.RowCount = 2;
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lpMain.Size = new System.Drawing.Size(198, 32);
            this.lpMain.TabIndex = 0;
            // 
            // lbTimeToKeep
            // 
            this.lbTimeToKeep.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTimeToKeep.AutoEllipsis = true;
            this.lbTimeToKeep.AutoSize = true;
            this.lbTimeToKeep.Location = new System.Drawing.Point(3, 9);
            this.lbTimeToKeep.Name = "lbTimeToKeep";
            this.lbTimeToKeep.Size = new System.Drawing.Size(69, 13);
            this.lbTimeToKeep.TabIndex = 0;
            this.lbTimeToKeep.Text = "Time to keep";
            // 
            // nbTimeToKeep
            // 
            this.nbTimeToKeep.Dock = System.Windows.Forms.DockStyle.Top;
            this.nbTimeToKeep.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeToKeep.Location = new System.Drawing.Point(102, 3);
            this.nbTimeToKeep.Name = "nbTimeToKeep";
            this.nbTimeToKeep.Size = new System.Drawing.Size(93, 26);
            this.nbTimeToKeep.TabIndex = 2;
            this.ToolTip.SetToolTip(this.nbTimeToKeep, "(sec)");
            this.nbTimeToKeep.Unit = "sec";
            this.nbTimeToKeep.Value = new decimal(new int[] { 0, 0, 0, 0 });
            ((System.Windows.Forms.NumericUpDown)(this.nbTimeToKeep)).ValueChanged += new System.EventHandler(this.nbTimeToKeep_ValueChanged);
            // 
            // SubPanelDoorLock
            // 
            this.Controls.Add(this.lpMain);
            this.Name = "SubPanelDoorLock";
            this.Size = new System.Drawing.Size(198, 52);
            this.Controls.SetChildIndex(this.lpMain, 0);
            this.lpMain.ResumeLayout(false);
            this.lpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeToKeep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Constructor

        public SubPanelDoorLock()
        {
            InitializeComponent();
            OnSelectLanguage();
        }
        #endregion
        #region Properties

        private ObvaRo.Data.Project.DriverHigh_Output_Base m_driver = null;

        private ObvaRo.Data.Project.DriverHigh_Output_Base getDriver()
        {
            return ((DriverHigh_Base)ChannelsOutput[0].DataDriverHigh).Type as DriverHigh_Output_Base;
        }

        /// <summary>
        /// The first output channel's driver, looked up on first use and kept until the panel's
        /// members are reset.
        /// </summary>
        public ObvaRo.Data.Project.DriverHigh_Output_Base Driver
        {
            get
            {
                if (m_driver == null) { m_driver = getDriver(); }
                return m_driver;
            }
        }
        #endregion

        protected override void OnInitializeMembers()
        {
            // Clears the cached driver so the next use reads it again from the current channel.
            m_driver = null;
        }
        #region Language

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] {lbTimeToKeep};
        }
        #endregion
        #region Detail

        protected override void OnDetailUpdate()
        {
            // Limits are set before Value, since NumericUpDown rejects a value outside its range.
            nbTimeToKeep.Minimum = Element.Minimum;
            nbTimeToKeep.Maximum = Element.Maximum;
            // One decimal place: the time is edited in tenths of a second.
            nbTimeToKeep.DecimalPlaces = 1;
            nbTimeToKeep.Value = Element.TimeToKeep;
        }
        #endregion
        #region UpdateStatusControls

        protected override void OnUpdateStatusControls()
        {
            // The time field is shown only when the channel has an output driver.
            EvvaRio.Tools.ControlTools.ControlShow(Driver != null, nbTimeToKeep, false);
        }
        #region Events

        private void nbTimeToKeep_ValueChanged(object sender, EventArgs e)
        {
            // Changes made while Manual is true are not copied into Element.
            if (Manual == true)
            {
                return;
            }

            Element.TimeToKeep = nbTimeToKeep.Value;
            UpdateStatusControls();
        }
        #endregion
        #endregion

        protected override bool OnCanSave()
        {
            return true;
        }
        #region Conversions

        #region Default

        protected override void OnConvertToClass()
        {
            // Every On pattern of the driver gets the same time; with no output driver there is
            // none to set.
            if (Driver == null)
                return;
            var patterns = Driver.GetPatterns(ePatternType.On);
            foreach (var item in patterns)
            {
                ObvaRo.Interface.IPattern pattern = item as ObvaRo.Interface.IPattern;
                pattern.TimeToSecond = Element.TimeToKeep;
            }
        }

        protected override void OnConvertToInfoVariable()
        {
            // The limits and time come from one On pattern; with no output driver or no such
            // pattern, Element keeps its earlier values.
            if (Driver == null)
                return;
            var pattern = Driver.GetPattern(ePatternType.On);
            if (pattern != null)
            {
                ObvaRo.Interface.IPattern patternInterface = pattern;
                ObvaRo.Data.Project_Advanced.TimeSecond timeSec = patternInterface.TimeToSecond as ObvaRo.Data.Project_Advanced.TimeSecond;

                Element.Minimum = Convert.ToDecimal(timeSec.MinValue);
                Element.Maximum = Convert.ToDecimal(timeSec.MaxValue);
                Element.TimeToKeep = Convert.ToDecimal((decimal)timeSec);
            }
        }
        #endregion
        #endregion

        protected override void OnBeforeSave()
        {
            return;
        }
    }
}
