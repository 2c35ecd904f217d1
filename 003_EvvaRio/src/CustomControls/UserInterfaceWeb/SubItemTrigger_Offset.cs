/*
 * Lets the user edit the Min, Max and Value of the sensor data held in the Tag object. OnLoad
 * pairs the Min and Max boxes, turns on range forcing and then copies the model into the controls
 * through OnDetailUpdate. Each user edit in a box, the slider or the toggle writes back to the
 * model and calls RaiseEventSave. The m_manual flag stops those handlers from firing while code
 * itself sets control values. SetTypeValue switches between editing a boolean toggle and editing a
 * numeric range.
 */
namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    using EvvaRio.Tools;
    using GooglePolymer.Base;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class SubItemTrigger_Offset : ContainerBase, Language.Interface.ILanguage
    {
        /// <summary>
        /// True while code writes to the controls; every ValueChanged and CheckedChanged handler
        /// returns at once when it is set, so updates made by code are not written back to the
        /// model or saved.
        /// </summary>
        private bool m_manual;
        /// <summary>
        /// When true, the value is edited by the toggle, and the Min and Max labels and the slider
        /// are hidden.
        /// </summary>
        private bool m_ValueBool;

        public SubItemTrigger_Offset()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Each bound box gets the other as its reference, and ForceRange is turned on only
            // after the designer values are loaded.
            nbMin.ValueMaxRif = nbMax;
            nbMax.ValueMinRif = nbMin;

            nbMin.ForceRange = true;
            nbMax.ForceRange = true;
            nbValue.ForceRange = true;

            SelectLanguage();
            UpdateValueControls();
            OnDetailUpdate();
        }

        /// <summary>
        /// Assigning a new object reloads every control from it through OnDetailUpdate.
        /// </summary>
        public object Tag
        {
            get { return base.Tag; }
            set
            {
                base.Tag = value;
                OnDetailUpdate();
            }
        }

        /// <summary>
        /// The setter writes all three unit labels, but the getter reads only the Min label.
        /// </summary>
        public string Unit
        {
            get { return lbUnitMin.Text; }
            set { lbUnitMin.Text = lbUnitMax.Text = lbUnitValue.Text = value; }
        }

        public System.Drawing.Bitmap BackgroundImageBar
        {
            get { return sbValue.BackgroundImage as System.Drawing.Bitmap; }
            set { sbValue.BackgroundImage = value; }
        }

        protected ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category Object_Category
        {
            get { return Tag as ObvaRo.Data.UserInterfaceWeb.Engine.VirtualObject_Category; }
        }

        /// <summary>
        /// Null when Tag is not a VirtualObject_Category or its SpecificData is not a
        /// SpecificData_Sensor.
        /// </summary>
        protected ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Sensor SpecialData
        {
            get
            {
                if (Object_Category == null)
                {
                    return null;
                }
                else
                {
                    return Object_Category.SpecificData as ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Sensor;
                }
            }
        }

        protected void OnDetailUpdate()
        {
            if (Tag == null)
            {
                return;
            }

            // Set before any control is touched, so the change events fired below do not write
            // back to the model.
            m_manual = true;
            // The toggle is on for any positive value, for example 0.5 gives checked.
            ckValue.Checked = SpecialData.Value > 0;
            nbMin.Minimum = SpecialData.GetDefaultMin();
            nbMin.DecimalPlaces = SpecialData.Precision;
            nbMin.Increment = SpecialData.Stepping;

            nbMax.Maximum = SpecialData.GetDefaultMax();
            nbMax.DecimalPlaces = SpecialData.Precision;
            nbMax.Increment = SpecialData.Stepping;

            nbValue.DecimalPlaces = SpecialData.Precision;
            nbValue.Increment = SpecialData.Stepping;

            Unit = ObvaRo.Enum.Tables.UnitsDefine.GetItem(SpecialData.Unit).Description;

            // Max is set before Min, unless the new Max is below the Min shown, then Min goes first.
            // The bounds are linked to each other, so the order keeps either from being clipped.
            if (SpecialData.Max < nbMin.Value)
            {
                nbMin.SetValue(SpecialData.Min);
                nbMax.SetValue(SpecialData.Max);
            }
            else
            {
                nbMax.SetValue(SpecialData.Max);
                nbMin.SetValue(SpecialData.Min);
            }

            UpDateMinMax();

            decimal val = SpecialData.Value;
            nbValue.Value = val;
            // The slider holds only integers, so it takes the box's ValueInt32 and not the decimal
            // value.
            sbValue.Value = nbValue.ValueInt32;
            m_manual = false;
        }

        /// <summary>
        /// Called after Min or Max changes: the value ranges are refreshed first, and the box and
        /// slider are reloaded only when the model reports that its value was normalized.
        /// </summary>
        private void NormalizationValue()
        {
            m_manual = true;
            UpDateMinMax();
            if (SpecialData.NormalizationValue())
            {
                decimal val = SpecialData.Value;
                nbValue.Value = val;
                sbValue.Value = nbValue.ValueInt32;
            }
            m_manual = false;
        }

        private void UpDateMinMax()
        {
            // The box range takes the model's decimal bounds and the slider takes them cast to
            // int, which truncates, so a Min of 2.5 gives a slider minimum of 2.
            sbValue.Minimum = (int)(nbValue.Minimum = SpecialData.Min);
            sbValue.Maximum = (int)(nbValue.Maximum = SpecialData.Max);
        }

        private void nbMin_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            // The model is updated before normalization, so NormalizationValue sees the new bound.
            SpecialData.Min = nbMin.Value;
            NormalizationValue();
            RaiseEventSave();
        }

        private void nbMax_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            SpecialData.Max = nbMax.Value;
            NormalizationValue();
            RaiseEventSave();
        }

        private void ckValue_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            // The toggle stores the value as 1 or 0.
            SpecialData.Value = ckValue.Checked ? 1 : 0;
            RaiseEventSave();
        }

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            SpecialData.Value = nbValue.Value;

            RaiseEventSave();
            // Without m_manual, the slider's own handler would store its integer value over the
            // decimal just saved.
            m_manual = true;
            sbValue.Value = nbValue.ValueInt32;
            m_manual = false;
        }

        private void sbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            // The slider's integer is normalized by the model before it is echoed into the box.
            SpecialData.Value = sbValue.Value;
            SpecialData.NormalizationValue();

            RaiseEventSave();
            m_manual = true;
            nbValue.Value = SpecialData.Value;
            m_manual = false;
        }

        public string LanguageSection
        {
            get { return GetLanguagerSection(); }
        }

        public Language.Data.LanguageElement[] LanguageKeys
        {
            get { return GetLanguageElements(); }
        }

        public void SelectLanguage()
        {
            // Language lookup is skipped in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode == true)
            {
                return;
            }

            OnSelectLanguage();
        }

        protected virtual string GetLanguagerSection()
        {
            // The section name is the last dot-separated part of the runtime type name, for
            // example SubItemTrigger_Offset.
            string[] class_name = ((this.GetType()).ToString()).Split('.');
            return class_name[class_name.Length - 1];
        }

        protected virtual Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[3]
            {
                lbMin,
                lbMax,
                lbValue
            };
        }

        protected virtual void OnSelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }

        /// <summary>
        /// This can be called before load; OnLoad applies m_ValueBool again through
        /// UpdateValueControls.
        /// </summary>
        public void SetTypeValue(bool boolean)
        {
            m_ValueBool = boolean;
            UpdateValueControls();
        }

        private void UpdateValueControls()
        {
            // Only the toggle, the Min and Max labels and the slider change visibility; the three
            // numeric boxes stay as they are.
            ckValue.Visible = m_ValueBool;
            ControlTools.ControlShow(!m_ValueBool, lbMin);
            ControlTools.ControlShow(!m_ValueBool, lbMax);
            ControlTools.ControlShow(!m_ValueBool, sbValue);
        }
    }
}
