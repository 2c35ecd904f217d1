/*
 * Edits one module channel: its description, its variable type (chosen in a combo) and two
 * collapsible driver panels filled by a driver manager. Initialize loads a channel with m_manual
 * raised, so the events fired while the text box and combo are filled are ignored. After that,
 * user edits write back to the channel and raise change and save events. OnLoad hooks the driver
 * manager so that any driver value change also saves. The edit handlers dereference m_channel, so
 * Initialize must run with a channel before the user can edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using EvvaRio.Forms.Development.Panels;
using MetroFramework;
using ObvaRo.Interface;
using DataSourceChange.Data;
using FormEvents = RendaLia.Data.eContext;
using Language.Data;

namespace EvvaRio.CustomControls
{
    public partial class PhysicalDriverAdvanced : Priletix.Controls.UserControlRefreshable
    {
        public PhysicalDriverAdvanced()
        {
            InitializeComponent();
            tlpMain.ColumnStyles[0].Width = 150;
        }

        /// <summary>
        /// Write-only switch that hides or shows the type label and its combo together.
        /// </summary>
        public bool ShowType
        {
            set
            {
                lbTypeConnection.Visible = value;
                cbType.Visible = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Driver controls report their value changes to DriverCtrl_ValueChanged, which only
            // raises a save.
            m_driverManger.Initialize(this.StyleManager, new EventHandler(DriverCtrl_ValueChanged));
        }
        #region Initialize   

        private DriverControlManager m_driverManger = new DriverControlManager();
        private IChannel m_channel;
        private Module m_element;
        private bool m_manual;

        /// <summary>
        /// A null channel disables the whole control and keeps the previous channel. Passing the
        /// channel already loaded returns early, so the fields are not refilled.
        /// </summary>
        public void Initialize(IChannel channel)
        {
            this.Enabled = channel != null;
            if (channel == null)
                return;
            if (m_channel == channel)
                return;
            m_channel = channel;
            m_element = m_channel.Parent as Module;
            // Setting txtDescription.Text below fires TextChanged; the flag makes that handler
            // return instead of writing the text back and saving.
            m_manual = true;
            txtDescription.Text = channel.Desc;
            txtDescription.Enabled = !channel.IsVirtual;
            // Driver panels can be edited only when the channel has a type, that is, when it is
            // not empty.
            DriversEnabled(!channel.IsEmpty());
            cbType.Initialize(m_element.Owner, channel);
            cbType.SetID(m_channel.VariableTypeID);
            m_manual = false;
            UpDateDriverCrtl();
        }

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]  
			{
                lbDescription, 
                lbTypeConnection, 
                lbDriverLow, 
                lbDriverHigh,
			};
        }

        /// <summary>
        /// The manager selects and shows drivers only for a non-empty channel. A collapsed panel is
        /// left hidden, since its visibility is set only when the panel is not collapsed. The low
        /// row's label and button follow WithLowDriver whatever the collapse state.
        /// </summary>
        private void UpDateDriverCrtl()
        {
            if (!m_channel.IsEmpty())
            {
                m_driverManger.SelectDriver(m_channel);
                m_driverManger.Show(pnlDriverLow, pnlDriverHigh);
            }
            if (!btcDriverLow.Collapse)
            {
                pnlDriverLow.Visible = m_channel.WithLowDriver();
            }
            btcDriverLow.Visible = m_channel.WithLowDriver();
            lbDriverLow.Visible = m_channel.WithLowDriver();
            if (!btcDriverHigh.Collapse)
            {
                pnlDriverHigh.Visible = m_channel.WithHighDriver();
            }
        }

        private void DriversEnabled(Boolean enable)
        {
            pnlDriverLow.Enabled = enable;
            pnlDriverHigh.Enabled = enable;
        }

        #endregion

        #region Event SelectionTypeChanged

        public event EventHandler SelectionTypeChanged;

        /// <summary>
        /// The combo is the sender. The caller runs this before SetVariableTypeID, so handlers see
        /// the new ID in the combo while the channel still has its old type.
        /// </summary>
        private void OnSelectionTypeChanged()
        {
            if (this.SelectionTypeChanged == null) return;
            this.SelectionTypeChanged.Invoke(this.cbType, EventArgs.Empty);
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            // The channel still holds its old type here, because SetVariableTypeID runs below, so
            // the type chosen is read as well: a channel that was empty, or is set to empty, gets
            // its generic numbered name again.
            if (m_channel.IsEmpty() || cbType.GetID() == Guid.Empty)//Cuando el canal estaba configurado y se cambia a vacio, el nombre se cambia al generico
            {
                if (m_channel is PhysicalInput)
                {
                    m_channel.Desc = string.Format(Global.Instance.GetStringLanguage(RendaLia.ID_Label.TREENODE_INPUT_i), m_channel.Index);
                }
                if (m_channel is PhysicalOutput)
                {
                    m_channel.Desc = string.Format(Global.Instance.GetStringLanguage(RendaLia.ID_Label.TREENODE_OUTPUT_i), m_channel.Index);
                }
                if (m_channel is GeneralOutput)
                {
                    // General outputs are numbered after the module's other channels, so the label
                    // counts from the first of them: with the first at index 7, index 9 shows as 3.
                    m_channel.Desc = string.Format(Global.Instance.GetStringLanguage(RendaLia.ID_Label.TREENODE_GENERAL_OUTPUT_i), m_channel.Index - m_element.OutputsGeneral[0].Index + 1);
                }
                // The flag stops txtDescription_TextChanged from storing the generic name a second
                // time and raising its own change and save.
                m_manual = true;
                txtDescription.Text = m_channel.Desc; // DescriptionChange
                m_manual = false;
            }

            OnSelectionTypeChanged();
            // The new type is applied first, so the enable state and the driver panels below are
            // rebuilt from it.
            m_channel.SetVariableTypeID(cbType.GetID());
            DriversEnabled(!m_channel.IsEmpty());
            UpDateDriverCrtl();
            // Output channels also refresh the module's output list; every committed change then
            // raises ModuleChannelChanged and a save.
            if (m_channel is IChannelOutput)
            {
                RaiseEvent(FormEvents.Refresh_Module_Outputs, m_element);
            }
            RaiseEvent(FormEvents.ModuleChannelChanged, m_element, m_channel);
            RaiseEventSave();
        }

        #endregion

        #region Event description change

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            // The channel stores the trimmed text, while the box keeps what was typed, spaces
            // included.
            m_channel.Desc = txtDescription.Text.Trim();
            RaiseEvent(FormEvents.ModuleChannelChanged, m_element, m_channel);
            RaiseEventSave();
        }

        #endregion

        #region Event DriverCtrl_ValueChanged

        public void DriverCtrl_ValueChanged(object sender, EventArgs e)
        {
            RaiseEventSave();
        }

        #endregion
    }
}
