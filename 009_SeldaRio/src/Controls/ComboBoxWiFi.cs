/*
 * A read-only drop-down filled with the wireless networks seen by the machine's WLAN interfaces.
 * Nothing is loaded on creation, so a caller must call Initialize. Initialize clears the list,
 * starts a scan on each interface, waits two seconds, then adds each network that reports a
 * profile name and selects the first entry. Any failure is shown in a message box, and whatever
 * was added before it stays in the list.
 */
using System;
using System.Windows.Forms;
using EvdaRo;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;
using System.Threading;
using ObvaRo.Gateway;
using WiFiManager;
using Microsoft.Win32;

namespace SeldaRio.Controls
{
    public class ComboBoxWiFi : ComboBox
    {

        #region Contructor
        public ComboBoxWiFi()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }


        #endregion

        #region Override Method
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        #endregion

        #region Method
        public void Initialize()
        {
            try
            {
                this.Items.Clear();
                WlanClient client = new WlanClient();
                WlanClient.WlanInterface[] wlanInterfaces = client.Interfaces;

                foreach (WlanClient.WlanInterface wlanInterface in wlanInterfaces)
                {
                    wlanInterface.Scan();
                    // Scan only starts the search. The fixed wait gives results time to arrive,
                    // and it blocks the calling thread for 2 s per interface.
                    System.Threading.Thread.Sleep(2000);
                    Wlan.WlanAvailableNetwork[] availableNetworks = wlanInterface.GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags.IncludeAllAdhocProfiles);
                    foreach (Wlan.WlanAvailableNetwork network in availableNetworks)
                    {
                        if (!string.IsNullOrEmpty(network.profileName))
                        {
                            this.Items.Add(network);
                        }
                    }
                }

                if (this.Items.Count != 0)
                    this.SelectedItem = this.Items[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
