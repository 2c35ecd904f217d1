/*
 * Binds one Pattern element to the panel's controls. OnDetailUpdate copies the element's fields
 * into the controls while m_manual is set, so the change handlers return early and write nothing
 * back. After that, each handler copies its control's value into the element and calls
 * OnValueChanged. The Break and Status rows are shown only while Time is nonzero.
 */
using ObvaRo.Data.Base_Class;
using static ObvaRo.Data.Project.DriverHigh_Output_Led;
using System;
using System.Windows.Forms;

namespace EvvaRio.Panels
{
  public partial class PanelDriverPatternLed : PanelBaseData
  {
    private Pattern m_element;

    public PanelDriverPatternLed()
    {
      InitializeComponent();
    }

    protected override void OnInitializeElement(BaseData element)
    {
      gbInfo.Text += " - " + element.Desc;

      // Because of the `as` cast, m_element is null when the element is not a Pattern.
      m_element = element as Pattern;
    }

    protected override void UpDateStatusControl()
    {
      // Time 0 hides both the Break and the Status label and checkbox; any nonzero Time, such as
      // 5, shows them.
      lbBreak.Visible = ckBreak.Visible = (m_element.Time != 0);
      lbStatus.Visible = ckStatus.Visible = (m_element.Time != 0);

      // Setting Checked fires CheckedChanged, so the flag keeps those handlers from writing the
      // same values back.
      m_manual = true;

      ckBreak.Checked = m_element.Break;
      ckStatus.Checked = m_element.Status;

      m_manual = false;
    }

    protected override Control[] GetControlAdvancedH()
    {
      return new Control[] { txtDesc };
    }

    protected override Control[] GetControlAdvancedV()
    {
      return new Control[] { ckV, cbPatternLedOnOff };
    }

    protected override void OnInitializeControls()
    {
      cbPatternLedOnOff.Module = Module;
    }

    protected override void OnDetailUpdate()
    {
      m_manual = true;

      txtDesc.Text = m_element.Desc;
      txtDesc.SelectAll(); txtDesc.Focus();

      ckV.Checked = m_element.Value;

      nbDelayTime.Value = m_element.DelayTime;
      nbTime.Value = m_element.Time;

      cbPatternLedOnOff.SetID(m_element.PatternID);

      m_manual = false;

      // Called after m_manual is cleared, because UpDateStatusControl sets and clears the flag
      // itself.
      UpDateStatusControl();
    }

    private void txtDesc_TextChanged(object sender, EventArgs e)
    {
      if (m_manual) { return; }

      m_element.Desc = txtDesc.Text.Trim();

      OnValueChanged();
    }

    private void ckV_CheckedChanged(object sender, EventArgs e)
    {
      if (m_manual) { return; }

      m_element.Value = ckV.Checked;

      OnValueChanged();
    }

    private void ckBreak_CheckedChanged(object sender, EventArgs e)
    {
      if (m_manual) { return; }

      m_element.Break = ckBreak.Checked;

      OnValueChanged();
    }

    private void ckStatus_CheckedChanged(object sender, EventArgs e)
    {
      if (m_manual) { return; }

      m_element.Status = ckStatus.Checked;

      OnValueChanged();
    }

    private void cbPatternLedOnOff_SelectionChangeCommitted(object sender, EventArgs e)
    {
      if (m_manual) { return; }

      m_element.PatternID = cbPatternLedOnOff.GetID();

      OnValueChanged();
    }

    private void nbTime_ValueChanged(object sender, EventArgs e)
    {
      if (m_manual) { return; }

      m_element.Time = nbTime.ValueUInt16;

      // A new Time can change whether Break and Status are visible, so visibility is refreshed
      // before listeners are notified.
      UpDateStatusControl();

      OnValueChanged();
    }

    private void nbDelayTime_ValueChanged(object sender, EventArgs e)
    {
      if (m_manual) { return; }

      m_element.DelayTime = nbDelayTime.ValueUInt16;

      OnValueChanged();
    }
  }
}
