/*
 * A small editor for one timing element. Depending on DirectData, it shows either a basket combo
 * bound to the element's offset ID or a numeric box holding the element's raw value. SetElement
 * loads the element into the control for the current mode while a flag stops the change handlers
 * from writing back. Later user changes update the element and raise ValueChanged. IsCompiled
 * checks that direct mode has a selection.
 */
using System;
using System.ComponentModel;
using ObvaRo.Enum;
using Language.Data;

namespace EvvaRio.CustomControls
{
    public partial class DirectDataCtrl : Priletix.Controls.UserControlRefreshable
    {
        public event EventHandler ValueChanged;

        /// <summary>
        /// The event is raised with null arguments, and nothing happens when no handler is
        /// attached.
        /// </summary>
        public void OnValueChanged()
        {
            if (ValueChanged == null)
                return;

            ValueChanged(this, null);
        }

        public bool DirectData
        {
            set
            {
                m_directData = value;
                UpDataControlStatus();
            }
            get { return m_directData; }
        }

        /// <summary>
        /// Direct mode is the default, which is why the constructor hides nbValue.
        /// </summary>
        private Boolean m_directData = true;

        private Boolean m_manual;
        private ObvaRo.Data.Project.EstimationMotion.Time m_element;

        public DirectDataCtrl()
        {
            InitializeComponent();

            nbValue.Visible = false;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
                return;

            // Caps the raw value at 4095, replacing the zero maximum set by the designer.
            this.nbValue.Maximum = 4095;
        }

        /// <summary>
        /// Value mode always passes. Direct mode passes only when a basket item is selected;
        /// otherwise focus moves to the combo and false is returned.
        /// </summary>
        public bool IsCompiled()
        {
            if (!m_directData)
                return true;

            if (cbBasket.SelectedItem != null)
                return true;

            cbBasket.Focus();
            return false;
        }

        public void SetElement(ObvaRo.Data.Project.EstimationMotion.Time element,
                ObvaRo.Data.Project.Module module)
        {
            this.m_element = element;
            // The flag is held while loading so the change events these assignments may fire are
            // not written back to the element and do not raise ValueChanged.
            this.m_manual = true;

            // Only the control for the current mode is loaded, so DirectData should be set before
            // SetElement.
            if (this.m_directData)
            {
                this.cbBasket.Module = module;
                this.cbBasket.SetID(this.m_element.OffsetID);
            }
            else
                this.nbValue.Value = this.m_element.Value;

            this.m_manual = false;
        }

        private void UpDataControlStatus()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && DesignMode)
                return;

            this.nbValue.Visible = !m_directData;
            this.cbBasket.Visible = m_directData;
        }

        #region Handles Events

        private void cbBasket_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            if (m_manual)
                return;

            this.m_element.OffsetID = this.cbBasket.GetID();

            OnValueChanged();
        }

        private void nbValue_ValueChanged(Object sender, EventArgs e)
        {
            if (m_manual)
                return;

            // The value is stored as ValueUInt16, and the 4095 maximum keeps it within that range.
            this.m_element.Value = nbValue.ValueUInt16;

            OnValueChanged();
        }
        #endregion

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
            };
        }
    }
}
