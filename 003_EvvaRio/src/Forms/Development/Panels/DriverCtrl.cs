/*
 * Base panel for editing the driver settings of one channel, plus two factories that pick the
 * concrete panel for a channel kind. A caller gets a panel from GetControl, then calls SetElement.
 * SetElement stores the channel, module and ID, runs the OnSetElement hook, and then fills the
 * controls through InitializeControls and DetailUpdate while m_manual is true. Subclasses supply
 * their layout panels through OnGetPanel and OnGetMainPanel. Once the control is created, those
 * panels get a fixed first column and follow this control's Dock. Subclasses report edits to
 * listeners by calling OnValueChanged.
 */
using ObvaRo.Data.Project;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using ObvaRo.Enum;
using ObvaRo.Data;

namespace EvvaRio.Forms.Development.Panels
{
    public  class DriverCtrl : Priletix.Controls.UserControlRefreshable
    {
        #region No designable

        /// <summary>
        /// Width in pixels given to the first column of every layout panel returned by OnGetPanel,
        /// so that column has the same width in every panel.
        /// </summary>
        public const int COLUNM_SIZE = 150;

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes this class's container only when called from Dispose() and a container exists,
        /// then always chains to the base. Subclasses keep their own private containers and reach
        /// this through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts from a zero size with GrowAndShrink auto-sizing, so the control's height follows
        /// the layout panels a subclass adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DriverCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "DriverCtrl";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);

        }

        #endregion

        #region Delegated

        /// <summary>
        /// Delegates to the global login manager. OnWithHelp uses it to offer help to
        /// administrators even where no help text exists.
        /// </summary>
        public bool IsAdministrator()
        {
            return Global.Instance.LoginManger.IsAdministrator();
        }

        #endregion
         
        #region ValueChanged

        public event EventHandler ValueChanged;

        /// <summary>
        /// Raises ValueChanged with this control as sender and null event data, and does nothing
        /// when no handler is attached. Subclass handlers call it after writing an edit into the
        /// driver data.
        /// </summary>
        public void OnValueChanged()
        {
            if (ValueChanged == null)
                return;
            ValueChanged(this, null);
        }

        #endregion

        #region Constructors

        public DriverCtrl()
        {
            InitializeComponent();

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                if (DesignMode)
                {
                   
                }
            }
        }

        /// <summary>
        /// Layout setup runs here rather than in the constructor. OnGetPanel is virtual, and a
        /// subclass's panels exist only after the subclass constructor's InitializeComponent, which
        /// runs after this base constructor. The setup is skipped in the designer.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                if (DesignMode)
                    return;

            InitializeTableLayouPanel();
        }
        
        /// <summary>
        /// Each panel from OnGetPanel gets a first column fixed at COLUNM_SIZE pixels and single
        /// cell borders. When there are no panels (null), nothing changes, not even Dock. The final
        /// Dock = Top goes through the overridden setter, which pushes Top down to the main panel
        /// and every layout panel.
        /// </summary>
        private void InitializeTableLayouPanel()
        {
            System.Windows.Forms.DBLayoutPanel[] layout = OnGetPanel();
            if (layout == null)
                return;

            foreach (System.Windows.Forms.DBLayoutPanel panel in layout)
            {
                panel.ColumnStyles[0].SizeType = SizeType.Absolute;
                panel.ColumnStyles[0].Width = COLUNM_SIZE;
                panel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            }

            Dock = DockStyle.Top;
        }

        #endregion

        #region OnDock

        /// <summary>
        /// Setting Dock also docks the main panel and every layout panel the subclass returns, so
        /// they stack the same way as this control. Either provider may return null, and that part
        /// is then skipped.
        /// </summary>
        public override DockStyle Dock
        {
            set
            {
                base.Dock = value;
                Control main = OnGetMainPanel();

                if (main != null)
                    main.Dock = value;

                DBLayoutPanel[] layout = OnGetPanel();
                if (layout != null)
                {
                    foreach (System.Windows.Forms.DBLayoutPanel panel in layout)
                    {
                        panel.Dock = value;
                    }
                }
                if (main != null)
                    main.Dock = value;
            }
            get
            {
                return base.Dock;
            }
        }


        /// <summary>
        /// Hook for subclasses to return the layout panels to style and dock. The base returns
        /// null, which makes both InitializeTableLayouPanel and the Dock setter skip the panels.
        /// </summary>
        protected virtual System.Windows.Forms.DBLayoutPanel[] OnGetPanel()
        {
            return null;
        }

        /// <summary>
        /// Hook for an optional outer panel that follows this control's Dock. It is null in the
        /// base.
        /// </summary>
        protected virtual Control OnGetMainPanel()
        {
            return null;
        }
        #endregion

        #region SetElement

        /// <summary>
        /// Binds the panel to a channel. The order matters: the fields are set first so
        /// OnSetElement can cast m_physicalBase, and that cast is done before DetailUpdate reads
        /// it. element must not be null, because its ID is read here.
        /// </summary>
        public virtual void SetElement(ObvaRo.Interface.IChannel element, Module module)
        {
            m_physicalBase = element;
            m_module = module;
            m_physicalID = element.ID;
         
            OnSetElement();
            OnDetailUpdate();
        }

        /// <summary>
        /// m_manual stays true while the controls are filled from the data. Subclass change
        /// handlers that test it therefore return early instead of writing the values back and
        /// raising ValueChanged.
        /// </summary>
        private void OnDetailUpdate()
        {
            m_manual = true;
            InitializeControls();
            DetailUpdate();
            m_manual = false;
        }

        /// <summary>
        /// Hook to prepare controls (module, list filters) before values are loaded. It runs with
        /// m_manual set.
        /// </summary>
        protected virtual void InitializeControls()
        {
           
        }

        /// <summary>
        /// Hook that copies the driver data into the controls. It runs after InitializeControls,
        /// with m_manual still set.
        /// </summary>
        protected virtual void DetailUpdate()
        {

        }

        /// <summary>
        /// Hook run by SetElement after the channel fields are stored and before the controls are
        /// loaded.
        /// </summary>
        protected virtual void OnSetElement()
        {

        }
       
        /// <summary>
        /// Returns whatever the subclass lists through OnGetLanguageElements.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return OnGetLanguageElements();
        }

        /// <summary>
        /// A control gets help when the language manager has non-empty help text for it in this
        /// panel's section. Any control gets help when the logged-in user is an administrator.
        /// </summary>
        protected  override bool OnWithHelp(System.Windows.Forms.Control control)
        {
            string help = Global.Instance.LanguageManager.GetValueHelp(GetLanguagerSection(), control);
            if (!string.IsNullOrEmpty(help) || IsAdministrator())
                return true;
            return false;
        }

        /// <summary>
        /// Shows the help for the clicked control from this panel's language section.
        /// </summary>
        protected  override void OnControlHelpClick(System.Windows.Forms.Control control)
        {
            Global.Instance.HelpManager.ShowHelp(GetLanguagerSection(), control);
        }

        
        /// <summary>
        /// Empty by default. Subclasses return their labels here.
        /// </summary>
        protected virtual Language.Data.LanguageElement[] OnGetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { };
        }

        /// <summary>
        /// ID copied from the channel by SetElement.
        /// </summary>
        protected System.Guid m_physicalID;
        /// <summary>
        /// Channel passed to SetElement. Subclasses cast it to their own channel type in
        /// OnSetElement.
        /// </summary>
        protected ObvaRo.Interface.IChannel m_physicalBase;
        protected Module m_module;
        /// <summary>
        /// True only while OnDetailUpdate loads the controls. Change handlers test it.
        /// </summary>
        protected bool m_manual;
        #endregion

        #region GetControl

        /// <summary>
        /// Chooses a low-level panel from the physical direction and class type. Combinations not
        /// listed return a plain DriverCtrl with no panels, while Output_General with Digital
        /// returns null, so callers must handle both. For example, Input with EventCounter gives a
        /// DriverLowInputDigitalCtrl.
        /// </summary>
        public static DriverCtrl GetControl(ePhysical type, eClassType classType)
        {
            DriverCtrl ret = new DriverCtrl();
            switch (type)
            {
                case ePhysical.Input:
                    switch (classType)
                    {
                        case eClassType.Digital:
                            ret = new DriverLowInputDigitalCtrl();
                          break;

                        case eClassType.Analog:
                            ret = new DriverLowInputAnalog();
                             break;
                       
                        // EventCounter uses the same panel as Digital.
                        case eClassType.EventCounter:
                            ret = new DriverLowInputDigitalCtrl();
                             break;

                    } break;

                case ePhysical.Output:
                    switch (classType)
                    {
                        case eClassType.Digital:
                            ret = new DriverLowOutputDigitalCtrl ();
                           break;

                        case eClassType.Analog:
                            ret = new DriverLowOutputAnalogCtrl();
                      break;
                  
                        case eClassType.Modulate:
                            ret = new DriverLowOutputModulateCtrl();
                            break;

                    } break;

                case ePhysical.Output_General:
                    switch (classType)
                    {
                        case eClassType.Digital:
                            ret = null;
                            break;
                    } break;
            }
            return ret;
        }

        /// <summary>
        /// Chooses a high-level panel from the physical direction and variable type. varType is
        /// cast to the input or output variable enum depending on type, and driverType only matters
        /// for PWM outputs. Any value not listed leaves a plain DriverCtrl, so this overload never
        /// returns null. For example, Output with PWM and Timer gives DriverHighOutputPWMCtrl.
        /// </summary>
        public static DriverCtrl GetControl(ePhysical type,int varType, int driverType)
        {
            DriverCtrl ret = new DriverCtrl();
            eInputVariableType vt;
            eOutputVariableType ot;
            eOutputDriverType  od;
          
            switch (type)
            {
                case ePhysical.Input:

                    // The int is cast without a range check. A value with no matching case reaches
                    // default and keeps the plain DriverCtrl.
                    vt = (eInputVariableType)varType;

                    switch (vt)
                    {
                        case eInputVariableType.Switch:
                            ret = new DriverHighInputSwitchCtrl();
                            break;
                        case eInputVariableType.Button:
                        // Both button types share one panel.
                        case eInputVariableType.Button_v2:    ret = new DriverHighInputButtonCtrl();
                            break;
                        case eInputVariableType.Variator:
                           ret = new DriverHighInputVariatorCtrl();
                            break;
                        case eInputVariableType.Analog:
                            ret = new DriverHighInputAnalogCtrl();
                            break;
                        case eInputVariableType.Pulse_Counter:
                            ret = new DriverHighInputPulseCounterCtrl();
                            break;
                        default:
                            break;

                    }
                    break;

                case ePhysical.Output:

                    ot = (eOutputVariableType)varType;
                    od = (eOutputDriverType)driverType;

                    switch (ot)
                    {
                        case eOutputVariableType.Led:
                            ret = new DriverHighOutputLedCtrl();
                            break;
                        case eOutputVariableType.Relay:
                            ret = new DriverHighOutputRelayCtrl();
                            break;
                        case eOutputVariableType.Analog:
                            ret = new DriverHighOutputAnalogCtrl();
                            break;
                        case eOutputVariableType.PWM:
                            // For PWM the driver type picks the panel. IIC uses the
                            // analog panel and Timer uses the PWM panel. Any other driver type
                            // leaves the plain DriverCtrl.
                            if (od == eOutputDriverType.IIC)
                                ret = new DriverHighOutputAnalogCtrl();
                            else if (od == eOutputDriverType.Timer)
                                ret = new DriverHighOutputPWMCtrl();
                            break;

                        case eOutputVariableType.RGB:
                             ret = new DriverHighOutputPWMCtrl();
                            break;

                        default:
                            break;
                    }

                    break;

                case ePhysical.Output_General:
                    // General output values are read as output variable types.
                    eOutputVariableType vr = (eOutputVariableType)varType;
                    switch (vr)
                    {
                        case eOutputVariableType.Basic_Relay:
                            ret = new DriverHighOutputBasicRelayCtrl();
                            break;
                    }
                     break;

            }
            
            return ret;
        }
        #endregion
    }
}
