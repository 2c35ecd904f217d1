/*
 * Edits the high-level input button driver of the bound physical item. DetailUpdate copies the
 * driver's event and block settings into the controls, and each control's handler writes its value
 * back to m_driver and raises OnValueChanged. Every handler returns early while m_manual is set or
 * m_physical is null, so code can set control values without writing them back into the model.
 * Handlers whose change affects enabling, visibility or grid warnings also call
 * UpDateStatusControls, which rebuilds that state from the model, not from the controls. Pressure
 * lists are edited in modal dialogs opened from the grids, and two count spinners track the list
 * sizes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using Language;
using Language.Data;

#endregion

namespace EvvaRio.Forms.Development.Panels
{
    public partial class DriverHighInputButtonCtrl : DriverInputBaseCtrl
    {
        /// <summary>
        /// Casts the bound physical item's driver type again on every read, so it always follows
        /// the current m_physical; the cast throws if that type is not a DriverHigh_Input_Button.
        /// </summary>
        private ObvaRo.Data.Project.DriverHigh_Input_Button m_driver
        {
            get { return (ObvaRo.Data.Project.DriverHigh_Input_Button)m_physical.DataDriverHigh.Type;} 
        }

        #region " --- Constructor / Destructor --- "

        public DriverHighInputButtonCtrl()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Returns only the caption labels of the three sections as language elements; the
        /// checkboxes, spinners, combo boxes and grids are not part of the array.
        /// </summary>
        protected override LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[]{
                 lbVariableE
                ,lbVariableTimerE
                ,lbTimeMinE
                ,lbEmergencyE
                ,lbEmergencyB
                ,lbEvent
                ,lbDefaultValue
                ,lbnPressureMultiple
                ,lbnPressureVariable
                ,lbPause
                ,lbPressureMultiple
                ,lbPressureVariable
                , lbTimeDefault
                , lbTimeMinB
                , lbVariableB
                , lbVariableTimerB};
        }

        #region " ---  --- "

        protected override DBLayoutPanel[] OnGetPanel()
        {
            // The three section panels in top-to-bottom order; tlpMain, which stacks them, is
            // returned separately by OnGetMainPanel.
            return new DBLayoutPanel[] { tlpTop, tlpEvent, tlpBlock };
        }

        protected override System.Windows.Forms.Control OnGetMainPanel()
        {
            return tlpMain;
        }

        /// <summary>
        /// This runs against m_module, so the combo boxes only list variables of the current
        /// module. The event and block variables accept only flags. Both timer variables accept
        /// only the Timer nature.
        /// </summary>
        protected override void InitializeControls()
        {
            // Lets both grids grow with their row count instead of keeping the fixed 29-pixel
            // height set in the designer.
            gridPVariable.AutoSizeHeight = true;
            gridPMultiple.AutoSizeHeight = true;

            cbVariableE.Module = m_module;
            cbVariableE.InitializationFilterType(ObvaRo.Enum.eTypeVar.Flag);

            cbVariableTimeE.Module = m_module;
            cbVariableTimeE.InitializationFilterNature(ObvaRo.Enum.eNatureVar.Timer);

            cbVariableB.Module = m_module;
            cbVariableB.InitializationFilterType(ObvaRo.Enum.eTypeVar.Flag);

            cbVariableTimeB.Module = m_module;
            cbVariableTimeB.InitializationFilterNature(ObvaRo.Enum.eNatureVar.Timer);           

            // These spinners hold list lengths from 0 to 7. The designer left both limits at zero,
            // so the range has to be set here before DetailUpdate assigns a list count.
            nbPressureVarible.Minimum = 0;
            nbPressureVarible.Maximum = 7;
            nbPressureVarible.ForceRange = true;

            nbPressureMultiple.Minimum = 0;
            nbPressureMultiple.Maximum = 7;
            nbPressureMultiple.ForceRange = true;
        }      

        /// <summary>
        /// Spinner values for the pressure lists come from the list Counts, so a block with three
        /// pressure-variable entries shows 3. Combo boxes are positioned by the stored variable
        /// IDs.
        /// </summary>
        protected override void DetailUpdate()
        {
            ckEvent.Checked = m_driver.EventStruct.Enable;
            nbPressureVarible.Value = m_driver.BlockStruct.PressureVaribleList.Count;
            nbPressureMultiple.Value = m_driver.BlockStruct.PressureMultipleList.Count;
            ckEmergencyE.Checked = m_driver.EventStruct.Emergency;
            cbVariableE.SetID(m_driver.EventStruct.VariableCodeID);
            cbVariableTimeE.SetID(m_driver.EventStruct.VariableCodeTimerID);
            nbTminE.Value = m_driver.EventStruct.TimeMin;
            ckEmergencyB.Checked = m_driver.BlockStruct.Emergency;
            cbVariableB.SetID(m_driver.BlockStruct.VariableCodeID);
            cbVariableTimeB.SetID(m_driver.BlockStruct.VariableCodeTimerID);
            nbTimeDefault.Value = m_driver.BlockStruct.TimeDefault;
            nbPause.Value = m_driver.BlockStruct.Pause;
            UpDateStatusControls();
            nbDefaultValue.Value = m_driver.BlockStruct.DefaultValue;
            nbTminB.Value = m_driver.BlockStruct.TimeMin;
        }

        /// <summary>
        /// Reads only m_driver, so it can be called after any model change to bring enabling,
        /// visibility, grid contents and warnings up to date.
        /// </summary>
        private void UpDateStatusControls()
        {
            //Panels
            tlpEvent.Enabled = m_driver.EventStruct.Enable;
            tlpBlock.Enabled = m_driver.BlockStruct.Enable;

            //VariableB
            lbVariableB.Visible = cbVariableB.Visible = !m_driver.IsNewVersion();
            // In the new version the block variable and its default value are not edited here, so
            // both label/control pairs are hidden.
            lbDefaultValue.Visible = nbDefaultValue.Visible = !m_driver.IsNewVersion();

            // A grid and its label show only when the list has at least one entry; a count of 0
            // hides both.
            lbPressureVariable.Visible = gridPVariable.Visible = m_driver.BlockStruct.PressureVaribleList.Count > 0;
            lbPressureMultiple.Visible = gridPMultiple.Visible = m_driver.BlockStruct.PressureMultipleList.Count > 0;

            if (!m_driver.IsNewVersion())
            {
                // In the old version the grids can be edited only once a block variable is chosen,
                // meaning its ID is not Guid.Empty.
                gridPVariable.Enabled = (m_driver.BlockStruct.VariableCodeID != Guid.Empty);
                gridPMultiple.Enabled = (m_driver.BlockStruct.VariableCodeID != Guid.Empty);
            }
            else
            {
                gridPVariable.Enabled = true;
                gridPMultiple.Enabled = true;
            }

            // Reloads both grids from the model lists on every call, so entries changed in the
            // edit dialogs appear here.
            gridPVariable.Initialiaze(m_driver.BlockStruct.PressureVaribleList.GetBaseList());
            gridPMultiple.Initialiaze(m_driver.BlockStruct.PressureMultipleList.GetBaseList());

            if (!m_driver.IsNewVersion())
            {
                // Old version: a grid warns when its pressure values don't suit the chosen block
                // variable. New version: the block checks itself against the driver Type, cast to
                // eInputVariableType.
                gridPVariable.Warning = !ObvaRo.Tools.Compatible.IsCompatible(m_driver.BlockStruct.VariableCode, m_driver.BlockStruct.GetPressureVaribleValueList());
                gridPMultiple.Warning = !ObvaRo.Tools.Compatible.IsCompatible(m_driver.BlockStruct.VariableCode, m_driver.BlockStruct.GetPressureMultipleValueList());
            }
            else
            {
                gridPVariable.Warning = !m_driver.BlockStruct.IsValidV((ObvaRo.Enum.eInputVariableType)m_driver.Type);
                gridPMultiple.Warning = !m_driver.BlockStruct.IsValidM((ObvaRo.Enum.eInputVariableType)m_driver.Type);
            }
           

            // Points the default-value spinner at the current block variable so it follows a newly
            // selected one.
            nbDefaultValue.DataSourceType = m_driver.BlockStruct.VariableCode;
        }
        #endregion

        #region " --- Controls events --- "

        private void ckEvent_CheckedChanged(object sender, EventArgs e)
        {
            // No write happens while m_manual is raised or when no physical item is bound.
            if (m_manual || m_physical == null) return;

            m_driver.EventStruct.Enable = ckEvent.Checked;

            OnValueChanged();

            // The refresh is needed because this flag enables or disables the whole tlpEvent
            // panel.
            UpDateStatusControls();
        }

        private void cbVariableE_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.EventStruct.VariableCodeID = cbVariableE.GetID();

            OnValueChanged();

            UpDateStatusControls();
        }

        private void cbVariableTimeE_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.EventStruct.VariableCodeTimerID = cbVariableTimeE.GetID();

            OnValueChanged();
        }

        private void ckEmergencyE_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.EventStruct.Emergency = ckEmergencyE.Checked;

            OnValueChanged();
        }

        /// <summary>
        /// The designer attaches this to the spinner's ValueChanged event, so it runs on every
        /// change to Value, including assignments from code unless m_manual is raised first.
        /// </summary>
        private void nbPressureVarible_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // Passes the new count to the driver. The refresh afterwards reads the list Count
            // again, showing or hiding the grid when it moves to or from zero.
            m_driver.SetPressureVarible(this.nbPressureVarible.ValueInt32 );

            OnValueChanged();

            UpDateStatusControls();
        }

        private void nbPressureMultiple_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.SetPressureMultiple(this.nbPressureMultiple.ValueInt32);

            OnValueChanged();

            UpDateStatusControls();
        }

        private void nbTminE_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // ValueByte stores the spinner as a byte; the unit shown is x10ms, so 25 means 250 ms.
            m_driver.EventStruct.TimeMin = nbTminE.ValueByte;

            OnValueChanged();
        }


        private void cbVariableB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // The ID is stored first because CheckCompatibility reads the variable back from the
            // model. The warning is only shown, and the new selection is kept either way.
            m_driver.BlockStruct.VariableCodeID = cbVariableB.GetID();

            CheckCompatibility();

            OnValueChanged();

            UpDateStatusControls();
        }

        /// <summary>
        /// Builds one message per pressure list whose values don't suit the block variable, each
        /// formatted with that list's label text. The messages are joined by newlines into a single
        /// warning box; if both lists fit, nothing is shown.
        /// </summary>
        private void CheckCompatibility()
        {
            List<string> list = new List<string>();
            if (!ObvaRo.Tools.Compatible.IsCompatible(m_driver.BlockStruct.VariableCode, m_driver.BlockStruct.GetPressureVaribleValueList()))
            {
                string message = string.Format(Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_WARNING_PRESSURE_i_VALUE_INCORRECT), lbPressureVariable.Text);
               
                list.Add(message);
            }

            if (!ObvaRo.Tools.Compatible.IsCompatible(m_driver.BlockStruct.VariableCode, m_driver.BlockStruct.GetPressureMultipleValueList()))
            {
                string message = string.Format(Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_WARNING_PRESSURE_i_VALUE_INCORRECT), lbPressureMultiple.Text);

                list.Add(message);
            }

            if (list.Count == 0) return;

            EvvaRio.Tools.MyMessageBox.Show( this ,string.Join("\n", list.ToArray()), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        private void cbVariableTimeB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.BlockStruct.VariableCodeTimerID = cbVariableTimeB.GetID();

            OnValueChanged();
        }

        private void ckEmergencyB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.BlockStruct.Emergency = ckEmergencyB.Checked;

            OnValueChanged();
        }

        private void nbTimeDefault_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // The unit is x100ms, so 5 stands for 500 ms; the value is stored as a byte.
            m_driver.BlockStruct.TimeDefault = nbTimeDefault.ValueByte;

            OnValueChanged();
        }

        private void nbPause_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            // Pause is stored as an unsigned 16-bit value in x10ms steps.
            m_driver.BlockStruct.Pause = nbPause.ValueUInt16;

            OnValueChanged();
        }

        private void nbDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.BlockStruct.DefaultValue = nbDefaultValue.ValueInt32;

            OnValueChanged();
        }

        private void nbTminB_Leave(object sender, EventArgs e)
        {
            if (m_manual || m_physical == null) return;

            m_driver.BlockStruct.TimeMin = nbTminB.ValueByte;

            OnValueChanged();
        }

        private void gridPVariable_Editing(object sender, EventArgs e)
        {
            // The modal dialog gets m_driver and the module, and the list is edited there rather
            // than in the grid itself.
            using (EvvaRio.Forms.Administrator.FormEditPressureVariable form = new Administrator.FormEditPressureVariable())
            {
                form.Driver = m_driver;
                form.SetModule(m_module);
                form.ShowDialog();
          
                // After the dialog closes, the grid is refreshed and the count spinner is synced.
                // m_manual is raised around the assignment so nbPressureVarible_Leave doesn't call
                // SetPressureVarible again with the count just read. The ShowDialog result isn't
                // checked, so OnValueChanged is raised in every case.
                UpDateStatusControls();
                m_manual = true;
                nbPressureVarible.Value = m_driver.BlockStruct.PressureVaribleList.Count;
                m_manual = false;
                
                OnValueChanged();
            }
        }

        private void gridPMultiple_Editing(object sender, EventArgs e)
        {

            using (EvvaRio.Forms.Administrator.FormEditPressureMultiple form = new Administrator.FormEditPressureMultiple())
            {
                form.Driver = m_driver;
                form.SetModule(m_module);

                form.ShowDialog();

                // Same order as the pressure-variable dialog: refresh first, then sync the count
                // under m_manual so nbPressureMultiple_Leave doesn't pass the count back to
                // SetPressureMultiple.
                UpDateStatusControls();
                m_manual = true;
                nbPressureMultiple.Value = m_driver.BlockStruct.PressureMultipleList.Count;
                m_manual = false;
               
                OnValueChanged();
            }
        }
        #endregion          
    }
}
