/*
 * Edits the settings of a high-level analog input driver: a variable, a timer variable, emergency
 * and interpolation flags, a shift value and a point list. DetailUpdate copies the driver's values
 * into the controls. Each control's handler writes its value back to the driver and calls
 * OnValueChanged. The handlers skip that write-back while m_manual is set or m_physical is null.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using System.Reflection;
using Language.Data;
using DataSourceChange.Data;
using RendaLia.Data;
using EvvaRio.Forms.Administrator;


namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverHighInputAnalogCtrl : DriverInputBaseCtrl  
    {
        public DriverHighInputAnalogCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Supplies the six labels, each cast to LanguageElement.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
            {
                (LanguageElement)this.lbVariable,
                (LanguageElement)this.lbVariableTimer,
                (LanguageElement)this.lbEmergency,
                (LanguageElement)this.lbFlagInterpolation,
                (LanguageElement)this.lbShift,
                (LanguageElement)this.lbPointList
            };
        }

        protected override DBLayoutPanel[] OnGetPanel()
        {
            return new DBLayoutPanel[]{this.tlpMain};
        }

        /// <summary>
        /// Binds both variable combo boxes to the current module. It limits the timer box to
        /// variables of nature Timer and caps the shift value.
        /// </summary>
        protected override void  InitializeControls()
        {
            gridPointList.AutoSizeHeight = true;
            cbVariable.Module = m_module;
            cbVariableTime.Module = m_module;

            cbVariableTime.InitializationFilterNature(eNatureVar.Timer);
            // The designer sets both bounds to 0, so this widens the range to 0 through 15.
            nbShift.Maximum = 15;
        }

        protected override void DetailUpdate()
        {
            cbVariable.SetID(m_driver.VariableCodeID);
            cbVariableTime.SetID(m_driver.VariableCodeTimerID);
            this.ckEmergency.Checked = m_driver.Emergency;
            nbShift.Value = m_driver.Shift;
            this.ckFlagInterpolation.Checked = m_driver.FlagInterpolation;
       
            // The grid is rebuilt from the driver's current point list each time the details are
            // refreshed.
            this.gridPointList.Initialiaze(m_driver.PointList.GetBaseList());

            UpDateStatusControls();
        }

        private void UpDateStatusControls()
        {
            // The point list and its label are shown only while the driver has a variable code.
            // The cbVariable handler calls this again after changing the variable, so the grid
            // appears or hides at once.
            this.lbPointList.Visible = this.gridPointList.Visible = 
                m_driver.VariableCode != null;
        }

        /// <summary>
        /// Reads the driver fresh from m_physical on every access, so it follows whichever physical
        /// element is current. The cast requires that element's high-level driver type to be
        /// DriverHigh_Input_Analog.
        /// </summary>
        private DriverHigh_Input_Analog m_driver
        {
            get
            {
                return (DriverHigh_Input_Analog)m_physical.DataDriverHigh.Type;
            }
        }

        private void cbVariable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // The driver stores the selected ID, and VariableCode, which the visibility check
            // below reads, is read from the driver.
            m_driver.VariableCodeID = cbVariable.GetID(); 

            OnValueChanged();
            UpDateStatusControls();
        }

        private void cbVariableTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.VariableCodeTimerID = cbVariableTime.GetID();

            OnValueChanged();
        }

        private void ckEmergency_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.Emergency = this.ckEmergency.Checked;

            OnValueChanged();
        }

        private void ckFlagInterpolation_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.FlagInterpolation = this.ckFlagInterpolation.Checked;

            OnValueChanged();
        }

        private void nbShift_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // ValueByte is stored; with the 0 to 15 range, every allowed value fits in a byte.
            m_driver.Shift = this.nbShift.ValueByte;

            OnValueChanged();
        }

        private void gridPointList_Editing(object sender, EventArgs e)
        {
            // The point editor works directly on this driver as a modal dialog. After it closes,
            // the grid is reloaded from the driver's point list and a change is reported, whether
            // or not points were edited.
            using (FormEditInAnalogPoints form = new FormEditInAnalogPoints())
            {
                form.Driver = m_driver;
                form.SetModule(m_module);

                form.ShowDialog();
                this.gridPointList.Initialiaze(m_driver.PointList.GetBaseList());
                OnValueChanged();
            }
        }
    }
}
