/*
 * A WinForms user control for editing one integer value. It shows either a numeric box or, when
 * the data source is a VariableCode of flag type, an on/off toggle, with an optional unit label on
 * the left or right. Range bounds come from the VariableCode's GetMin/GetMax or, without a data
 * source, from the runtime type of the stored value, narrowed by Minimum/Maximum. Edits update the
 * shared m_value and raise ValueChanged at once, while a one-second timer raises ValueLeave and
 * ValueChangedTimer after typing pauses. The m_manual flag stops all three events while the code
 * itself writes to the child controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data;

namespace EvvaRio.CustomControls
{
  public class ControlValue : Priletix.Controls.UserControlRefreshable, ISupportInitialize
  {
    #region Designer

    private System.ComponentModel.IContainer components = null;
    private MetroFramework.Components.MetroToolTip toolTip;
    private MetroFramework.Controls.MetroNumericUpDown numericValue;
    private MetroFramework.Controls.MetroToggle flagValue;
    private MetroFramework.Controls.MetroLabel lbUnitRight;
    private System.Windows.Forms.DBLayoutPanel tlp;
    private MetroFramework.Controls.MetroLabel lbUnitLeft;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The table has four columns: the left unit label, the numeric box in the 100% column, the
    /// toggle, then the right unit label. Only one of each pair is visible at a time. The numeric
    /// box's starting Maximum of 65535 is replaced by UpdateRange in the constructor.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(ControlValue));
      toolTip = new MetroFramework.Components.MetroToolTip();
      numericValue = new MetroFramework.Controls.MetroNumericUpDown();
      flagValue = new MetroFramework.Controls.MetroToggle();
      lbUnitRight = new MetroFramework.Controls.MetroLabel();
      tlp = new System.Windows.Forms.DBLayoutPanel();
      lbUnitLeft = new MetroFramework.Controls.MetroLabel();
      ((ISupportInitialize)numericValue).BeginInit();
      tlp.SuspendLayout();
      SuspendLayout();
      //
      // toolTip
      //
      toolTip.Controls = (System.Collections.ArrayList)resources.GetObject("toolTip.Controls");
      toolTip.Name = "toolTip";
      toolTip.Style = MetroFramework.MetroColorStyle.Blue;
      toolTip.StyleManager = null;
      toolTip.Theme = MetroFramework.MetroThemeStyle.Light;
      //
      // numericValue
      //
      numericValue.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
      numericValue.Dock = DockStyle.Fill;
      numericValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      numericValue.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
      numericValue.Location = new System.Drawing.Point(0, 0);
      numericValue.Margin = new Padding(0);
      numericValue.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
      numericValue.Name = "numericValue";
      numericValue.Size = new System.Drawing.Size(62, 26);
      numericValue.TabIndex = 0;
      numericValue.UseSelectable = true;
      numericValue.ValueChanged += numericValue_ValueChanged;
      numericValue.Leave += numericValue_Leave;
      //
      // flagValue
      //
      flagValue.AutoSize = true;
      flagValue.Checked = true;
      flagValue.CheckState = CheckState.Checked;
      flagValue.Location = new System.Drawing.Point(62, 0);
      flagValue.Margin = new Padding(0);
      flagValue.Name = "flagValue";
      flagValue.Size = new System.Drawing.Size(80, 17);
      flagValue.TabIndex = 1;
      flagValue.Text = "On";
      flagValue.UseSelectable = true;
      flagValue.CheckedChanged += flagValue_CheckedChanged;
      //
      // lbUnitRight
      //
      lbUnitRight.AutoSize = true;
      lbUnitRight.Dock = DockStyle.Left;
      lbUnitRight.FontSize = MetroFramework.MetroLabelSize.Small;
      lbUnitRight.Location = new System.Drawing.Point(142, 0);
      lbUnitRight.Margin = new Padding(0);
      lbUnitRight.Name = "lbUnitRight";
      lbUnitRight.Size = new System.Drawing.Size(0, 26);
      lbUnitRight.TabIndex = 2;
      lbUnitRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // tlp
      //
      tlp.AutoSize = true;
      tlp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      tlp.ColumnCount = 4;
      tlp.ColumnStyles.Add(new ColumnStyle());
      tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlp.ColumnStyles.Add(new ColumnStyle());
      tlp.ColumnStyles.Add(new ColumnStyle());
      tlp.Controls.Add(lbUnitLeft, 0, 0);
      tlp.Controls.Add(lbUnitRight, 3, 0);
      tlp.Controls.Add(flagValue, 2, 0);
      tlp.Controls.Add(numericValue, 1, 0);
      tlp.Location = new System.Drawing.Point(0, 0);
      tlp.Margin = new Padding(0);
      tlp.Name = "tlp";
      tlp.RowCount = 1;
      tlp.RowStyles.Add(new RowStyle());
      tlp.Size = new System.Drawing.Size(142, 26);
      tlp.TabIndex = 3;
      //
      // lbUnitLeft
      //
      lbUnitLeft.AutoSize = true;
      lbUnitLeft.Dock = DockStyle.Left;
      lbUnitLeft.FontSize = MetroFramework.MetroLabelSize.Small;
      lbUnitLeft.Location = new System.Drawing.Point(0, 0);
      lbUnitLeft.Margin = new Padding(0);
      lbUnitLeft.Name = "lbUnitLeft";
      lbUnitLeft.Size = new System.Drawing.Size(0, 26);
      lbUnitLeft.TabIndex = 3;
      lbUnitLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // ControlValue
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      this.AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      Controls.Add(tlp);
      Name = "ControlValue";
      Size = new System.Drawing.Size(142, 26);
      ((ISupportInitialize)numericValue).EndInit();
      tlp.ResumeLayout(false);
      tlp.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    #region Events

    public event EventHandler ValueChangedTimer;
    public event EventHandler ValueChanged;
    public event EventHandler ValueLeave;

    /// <summary>
    /// Each raiser returns early while m_manual is set, so values the control writes itself are not
    /// reported back to subscribers.
    /// </summary>
    protected void OnValueChangedTimer()
    {
      if (m_manual)
        return;

      if (ValueChangedTimer == null)
        return;
      ValueChangedTimer(this, EventArgs.Empty);
    }

    protected void OnValueChanged()
    {
      if (m_manual)
        return;

      if (ValueChanged == null)
        return;
      ValueChanged(this, EventArgs.Empty);
    }

    protected void OnValueLeave()
    {
      if (m_manual)
        return;

      if (ValueLeave == null)
        return;
      ValueLeave(this, EventArgs.Empty);
    }

    #endregion

    #region Attributs

    private string m_unit = string.Empty;
    private HorizontalAlignment m_unitAlignement = HorizontalAlignment.Right;
    /// <summary>
    /// Holds the boxed value, whose runtime type (byte, ushort, Int16, int) picks the default
    /// bounds in UpdateRange and the Get* range methods.
    /// </summary>
    private object m_value = 0;
    private System.Windows.Forms.Timer m_timerValueChanded;
    /// <summary>
    /// The time of the last numeric edit, used by the tick handler to wait for a full interval of
    /// quiet.
    /// </summary>
    private DateTime m_timeValueChanded;
    /// <summary>
    /// While true, the On* raisers do nothing. It is set around programmatic updates and between
    /// BeginInit and EndInit.
    /// </summary>
    private bool m_manual;
    private bool m_forceRange;
    private decimal m_Maximum;
    private decimal m_Minimum;
    private object m_dataSourceType;

    #endregion

    #region Methods

    public ControlValue()
    {
      InitializeComponent();
      InitializeTimer();
      // Updating the controls before the range shows the numeric box, since there is no data
      // source. With m_value an int 0 and Minimum/Maximum both 0, the range becomes int.MinValue
      // to int.MaxValue.
      UpdateControls();
      UpdateRange();
    }

    // CREATE A NEW TIMER AS THE VALUE CHANGED
    private void InitializeTimer()
    {
      m_timerValueChanded = new System.Windows.Forms.Timer();
      m_timerValueChanded.Interval = 1000;
      m_timerValueChanded.Tick += m_timerValueChanded_Tick;
    }

    private void m_timerValueChanded_Tick(object sender, EventArgs e)
    {
      /*
       * Method invoked after the timer interval.
       */
      if ((DateTime.Now - m_timeValueChanded).TotalMilliseconds < m_timerValueChanded.Interval)
        return;

      // Fire events
      OnValueLeave();
      OnValueChangedTimer();

      // Stop the timer
      m_timerValueChanded.Stop();
    }

    /// <summary>
    /// Not calling the base method means the control's own Leave event is not raised. Leaving is
    /// reported through ValueLeave from the numeric box instead.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
    }

    #endregion

    #region Properties

    public override string Text
    {
      get { return base.Text; }
      set { base.Text = value; }
    }

    // The table keeps within the box's own maximum size: Mono sizes it by the numeric box's scaled width, which
    // can pass that size and leave the digits and spin buttons outside the part shown.
    public override System.Drawing.Size MaximumSize
    {
      get { return base.MaximumSize; }
      set
      {
        base.MaximumSize = value;
        tlp.MaximumSize = value;
      }
    }

    /// <summary>
    /// The same text goes to both unit labels and to Text, and UpdateUnit decides which label
    /// shows.
    /// </summary>
    public string Unit
    {
      get { return m_unit; }
      set
      {
        m_unit = value;
        UpdateUnit();
        lbUnitRight.Text = value;
        lbUnitLeft.Text = value;
        Text = value;
      }
    }

    private void UpdateUnit()
    {
      // Only Right uses the right label. Left and Center both show the left label.
      lbUnitRight.Visible = (UnitAlignement == HorizontalAlignment.Right);
      lbUnitLeft.Visible = (UnitAlignement != HorizontalAlignment.Right);
    }

    [DefaultValue(System.Windows.Forms.HorizontalAlignment.Right)]
    public HorizontalAlignment UnitAlignement
    {
      get { return m_unitAlignement; }
      set
      {
        m_unitAlignement = value;
        UpdateUnit();
      }
    }

    #region Numeric

    [DefaultValue(System.Windows.Forms.BorderStyle.FixedSingle)]
    public System.Windows.Forms.BorderStyle BorderStyle
    {
      get { return numericValue.BorderStyle; }
      set { numericValue.BorderStyle = value; }
    }

    public bool ForceRange
    {
      get { return m_forceRange; }
      set { m_forceRange = value; }
    }

    private HorizontalAlignment m_TextAlign = HorizontalAlignment.Left;

    public HorizontalAlignment TextAlign
    {
      get { return m_TextAlign; }
      set
      {
        m_TextAlign = value;
        numericValue.TextAlign = value;
      }
    }

    /// <summary>
    /// A bound counts as forced when ForceRange is set or when the bound is nonzero. So a Minimum
    /// of 0 only applies when ForceRange is true; otherwise the type default is used, such as
    /// -32768 for Int16.
    /// </summary>
    public bool ForceRangeMin
    {
      get
      {
        if (ForceRange)
          return true;
        return Minimum != 0;
      }
    }

    public bool ForceRangeMax
    {
      get
      {
        if (ForceRange)
          return true;
        return Maximum != 0;
      }
    }

    /*
     * Minimum value.
     */
    public decimal Minimum
    {
      get { return m_Minimum; }
      set
      {
        m_Minimum = value;
        UpdateRange();
      }
    }

    /*
     * Maximum value
     */
    public decimal Maximum
    {
      get { return m_Maximum; }
      set
      {
        m_Maximum = value;
        UpdateRange();
      }
    }

    #endregion

    #region DataSourceType

    /*
     * Source of the data.
     */
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object DataSourceType
    {
      get { return m_dataSourceType; }
      set
      {
        // A null data source disables the control. RefreshDataSourceType then does nothing, so the
        // range and the visible editor stay as they were.
        Enabled = (value != null);
        m_dataSourceType = value;
        RefreshDataSourceType();
      }
    }

    #endregion

    #region Value

    /*
     * Value
     */
    public object Value
    {
      set
      {
        // Null is ignored. The range must be set before UpdateValue, because NumericUpDown throws
        // ArgumentOutOfRangeException for a Value outside its Minimum and Maximum.
        if (value != null)
        {
          SetValue(value);
          UpdateRange();
          UpdateValue();
        }
      }
    }

    private int GetValue()
    {
      // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to the even
      // number.
      return Convert.ToInt32(m_value);
    }

    private void SetValue(object value)
    {
      // The original boxed value is stored first, and replaced only when it falls outside the
      // bounds. For example, a byte 200 with Maximum 100 and ForceRange off gives ForceRangeMax
      // true (100 is nonzero), so m_value becomes 100m.
      int intValue = Convert.ToInt32(value);
      m_value = value;

      if (IsFlag())
      {
        // Flags are kept to 0 or 1: any value above 1 becomes 1 and any negative value becomes 0.
        if (intValue > 1) m_value = 1;
        if (intValue < 0)
        {
          m_value = 0;
          return;
        }
      }
      else
      {
        if (intValue < Convert.ToInt32(GetMinimum(value))) m_value = GetMinimum(value);
        if (intValue > Convert.ToInt32(GetMaximum(value))) m_value = GetMaximum(value);
      }
    }

    private bool IsFlag()
    {
      if (DataSourceType is VariableCode)
      {
        var DataSource = DataSourceType as VariableCode;
        if (DataSource.Type == ObvaRo.Enum.eTypeVar.Flag)
          return true;
      }

      return false;
    }

    #endregion

    private void RefreshDataSourceType()
    {
      if (DataSourceType != null)
      {
        UpdateRange();
        UpdateControls();
      }
    }

    private void UpdateControls()
    {
      bool isFlag = IsFlag();
      flagValue.Visible = isFlag;
      numericValue.Visible = !isFlag;
    }

    private void UpdateValue()
    {
      // Setting Checked or Value here fires the child controls' change handlers. m_manual keeps
      // those handlers from raising the public events.
      m_manual = true;
      if (IsFlag())
        flagValue.Checked = (GetValue() > 0);
      else
        numericValue.Value = GetValue();
      m_manual = false;
    }

    private void UpdateRange()
    {
      // Invoke runs the update synchronously on the UI thread when this is called from another
      // thread.
      if (InvokeRequired)
      {
        MethodInvoker method = (() => { UpdateRange(); });
        Invoke(method);
      }
      else
      {
        m_manual = true;
        // Without a data source, only the four listed types change the numeric range. For any
        // other type the previous range is kept.
        if (DataSourceType == null)
        {
          // BYTE
          if (m_value is byte)
          {
            numericValue.Minimum = ForceRangeMin ? Minimum : 0;
            numericValue.Maximum = ForceRangeMax ? Maximum : 255;
          }
          // UINT16
          if ((m_value is ushort))
          {
            numericValue.Minimum = ForceRangeMin ? Minimum : 0;
            numericValue.Maximum = ForceRangeMax ? Maximum : 65535;
          }
          // INT16
          if ((m_value is Int16))
          {
            numericValue.Minimum = ForceRangeMin ? Minimum : -32768;
            numericValue.Maximum = ForceRangeMax ? Maximum : 32767;
          }
          // INT32
          if ((m_value is int))
          {
            numericValue.Minimum = ForceRangeMin ? Minimum : int.MinValue;
            numericValue.Maximum = ForceRangeMax ? Maximum : int.MaxValue;
          }
        }
        else if (DataSourceType is VariableCode)
        {
          var dataSourceType = DataSourceType as VariableCode;
          numericValue.Minimum = dataSourceType.GetMin();
          numericValue.Maximum = dataSourceType.GetMax();
        }

        // SET TOOL TIP
        toolTip.StyleManager = StyleManager;
        // The tooltip shows the active range, for example "(0<>255)" for a byte with no forced
        // bounds.
        toolTip.SetToolTip(numericValue,
          string.Format("({0}<>{1})", numericValue.Minimum, numericValue.Maximum));

        // UPDATE MANUAL
        m_manual = false;
      }
    }

    private object GetMaximum(object value)
    {
      if (DataSourceType == null)
      {
        // BYTE
        if (value is byte)
        {
          return ForceRangeMax ? Maximum : (decimal)255;
        }
        // UINT16
        if ((value is ushort))
        {
          return ForceRangeMax ? Maximum : (decimal)65535;
        }
        // INT16
        if ((value is Int16))
        {
          return ForceRangeMax ? Maximum : (decimal)32767;
        }
        // INT32
        return ForceRangeMax ? Maximum : int.MaxValue;
      }

      // With a data source set, the VariableCode's own bounds apply and Maximum, Minimum and
      // ForceRange are not used.
      var dataType = DataSourceType as VariableCode;
      return dataType.GetMax();
    }

    private object GetMinimum(object value)
    {
      if (DataSourceType == null)
      {
        // BYTE
        if (value is byte)
        {
          return ForceRangeMin ? Minimum : (decimal)0;
        }
        // UINT16
        if ((value is ushort))
        {
          return ForceRangeMin ? Minimum : (decimal)0;
        }
        // INT16
        if ((value is Int16))
        {
          return ForceRangeMin ? Minimum : (decimal)-32768;
        }
        // INT32
        return ForceRangeMin ? Minimum : int.MinValue;
      }

      var dataType = DataSourceType as VariableCode;
      return dataType.GetMin();
    }

    #region Click Events

    private void flagValue_CheckedChanged(object sender, EventArgs e)
    {
      // The toggle stores an int 1 or 0, so the later typed getters read it as an int.
      m_value = (flagValue.Checked) ? 1 : 0;
      OnValueChanged();
    }

    private void numericValue_ValueChanged(object sender, EventArgs e)
    {
      m_value = (int)(numericValue.Value);
      OnValueChanged();

      // START THE TIMER IF NEEDED
      if (ValueChanged != null && ValueChangedTimer == null)
        return;

      m_timeValueChanded = DateTime.Now;
      m_timerValueChanded.Start();
    }

    private void numericValue_Leave(object sender, EventArgs e)
    {
      m_value = (int)(numericValue.Value);
      // In flag mode the numeric box is hidden, so no ValueLeave is raised from it.
      if (numericValue.Visible) OnValueLeave();
    }

    #endregion

    /*
    * Get Section from Languager
    */
    protected override string GetLanguagerSection()
    {
      // The control's Name is used as the section key for its texts.
      return Name;
    }

    #endregion

    #region Custom

    /*
     * Value as Byte
     */
    public byte ValueByte
    {
      // Each typed getter throws OverflowException when m_value does not fit the target type, for
      // example ValueByte on an int of 300.
      get { return Convert.ToByte(m_value); }
    }

    /*
     * Value as Int16
     */
    public Int16 ValueInt16
    {
      get { return Convert.ToInt16(m_value); }
    }

    public UInt16 ValueUInt16
    {
      get { return Convert.ToUInt16(m_value); }
    }

    public int ValueInt32
    {
      get { return Convert.ToInt32(m_value); }
    }

    #endregion

    #region ISupportInitialize Members

    public void BeginInit()
    {
      // Setting the flag stops change events while the designer code sets properties. EndInit
      // turns the events back on.
      m_manual = true;
    }

    public void EndInit()
    {
      m_manual = false;
    }

    #endregion
  }
}
