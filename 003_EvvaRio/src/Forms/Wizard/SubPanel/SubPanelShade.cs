/*
 * Edits the up and down travel times of a shade in a wizard sub-panel and carries them between the
 * panel and the project data. Changes in the two numeric fields go into the InfoVariables element.
 * OnConvertToClass then copies TimeOpen and TimeClose onto the first EstimationMotion of the
 * virtual object, onto the On pattern of each relay driver, and onto matching manual-shade
 * connections. OnConvertToInfoVariable reads them back. The motion and drivers are looked up
 * lazily and cached until OnInitializeMembers clears them, with output channel 0 used as "up" and
 * channel 1 as "down".
 */
using ObvaRo.Interface;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObvaRo.Enum;
using ObvaRo.Data.Project;
using ObvaRo.Data;
using ObvaRo.Data.Project_Advanced;
using ObvaRo.Data.Base_Class;

namespace EvvaRio.Forms.Wizard.SubPanel
{      
    public partial class SubPanelShade : SubPanelBase
    {
        #region Members

        /// <summary>
        /// Holds the panel's editable state; OnCompareTo returns 0 only when both times are equal
        /// and -1 otherwise, never a positive value.
        /// </summary>
        [Serializable]
        class InfoVariables : InfoVariablesBase
        {
            public decimal TimeOpen { get; set; }
            public decimal TimeClose { get; set; }

            protected override int OnCompareTo(object obj)
            {
                InfoVariables r = obj as InfoVariables;
                if (r.TimeOpen == TimeOpen && r.TimeClose == TimeClose)
                    return 0;
                return -1;
            }
        }
        #endregion

        #region Constructors and Destructor

        public SubPanelShade()
        {
            InitializeComponent();
            OnSelectLanguage();
        }
        #endregion

        #region Properties

        EstimationMotion m_estimationMotion;
        /// <summary>
        /// Yields null when there is no virtual object or its estimation-motion list is empty;
        /// otherwise the first list item, or null if that item is not an EstimationMotion.
        /// </summary>
        EstimationMotion getEstimationMotion()
        {
            if (ObjectVirtual == null)
                return null;
            ObvaRo.Data.BaseDataList items = ObjectVirtual.GetEstimationMotionList();
            if (items.Count == 0)
                return null;
            return items[0] as EstimationMotion;
        }

        /// <summary>
        /// Null also marks "not yet loaded", so when no motion exists the lookup runs again on
        /// every access.
        /// </summary>
        public EstimationMotion EstimationMotion
        {
            get
            {
                if (m_estimationMotion == null)
                {
                    m_estimationMotion = getEstimationMotion();
                }
                return m_estimationMotion;
            }
        }

        List<DriverHigh_Output_Relay> m_drivers;
        /// <summary>
        /// Builds one entry per output channel, in channel order; the as-cast puts null in the list
        /// for a channel whose driver type is not a relay.
        /// </summary>
        List<DriverHigh_Output_Relay> getDrivers()
        {
            List<DriverHigh_Output_Relay> drivers = new List<DriverHigh_Output_Relay>();
            foreach (PhysicalOutput channel in ChannelsOutput as List<PhysicalOutput>)
            {
                drivers.Add((((DriverHigh_Base)channel.DataDriverHigh).Type as DriverHigh_Output_Relay));
            }
            return drivers;
        }

        public List<DriverHigh_Output_Relay> Drivers
        {
            get
            {
                if (m_drivers == null)
                {
                    m_drivers = getDrivers();
                }
                return m_drivers;
            }
        }

        DriverHigh_Output_Relay m_driversUp;
        /// <summary>
        /// Needs at least one output channel, since it indexes the first driver.
        /// </summary>
        DriverHigh_Output_Relay getDriverUp()
        {
            return Drivers[0];
        }

        public DriverHigh_Output_Relay DriverUp
        {
            get
            {
                if (m_driversUp == null)
                {
                    m_driversUp = getDriverUp();
                }
                return m_driversUp;
            }
        }

        DriverHigh_Output_Relay m_driversDown;
        /// <summary>
        /// Needs at least two output channels; with one, indexing the second driver throws.
        /// </summary>
        DriverHigh_Output_Relay getDriverDown()
        {
            return Drivers[1];
        }

        public DriverHigh_Output_Relay DriverDown
        {
            get
            {
                if (m_driversDown == null)
                {
                    m_driversDown = getDriverDown();
                }
                return m_driversDown;
            }
        }
        #endregion

        protected override void OnInitializeControl()
        {
            base.OnInitializeControl();
            nbTimeUp.Minimum = 0;
            // Both fields get the same range here.
            nbTimeUp.Maximum = 409;
            nbTimeDown.Minimum = 0;
            nbTimeDown.Maximum = 409;
        }

        /// <summary>
        /// Dropping the caches makes the next property access re-read the motion and drivers from
        /// the current virtual object and channels.
        /// </summary>
        protected override void OnInitializeMembers()
        {
            base.OnInitializeMembers();
            m_estimationMotion = null;
            m_drivers = null;
            m_driversUp = null;
            m_driversDown = null;
        }

        /// <summary>
        /// Assigning Value raises ValueChanged; the handlers write back to Element only when Manual
        /// is not true.
        /// </summary>
        protected override void OnDetailUpdate()
        {
            if(EstimationMotion == null)
                return;
            nbTimeUp.Value = Element.TimeOpen;
            nbTimeDown.Value = Element.TimeClose;
        }

        /// <summary>
        /// The panel counts as valid only when the virtual object has an estimation motion.
        /// </summary>
        protected override bool OnIsValid()
        {
            return EstimationMotion != null;
        }

        #region Events
        /// <summary>
        /// While Manual is true the change is ignored; otherwise the new time is stored in Element
        /// and UpdateStatusControls runs.
        /// </summary>
        private void nbTimeUp_ValueChanged(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            Element.TimeOpen = nbTimeUp.Value;
            UpdateStatusControls();
        }

        private void nbTimeDown_ValueChanged(object sender, EventArgs e)
        {
            if (Manual == true)
                return;
            Element.TimeClose = nbTimeDown.Value;
            UpdateStatusControls();
        }
        #endregion

        /// <summary>
        /// Returns the connection's pattern of that type only when object.Equals finds its Time
        /// equal to valueTime, so a boxed decimal 1.5 does not match a boxed double 1.5; otherwise
        /// null.
        /// </summary>
        IPattern GetPattern(Connection data, object valueTime, ePatternType type)
        {
            IPattern pattern = data.GetPattern(type);
            if (pattern == null)
                return null;
            if(Equals(pattern.Time, valueTime))
                return pattern;
            return null;
        }
        
        protected override bool OnCanSave()
        {
            return true;
        }

        /// <summary>
        /// The motion always receives both times, but connections are touched only when the
        /// matching driver has an On pattern; e.g. if DriverUp has none, no manual-up connection is
        /// updated even if it has its own On pattern.
        /// </summary>
        protected override void OnConvertToClass()
        {
            if (EstimationMotion == null)
                return;
            EstimationMotion.TimeOpenValueToSecond = Element.TimeOpen;
            IPattern pattern;
            pattern = DriverUp.GetPattern(ePatternType.On);
            if (pattern != null)
            {
                pattern.TimeToSecond = Element.TimeOpen;

                // Only connections on the first output channel that carry the manual-up action
                // label get the open time.
                Connections connListOutput = WizardManager.Connections.GetConnectionListByChannelID(Template.GetChannelID(ChannelsOutput[0].ID));
                foreach (Connection conn in connListOutput)
                {
                    if (conn.CheckLabel(Global.Instance.WizardSettings.ActionID_ShadeManualUp))
                    {
                        IPattern pt = conn.GetPattern(ePatternType.On);
                        if (pt != null)
                            pt.TimeToSecond = Element.TimeOpen;
                    }
                }
            }
            EstimationMotion.TimeCloseValueToSecond = Element.TimeClose;
            pattern = DriverDown.GetPattern(ePatternType.On);
            if (pattern != null)
            {
                pattern.TimeToSecond = Element.TimeClose;

                // Mirrors the up branch with the second output channel, the manual-down label and
                // the close time.
                Connections connListOutput = WizardManager.Connections.GetConnectionListByChannelID(Template.GetChannelID(ChannelsOutput[1].ID));
                foreach (Connection conn in connListOutput)
                {
                    if (conn.CheckLabel(Global.Instance.WizardSettings.ActionID_ShadeManualDown))
                    {
                        IPattern pt = conn.GetPattern(ePatternType.On);
                        if (pt != null)
                            pt.TimeToSecond = Element.TimeClose;
                    }
                }
            }
        }

        /// <summary>
        /// Each stored value is cast through TimeSecond to decimal, the reverse of the assignments
        /// made in OnConvertToClass.
        /// </summary>
        protected override void OnConvertToInfoVariable()
        {
            if (EstimationMotion == null)
                return;
            Element.TimeOpen = Convert.ToDecimal((decimal)(TimeSecond)EstimationMotion.TimeOpenValueToSecond);
            Element.TimeClose = Convert.ToDecimal((decimal)(TimeSecond)EstimationMotion.TimeCloseValueToSecond);
        }

        protected override void OnBeforeSave()
        {

        }

        /// <summary>
        /// Supplies the concrete element type that the base keeps as ElementBase and that Element
        /// casts back.
        /// </summary>
        protected override InfoVariablesBase GetInstance()
        {
            return new InfoVariables();
        }

        InfoVariables Element
        {
            get
            {
                return (InfoVariables)ElementBase;
            }
        }

        /// <summary>
        /// Lists only the two labels for translation; the fields' "sec" unit is not included.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
                lbTimeUp,
                lbTimeDown
            };
        }
    }
}
