/*
 * Shows and edits one action of a trigger: the comparison condition tiles, one or two compare
 * values, a few option toggles, and the list of items attached to the selected condition. The
 * owner calls SetTypeValue, which rebuilds the condition tiles and then refreshes every control
 * from the action data. The tile selected in flpConditions gives the index that every item read,
 * add, remove and clear passes to the action. The m_manual flag is raised while code writes into
 * the controls, so their change handlers skip saving and don't echo between a slider and its
 * numeric box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using RendaLia.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using Language.Interface;
using Language.Data;
using EvvaRio.CustomControls.Panel;
using EvvaRio.Tools;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public partial class SubItemTrigger2_Action : GooglePolymer.Base.ContainerBase, ILanguage, ZenbeVel.Interface.IDropItem
    {
        /// <summary>
        /// Everything set after InitializeComponent overrides the designer values. The context that
        /// OnRefreshElement reacts to is passed to RaiseEventAdd.
        /// </summary>
        public SubItemTrigger2_Action()
        {
            this.InitializeComponent();
            this.btDelete.Text = "x";

            GooglePolymer.Data.StyleManager sm = new GooglePolymer.Data.StyleManager();
            sm.ThemaLight = false;
            this.btDelete.UpdateStyleManager(sm);
            // The same context is raised by ckContinuousCheckCondition_CheckedChanged, with the
            // new flag as its single argument.
            RaiseEventAdd((RendaLia.Data.eContext)eContext.TriggerValueConditionDetailsRequestUpdate);
        }

        #region Events
        protected override void OnRefreshElement(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);
            // Only acts on the continuous-check context and only when its argument is true. It
            // then revalidates the data and prunes item controls whose data is no longer listed.
            // arg[0] must be a bool, or the cast throws.
            if (context == (RendaLia.Data.eContext)eContext.TriggerValueConditionDetailsRequestUpdate)
            {
                if ((bool)arg[0] == true)
                {
                    this.SpecialData.RefreshValidate();
                    this.RefreshRequest();
                }
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer gives ciList a 16-pixel top and bottom padding and leaves ForceRange
            // off on both boxes. Both are changed here at load.
            this.ciList.Padding = new Padding(0);
            this.nbValue1.ForceRange = true;
            this.nbValue2.ForceRange = true;
            this.SelectLanguage();
            this.UpdateValueControls();
        }
        #endregion

        #region Property
        public object Tag { get { return base.Tag; } set { base.Tag = value; } }
        private SubItemTrigger2 m_ctrlTriggerParent;
        /// <summary>
        /// Set only through SetParent. RefreshParent reads it.
        /// </summary>
        private SubItemTrigger2 CtrlTriggerParent
        {
            get { return m_ctrlTriggerParent; }
            set { m_ctrlTriggerParent = value; }
        }
        /// <summary>
        /// Null unless Tag holds a VirtualObject_Category, and every dependent property then
        /// returns null as well.
        /// </summary>
        protected VirtualObject_Category Object_Category { get { return Tag as VirtualObject_Category; } }
        protected SpecificData_Trigger SpecialData
        {
            get
            {
                if (Object_Category == null)
                    return null;
                else
                    return Object_Category.GetSpecificData(Data);
            }
        }

        public SpecificData_Trigger Data { get; set; }
        /// <summary>
        /// Picks the action for m_operation. Until DetailUpdateItems reads the operation from the
        /// data, m_operation holds its default enum value.
        /// </summary>
        protected SpecificData_Trigger.Action SpecialData_Action
        {
            get
            {
                if (SpecialData == null)
                    return null;
                else
                    return SpecialData[m_operation];
            }
        }
        public Bitmap BackgroundImageBar
        {
            // Set-only. The same bitmap goes to both sliders.
            set { this.sbValue1.BackgroundImage = this.sbValue2.BackgroundImage = value; }
        }
        #endregion

        #region Detail
        /// <summary>
        /// Raises m_manual around the whole refresh, so toggles and values written into the
        /// controls don't trigger saves.
        /// </summary>
        protected void OnDetailUpdate()
        {
            if (this.SpecialData == null) return;
            m_manual = true;
            this.DetailUpdateItems();
            m_manual = false;
        }

        /// <summary>
        /// The order matters. m_operation must be read before SpecialData_Action is used, because
        /// that property indexes by it. UpdateControlsStatus has already applied min and max, so
        /// NormalizationValue(false) neither calls UpDateMinMax again nor touches m_manual, which
        /// the caller holds.
        /// </summary>
        private void DetailUpdateItems()
        {
            this.UpdateControlsStatus();

            // Also decides whether item controls show their value, through GetEditInfo.
            m_showValueItems = Object_Category.IsTrigger(this.SpecialData as SpecificData) == true;
            m_operation = this.SpecialData.GetOperation();

            // System Data
            this.ckContinuousCheckCondition.Checked = this.SpecialData_Action.ContinuousCheckCondition;
            this.ckAutodimmingTweakableSetpoint.Checked = this.SpecialData_Action.AutodimmingAdjustableSetPoint;
            this.ckSaveToDB.Checked = this.SpecialData_Action.SaveToDB;
            this.ckValue.Checked = Convert.ToBoolean(this.SpecialData_Action.GetValue(0));
            this.NormalizationValue(false);
            this.UpdateValueControls();

            // Processes pending window messages, such as layout of freshly built condition tiles,
            // before the item list is rebuilt.
            System.Windows.Forms.Application.DoEvents();
            SelectRequestIndex();
        }

        /// <summary>
        /// Rebuilds ciList from scratch for the selected condition. Controls are disposed from last
        /// to first because disposing a child removes it from its parent's collection, so a forward
        /// loop would skip entries.
        /// </summary>
        private void SelectRequestIndex()
        {
            int index = this.GetIndex();
            for (int i = ciList.Controls.Count - 1; i >= 0; i--)
                ciList.Controls[i].Dispose();
            ciList.Controls.Clear();
            ScrollableControl container = this.GetContainer();
            // For example, with the second tile selected, index is 1 and only the items stored
            // under condition 1 are shown.
            List<BaseDataGUI> data = this.SpecialData_Action.GetItems(index);
            foreach (BaseDataGUI item in data)
                this.AddItem(container, item, false);
        }

        /// <summary>
        /// Prunes rather than rebuilds: existing controls stay and only those whose data is missing
        /// from the selected condition's list are disposed.
        /// </summary>
        private void RefreshRequest()
        {
            int index = this.GetIndex();
            List<BaseDataGUI> data = this.SpecialData_Action.GetItems(index);
            for (int c = 0; c < ciList.Controls.Count; c++)
            {
                GooglePolymer.Base.ContainerBase cbase = ciList.Controls[c] as GooglePolymer.Base.ContainerBase;
                if (data.Contains(cbase.DataSource.Tag as BaseDataGUI) == false)
                {
                    // Disposing removes the control from ciList.Controls, so c is stepped back to
                    // revisit the control that moved into this slot.
                    cbase.Dispose();
                    c--;
                }
            }
        }

        /// <summary>
        /// Copies unit, precision and step from the data to both value rows. The slider lookup is
        /// guarded against null entries.
        /// </summary>
        private void UpdateControlsStatus()
        {
            this.lbUnitValue1.Text = this.lbUnitValue2.Text = UnitsDefine.GetItem(this.SpecialData.Unit).Description;
            for (int i = 0; i < m_controlsNumeric.Count; i++)
            {
                m_controlsNumeric[i].DecimalPlaces = this.SpecialData.Precision;
                m_controlsNumeric[i].Increment = this.SpecialData.Stepping;

                if (m_controlsSlider[i] != null)
                    m_controlsSlider[i].DecimalPlaces = this.SpecialData.Precision;
            }
            UpDateMinMax();
        }
        /// <summary>
        /// The assignment sets the numeric box limit and passes the same value to the slider. The
        /// maximum is applied before the minimum.
        /// </summary>
        private void UpDateMinMax()
        {
            for (int i = 0; i < m_controlsNumeric.Count; i++)
            {
                if (m_controlsSlider[i] != null)
                {
                    m_controlsSlider[i].SetMaximum(m_controlsNumeric[i].Maximum = this.SpecialData.Max);
                    m_controlsSlider[i].SetMinimum(m_controlsNumeric[i].Minimum = this.SpecialData.Min);
                }
            }
        }

        /// <summary>
        /// Builds a new list on each access. Position 0 is the first value row and position 1 the
        /// second, so IndexOf on a sender returns the value index.
        /// </summary>
        private List<GooglePolymer.Controls.Slider> m_controlsSlider
        {
            get { return new List<GooglePolymer.Controls.Slider>(new GooglePolymer.Controls.Slider[] { sbValue1, sbValue2 }); }
        }
        private List<NumericBoxValue> m_controlsNumeric
        {
            get { return new List<NumericBoxValue>(new NumericBoxValue[] { nbValue1, nbValue2 }); }
        }
        #endregion

        #region RefreshWithValueType
        /// <summary>
        /// Entry point for the owner. It records whether the compared value is boolean, which
        /// changes both the condition tiles offered and the visible value controls.
        /// </summary>
        public void SetTypeValue(bool boolean)
        {
            m_ValueBool = boolean;
            this.ChangeTypeOperator();
        }

        /// <summary>
        /// Boolean values use the ckValue toggle instead of the first slider and box. The
        /// save-to-DB and autodimming rows are always hidden here. The continuous-check and
        /// conditions rows appear only for triggers. The second value row needs a double-value
        /// action and a non-boolean value.
        /// </summary>
        private void UpdateValueControls()
        {
            if (this.SpecialData == null) return;
            this.ckValue.Visible = this.m_ValueBool;
            ControlTools.ControlShow(false, this.lbSaveToDB, ckSaveToDB);

            ControlTools.ControlShow(!m_ValueBool, sbValue1, false);
            ControlTools.ControlShow(!m_ValueBool, nbValue1, false);
            bool isTrigger = Object_Category.IsTrigger(this.SpecialData as SpecificData);
            ControlTools.ControlShow(isTrigger, lbContinuousCheckCondition, ckContinuousCheckCondition);
            ControlTools.ControlShow(isTrigger, lbConditions, false);
            ControlTools.ControlShow(isTrigger, flpConditions, false);

            ControlTools.ControlShow(false, lbAutodimmingTweakableSetpoint, ckAutodimmingTweakableSetpoint);

            // The rows above don't depend on the action, so they are updated even when it is null.
            if (this.SpecialData_Action == null) return;
            ControlTools.ControlShow(!m_ValueBool && this.SpecialData_Action.WithDoubleValue, sbValue2, false);
            ControlTools.ControlShow(!m_ValueBool && this.SpecialData_Action.WithDoubleValue, nbValue2, false);
            ControlTools.ControlShow(!m_ValueBool && this.SpecialData_Action.WithDoubleValue, lbUnitValue2, false);
            if (this.SpecialData_Action.WithDoubleValue && !m_ValueBool)
                this.sbValue2.Invalidate();

        }
        #endregion

        #region Action
        /// <summary>
        /// Stores the value at position index of the action and requests a save. For example, the
        /// second box edits index 1.
        /// </summary>
        private void SetValue(object value, int index = 0, Control controlValueChanded = null)
        {
            this.SpecialData_Action.SetValue(value, index);
            RaiseEventSave();
        }

        /// <summary>
        /// Returns the position of the first tile in panel order whose IsSelected is true. If none
        /// is selected, it falls back to position 0 and marks that tile selected, so later calls
        /// agree.
        /// </summary>
        private int GetIndex()
        {
            int index = -1;
            foreach (ZenbeVel.Controls.GraphControlTrigger gcl in this.flpConditions.Controls)
            {
                if (gcl.IsSelected)
                {
                    index = this.flpConditions.Controls.IndexOf(gcl);
                    break;
                }
            }

            if (index == -1)
            {
                index = 0;
                (this.flpConditions.Controls[index] as ZenbeVel.Controls.GraphControlTrigger).IsSelected = true;
            }
            return index;
        }

        /// <summary>
        /// Clears all items of the selected condition in the data, then empties the list panel
        /// without disposing its controls.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            this.SpecialData_Action.ClearItems(GetIndex());

            this.ciList.Controls.Clear();
            RefreshParent();
            RaiseEventSave();
        }

        /// <summary>
        /// Besides saving, it broadcasts the new flag. A true value makes OnRefreshElement
        /// revalidate and prune the list.
        /// </summary>
        private void ckContinuousCheckCondition_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            this.SpecialData_Action.ContinuousCheckCondition = this.ckContinuousCheckCondition.Checked;
            RaiseEvent(eContext.TriggerValueConditionDetailsRequestUpdate, this.SpecialData_Action.ContinuousCheckCondition);
            RaiseEventSave();
        }
        private void ckAutodimmingTweakableSetpoint_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            this.SpecialData_Action.AutodimmingAdjustableSetPoint = this.ckAutodimmingTweakableSetpoint.Checked;
            RaiseEventSave();
        }

        private void ckSaveToDB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            this.SpecialData_Action.SaveToDB = this.ckSaveToDB.Checked;
            RaiseEventSave();
        }
        private void ckValue_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            this.SetValue(this.ckValue.Checked, 0);
        }
        /// <summary>
        /// The sender decides the row. For example, nbValue2 gives index 1, which stores the value
        /// at position 1 and moves sbValue2. m_manual makes the slider's own ValueChanged return
        /// early.
        /// </summary>
        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            NumericBoxValue nb = sender as NumericBoxValue;
            int index = m_controlsNumeric.IndexOf(nb);
            this.SetValue(nb.Value, index, nb);
            m_manual = true;
            m_controlsSlider[index].SetValue(nb.Value);
            m_manual = false;
        }
        /// <summary>
        /// Mirrors nbValue_ValueChanged. The slider value is cast to decimal for the box, under
        /// m_manual.
        /// </summary>
        private void sbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            GooglePolymer.Controls.Slider sb = sender as GooglePolymer.Controls.Slider;
            int index = m_controlsSlider.IndexOf(sb);
            this.SetValue(sb.GetValue(), index, sb);
            m_manual = true;
            m_controlsNumeric[index].Value = (decimal)sb.GetValue();
            m_manual = false;
        }
        #endregion

        #region Drop
        /// <summary>
        /// Returns null, and adds nothing, when a delay object is dropped while continuous check is
        /// on. Otherwise a new item object is created from the dropped data, stored under the
        /// selected condition, and shown with its edit form opened.
        /// </summary>
        public Control Drop(object value)
        {
            if (value is VirtualObject_Delay && SpecialData_Action.ContinuousCheckCondition == true)
                return null;

            BaseDataGUI data = value as BaseDataGUI;

            ScrollableControl container = GetContainer();
            data = Global.Instance.CreateNewVirtualObject_Item(data);
            this.SpecialData_Action.Add(data as VirtualObject_Item, this.GetIndex());

            Control c = this.AddItem(container, data, true);
            RefreshParent();
            RaiseEvent(eContext.ReorderControls);
            RaiseEventSave();
            return c;
        }

        private void RefreshParent()
        {
            if (CtrlTriggerParent != null)
                return;
        }
        #endregion

        #region Controls
        /// <summary>
        /// Any exception while creating or adding the control is swallowed, and the method returns
        /// null, as it does when no control is created.
        /// </summary>
        private Control AddItem(ScrollableControl container, BaseDataGUI item, bool editForm = false)
        {
            try
            {
                Control control = EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateItem(item, container, this.GetEditInfo(), null, null,
                    this.OnDeleteEvent, null);
                if (control == null) return null;
                container.Controls.Add(control);
                // With top docking, the control at the front of the z-order docks last.
                // BringToFront therefore places each new item below the existing ones.
                control.Dock = DockStyle.Top;
                control.BringToFront();

                if (control is ItemContainerStatic)
                {
                    if (editForm)
                        (control as ItemContainerStatic).EditForm();
                }
                return control;
            }
            catch { }
            return null;
        }

        private ScrollableControl GetContainer()
        {
            return this.ciList;
        }

        private GooglePolymer.Data.Info m_editInfo;
        private ObvaRo.Enum.eComparisonOperator m_operation;
        private bool m_manualSize;

        /// <summary>
        /// Created once with delete allowed and icon or text editing disabled. ShowValue is
        /// refreshed on every call because m_showValueItems changes with each detail update.
        /// </summary>
        private GooglePolymer.Data.Info GetEditInfo()
        {
            if (m_editInfo == null)
            {
                m_editInfo = new GooglePolymer.Data.Info();
                m_editInfo.CanDelete = true;
                m_editInfo.CanEditIcon = false;
                m_editInfo.CanEditText = false;
            }

            m_editInfo.ShowValue = this.m_showValueItems;
            return m_editInfo;
        }

        private bool m_showValueItems;
        #endregion

        #region ILanguage
        public string LanguageSection
        {
            get { return this.GetLanguagerSection(); }
        }

        /// <summary>
        /// Lists the labels and the tooltip whose texts the language manager translates.
        /// </summary>
        public LanguageElement[] LanguageKeys
        {
            get { return this.GetLanguageElements(); }
        }

        /// <summary>
        /// Skipped in the designer, where the language manager isn't used.
        /// </summary>
        public void SelectLanguage()
        {
            if (this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            this.OnSelectLanguage();
        }

        protected virtual string GetLanguagerSection()
        {
            // The section is the last segment of the full type name. For example,
            // "EvvaRio.CustomControls.UserInterfaceWeb.SubItemTrigger2_Action" gives
            // "SubItemTrigger2_Action".
            string[] arg = this.GetType().ToString().Split('.');
            return arg[arg.Length - 1];
        }

        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] {
                this.lbContinuousCheckCondition,
                this.lbAutodimmingTweakableSetpoint,
                this.lbSaveToDB,
                this.lbValue,
                this.lbConditions,
                this.toolTip
            };
        }

        protected virtual void OnSelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }

        #endregion

        #region Delete
        /// <summary>
        /// Removes the item's data from the selected condition and saves. It doesn't remove the
        /// sender's control from ciList itself.
        /// </summary>
        protected void OnDeleteEvent(object sender, EventArgs e)
        {
            GooglePolymer.Base.ContainerBase cb = sender as GooglePolymer.Base.ContainerBase;
            if (cb != null)
            {
                BaseDataGUI data = cb.DataSource.Tag as BaseDataGUI;
                Control parent = cb.Parent;

                this.SpecialData_Action.Remove(data, this.GetIndex());
            }
            RefreshParent();
            RaiseEventSave();
        }
        #endregion

        #region Value Size
        /// <summary>
        /// Copies each stored compare value into its box, then moves the matching slider to the
        /// box's value, so each value position i must map to one of the two rows. Called with true,
        /// it also re-applies the limits under its own m_manual guard.
        /// </summary>
        public void NormalizationValue(bool manual = true)
        {
            if (manual) m_manual = true;
            if (manual) this.UpDateMinMax();
            for (int i = 0; i < this.SpecialData_Action.CompareToValues.Length; i++)
            {
                this.m_controlsNumeric[i].ValueObject = this.SpecialData_Action.GetValue(i);
                this.m_controlsSlider[i].DecimalPlaces = this.SpecialData.Precision;
                this.m_controlsSlider[i].SetValue(this.m_controlsNumeric[i].Value);
            }
            if (manual) m_manual = false;
        }
        #endregion

        #region Operation Type

        public void SetParent(SubItemTrigger2 ctrlTriggerParent)
        {
            this.m_ctrlTriggerParent = ctrlTriggerParent;
        }

        /// <summary>
        /// The tiles must exist before OnDetailUpdate, because the item list rebuilt there is
        /// chosen through GetIndex.
        /// </summary>
        public void ChangeTypeOperator()
        {
            this.InitializePanelConditions();
            this.OnDetailUpdate();
        }
        /// <summary>
        /// The tile layout depends on the operator type. A unary operator on a boolean value gets ≠
        /// then =, so they sit at positions 0 and 1. A non-boolean unary operator gets two T tiles
        /// with opposite flags. A binary operator gets three T1/T2 tiles, each with one flag set.
        /// Other types get no tiles.
        /// </summary>
        private void InitializePanelConditions()
        {
            this.flpConditions.SuspendLayout();
            for (int i = this.flpConditions.Controls.Count - 1; i >= 0; i--)
                this.flpConditions.Controls[i].Dispose();
            this.flpConditions.Controls.Clear();
            switch (this.SpecialData.TypeOperator)
            {
                case eTriggerTypeOperator.Unary:
                    if (m_ValueBool)
                    {
                        this.flpConditions.Controls.Add(EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateGraphControlTrigger(new object[] { "≠", eComparisonOperator.OPERATOR_NOT_EQUAL_TO }));
                        this.flpConditions.Controls.Add(EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateGraphControlTrigger(new object[] { "=", eComparisonOperator.OPERATOR_EQUAL_TO }));
                    }
                    else
                    {
                        this.flpConditions.Controls.Add(EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateGraphControlTrigger(new object[] { "T", true, false }));
                        this.flpConditions.Controls.Add(EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateGraphControlTrigger(new object[] { "T", false, true }));
                    }
                    break;

                case eTriggerTypeOperator.Binary:
                    this.flpConditions.Controls.Add(EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateGraphControlTrigger(new object[] { "T1", "T2", true, false, false }));
                    this.flpConditions.Controls.Add(EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateGraphControlTrigger(new object[] { "T1", "T2", false, true, false }));
                    this.flpConditions.Controls.Add(EvvaRio.UserInterfaceWeb.Controls.ControlsTools.CreateGraphControlTrigger(new object[] { "T1", "T2", false, false, true }));
                    break;
                default: break;
            }
            this.flpConditions.ResumeLayout();

            // Click handlers are attached after all tiles are added, and only to the tiles built
            // here.
            foreach (Control c in this.flpConditions.Controls)
            {
                c.Click += this.Condition_Click;
            }
        }

        private void Condition_Click(object sender, EventArgs e)
        {
            this.SelectCondition(sender as Control);
        }

        /// <summary>
        /// Marks the clicked tile selected and rebuilds the item list for it.
        /// </summary>
        private void SelectCondition(Control control)
        {
            ZenbeVel.Controls.GraphControlTrigger c = control as ZenbeVel.Controls.GraphControlTrigger;
            c.IsSelected = true;

            SelectRequestIndex();
        }
        #endregion
    }
}
