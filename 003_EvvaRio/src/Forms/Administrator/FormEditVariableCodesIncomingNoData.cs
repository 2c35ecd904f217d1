/*
 * Edits the current module's list of incoming-no-data variable entries by overriding
 * FormBaseListModule hooks for row selection, detail refresh, validation, new, add and delete. A
 * selected grid row becomes the working element m_element, OnDetailUpdate pushes it into the
 * controls, and each control's change handler writes its value back into m_element. The m_manual
 * flag is raised while code fills the controls, so the handlers ignore those changes. CheckDetail
 * accepts an element only when both the main variable and the event variable are set.
 */
using EvvaRio.FormBase;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvvaRio.Forms.Administrator
{
  /// <summary>
  /// This form has the goal to manage the list of the all variables non pool (external or internal) connected to another variable, especially for Timer variables. 
  /// </summary>
  public partial class FormEditVariableCodesIncomingNoData : FormBaseListModule
  {
    /// <summary>
    /// Only these labels are returned as language elements; the checkbox, combos and group box are
    /// not included.
    /// </summary>
    protected override Language.Data.LanguageElement[] OnGetLanguageElements()
    {
      return new Language.Data.LanguageElement[]
        {
          lbMT,
          lbVariable,
          lbVariableEvent,
          lbVariableTimer,
          lbDelta,
          lbDeltaType,
          lbDeltaValue,
        };
    }

    /// <summary>
    /// m_element is the working element the detail controls edit; m_elementOld is only read and
    /// written through GetElementOld and SetElementOld.
    /// </summary>
    private ObvaRo.Data.VariableCodeIncomingNoData m_element;
    private ObvaRo.Data.VariableCodeIncomingNoData m_elementOld;
    /// <summary>
    /// Read through Module on every access, so it always follows the module currently assigned to
    /// the form.
    /// </summary>
    private ObvaRo.Data.ProtocolIncomingMsgNoData m_variableList { get { return Module.VariablesIncomingNoData; } }

    /// <summary>
    /// Constructor form
    /// </summary>
    public FormEditVariableCodesIncomingNoData()
    {
      InitializeComponent();
      // Changes are saved with the project.
      m_typeAutoSave = RendaLia.Enum.eAutoSaveType.Project;
      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
        return;
    }

    protected override void OnLoad(EventArgs e)
    {
      // Runs before base.OnLoad, so the combo data sources and variable filters are set up before
      // the base load continues.
      InitializeControls();
      base.OnLoad(e);

      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
        return;
    }

    /// <summary>
    /// Initialize controls (comboBox, DefaultValue, ecc..)
    /// </summary>
    void InitializeControls()
    {
      // While m_manual is true, the change handlers return at once instead of recording history
      // and writing into m_element.
      m_manual = true;

      cbMT.DataSource = ObvaRo.Enum.Tables.MTDefine;
      cbDeltaType.DataSource = ObvaRo.Enum.Tables.DeltaTypeDefine;

      // The event variable may only be an event flag variable; the timer list below is limited
      // to timer variables.
      cbVariableCodeEvent.InitializationFilterNature(ObvaRo.Enum.eNatureVar.Event);
      cbVariableCodeEvent.InitializationFilterType(ObvaRo.Enum.eTypeVar.Flag);

      cbVariableCodeTimer.InitializationFilterNature(ObvaRo.Enum.eNatureVar.Timer);

      // If no element is loaded yet, this returns without touching the value control.
      UpDateDeltaValueRange();

      m_manual = false;
    }

    /// <summary>
    /// Update visible/enabled controls
    /// </summary>
    void UpDateStatusControl()
    {
      // The delta controls show only for MT Variable_Data: Delta Type also needs the checkbox, and
      // Delta Value also needs a non-empty element. Example: Variable_Data, checked, empty element
      // shows Delta and Delta Type but hides Delta Value.
      var okMT = m_element.MT == ObvaRo.Enum.eMT.Variable_Data;

      lbDelta.Visible = ckDelta.Visible = okMT;
      lbDeltaType.Visible = cbDeltaType.Visible = okMT && ckDelta.Checked;
      lbDeltaValue.Visible = txtDeltaValue.Visible = okMT && !m_element.IsEmpty() && ckDelta.Checked;
    }

    /// <summary>
    /// Update DeltaValue range
    /// </summary>
    void UpDateDeltaValueRange()
    {
      if (m_element == null)
        return;

      // The data source type is set from the variable code before the value is assigned, and the
      // control's Int32 reading is then written back, so DeltaValue ends up as whatever the
      // control holds.
      txtDeltaValue.DataSourceType = m_element.VariableCode;
      txtDeltaValue.Value = m_element.DeltaValue;
      m_element.DeltaValue = txtDeltaValue.ValueInt32;
    }

    #region Detail Events

    private void cbMT_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (m_manual)
        return;

      // Every handler follows the same order: history, write into m_element, then button state.
      OnHistoryDo();
      m_element.MT = (ObvaRo.Enum.eMT)ObvaRo.Enum.Tables.MTDefine.GetValue(cbMT.SelectedItem);
      SetButtonsStatus();
      UpDateStatusControl();
    }

    private void cbVariableCode_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (m_manual)
        return;

      OnHistoryDo();
      m_element.VariableCodeID = cbVariableCode.GetID();
      // A new main variable changes the value control's data source type, so the stored delta
      // value is passed through the control again.
      UpDateDeltaValueRange();

      SetButtonsStatus();
      UpDateStatusControl();
    }

    private void cbVariableCodeEvent_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (m_manual)
        return;

      OnHistoryDo();
      m_element.VariableCodeEventID = cbVariableCodeEvent.GetID();

      SetButtonsStatus();
      UpDateStatusControl();
    }

    private void cbVariableCodeTimer_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (m_manual)
        return;

      OnHistoryDo();
      m_element.VariableCodeTimerID = cbVariableCodeTimer.GetID();

      // Timer and delta type choices do not affect which controls are shown, so these handlers
      // skip UpDateStatusControl.
      SetButtonsStatus();
    }

    private void ckDelta_CheckedChanged(object sender, EventArgs e)
    {
      if (m_manual)
        return;

      OnHistoryDo();
      m_element.Delta = ckDelta.Checked;

      SetButtonsStatus();
      UpDateStatusControl();
    }

    private void cbDeltaTime_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (m_manual)
        return;

      OnHistoryDo();
      m_element.DeltaType = (ObvaRo.Enum.eDeltaType)ObvaRo.Enum.Tables.DeltaTypeDefine.GetValue(cbDeltaType.SelectedItem);
      SetButtonsStatus();
    }

    private void txtDValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_manual)
        return;

      OnHistoryDo();
      m_element.DeltaValue = txtDeltaValue.ValueInt32;
      SetButtonsStatus();
    }
    #endregion

    /// <summary>
    /// OnSelectionElement
    /// </summary>
    /// <param name="row">Selected rows</param>
    protected override void OnSelectionElement(DataGridViewRow row)
    {
      if (row == null)
      {
        m_element = null;
        return;
      }

      // m_element is built by Copy from row.Tag rather than being assigned the tag itself.
      m_element = this.Copy<VariableCodeIncomingNoData>(row.Tag);
    }

    /// <summary>
    /// Update all datails controls
    /// </summary>
    protected override void OnDetailUpdate()
    {
      base.OnDetailUpdate();

      if (m_element == null)
        return;

      m_manual = true;

      // m_manual is true here, so setting the combos and checkbox does not feed back through the
      // handlers.
      cbMT.SelectedItem = ObvaRo.Enum.Tables.MTDefine.GetItem(m_element.MT); ;

      cbVariableCode.SetID(m_element.VariableCodeID);
      cbVariableCodeEvent.SetID(m_element.VariableCodeEventID);
      cbVariableCodeTimer.SetID(m_element.VariableCodeTimerID);
      ckDelta.Checked = m_element.Delta;
      cbDeltaType.SelectedItem = ObvaRo.Enum.Tables.DeltaTypeDefine.GetItem(m_element.DeltaType);
      // Called after ckDelta.Checked is set, because the visibility rules read the checkbox.
      UpDateStatusControl();
      UpDateDeltaValueRange();

      m_manual = false;
    }

    protected override void OnInitializeButtons()
    {
      base.OnInitializeButtons();

      btUndo.Visible = false;
      btRedo.Visible = false;
    }

    protected override void OnInitializeControls()
    {
      // All three variable combos receive the current Module here.
      cbVariableCode.Module = Module;
      cbVariableCodeTimer.Module = Module;
      cbVariableCodeEvent.Module = Module;
    }

    #region grid

    /// <summary>
    /// Get all elements by list container
    /// </summary>
    protected override ObvaRo.Data.BaseDataList Elements { get { return m_variableList.GetBaseList(); } }

    protected override bool CheckDetail()
    {
      // Checks run in this order, so with both IDs empty only the main variable combo gets focus;
      // the timer variable is not required.
      if (m_element.VariableCodeID == Guid.Empty)
      {
        cbVariableCode.Focus();
        return false;
      }
      else if (m_element.VariableCodeEventID == Guid.Empty)
      {
        cbVariableCodeEvent.Focus();
        return false;
      }

      return true;
    }

    protected override void OnBtNew()
    {
      // A new element gets Module as its Parent but is not put into the list until OnAddElement.
      m_element = new ObvaRo.Data.VariableCodeIncomingNoData();
      m_element.Parent = Module;
    }

    protected override void OnAddElement(BaseData element)
    {
      m_variableList.AddElement((VariableCodeIncomingNoData)element, true);
      RaiseEventSave();
    }

    protected override void OnBtDelete()
    {
      // OnBtNew then replaces m_element with a fresh element, so the detail no longer refers to
      // the deleted one.
      m_variableList.DeleteElement(m_element);
      OnBtNew();
      RaiseEventSave();
    }

    protected override BaseData GetElement() { return m_element; }
    protected override BaseData GetElementOld() { return m_elementOld; }
    /// <summary>
    /// These casts throw InvalidCastException if given any other BaseData type.
    /// </summary>
    protected override void SetElement(BaseData value) { m_element = (VariableCodeIncomingNoData)value; }
    protected override void SetElementOld(BaseData value) { m_elementOld = (VariableCodeIncomingNoData)value; }

    #endregion
  }
}
