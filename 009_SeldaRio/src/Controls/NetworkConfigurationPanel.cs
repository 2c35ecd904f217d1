/*
 * Edits a GatewayConfiguration across Wi-Fi, Ethernet and Web tabs. Set copies the object's fields
 * into the controls and keeps a reference to it. Get writes the control values back into that same
 * object. The combo box handlers store the chosen mode, crypto or NTP value in m_item right away
 * and call UpdateControl, which enables or disables fields according to those modes. The toolbar
 * buttons load a file into the panel, save Get's result to the remembered file or to a newly
 * chosen one, or pass it to Global.Instance for upload.
 */
using System;
using System.Windows.Forms;
using Language;
using Language.Data;
using ObvaRo.Enum;
using System.ComponentModel;
using ObvaRo.Gateway;
using ObvaRo.Data.Gateway;
using SeldaRio.Controls.Base;

namespace SeldaRio.Controls
{
	public partial class NetworkConfigurationPanel : Priletix.Controls.UserControlRefreshable
	{
		#region ReadOnly property
		private Control[] m_itemsDHCP
		{
			// A new array is built on each read.
			get { return new Control[] { wlan_txtIP, wlan_txtSubnet, wlan_txtGatewayIP, txtDNS1IP, txtDNS2IP, eth_txtAliasIP, eth_txtAliasSubnet }; }
		}
		#endregion
		#region Field
		/// <summary>
		/// The object being edited; Set replaces it and Get fills it in place.
		/// </summary>
		private GatewayConfiguration m_item;
		/// <summary>
		/// An empty value means no file is bound yet, so Save opens a dialog to ask for one.
		/// </summary>
		private String m_fileName = String.Empty;
		/// <summary>
		/// True while Set fills the controls, so the selection handlers ignore those changes.
		/// </summary>
		private Boolean m_manual = false;
		#endregion
		#region Constructor
		public NetworkConfigurationPanel()
		{
			InitializeComponent();
		}
		#endregion
		#region UserControl
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Skips data setup when the control is hosted by the designer.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
				return;

			// This runs before Set, while m_item is still null, so Upload starts disabled. It is
			// enabled again only after a file is opened or saved.
			UpdateStatus();
			Set(new GatewayConfiguration());
		}
		#endregion
		#region SelectionChangeUpdate event controls
		private void cbWiFi_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			// Get reads the ESSID from the text box, so a picked network only takes effect through
			// this copy.
			wlan_txtESSID.Text = wlan_cbWiFi.SelectedItem.ToString();
		}
		private void btSearch_Click(Object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The wait cursor is reset only if Initialize returns normally.
			wlan_cbWiFi.Initialize();
			Cursor.Current = Cursors.Default;
		}
		private void cbCrypto_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			if (m_manual) return;
			// Crypto and the two modes are stored here at selection time; Get does not read them
			// again.
			m_item.wlan_crypto = wlan_cbCrypto.GetItem();
			UpdateControl();
		}
		private void wlan_cbWLanMode_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			if (m_manual) return;
			m_item.wlan_mode = wlan_cbWLanMode.GetItem();
			UpdateControl();
		}
		private void eth_cbEthMode_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			if (m_manual) return;
			m_item.eth_mode = eth_cbEthMode.GetItem();
			UpdateControl();
		}
		private void cbNTP_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			if (m_manual) return;
			m_item.ntp = cbNTP.GetItem();
			// A customisable NTP entry seeds the text box with its value. Any other entry clears
			// the box, and the server is then taken from the combo box.
			if (m_item.CanCustomizeNTP()) txtNTP.Text = cbNTP.GetItem(); else txtNTP.Text = String.Empty;
			UpdateControl();
		}
		#endregion
		#region Public methods
		public void Set(GatewayConfiguration item)
		{
			// The reference is kept, not copied, so a later Get writes into the caller's object.
			m_item = item;
			m_manual = true;
			wlan_cbWLanMode.SetItem(item.wlan_mode);
			wlan_txtESSID.Text = item.wlan_essid;
			wlan_cbCrypto.SetItem(item.wlan_crypto);
			wlan_txtPassword.Text = item.wlan_password;
			wlan_cbChannel.SetItem(item.wlan_channel);
			wlan_txtIP.Text = item.wlan_ip;
			wlan_txtSubnet.Text = item.wlan_subnet;
			wlan_txtGatewayIP.Text = item.wlan_gateway;
			eth_cbEthMode.SetItem(item.eth_mode);
			eth_txtIP.Text = item.eth_ip;
			eth_txtSubnet.Text = item.eth_subnet;
			eth_txtGateway.Text = item.eth_gateway;
			eth_txtAliasIP.Text = item.eth_alias;
			eth_txtAliasSubnet.Text = item.eth_aliasSubnet;
			eth_txtAliasGateway.Text = item.eth_aliasGateway;
			txtDNS1IP.Text = item.dns1;
			txtDNS2IP.Text = item.dns2;
			cbNTP.SetItem(item.ntp);
			if (item.CanCustomizeNTP()) txtNTP.Text = item.ntp; else txtNTP.Text = String.Empty;
			txtCloud.Text = item.cloud;
			txtVPNIP.Text = item.vpn;
			m_manual = false;
			// Called after m_manual is cleared, so field states match the modes just loaded.
			UpdateControl();
		}

		public GatewayConfiguration Get()
		{
			if (m_item == null)
				m_item = new GatewayConfiguration();
			GatewayConfiguration item = m_item;
			item.wlan_essid = wlan_txtESSID.Text;
			item.wlan_password = wlan_txtPassword.Text;
			item.wlan_channel = wlan_cbChannel.GetItem();
			item.wlan_ip = wlan_txtIP.Text;
			item.wlan_subnet = wlan_txtSubnet.Text;
			item.wlan_gateway = wlan_txtGatewayIP.Text;
			item.eth_ip = eth_txtIP.Text;
			item.eth_subnet = eth_txtSubnet.Text;
			item.eth_gateway = eth_txtGateway.Text;
			item.eth_alias = eth_txtAliasIP.Text;
			item.eth_aliasSubnet = eth_txtAliasSubnet.Text;
			item.eth_aliasGateway = eth_txtAliasGateway.Text;
			item.dns1 = txtDNS1IP.Text;
			item.dns2 = txtDNS2IP.Text;
			// The NTP value comes from the trimmed text box only when the item allows customising.
			// For example, "  pool  " is stored as "pool".
			if (item.CanCustomizeNTP())
				item.ntp = txtNTP.Text.Trim();
			else
				item.ntp = cbNTP.GetItem();
			item.cloud = txtCloud.Text;
			item.vpn = txtVPNIP.Text;
			return item;
		}
		public void UpdateStatus()
		{
			btUpload.Enabled = (m_item != null);
		}
		#endregion
		#region Private methods
		private void UpdateControl()
		{
			// Wi-Fi Static enables addressing and crypto. None disables all four fields.
			// AccessPoint disables addressing but keeps crypto. Any other mode leaves the fields
			// as they were. Requires m_item to be non-null.
			if (m_item.GetModeWLan() == eGWMode.Static)
			{
				Tools.ControlEnable(true, wlan_txtIP, false);
				Tools.ControlEnable(true, wlan_txtSubnet, false);
				Tools.ControlEnable(true, wlan_txtGatewayIP, false);
				Tools.ControlEnable(true, wlan_cbCrypto, false);				
			}
			else if (m_item.GetModeWLan() == eGWMode.None)
			{
				Tools.ControlEnable(false, wlan_cbCrypto, false);
				Tools.ControlEnable(false, wlan_txtIP, false);
				Tools.ControlEnable(false, wlan_txtSubnet, false);
				Tools.ControlEnable(false, wlan_txtGatewayIP, false);
			}
			else if (m_item.GetModeWLan() == eGWMode.AccessPoint)
			{
				Tools.ControlEnable(false, wlan_txtIP, false);
				Tools.ControlEnable(false, wlan_txtSubnet, false);
				Tools.ControlEnable(false, wlan_txtGatewayIP, false);
				Tools.ControlEnable(true, wlan_cbCrypto, false);
			}

			// Ethernet address fields are editable only in Static mode.
			Tools.ControlEnable(m_item.GetModeEth() == eGWMode.Static, eth_txtIP, false);
			Tools.ControlEnable(m_item.GetModeEth() == eGWMode.Static, eth_txtSubnet, false);
			Tools.ControlEnable(m_item.GetModeEth() == eGWMode.Static, eth_txtGateway, false);
			Tools.ControlEnable(m_item.CanCustomizeNTP(), txtNTP, false);
		}
		#endregion
		#region Toolstrip events
		private void apriToolStripButton_Click(Object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = GatewayFile.GetFilter(eMimeType.PriletixGWConf);
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					GatewayConfiguration item = new GatewayConfiguration();
					m_fileName = ofd.FileName;
					// The item is passed by ref, so the loader may replace it; the panel switches
					// to it only when loading succeeds.
					if (Global.Instance.LoadFileConfiguration(m_fileName,ref item))
					{
						this.Set(item);
						UpdateStatus();
					}
				}
			}
		}
		private void salvaToolStripButton_Click(Object sender, EventArgs e)
		{
			// Get copies the edits into m_item before anything is written.
			m_item = Get();
			if (m_fileName != String.Empty)
			{
				if (Global.Instance.SaveFileConfiguration(m_fileName, m_item))
					UpdateStatus();
			}
			else
			{
				using (SaveFileDialog sfd = new SaveFileDialog())
				{
					sfd.Filter = GatewayFile.GetFilter(eMimeType.PriletixGWConf);
					if (sfd.ShowDialog() == DialogResult.OK)
					{
						if (Global.Instance.SaveFileConfiguration(sfd.FileName, m_item))
						{
							UpdateStatus();
							// The file name is remembered only after a successful write, so the
							// next Save skips the dialog.
							m_fileName = sfd.FileName;
						}
					}
				}
			}
		}
		private void btSaveAs_Click(Object sender, EventArgs e)
		{
			// Clearing the name forces Save onto its dialog path.
			m_fileName = String.Empty;
			salvaToolStripButton_Click(btSaveAs, EventArgs.Empty);
		}
		private void btUpload_Click(Object sender, EventArgs e)
		{
			// Get runs first so any unsaved typing is included in the upload.
			m_item = Get();
			Global.Instance.UploadFiles(m_item);
		}
		#endregion
		#region Update Language
		protected override LanguageElement[] GetLanguageElements()
		{
			// These elements have their text replaced when the language changes.
			return new LanguageElement[] { lbTitle, btOpen, btSave, btSaveAs, btUpload, tpWLan, tpEth, tpWeb, lbwMode, lbwEssid, lbwCrypto, lbwPassword, lbwChannel, lbwIP, lbwSubnet, lbwGateway, lbeMode, lbeIP, lbeSubnet, lbeGateway, lbeAlias, lbeAliasSubnet, lbeAliasGateway, lbDNS1, lbDNS2, lbNtp, lbCloud, lbVPN };
		}
		#endregion
	}
}
