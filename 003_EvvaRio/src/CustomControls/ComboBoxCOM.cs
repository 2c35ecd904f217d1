/*
 * Lists the serial ports found on the machine in a drop-down and keeps the selection in step with
 * the configured COM port number in Global.Instance.AppConfiguration.Com. The list is rebuilt each
 * time it opens, and picking an item writes that item's port number to the configuration. A
 * Connection-context refresh does the reverse and selects the item that matches the stored number.
 * The m_manual flag is shared by these paths and stops selections made by code from being written
 * back.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using RendaLia.Data;
using CommLibrary.Tools;
using EvvaRio;
using EvvaRio.CustomControls;
using Object = System.Object;

namespace EvvaRio.CustomControls  {
    public class ComboBoxCOM : ComboBoxBase, IRefreshable  {

        #region CONSTRUCTOR

        /// <summary>
        /// True while code, not the user, is changing Items or SelectedItem; OnSelectedIndexChanged
        /// then skips the configuration write.
        /// </summary>
        private Boolean m_manual;

        /// <summary>
        /// Locks the box to list-only selection and stops there in the designer. Otherwise it
        /// creates the handle and passes the Connection context to RaiseEventAdd, which is the only
        /// context RefreshElementStatus answers to.
        /// </summary>
        public ComboBoxCOM() : base() {
        
            // Inizializza a manual
            m_manual = false;

            // Inizializza il ComboBox
            base.DropDownStyle = ComboBoxStyle.DropDownList;

            // Skip design mode
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime || base.DesignMode)) return;

            // Crea il controllo
            base.CreateControl();

            // Imposta il solo refresh
            RaiseEventAdd((Context)eContext.Connection);

    }

        #endregion
        
        #region EVENTS

        /// <summary>
        /// The port list is rescanned each time it opens, so ports attached after the last scan
        /// appear, and the earlier selection is cleared along the way.
        /// </summary>
        protected override void OnDropDown(EventArgs e) {
            
            // Logica base
            base.OnDropDown(e);

            // Popola manualmente
            PopItems();
        }

        /// <summary>
        /// Clearing Items can raise SelectedIndexChanged, so the flag is held for the whole
        /// rebuild. The wait cursor covers the port scan, which can take a moment.
        /// </summary>
        private void PopItems() {

            // Stato manuale
            m_manual = true;
            
            // Empty
            Items.Clear();

            // Ricerca
            Cursor.Current = Cursors.WaitCursor;
            SerialPortInfo[] serialPortInfos = SerialPortInfo.GetSerialPorts(true);
            Cursor.Current = Cursors.Default;

            // Aggiunge
            foreach (SerialPortInfo ports in serialPortInfos) Items.Add(ports);
            
            
            // Stato manuale
            m_manual = false;
        }

        /// <summary>
        /// Only a user's choice reaches the configuration: changes made by code and an empty
        /// selection return early. For example, choosing the item with NumPort 3 sets Com to 3.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)  {

            // Evento base
            base.OnSelectedIndexChanged(e);

            // Manuale
            if (m_manual) return;

            // No dati
            if (SelectedItem == null) return;

            // Seleziona
            Global.Instance.AppConfiguration.Com = (SelectedItem as SerialPortInfo).NumPort;
        }

        #endregion

        #region INTERFACE

        /// <summary>
        /// Any context other than Connection is ignored.
        /// </summary>
        public void RefreshElementStatus(object sender, Context context, params object[] arg) {
            
            // Type
            if (context == (Object)eContext.Connection) LoadElement(sender, context, arg);
        }

        /// <summary>
        /// Fills the list first if it is still empty, then selects the first item whose NumPort
        /// equals the configured Com. If none matches, the current selection is left as it is, and
        /// the flag keeps this selection from being written straight back.
        /// </summary>
        private void LoadElement(Object sender, Context context, Object[] arg) {

            // Validate
            if (this.Items.Count == 0) this.PopItems();

            // Stato manuale
            m_manual = true;

            // Cycle
            foreach (SerialPortInfo item in Items) {
            
                // Validate
                if (item.NumPort == Global.Instance.AppConfiguration.Com) {
                
                    // Selezione
                    SelectedItem = item;

                    // Escape
                    break;
                }
            }
            
            // Stato manuale
            m_manual = false;
        }


        #endregion

    }
}
