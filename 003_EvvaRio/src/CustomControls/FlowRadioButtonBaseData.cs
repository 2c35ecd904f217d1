using ObvaRo.Data.Base_Class;
using MetroFramework.Controls;
using System;
using ComponentModel = System.ComponentModel;
using System.Windows.Forms;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Flow di RadioButton abilitati per (ogni controllo aggiunto, ha il tag con il BaseData associato).
    /// </summary>
    public class FlowRadioButtonBaseData : MetroFlowLayoutPanel
    {
        /// <summary>
        /// Evento di cambiamento degli elementi
        /// </summary>
        public event EventHandler CheckedChanged;

        protected ObvaRo.Delegate.BaseDataStringFormat m_stringFormat = null;
        private bool m_useToString = false;
        private bool m_manual;

        /// <summary>
        /// Evento generato dopo il cambiamento.
        /// </summary>
        /// <param name="sender"></param>
        private void OnCheckedChanged(object sender)
        {
            // Nothing is raised when there are no subscribers.
            if (this.CheckedChanged == null)
                return;

            this.CheckedChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Sovrascrive la visualizzazione delle stringhe dei singoli controlli
        /// </summary>
        /// <param name="stringFormat"></param>
        public void OverrideToString(ObvaRo.Delegate.BaseDataStringFormat stringFormat)
        {
            this.m_stringFormat = stringFormat;
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public FlowRadioButtonBaseData() : base()
        {
            // In the designer the default layout is kept.
            if (ComponentModel.LicenseManager.UsageMode == ComponentModel.LicenseUsageMode.Designtime || this.DesignMode)
                return;

            // direzione sopra/sotto
            this.FlowDirection = FlowDirection.TopDown;
            // The panel grows and shrinks to fit its radio buttons.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            this.WrapContents = true;
        }

        /// <summary>
        /// Inizializza un lista.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="canUsed"></param>
        public void Initialiaze(ObvaRo.Data.BaseDataList list, ObvaRo.Delegate.BaseDataUsed canUsed)
        {
            this.m_useToString = false;

            // Previous buttons are removed before the list is rebuilt.
            this.Controls.Clear();

            // add denominazione
            foreach (BaseData item in list)
            {
                // Only items accepted by canUsed get a button, and canUsed must not be null.
                if (canUsed(item))
                    AddElement(item);
            }

            // seleziona il primo
            this.m_manual = true;
            // The first button is checked, which raises CheckedChanged. An empty list leaves
            // nothing checked.
            if (this.Controls.Count != 0)
                ((MetroRadioButton)this.Controls[0]).Checked = true;
        }

        /// <summary>
        /// Aggiunge un elemento
        /// </summary>
        /// <param name="item"></param>
        protected void AddElement(BaseData item)
        {
            MetroRadioButton newControl = new MetroRadioButton();
            newControl.StyleManager = this.StyleManager;
            newControl.AutoSize = true;
            newControl.Tag = item;
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked.
            newControl.CheckedChanged += Control_CheckedChanged;

            // OverrideToString must be called before Initialiaze to affect the captions.
            if (m_stringFormat == null)
                newControl.Text = item.Desc;
            else
                newControl.Text = m_stringFormat(item);

            this.Controls.Add(newControl);
        }

        /// <summary>
        /// Gestisce l'evento di cambiamento indice.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_CheckedChanged(object sender, EventArgs e)
        {
            // The sender passed on is the button's BaseData tag, not the button.
            OnCheckedChanged((sender as Control).Tag);
        }

        /// <summary>
        /// Ottiene l'id selezionato.
        /// </summary>
        /// <returns></returns>
        public BaseData GetElementChecked()
        {
            // Non-radio children are skipped here.
            foreach (Control control in this.Controls)
            {
                MetroRadioButton current = control as MetroRadioButton;
                if (current != null && current.Checked)
                    return current.Tag as BaseData;
            }

            return null;
        }

        /// <summary>
        /// Ottiene l'id selezionato.
        /// </summary>
        /// <returns></returns>
        public Guid GetID()
        {
            // This loop casts every child to MetroRadioButton.
            foreach (MetroRadioButton control in this.Controls)
                if (control.Checked)
                    return (control.Tag as BaseData).ID;

            return Guid.Empty;
        }

        /// <summary>
        /// Setta l'id
        /// </summary>
        /// <param name="id"></param>
        public void SetID(Guid id, bool check)
        {
            foreach (MetroRadioButton control in this.Controls)
                if ((control.Tag as BaseData).ID == id)
                {
                    control.Checked = check;
                    break;
                }
        }
    }
}
