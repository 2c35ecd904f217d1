/*
 * Edits one LED output driver taken from the base control's physical item. DetailUpdate copies the
 * driver's variable code and its R, S and Memory flags, plus the physical item's pattern list,
 * into the controls. Each check box and combo box handler writes one value back to the driver and
 * calls OnValueChanged. The pattern grid instead opens a modal pattern editor, then reloads the
 * grid and raises a pattern-changed event.
 */
using System;
using System.Windows.Forms;

using MetroFramework.Controls;

using ObvaRo.Enum;

using EvvaRio.Forms.Administrator;
using Language.Data;
using ObvaRo.Data.Project;

namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverHighOutputLedCtrl : DriverOutputBaseCtrl
    {
        #region constructors
        public DriverHighOutputLedCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region Overrides
        protected override Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
                this.lbVariable,
                this.lbPatternList,
                this.lbR,
                this.lbS,
            };
        }
        protected override DBLayoutPanel[] OnGetPanel()
        {
            return new DBLayoutPanel[] {
                this.metroDBLayoutPanel1,
            };
        }
        protected override void InitializeControls()
        {
            this.cbVariableCode.Module = m_module;
            // Restricts the combo box to Flag-type variables of the module assigned on the line
            // before.
            this.cbVariableCode.InitializationFilterType(eTypeVar.Flag);
        }
        protected override void DetailUpdate()
        {
            this.cbVariableCode.SetID(this.m_driver.VariableCodeID);

            this.ckR.Checked = this.m_driver.R;
            this.ckS.Checked = this.m_driver.S;
            this.ckM.Checked = this.m_driver.Memory;

            // The grid lists the patterns of m_physical, not a list held on the driver.
            this.gridList.Initialiaze(this.m_physical.GetPatternList());
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reads the driver from m_physical on every access; the as cast yields null when the
        /// driver type is a different class.
        /// </summary>
        DriverHigh_Output_Led m_driver { get { return m_physical.DataDriverHigh.Type as DriverHigh_Output_Led; } }
        #endregion

        #region Private Methods
        private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Skips the write-back while m_manual is set or no physical item is loaded.
            if (m_manual || m_physical == null)
                return;

            this.m_driver.VariableCodeID = this.cbVariableCode.GetID();
            OnValueChanged();
        }
        private void ckR_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            this.m_driver.R = this.ckR.Checked;
            OnValueChanged();
        }
        private void ckS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            this.m_driver.S = this.ckS.Checked;
            OnValueChanged();
        }
        private void gridList_Editing(object sender, EventArgs e)
        {
            using (var f = new FormEditPatternLed())
            {
                f.SetModule(m_module);
                f.Initialize(m_physical);

                // The dialog result is not checked, so the grid is reloaded and the change event
                // is raised even when the editor is cancelled.
                f.ShowDialog();

                this.gridList.Initialiaze(m_physical.GetPatternList());

                base.RaiseEvent(RendaLia.Data.eContext.Module_Changed_Physicals_Output_Pattern, m_physical);
                OnValueChanged();
            }
        }

        private void ckM_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            this.m_driver.Memory = this.ckM.Checked;
            OnValueChanged();
        }
        #endregion
    }
}
