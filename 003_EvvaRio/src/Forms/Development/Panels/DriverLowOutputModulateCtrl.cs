/*
 * Edits the settings of a modulated low-side output driver: polarity flag, pilot type, default
 * value and extra info. InitializeControls fills the two combo lists, DetailUpdate copies the
 * driver's values into the controls, and each change handler writes one value back to the driver
 * and then raises OnValueChanged. Every handler does nothing while m_manual is set or m_physical
 * is null. The driver is fetched anew through m_driver on each access.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;

using ObvaRo.Enum;
using ObvaRo.Data.Project;
using Language.Data;
using EvvaRio.Forms.Development.Panels.Output;

namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverLowOutputModulateCtrl : DriverOutputBaseCtrl
    {
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]
                {
                    lbPolarityFlag,
                    lbDefaultValue,
                    
                    lbTypePilot,
                    lbExtraInfo,
                };
        }

        public DriverLowOutputModulateCtrl()
        {
            InitializeComponent();

        }
        protected override DBLayoutPanel[] OnGetPanel()
        {
            return new DBLayoutPanel[]
            { metroDBLayoutPanel1 };
        }


        protected override void InitializeControls()
        {

            cbFlagPolarita.DataSource = Tables.FlagPolaritaDefine;
            // Normal is left out of the list, so DetailUpdate finds no matching item when the stored
            // TypePilot is Normal.
            cbTypePilot.DataSource = Tables.TypePilotDefineDefine.ItemsExclude(eTypePilot.Normal);
        }

        protected override void DetailUpdate()
        {
            cbFlagPolarita.SelectedItem = Tables.FlagPolaritaDefine.GetItem(m_driver.FP);
            cbTypePilot.SelectedItem = Tables.TypePilotDefineDefine.GetItem(m_driver.TypePilot);

            // Set after both combos so the extra-info control is bound before UpdateControls gives
            // it the pilot type.
            nbDefaultValue.Value = m_driver.DefaultValue;

            ctrlExtraInfo.Element = m_driver.ExtraInfoRef;

            UpdateControls();
        }

        /// <summary>
        /// Pushes the driver's current TypePilot into ctrlExtraInfo. The layout of both controls is
        /// suspended around it, so the nested control's resize is laid out once on resume.
        /// </summary>
        private void UpdateControls()
        {
            SuspendLayout();
            ctrlExtraInfo.SuspendLayout();
            ctrlExtraInfo.TypePilot = m_driver.TypePilot;
            ctrlExtraInfo.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// The cast throws if the physical item's low driver is of another type, and it requires
        /// m_physical to be non-null.
        /// </summary>
        DriverLow_Output_Modulate m_driver
        {
            get
            {
                return (DriverLow_Output_Modulate)m_physical.DataDriverLow.Class;
            }
        }

        private void cbFlagPolarita_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            m_driver.FP = (eFlagPolarita)Tables.FlagPolaritaDefine.GetValue(cbFlagPolarita.SelectedItem);

            OnValueChanged();
        }

        private void cbTypePilot_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            m_driver.TypePilot = (eTypePilot)Tables.TypePilotDefineDefine.GetValue(cbTypePilot.SelectedItem);

            // UpdateControls runs first, so the extra-info control already matches the new pilot
            // type when listeners are notified.
            UpdateControls();
            OnValueChanged();
        }

        private void nbDefaultValue_ValueLeave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            m_driver.DefaultValue = nbDefaultValue.ValueUInt16;
            OnValueChanged();
        }

        /// <summary>
        /// No driver field is written here; the handler only notifies listeners.
        /// </summary>
        private void ctrlExtraInfo1_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            OnValueChanged();
        }

        private void ctrlExtraInfo2_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null)
                return;

            OnValueChanged();
        }
    }
}
