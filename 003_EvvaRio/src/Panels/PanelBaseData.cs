/*
 * Base panel for editing one BaseData element, plus a factory that picks the panel subclass from
 * the element's runtime type. SetElement stores the element and module and, for a non-null
 * element, runs the hooks in a fixed order: OnInitializeElement, then the advanced-control
 * visibility pass driven by WizardMode followed by OnInitializeControls, then OnDetailUpdate. The
 * controls and detail hooks run with m_manual set, so OnValueChanged calls made while filling
 * controls are swallowed and ValueChanged reaches subscribers only for later edits. Subclasses
 * override the virtual hooks and call OnValueChanged when their values change.
 */
using System;
using System.Windows.Forms;
using Priletix.Controls;
using ObvaRo.Data.Base_Class;
using EvvaRio.Tools;
using ObvaRo.Data.Project;

namespace EvvaRio.Panels
{
    public partial class PanelBaseData : UserControlRefreshable
    {
        /// <summary>
        /// Replaced by every SetElement call, including with null.
        /// </summary>
        ObvaRo.Data.Base_Class.BaseData m_elementBase;
        ObvaRo.Data.Project.Module m_module;
        public event EventHandler ValueChanged;

        /// <summary>
        /// True only while SetElement fills the controls; OnValueChanged checks it to drop those
        /// programmatic changes.
        /// </summary>
        protected bool m_manual;

        public PanelBaseData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetElement overwrites this with its module argument, null by default, so a value set
        /// here beforehand is replaced.
        /// </summary>
        public ObvaRo.Data.Project.Module Module
        {
            get {
                return m_module;
            }
            set {
                m_module = value;
            }
        }

        private void InitializeControls()
        {
            // Advanced configs
            Control[] advancedControlsH = GetControlAdvancedH();
            // In wizard mode every advanced control is hidden; horizontal ones pass true as the
            // last ControlShow argument and vertical ones pass false.
            bool showScreenHAdvanced = !WizardMode;
            foreach (Control item in advancedControlsH)
            {
                ControlTools.ControlShow(showScreenHAdvanced, item, true);
            }
            Control[] advancedControlsV = GetControlAdvancedV();
            bool showScreenVAdvanced = !WizardMode;
            foreach (Control item in advancedControlsV)
            {
                ControlTools.ControlShow(showScreenVAdvanced, item, false);
            }

            OnInitializeControls();
        }

        private void DetailUpdate()
        {
            OnDetailUpdate();
        }

        public void SetElement(BaseData element, Module module = null)
        {
            this.m_elementBase = element;
            this.m_module = module;
            // A null element still clears the stored element and module but skips every hook,
            // leaving the controls as they were.
            if (element == null)
            {
                return;
            }
            OnInitializeElement(element);
            m_manual = true;
            InitializeControls();
            DetailUpdate();
            m_manual = false;
        }

        protected void OnValueChanged()
        {
            if (m_manual)
            {
                return;
            }

            // Null means no handler is subscribed.
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Default hooks do nothing; subclasses fill in what their element needs.
        /// </summary>
        protected virtual void OnInitializeElement(BaseData element)
        {
        }

        protected virtual void OnInitializeControls()
        {
        }

        protected virtual void OnDetailUpdate()
        {
        }

        /// <summary>
        /// An empty array means the visibility pass in InitializeControls touches no controls.
        /// </summary>
        protected virtual System.Windows.Forms.Control[] GetControlAdvancedH()
        {
            return new System.Windows.Forms.Control[0];
        }

        protected virtual System.Windows.Forms.Control[] GetControlAdvancedV()
        {
            return new System.Windows.Forms.Control[0];
        }

        protected virtual void UpDateStatusControl()
        {

        }

        /// <summary>
        /// Read by InitializeControls, so it must be set before SetElement; GetPanel sets it on the
        /// panel it returns.
        /// </summary>
        protected bool WizardMode { get; set; }

        /// <summary>
        /// Type checks run in order and the first match wins; an element matching none gives null,
        /// so callers must handle that, and the initial PanelBaseData is discarded on every other
        /// path.
        /// </summary>
        public static PanelBaseData GetPanel(BaseData element, bool wizardMode)
        {
            PanelBaseData panel = new PanelBaseData();
            if (element is ObvaRo.Data.Project.DriverHigh_Output_Relay.Pattern)
            {
                panel = new PanelDriverPatternRelay();
            }
            else if (element is ObvaRo.Data.Project.DriverHigh_Output_Led.Pattern)
            {
                panel = new PanelDriverPatternLed();
            }
            else if (element is ObvaRo.Data.Project.DriverHigh_Output_Analog.Pattern)
            {
                panel = new PanelDriverPatternAnalog();
            }
            else if (element is ObvaRo.Data.Project.LedOnOffPattern)
            {
                panel = new PanelPatternLedOnOff();
            }
            else if (element is ObvaRo.Data.Project.LedPattern)
            {
                panel = new PanelPatternLed();
            }
            else
            {
                return null;
            }

            panel.WizardMode = wizardMode;

            return panel;
        }

    }
}
