/*
 * Edits a trigger item's settings: its policy, its not-programmable flag and its Min/Max value
 * range. Assigning Tag runs OnDetailUpdate, which copies the item's SpecificData_Trigger into the
 * controls while m_manual is set, so the change handlers ignore those writes. User edits go the
 * other way: each handler copies the control's value into the trigger data and calls
 * RaiseEventSave, and Min/Max edits first normalize the data here and in ControlLink. OnLoad links
 * the two numeric boxes to each other before its first detail update.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Language;
using Language.Data;
using Language.Interface;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using EvvaRio.Tools;
using ObvaRo.Enum;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public partial class SubItemTrigger2_Settings : GooglePolymer.Base.ContainerBase, ILanguage
    {
        /// <summary>
        /// Set while code, not the user, writes to the controls; every change handler returns early
        /// while it is true, so loading data neither writes it back nor raises a save.
        /// </summary>
        private bool m_manual;
        /// <summary>
        /// Set by SetTypeValue; UpdateValueControls reads it to set the Min and Max labels.
        /// </summary>
        private bool m_ValueBool;

        public SubItemTrigger2_Settings()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Starts with every policy; OnDetailUpdate narrows the list to those including
            // Checking when the operator needs continuous checking, and gives every policy back
            // otherwise.
            cbPolicy.DataSource = Tables.PolicyDefine;
            // Each box gets the other as its reference before the first OnDetailUpdate, whose
            // Min/Max ordering depends on that link.
            nbMin.ValueMaxRif = nbMax;
            nbMax.ValueMinRif = nbMin;
            nbMin.ForceRange = true;
            nbMax.ForceRange = true;
            SelectLanguage();
            UpdateValueControls();
            OnDetailUpdate();
        }

        /// <summary>
        /// Hides the base Tag so that assigning an item reloads every control; a null Tag is stored
        /// but leaves the controls unchanged. Since it hides rather than overrides, assigning
        /// through a Control-typed reference skips the reload.
        /// </summary>
        new public object Tag
        {
            get { return base.Tag; }
            set
            {
                base.Tag = value;
                OnDetailUpdate();
            }
        }

        /// <summary>
        /// The setter writes both unit labels, and the getter reads only the Min one.
        /// </summary>
        public string Unit
        {
            get { return lbUnitMin.Text; }
            set { lbUnitMin.Text = lbUnitMax.Text = value; }
        }

        protected VirtualObject_Category Object_Category
        {
            get { return (Tag as VirtualObject_Category); }
        }

        /// <summary>
        /// Null when Tag is not a VirtualObject_Category or its SpecificData is not a
        /// SpecificData_Trigger.
        /// </summary>
        protected SpecificData_Trigger SpecialData
        {
            get { return (Object_Category == null) ? null : Object_Category.SpecificData as SpecificData_Trigger; }
        }

        protected void OnDetailUpdate()
        {
            if (Tag == null)
                return;

            m_manual = true;

            //Right policies
            if (SpecialData.Actions.WithContinuousCheckCondition(SpecialData.TypeOperator))
                cbPolicy.DataSource = Tables.PolicyDefine.ItemsInclude(ePolicy.replace);
            else
                cbPolicy.DataSource = Tables.PolicyDefine;

            //Property specific
            cbPolicy.SelectedItem = Tables.PolicyDefine.GetItem(SpecialData.Policy);

            ckNotProgrammable.Checked = SpecialData.NotProgrammable;
            ckAutodimming.Checked = SpecialData.Autodimming;

            // Min's lower limit and Max's upper limit come from the trigger's defaults; both boxes
            // share its precision and step.
            nbMin.Minimum = SpecialData.GetDefaultMin();
            nbMin.DecimalPlaces = SpecialData.Precision;
            nbMin.Increment = SpecialData.Stepping;

            nbMax.Maximum = SpecialData.GetDefaultMax();
            nbMax.DecimalPlaces = SpecialData.Precision;
            nbMax.Increment = SpecialData.Stepping;

            Unit = Tables.UnitsDefine.GetItem(SpecialData.Unit).Description;

            // Max is set before Min so that Min, whose upper limit follows nbMax, is checked
            // against the new maximum rather than the old one; Min goes first when the new Max is
            // below the Min shown, whose value is Max's lower limit.
            if (SpecialData.Max < nbMin.Value)
            {
                // For example, with Min 50 shown and new data Min 10, Max 20: since 20 < 50, Min
                // drops to 10 first, so Max 20 no longer falls below its lower limit.
                nbMin.SetValue(SpecialData.Min);
                nbMax.SetValue(SpecialData.Max);
            }
            else
            {
                nbMax.SetValue(SpecialData.Max);
                nbMin.SetValue(SpecialData.Min);
            }

            nbMax.RefreshRange();
            nbMin.RefreshRange();

            Object_Category.IsTrigger(SpecialData);

            ControlTools.ControlShow(false, lbAutodimming, ckAutodimming);

            m_manual = false;
        }

        /// <summary>
        /// Keeps m_manual set while the trigger data and the linked action control normalize, so
        /// any of this control's handlers fired meanwhile return early.
        /// </summary>
        private void NormalizationValue()
        {
            m_manual = true;

            SpecialData.NormalizationValue();
            if (ControlLink != null)
                ControlLink.NormalizationValue(true);

            m_manual = false;
        }

        /// <summary>
        /// Action control that is normalized with this one after a Min or Max edit; it may stay
        /// null.
        /// </summary>
        public SubItemTrigger2_Action ControlLink { get; set; }

        private void cbPolicy_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // Maps the selected table item back to its ePolicy value before saving.
            SpecialData.Policy = Tables.PolicyDefine.GetValueEnum(cbPolicy.SelectedItem);
            RaiseEventSave();
        }

        private void ckNotProgrammable_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            SpecialData.NotProgrammable = ckNotProgrammable.Checked;
            RaiseEventSave();
        }

        private void ckAutodimming_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            SpecialData.Autodimming = ckAutodimming.Checked;
            RaiseEventSave();
        }

        private void ckAutodimmingTweakableSetpoint_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            RaiseEventSave();
        }

        private void nbMin_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // The new Min is stored before NormalizationValue runs, so normalization works on the
            // edited value.
            SpecialData.Min = nbMin.Value;
            NormalizationValue();
            RaiseEventSave();
        }

        private void nbMax_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;

            SpecialData.Max = nbMax.Value;
            NormalizationValue();
            RaiseEventSave();
        }

        #region Language-Component
        public string LanguageSection
        {
            get { return GetLanguagerSection(); }
        }

        public LanguageElement[] LanguageKeys
        {
            get { return GetLanguageElements(); }
        }

        public void SelectLanguage()
        {
            // LicenseManager.UsageMode also catches design-time construction, before DesignMode
            // becomes true.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            OnSelectLanguage();
        }

        protected virtual string GetLanguagerSection()
        {
            // For example, "EvvaRio.CustomControls.UserInterfaceWeb.SubItemTrigger2_Settings"
            // splits on '.' and yields "SubItemTrigger2_Settings".
            string[] type = this.GetType().ToString().Split('.');
            return type[type.Length - 1];
        }

        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] {
                lbPolicy, lbNotProgrammable, lbAutodimming,
                lbMin, lbMax, ToolTip };
        }

        protected virtual void OnSelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }
        #endregion

        /// <summary>
        /// Records whether the value is boolean and reapplies the Min/Max label setting at once, so
        /// it can be called before or after load.
        /// </summary>
        public void SetTypeValue(bool boolean)
        {
            m_ValueBool = boolean;
            UpdateValueControls();
        }

        private void UpdateValueControls()
        {
            ControlTools.ControlShow(!m_ValueBool, lbMin, false);
            ControlTools.ControlShow(!m_ValueBool, lbMax, false);
        }
    }
}
