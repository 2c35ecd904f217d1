/*
 * Edits two settings shared by the input channels in ChannelsInput: the polarity flag, chosen in a
 * combo box, and the short-press time, a numeric box from 0 to 25 seconds. OnConvertToInfoVariable
 * reads the variable type and both values from the first channel's drivers into an InfoVariables
 * element, and OnDetailUpdate shows them. The change handlers write user edits back into that
 * element, and OnConvertToClass copies the element onto the channels' high and low drivers. The
 * driver lists are built lazily and cleared in OnInitializeMembers. The time field is shown only
 * when the first high driver is a button with variable pressure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ObvaRo.Interface;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using EvvaRio.Tools;

namespace EvvaRio.Forms.Wizard.SubPanel
{
    public class SubPanelInput : SubPanelBase
    {
        #region Dichiarazioni
        /// <summary>
        /// Passed to lpMain's constructor and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DBLayoutPanel lpMain;
        private System.Windows.Forms.NumericUpDownEx nbTimePressureShort;
        private System.Windows.Forms.Label lbTimePressureShort;
        private EvvaRio.CustomControls.ComboBoxBase cbFlagPolarita;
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
        /// Lays out the combo box across both columns of row 0, with the label and the numeric box
        /// on row 1. The int arrays use the decimal(int[]) constructor: low word 1 with 65536
        /// (scale 1) in the flags word gives 0.1, which is used for both Increment and the starting
        /// Value.
        /// </summary>
        private void InitializeComponent()
        {
           this.components = new System.ComponentModel.Container();
           this.lpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
           this.cbFlagPolarita = new EvvaRio.CustomControls.ComboBoxBase();
           this.lbTimePressureShort = new System.Windows.Forms.Label();
           this.nbTimePressureShort = new System.Windows.Forms.NumericUpDownEx();
           this.lpMain.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.nbTimePressureShort)).BeginInit();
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
           this.lpMain.Controls.Add(this.cbFlagPolarita, 0, 0);
           this.lpMain.Controls.Add(this.lbTimePressureShort, 0, 1);
           this.lpMain.Controls.Add(this.nbTimePressureShort, 1, 1);
           this.lpMain.Dock = System.Windows.Forms.DockStyle.Top;
           this.lpMain.Location = new System.Drawing.Point(0, 20);
           this.lpMain.Margin = new System.Windows.Forms.Padding(0);
           this.lpMain.Name = "lpMain";
           this.lpMain.RowCount = 2;
           this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.lpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.lpMain.Size = new System.Drawing.Size(198, 63);
           this.lpMain.TabIndex = 0;
           //
           //cbFlagPolarita
           //
           this.lpMain.SetColumnSpan(this.cbFlagPolarita, 2);
           this.cbFlagPolarita.Dock = System.Windows.Forms.DockStyle.Top;
           this.cbFlagPolarita.FontSize = MetroFramework.MetroComboBoxSize.Small;
           this.cbFlagPolarita.FormattingEnabled = true;
           this.cbFlagPolarita.ImageItem = false;
           this.cbFlagPolarita.ImageList = null;
           this.cbFlagPolarita.ItemHeight = 19;
           this.cbFlagPolarita.Location = new System.Drawing.Point(3, 3);
           this.cbFlagPolarita.Name = "cbFlagPolarita";
           this.cbFlagPolarita.Nullable = false;
           this.cbFlagPolarita.Size = new System.Drawing.Size(192, 25);
           this.cbFlagPolarita.TabIndex = 0;
           this.cbFlagPolarita.UseSelectable = true;
           this.cbFlagPolarita.SelectionChangeCommitted += new System.EventHandler(this.cbFlagPolarita_SelectionChangeCommitted);
           //
           //lbTimePressureShort
           //
           this.lbTimePressureShort.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbTimePressureShort.AutoEllipsis = true;
           this.lbTimePressureShort.AutoSize = true;
           this.lbTimePressureShort.Location = new System.Drawing.Point(3, 34);
           this.lbTimePressureShort.Name = "lbTimePressureShort";
           this.lbTimePressureShort.Size = new System.Drawing.Size(76, 26);
           this.lbTimePressureShort.TabIndex = 0;
           this.lbTimePressureShort.Text = "Time pressure short";
           //
           //nbTimePressureShort
           //
           this.nbTimePressureShort.DecimalPlaces = 1;
           this.nbTimePressureShort.Dock = System.Windows.Forms.DockStyle.Top;
           this.nbTimePressureShort.Font = new System.Drawing.Font("Segoe UI Light", 14.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           System.Windows.Forms.NumericUpDownEx incrementTarget = this.nbTimePressureShort;
           int[] incrementBits = new int[4];
           incrementBits[0] = 1;
           incrementBits[3] = 65536;
           incrementTarget.Increment = new decimal(incrementBits);
           this.nbTimePressureShort.Location = new System.Drawing.Point(102, 34);
           this.nbTimePressureShort.Name = "nbTimePressureShort";
           this.nbTimePressureShort.Size = new System.Drawing.Size(93, 26);
           this.nbTimePressureShort.TabIndex = 1;
           this.nbTimePressureShort.Unit = "sec";
           System.Windows.Forms.NumericUpDownEx valueTarget = this.nbTimePressureShort;
           int[] valueBits = new int[4];
           valueBits[0] = 1;
           valueBits[3] = 65536;
           valueTarget.Value = new decimal(valueBits);
           this.nbTimePressureShort.ValueChanged += new System.EventHandler(this.nbTimePressureShort_ValueChanged);
           //
           //SubPanelInput
           //
           this.Controls.Add(this.lpMain);
           this.Name = "SubPanelInput";
           this.Size = new System.Drawing.Size(198, 83);
           //
           //MyBase
           //

           this.Controls.SetChildIndex(this.lpMain, 0);
           this.lpMain.ResumeLayout(false);
           this.lpMain.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.nbTimePressureShort)).EndInit();
           this.ResumeLayout(false);
           this.PerformLayout();

        }

        #endregion

        #region Costruttore

        protected override System.Windows.Forms.Control[] GetSubTitleControls()
        {
            return new Control[] { };
        }

        /// <summary>
        /// Only the label is localised; the combo box and the numeric box are not listed.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] {
				lbTimePressureShort
			};
        }

        /// <summary>
        /// OnSelectLanguage runs after InitializeComponent because it needs the label returned by
        /// GetLanguageElements to exist.
        /// </summary>
        public SubPanelInput()
        {
            InitializeComponent();
            OnSelectLanguage();
        }

        #endregion

        #region Funzionalità

        /// <summary>
        /// Needs at least one channel; it supplies the variable type read in
        /// OnConvertToInfoVariable.
        /// </summary>
        private PhysicalInput ChannelBase
        {
            get
            {
                return this.ChannelsInput[0];
            }
        }

        private List<DriverHigh_Input_Base> m_driversHigh;
        /// <summary>
        /// The `as` cast adds null for a driver type that is not an input driver, so the list stays
        /// index-aligned with ChannelsInput.
        /// </summary>
        private List<DriverHigh_Input_Base> getDriversHigh()
        {
            List<DriverHigh_Input_Base> drivers = new List<DriverHigh_Input_Base>();

            foreach (PhysicalInput channel in this.ChannelsInput)
            {
                DriverHigh_Input_Base driver = ((DriverHigh_Base)channel.DataDriverHigh).Type as DriverHigh_Input_Base;
                drivers.Add(driver);
            }
            return drivers;
        }
        /// <summary>
        /// Built on first access and kept until OnInitializeMembers clears it.
        /// </summary>
        public List<DriverHigh_Input_Base> DriversHigh
        {
            get
            {
                if (this.m_driversHigh == null)
                {
                    this.m_driversHigh = this.getDriversHigh();
                }
                return this.m_driversHigh;
            }
        }

        private List<DriverLow_Input_Digital> m_driversLow;
        /// <summary>
        /// Same pattern as getDriversHigh, but reads the low driver's Class property.
        /// </summary>
        private List<DriverLow_Input_Digital> getDriversLow()
        {
            List<DriverLow_Input_Digital> drivers = new List<DriverLow_Input_Digital>();

            foreach (PhysicalInput channel in this.ChannelsInput)
            {
                DriverLow_Input_Digital driver = ((DriverLow_Base)channel.DataDriverLow).Class as DriverLow_Input_Digital;
                drivers.Add(driver);
            }
            return drivers;
        }
        public List<DriverLow_Input_Digital> DriversLow
        {
            get
            {
                if (this.m_driversLow == null)
                {
                    this.m_driversLow = this.getDriversLow();
                }
                return this.m_driversLow;
            }
        }
        protected override void OnInitializeControl()
        {
            base.OnInitializeControl();
            this.cbFlagPolarita.DataSource = Tables.FlagPolaritaWDefine;
            this.nbTimePressureShort.Minimum = 0;
            // Element.TimePressureShort must lie within 0 to 25, because NumericUpDown rejects a
            // Value outside Minimum..Maximum in OnDetailUpdate.
            this.nbTimePressureShort.Maximum = 25;
        }

        protected override void OnInitializeMembers()
        {
            base.OnInitializeMembers();
            // Clearing both caches makes the next access rebuild them from the current
            // ChannelsInput.
            this.m_driversHigh = null;
            this.m_driversLow = null;
        }

        protected override void OnDetailUpdate()
        {
            this.cbFlagPolarita.SelectedItem = Tables.FlagPolaritaWDefine.GetItem(this.Element.FlagPolarita);
            this.nbTimePressureShort.Value = this.Element.TimePressureShort;
        }
        protected override void OnUpdateStatusControls()
        {
            ControlTools.ControlShow(IsButtonWithVariablePressure(), this.nbTimePressureShort, false);
        }
        /// <summary>
        /// Maps the selected table item back to eFlagPolarita through the same table that fills the
        /// list.
        /// </summary>
        private void cbFlagPolarita_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Manual)
                return;
            this.Element.FlagPolarita = (eFlagPolarita)Tables.FlagPolaritaWDefine.GetValue(this.cbFlagPolarita.SelectedItem);
            this.UpdateStatusControls();
        }
        private void nbTimePressureShort_ValueChanged(object sender, System.EventArgs e)
        {
            if (Manual)
                return;
            this.Element.TimePressureShort = nbTimePressureShort.Value;
            this.UpdateStatusControls();
        }
        protected override bool OnCanSave()
        {
            return true;
        }
        /// <summary>
        /// The time goes to each high driver only for a variable-pressure button, and each driver
        /// is cast to DriverHigh_Input_Button. The polarity goes to every low driver.
        /// </summary>
        protected override void OnConvertToClass()
        {
            if (this.IsButtonWithVariablePressure())
            {
                foreach (DriverHigh_Input_Base driver in this.DriversHigh)
                {
                    DriverHigh_Input_Button button = (DriverHigh_Input_Button)driver;
                    button.SetTimePressureShort(this.Element.TimePressureShort);
                }
            }
            foreach (DriverLow_Input_Digital driver in this.DriversLow)
            {
                driver.FP = this.Element.FlagPolarita;
            }
        }
        protected override void OnConvertToInfoVariable()
        {
            // Type must be set first, because IsButtonWithVariablePressure reads Element.Type.
            this.Element.Type = (eInputVariableType)ChannelBase.VariableTypeRef.Code;
            if (this.IsButtonWithVariablePressure())
            {
                this.Element.TimePressureShort = (this.DriversHigh[0] as DriverHigh_Input_Button).GetTimePressureShort();
            }
            this.Element.FlagPolarita = this.DriversLow[0].FP;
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
        private bool IsButton()
        {
            return this.Element.Type == eInputVariableType.Button ||
                this.Element.Type == eInputVariableType.Button_v2;
        }
        /// <summary>
        /// Returns false for a non-button without touching the drivers; otherwise the first high
        /// driver decides for all channels.
        /// </summary>
        private bool IsButtonWithVariablePressure()
        {
            if(!this.IsButton())
            {
                return false;
            }
            return (this.DriversHigh[0] as DriverHigh_Input_Button).IsWithVariablePressure();
        }
        #endregion

        #region Classi

        [global::System.Serializable]
        private class InfoVariables : SubPanelBase.InfoVariablesBase
        {
            #region "Funzionalità"
            public eInputVariableType Type { get; set; }
            public decimal TimePressureShort { get; set; }
            public eFlagPolarita FlagPolarita { get; set; }

            /// <summary>
            /// Returns 0 only when the time and polarity both match, and -1 otherwise, never 1. It
            /// works as an equality test that ignores Type.
            /// </summary>
            protected override int OnCompareTo(object obj)
            {
                InfoVariables other = obj as InfoVariables;
                if (other.TimePressureShort == this.TimePressureShort &&
                    other.FlagPolarita == this.FlagPolarita)
                    return 0;
                return -1;
            }
            #endregion
        }
        #endregion

    }
}
