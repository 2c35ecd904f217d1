/*
 * Edits one or two comparison values of a trigger, with a slider and a numeric box per row that
 * are kept in step and written into the trigger action's data. The data is reached from Tag, which
 * must be a VirtualObject_Category, combined with Data to give SpecialData, which Operation then
 * indexes to give SpecialData_Action. OnDetailUpdate loads units, precision, stepping and range,
 * copies the stored values into the controls, and shows or hides rows. The shared m_manual flag
 * silences the value-changed handlers meanwhile, so loading writes nothing back. A user change in
 * either control of a row is stored at that row's index, a save event is raised, and the sibling
 * control is updated under the same flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using EvvaRio.Tools;

namespace EvvaRio.CustomControls.UserInterfaceWeb
{
    public partial class SubItemTrigger_Value : GooglePolymer.Base.ContainerBase
    {
        #region Element Private

        private bool m_manual;
        private bool m_manualSize;
        private bool m_ValueBool;
        private bool m_showValueItems;

        #endregion
        #region Form

        public SubItemTrigger_Value()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The designer leaves ForceRange false on both boxes; from load onward both have it
            // set to true.
            nbValue1.ForceRange = nbValue2.ForceRange = true;

            UpdateValueControls();
        }

        #endregion
        #region Property

        /// <summary>
        /// Both lists are rebuilt on each access and share positions: index 0 is the first row and
        /// index 1 is the second. That pairing is how the handlers find a control's sibling.
        /// </summary>
        private List<GooglePolymer.Controls.Slider> m_controlsSlider => new List<GooglePolymer.Controls.Slider>()
        {
            sbValue1, sbValue2
        };
        private List<NumericBoxValue> m_controlsNumeric => new List<NumericBoxValue>() { nbValue1, nbValue2 };

        public new object Tag
        {
            get { return base.Tag; }
            set { base.Tag = value; }
        }

        protected VirtualObject_Category Object_Category
        {
            get { return Tag as VirtualObject_Category; }
        }

        protected SpecificData_Trigger SpecialData
        {
            get
            {
                // Null whenever Tag is not a VirtualObject_Category; every later step returns
                // early on that null.
                if (Object_Category == null) { return null; }
                return Object_Category.GetSpecificData(Data) as SpecificData_Trigger;
            }
        }

        public SpecificData_Trigger Data { get; set; }

        protected SpecificData_Trigger.Action SpecialData_Action
        {
            get
            {
                if (SpecialData == null) { return null; }

                // The action is selected by Operation, so changing Operation changes which stored
                // values the controls read and write.
                return SpecialData[Operation];
            }
        }

        public eComparisonOperator Operation { get; set; }

        public Bitmap BackgroundImageBar
        {
            set { sbValue1.BackgroundImage = sbValue2.BackgroundImage = value; }
        }

        #endregion

        #region Function Public

        protected void OnDetailUpdate()
        {
            if (SpecialData == null) { return; }
            // Keeps the handlers from treating the programmatic refill as user edits and saving
            // them.
            m_manual = true;

            DetailUpdateItems();

            m_manual = false;
        }

        private void DetailUpdateItems()
        {
            UpdateControlsStatus();

            // Must run before NormalizationValue, because SpecialData_Action is read there.
            m_showValueItems = Object_Category.IsTrigger(SpecialData); ;
            NormalizationValue(false);

            UpdateValueControls();
        }

        private void UpdateControlsStatus()
        {
            lbUnitValue1.Text = lbUnitValue2.Text = UnitsDefine.GetItem(SpecialData.Unit).Description;

            for (int i = 0; i < m_controlsNumeric.Count; i++)
            {
                m_controlsNumeric[i].DecimalPlaces = SpecialData.Precision;
                m_controlsNumeric[i].Increment = SpecialData.Stepping;
                m_controlsSlider[i].DecimalPlaces = SpecialData.Precision;
            }

            UpDateMinMax();
        }

        private void UpDateMinMax()
        {
            for (int i = 0; i < m_controlsNumeric.Count; i++)
            {
                // The same value is assigned to the numeric box and then passed to the slider, so
                // both share one range.
                m_controlsSlider[i].SetMaximum(m_controlsNumeric[i].Maximum = SpecialData.Max);
                m_controlsSlider[i].SetMinimum(m_controlsNumeric[i].Minimum = SpecialData.Min);
            }
        }

        public void SetTypeValue(bool boolean)
        {
            m_ValueBool = boolean;
        }

        #endregion
        #region Function Private

        private void UpdateValueControls()
        {
            if (SpecialData == null) { return; }

            // A boolean-type trigger hides the value controls. When SpecialData_Action is null,
            // only the first row is updated and the second row keeps its current visibility.
            ControlTools.ControlShow(!m_ValueBool, sbValue1, false);
            ControlTools.ControlShow(!m_ValueBool, nbValue1, false);

            if (SpecialData_Action == null) { return; }
            ControlTools.ControlShow(!m_ValueBool && (SpecialData_Action.WithDoubleValue),
                    sbValue2, false);
            ControlTools.ControlShow(!m_ValueBool && (SpecialData_Action.WithDoubleValue),
                    nbValue2, false);
            ControlTools.ControlShow(!m_ValueBool && (SpecialData_Action.WithDoubleValue),
                    lbUnitValue2, false);

            if (!m_ValueBool && (SpecialData_Action.WithDoubleValue))
            {
                sbValue2.Invalidate();
            }
        }

        #endregion

        #region Event

        void SetValue(object value, int index = 0, Control controlValueChanded = null)
        {
            SpecialData_Action.SetValue(value, index);
            RaiseEventSave();
        }

        private void nbValue_ValueChanged(object sender, EventArgs e)
        {
            // Drops echoes caused by the sibling update below and by refills.
            if (m_manual) { return; }
            var tb = sender as NumericBoxValue;
            int index = m_controlsNumeric.IndexOf(tb);

            SetValue(tb.Value, index, tb);

            m_manual = true;
            // With m_manual set, the slider's own handler returns at once instead of saving the
            // value a second time.
            m_controlsSlider[index].SetValue(tb.Value);

            m_manual = false;
        }

        private void sbValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual) { return; }
            var tb = sender as GooglePolymer.Controls.Slider;
            int index = m_controlsSlider.IndexOf(tb);

            SetValue(tb.GetValue(), index, tb);

            m_manual = true;
            m_controlsNumeric[index].Value = tb.GetValue();
            m_manual = false;
        }

        public void NormalizationValue(bool manual = true)
        {
            // DetailUpdateItems passes false because OnDetailUpdate already holds the flag;
            // passing true would reset it to false before that caller finishes.
            if (manual) { m_manual = true; }

            // CompareToValues must hold at most two entries, one per row.
            for (int i = 0; i < SpecialData_Action.CompareToValues.Length; i++)
            {
                m_controlsNumeric[i].ValueObject = SpecialData_Action.GetValue(i);
                m_controlsSlider[i].DecimalPlaces = SpecialData.Precision;
                // The slider takes the numeric box's Value after ValueObject is assigned, so both
                // controls show the same number.
                m_controlsSlider[i].SetValue(m_controlsNumeric[i].Value);
            }

            if (manual) { m_manual = false; }
        }

        #endregion

    }
}
