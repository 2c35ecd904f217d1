/*
 * Edits the settings of a relay-type high-side output driver attached to one physical output,
 * reading and writing the driver object reached through m_physical. DetailUpdate copies the
 * driver's values into the controls, and each control's change handler writes one value back and
 * calls OnValueChanged, except while m_manual is set or no physical is attached.
 * InitializeControls needs m_module, because both variable combo boxes take their lists from it.
 * Editing the pattern list opens a modal dialog, then reloads the grid and raises a module-changed
 * event.
 */
using EvvaRio.CustomControls;
using EvvaRio.Forms.Administrator;
using ObvaRo.Data.Project;
using System;
using System.Windows.Forms;
using System.Reflection;
using Language.Data;
using DataSourceChange.Data;
using RendaLia.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverHighOutputRelayCtrl : DriverOutputBaseCtrl
    {
        public DriverHighOutputRelayCtrl()
        {
            InitializeComponent();
        }

        protected override DBLayoutPanel[] OnGetPanel()
        {
            return new System.Windows.Forms.DBLayoutPanel[] { metroDBLayoutPanel1 };
        }

        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[] 
            {
                lbVariable, 
                lbVariableEvent,
                lbTimeProtection, 
                lbInterlockOutput, 
                lbProtectionOutput, 
                lbPatternList, 
                lbR, 
                lbS
                
            };
        }

        protected override void InitializeControls()
        {
            this.cbVariableCode.Module = m_module; 
            // The main variable list keeps only unsigned byte variables.
            this.cbVariableCode.InitializationFilterType(ObvaRo.Enum.eTypeVar.Unsigned_Byte);

            this.cbVariableCodeEvent.Module = m_module;
            // The event variable list keeps only variables whose nature is Event.
            this.cbVariableCodeEvent.InitializationFilterNature(ObvaRo.Enum.eNatureVar.Event);
        }

        protected override void DetailUpdate()
        {
            
            this.cbVariableCode.SetID(m_driver.VariableCodeID);
            this.cbVariableCodeEvent.SetID(m_driver.VariableCodeEventID);
            this.ckR.Checked = m_driver.R;
            this.ckS.Checked = m_driver.S;
            ckM.Checked = m_driver.Memory;
            this.nbTimeProtectionO.Value = m_driver.TimeProtection;

            // The bitmap width follows the module's output count, so 8 outputs give 8 bits; the
            // cast to byte wraps counts above 255, so 256 becomes 0.
            byte nBit = (byte)m_module.Outputs.Count;
            // This is the position of this driver's own output among the module outputs; the same
            // position is passed to SetDisable on both bitmaps.
            int position = m_module.Outputs.GetElementPositionByID(m_physicalID);

            bmpInterLockOutput.NBit = nBit;
            bmpInterLockOutput.SetBitmap(m_driver.InterLockOutput);
            bmpInterLockOutput.SetDisable(position);

            bmpProtectionOutput.NBit = nBit;
            bmpProtectionOutput.SetBitmap(m_driver.ProtectionOutput);
            bmpProtectionOutput.SetDisable(position);

            this.gridList.Initialiaze(m_physical.GetPatternList());
        }

        /// <summary>
        /// The cast runs on every access, so a physical whose high driver is of another type throws
        /// InvalidCastException here.
        /// </summary>
        ObvaRo.Data.Project.DriverHigh_Output_Relay m_driver 
        {
            get 
            {
                return (ObvaRo.Data.Project.DriverHigh_Output_Relay)m_physical.DataDriverHigh.Type;
            }
        }

        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // While m_manual is set or no physical is attached, the handlers leave the driver
            // unchanged and raise no change notification.
            if (m_manual || m_physical == null) return;

            m_driver.VariableCodeID = this.cbVariableCode.GetID();
        
            OnValueChanged();
        }

        private void cbVariableCodeExtra_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.VariableCodeEventID = this.cbVariableCodeEvent.GetID();

            OnValueChanged();
        }

        private void ckR_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.R = this.ckR.Checked;
            OnValueChanged();
        }

        private void ckS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.S = this.ckS.Checked;
            OnValueChanged();
        }

        private void ckM_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.Memory = this.ckM.Checked;
            OnValueChanged();
        }

        private void nbTimeProtectionO_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // The value is stored as a byte in the designer's x10ms unit, so 25 means 250 ms.
            m_driver.TimeProtection = nbTimeProtectionO.ValueByte;

            OnValueChanged();
        }

        private void bmpInterLockOutput_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // Only the low 8 bits of the bitmap are kept; for example, bits 0 and 2 set store 5.
            m_driver.InterLockOutput = (byte)bmpInterLockOutput.GetBitmap();

            OnValueChanged();
        }

        private void bmpProtectionOutput_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.ProtectionOutput = (byte)bmpProtectionOutput.GetBitmap();
            OnValueChanged();
        }

        private void gridList_Editing(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it has closed and the follow-up steps have
            // run.
            using (FormEditPatternRelay form = new FormEditPatternRelay())
            {
                form.SetModule(m_module);
                form.Initialize(m_physical);
            
                form.ShowDialog();
                // The grid is reloaded and the change is raised whatever the dialog returns,
                // because the dialog works directly on m_physical.
                gridList.Initialiaze(m_physical.GetPatternList());
                base.RaiseEvent(eContext.Module_Changed_Physicals_Output_Pattern, m_physical);
                OnValueChanged();
            }
        }
    }
}
