using Priletix.Controls;
namespace SeldaRio.Controls
{
	partial class NetworkConfigurationPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkConfigurationPanel));
			this.wlan_txtESSID = new System.Windows.Forms.TextBox();
			this.lbwEssid = new System.Windows.Forms.Label();
			this.lbDNS1 = new System.Windows.Forms.Label();
			this.lbDNS2 = new System.Windows.Forms.Label();
			this.lbeAlias = new System.Windows.Forms.Label();
			this.lbeAliasSubnet = new System.Windows.Forms.Label();
			this.lbCloud = new System.Windows.Forms.Label();
			this.lbVPN = new System.Windows.Forms.Label();
			this.lbwGateway = new System.Windows.Forms.Label();
			this.lbwMode = new System.Windows.Forms.Label();
			this.lbwSubnet = new System.Windows.Forms.Label();
			this.lbwIP = new System.Windows.Forms.Label();
			this.lbwPassword = new System.Windows.Forms.Label();
			this.lbwCrypto = new System.Windows.Forms.Label();
			this.txtCloud = new System.Windows.Forms.TextBox();
			this.tlpWifi = new System.Windows.Forms.TableLayoutPanel();
			this.wlan_cbWiFi = new ComboBoxWiFi();
			this.wlan_btSearch = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btUpload = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btOpen = new System.Windows.Forms.ToolStripButton();
			this.btSave = new System.Windows.Forms.ToolStripButton();
			this.btSaveAs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.lbFileName = new System.Windows.Forms.ToolStripLabel();
			this.tcGW = new System.Windows.Forms.TabControl();
			this.tpWLan = new System.Windows.Forms.TabPage();
			this.tlpWlan = new System.Windows.Forms.TableLayoutPanel();
			this.wlan_txtPassword = new TextBoxPassword();
			this.wlan_txtSubnet = new TextBoxIP();
			this.wlan_txtGatewayIP = new TextBoxIP();
			this.wlan_txtIP = new TextBoxIP();
			this.wlan_cbCrypto = new ComboBoxCrypto();
			this.wlan_cbWLanMode = new ComboBoxWLanMode();
			this.lbwChannel = new System.Windows.Forms.Label();
			this.wlan_cbChannel = new ComboBoxWiFiChannel();
			this.tpEth = new System.Windows.Forms.TabPage();
			this.tlpEth = new System.Windows.Forms.TableLayoutPanel();
			this.eth_txtSubnet = new TextBoxIP();
			this.eth_txtAliasSubnet = new TextBoxIP();
			this.eth_txtAliasIP = new TextBoxIP();
			this.eth_txtGateway = new TextBoxIP();
			this.eth_txtIP = new TextBoxIP();
			this.lbeGateway = new System.Windows.Forms.Label();
			this.lbeSubnet = new System.Windows.Forms.Label();
			this.lbeIP = new System.Windows.Forms.Label();
			this.lbeMode = new System.Windows.Forms.Label();
			this.eth_cbEthMode = new ComboBoxEthMode();
			this.lbeAliasGateway = new System.Windows.Forms.Label();
			this.eth_txtAliasGateway = new TextBoxIP();
			this.tpWeb = new System.Windows.Forms.TabPage();
			this.tlpSub = new System.Windows.Forms.TableLayoutPanel();
			this.txtVPNIP = new TextBoxIP();
			this.txtDNS1IP = new TextBoxIP();
			this.txtDNS2IP = new TextBoxIP();
			this.lbNtp = new System.Windows.Forms.Label();
			this.cbNTP = new ComboBoxNTP();
			this.txtNTP = new System.Windows.Forms.TextBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.lbTitle = new System.Windows.Forms.Label();
			this.tlpWifi.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.tcGW.SuspendLayout();
			this.tpWLan.SuspendLayout();
			this.tlpWlan.SuspendLayout();
			this.tpEth.SuspendLayout();
			this.tlpEth.SuspendLayout();
			this.tpWeb.SuspendLayout();
			this.tlpSub.SuspendLayout();
			this.SuspendLayout();
			// 
			// wlan_txtESSID
			// 
			this.wlan_txtESSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.wlan_txtESSID.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_txtESSID.Location = new System.Drawing.Point(122, 32);
			this.wlan_txtESSID.Name = "wlan_txtESSID";
			this.wlan_txtESSID.Size = new System.Drawing.Size(143, 20);
			this.wlan_txtESSID.TabIndex = 1;
			// 
			// lbwEssid
			// 
			this.lbwEssid.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbwEssid.AutoEllipsis = true;
			this.lbwEssid.AutoSize = true;
			this.lbwEssid.Location = new System.Drawing.Point(4, 35);
			this.lbwEssid.Name = "lbwEssid";
			this.lbwEssid.Size = new System.Drawing.Size(32, 13);
			this.lbwEssid.TabIndex = 0;
			this.lbwEssid.Text = "Essid";
			this.lbwEssid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbDNS1
			// 
			this.lbDNS1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbDNS1.AutoEllipsis = true;
			this.lbDNS1.AutoSize = true;
			this.lbDNS1.Location = new System.Drawing.Point(4, 7);
			this.lbDNS1.Name = "lbDNS1";
			this.lbDNS1.Size = new System.Drawing.Size(36, 13);
			this.lbDNS1.TabIndex = 0;
			this.lbDNS1.Text = "DNS1";
			this.lbDNS1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbDNS2
			// 
			this.lbDNS2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbDNS2.AutoEllipsis = true;
			this.lbDNS2.AutoSize = true;
			this.lbDNS2.Location = new System.Drawing.Point(4, 34);
			this.lbDNS2.Name = "lbDNS2";
			this.lbDNS2.Size = new System.Drawing.Size(36, 13);
			this.lbDNS2.TabIndex = 0;
			this.lbDNS2.Text = "DNS2";
			this.lbDNS2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbeAlias
			// 
			this.lbeAlias.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbeAlias.AutoEllipsis = true;
			this.lbeAlias.AutoSize = true;
			this.lbeAlias.Location = new System.Drawing.Point(4, 116);
			this.lbeAlias.Name = "lbeAlias";
			this.lbeAlias.Size = new System.Drawing.Size(81, 13);
			this.lbeAlias.TabIndex = 0;
			this.lbeAlias.Text = "Programming IP";
			this.lbeAlias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbeAliasSubnet
			// 
			this.lbeAliasSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbeAliasSubnet.AutoEllipsis = true;
			this.lbeAliasSubnet.AutoSize = true;
			this.lbeAliasSubnet.Location = new System.Drawing.Point(4, 143);
			this.lbeAliasSubnet.Name = "lbeAliasSubnet";
			this.lbeAliasSubnet.Size = new System.Drawing.Size(66, 13);
			this.lbeAliasSubnet.TabIndex = 0;
			this.lbeAliasSubnet.Text = "Alias Subnet";
			this.lbeAliasSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbCloud
			// 
			this.lbCloud.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbCloud.AutoEllipsis = true;
			this.lbCloud.AutoSize = true;
			this.lbCloud.Location = new System.Drawing.Point(4, 116);
			this.lbCloud.Name = "lbCloud";
			this.lbCloud.Size = new System.Drawing.Size(34, 13);
			this.lbCloud.TabIndex = 0;
			this.lbCloud.Text = "Cloud";
			this.lbCloud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbVPN
			// 
			this.lbVPN.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbVPN.AutoEllipsis = true;
			this.lbVPN.AutoSize = true;
			this.lbVPN.Location = new System.Drawing.Point(4, 143);
			this.lbVPN.Name = "lbVPN";
			this.lbVPN.Size = new System.Drawing.Size(29, 13);
			this.lbVPN.TabIndex = 0;
			this.lbVPN.Text = "VPN";
			this.lbVPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbwGateway
			// 
			this.lbwGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbwGateway.AutoEllipsis = true;
			this.lbwGateway.AutoSize = true;
			this.lbwGateway.Location = new System.Drawing.Point(4, 200);
			this.lbwGateway.Name = "lbwGateway";
			this.lbwGateway.Size = new System.Drawing.Size(49, 13);
			this.lbwGateway.TabIndex = 0;
			this.lbwGateway.Text = "Gateway";
			this.lbwGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbwMode
			// 
			this.lbwMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbwMode.AutoEllipsis = true;
			this.lbwMode.AutoSize = true;
			this.lbwMode.Location = new System.Drawing.Point(4, 8);
			this.lbwMode.Name = "lbwMode";
			this.lbwMode.Size = new System.Drawing.Size(34, 13);
			this.lbwMode.TabIndex = 0;
			this.lbwMode.Text = "Mode";
			this.lbwMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbwSubnet
			// 
			this.lbwSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbwSubnet.AutoEllipsis = true;
			this.lbwSubnet.AutoSize = true;
			this.lbwSubnet.Location = new System.Drawing.Point(4, 173);
			this.lbwSubnet.Name = "lbwSubnet";
			this.lbwSubnet.Size = new System.Drawing.Size(41, 13);
			this.lbwSubnet.TabIndex = 0;
			this.lbwSubnet.Text = "Subnet";
			this.lbwSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbwIP
			// 
			this.lbwIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbwIP.AutoEllipsis = true;
			this.lbwIP.AutoSize = true;
			this.lbwIP.Location = new System.Drawing.Point(4, 146);
			this.lbwIP.Name = "lbwIP";
			this.lbwIP.Size = new System.Drawing.Size(17, 13);
			this.lbwIP.TabIndex = 0;
			this.lbwIP.Text = "IP";
			this.lbwIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbwPassword
			// 
			this.lbwPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lbwPassword.AutoEllipsis = true;
			this.lbwPassword.AutoSize = true;
			this.lbwPassword.Location = new System.Drawing.Point(4, 84);
			this.lbwPassword.Name = "lbwPassword";
			this.lbwPassword.Size = new System.Drawing.Size(53, 26);
			this.lbwPassword.TabIndex = 0;
			this.lbwPassword.Text = "Password";
			this.lbwPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbwCrypto
			// 
			this.lbwCrypto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lbwCrypto.AutoEllipsis = true;
			this.lbwCrypto.AutoSize = true;
			this.lbwCrypto.Location = new System.Drawing.Point(4, 56);
			this.lbwCrypto.Name = "lbwCrypto";
			this.lbwCrypto.Size = new System.Drawing.Size(37, 27);
			this.lbwCrypto.TabIndex = 0;
			this.lbwCrypto.Text = "Crypto";
			this.lbwCrypto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCloud
			// 
			this.txtCloud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCloud.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCloud.Location = new System.Drawing.Point(122, 113);
			this.txtCloud.Name = "txtCloud";
			this.txtCloud.Size = new System.Drawing.Size(143, 20);
			this.txtCloud.TabIndex = 13;
			// 
			// tlpWifi
			// 
			this.tlpWifi.ColumnCount = 2;
			this.tlpWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpWifi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpWifi.Controls.Add(this.wlan_cbWiFi, 1, 0);
			this.tlpWifi.Controls.Add(this.wlan_btSearch, 0, 0);
			this.tlpWifi.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpWifi.Location = new System.Drawing.Point(0, 0);
			this.tlpWifi.Margin = new System.Windows.Forms.Padding(0);
			this.tlpWifi.Name = "tlpWifi";
			this.tlpWifi.RowCount = 1;
			this.tlpWifi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpWifi.Size = new System.Drawing.Size(269, 27);
			this.tlpWifi.TabIndex = 15;
			// 
			// wlan_cbWiFi
			// 
			this.wlan_cbWiFi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wlan_cbWiFi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.wlan_cbWiFi.FormattingEnabled = true;
			this.wlan_cbWiFi.Location = new System.Drawing.Point(30, 3);
			this.wlan_cbWiFi.Name = "wlan_cbWiFi";
			this.wlan_cbWiFi.Size = new System.Drawing.Size(236, 21);
			this.wlan_cbWiFi.TabIndex = 0;
			this.wlan_cbWiFi.SelectionChangeCommitted += new System.EventHandler(this.cbWiFi_SelectionChangeCommitted);
			// 
			// wlan_btSearch
			// 
			this.wlan_btSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wlan_btSearch.BackgroundImage")));
			this.wlan_btSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.wlan_btSearch.Location = new System.Drawing.Point(0, 0);
			this.wlan_btSearch.Margin = new System.Windows.Forms.Padding(0);
			this.wlan_btSearch.Name = "wlan_btSearch";
			this.wlan_btSearch.Size = new System.Drawing.Size(27, 27);
			this.wlan_btSearch.TabIndex = 1;
			this.wlan_btSearch.UseVisualStyleBackColor = true;
			this.wlan_btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btUpload,
			this.toolStripSeparator2,
			this.btOpen,
			this.btSave,
			this.btSaveAs,
			this.toolStripSeparator1,
			this.lbFileName});
			this.toolStrip1.Location = new System.Drawing.Point(0, 21);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(277, 39);
			this.toolStrip1.TabIndex = 17;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btUpload
			// 
			this.btUpload.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btUpload.Image = ((System.Drawing.Image)(resources.GetObject("btUpload.Image")));
			this.btUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btUpload.Name = "btUpload";
			this.btUpload.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btUpload.Size = new System.Drawing.Size(36, 36);
			this.btUpload.Text = "Upload";
			this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// btOpen
			// 
			this.btOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btOpen.Image = ((System.Drawing.Image)(resources.GetObject("btOpen.Image")));
			this.btOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btOpen.Name = "btOpen";
			this.btOpen.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btOpen.Size = new System.Drawing.Size(36, 36);
			this.btOpen.Text = "Open";
			this.btOpen.ToolTipText = "Open...";
			this.btOpen.Click += new System.EventHandler(this.apriToolStripButton_Click);
			// 
			// btSave
			// 
			this.btSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSave.Image = ((System.Drawing.Image)(resources.GetObject("btSave.Image")));
			this.btSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSave.Name = "btSave";
			this.btSave.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btSave.Size = new System.Drawing.Size(36, 36);
			this.btSave.Text = "Save";
			this.btSave.ToolTipText = "Save....";
			this.btSave.Click += new System.EventHandler(this.salvaToolStripButton_Click);
			// 
			// btSaveAs
			// 
			this.btSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btSaveAs.Image")));
			this.btSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSaveAs.Name = "btSaveAs";
			this.btSaveAs.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btSaveAs.Size = new System.Drawing.Size(36, 36);
			this.btSaveAs.Text = "Save as";
			this.btSaveAs.ToolTipText = "Save as....";
			this.btSaveAs.Click += new System.EventHandler(this.btSaveAs_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// lbFileName
			// 
			this.lbFileName.Name = "lbFileName";
			this.lbFileName.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.lbFileName.Size = new System.Drawing.Size(0, 36);
			// 
			// tcGW
			// 
			this.tcGW.Controls.Add(this.tpWLan);
			this.tcGW.Controls.Add(this.tpEth);
			this.tcGW.Controls.Add(this.tpWeb);
			this.tcGW.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcGW.ImageList = this.imageList;
			this.tcGW.Location = new System.Drawing.Point(0, 60);
			this.tcGW.Margin = new System.Windows.Forms.Padding(0);
			this.tcGW.Name = "tcGW";
			this.tcGW.Padding = new System.Drawing.Point(0, 0);
			this.tcGW.SelectedIndex = 0;
			this.tcGW.Size = new System.Drawing.Size(277, 292);
			this.tcGW.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tcGW.TabIndex = 18;
			// 
			// tpWLan
			// 
			this.tpWLan.AutoScroll = true;
			this.tpWLan.Controls.Add(this.tlpWlan);
			this.tpWLan.Controls.Add(this.tlpWifi);
			this.tpWLan.ImageIndex = 0;
			this.tpWLan.Location = new System.Drawing.Point(4, 31);
			this.tpWLan.Margin = new System.Windows.Forms.Padding(0);
			this.tpWLan.Name = "tpWLan";
			this.tpWLan.Size = new System.Drawing.Size(269, 257);
			this.tpWLan.TabIndex = 0;
			this.tpWLan.Text = "Wi-Fi";
			this.tpWLan.UseVisualStyleBackColor = true;
			// 
			// tlpWlan
			// 
			this.tlpWlan.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tlpWlan.ColumnCount = 2;
			this.tlpWlan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpWlan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
			this.tlpWlan.Controls.Add(this.wlan_txtPassword, 1, 3);
			this.tlpWlan.Controls.Add(this.wlan_txtSubnet, 1, 6);
			this.tlpWlan.Controls.Add(this.wlan_txtGatewayIP, 1, 7);
			this.tlpWlan.Controls.Add(this.wlan_txtIP, 1, 5);
			this.tlpWlan.Controls.Add(this.lbwGateway, 0, 7);
			this.tlpWlan.Controls.Add(this.wlan_txtESSID, 1, 1);
			this.tlpWlan.Controls.Add(this.lbwPassword, 0, 3);
			this.tlpWlan.Controls.Add(this.wlan_cbCrypto, 1, 2);
			this.tlpWlan.Controls.Add(this.lbwEssid, 0, 1);
			this.tlpWlan.Controls.Add(this.lbwSubnet, 0, 6);
			this.tlpWlan.Controls.Add(this.lbwIP, 0, 5);
			this.tlpWlan.Controls.Add(this.lbwCrypto, 0, 2);
			this.tlpWlan.Controls.Add(this.lbwMode, 0, 0);
			this.tlpWlan.Controls.Add(this.wlan_cbWLanMode, 1, 0);
			this.tlpWlan.Controls.Add(this.lbwChannel, 0, 4);
			this.tlpWlan.Controls.Add(this.wlan_cbChannel, 1, 4);
			this.tlpWlan.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpWlan.Location = new System.Drawing.Point(0, 27);
			this.tlpWlan.Margin = new System.Windows.Forms.Padding(0);
			this.tlpWlan.Name = "tlpWlan";
			this.tlpWlan.RowCount = 8;
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpWlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpWlan.Size = new System.Drawing.Size(269, 221);
			this.tlpWlan.TabIndex = 20;
			// 
			// wlan_txtPassword
			// 
			this.wlan_txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.wlan_txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_txtPassword.Image = ((System.Drawing.Image)(resources.GetObject("wlan_txtPassword.Image")));
			this.wlan_txtPassword.Location = new System.Drawing.Point(122, 87);
			this.wlan_txtPassword.Name = "wlan_txtPassword";
			this.wlan_txtPassword.Size = new System.Drawing.Size(143, 20);
			this.wlan_txtPassword.TabIndex = 2;
			this.wlan_txtPassword.UseSystemPasswordChar = true;
			// 
			// wlan_txtSubnet
			// 
			this.wlan_txtSubnet.BackColor = System.Drawing.Color.White;
			this.wlan_txtSubnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.wlan_txtSubnet.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_txtSubnet.Location = new System.Drawing.Point(122, 170);
			this.wlan_txtSubnet.LockBox1 = false;
			this.wlan_txtSubnet.LockBox2 = false;
			this.wlan_txtSubnet.LockBox3 = false;
			this.wlan_txtSubnet.LockBox4 = false;
			this.wlan_txtSubnet.Name = "wlan_txtSubnet";
			this.wlan_txtSubnet.Size = new System.Drawing.Size(143, 20);
			this.wlan_txtSubnet.TabIndex = 7;
			this.wlan_txtSubnet.ToolTipText = "";
			this.wlan_txtSubnet.WithPort = false;
			// 
			// wlan_txtGatewayIP
			// 
			this.wlan_txtGatewayIP.BackColor = System.Drawing.Color.White;
			this.wlan_txtGatewayIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.wlan_txtGatewayIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_txtGatewayIP.Location = new System.Drawing.Point(122, 197);
			this.wlan_txtGatewayIP.LockBox1 = false;
			this.wlan_txtGatewayIP.LockBox2 = false;
			this.wlan_txtGatewayIP.LockBox3 = false;
			this.wlan_txtGatewayIP.LockBox4 = false;
			this.wlan_txtGatewayIP.Name = "wlan_txtGatewayIP";
			this.wlan_txtGatewayIP.Size = new System.Drawing.Size(143, 20);
			this.wlan_txtGatewayIP.TabIndex = 8;
			this.wlan_txtGatewayIP.ToolTipText = "";
			this.wlan_txtGatewayIP.WithPort = false;
			// 
			// wlan_txtIP
			// 
			this.wlan_txtIP.BackColor = System.Drawing.Color.White;
			this.wlan_txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.wlan_txtIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_txtIP.Location = new System.Drawing.Point(122, 143);
			this.wlan_txtIP.LockBox1 = false;
			this.wlan_txtIP.LockBox2 = false;
			this.wlan_txtIP.LockBox3 = false;
			this.wlan_txtIP.LockBox4 = false;
			this.wlan_txtIP.Name = "wlan_txtIP";
			this.wlan_txtIP.Size = new System.Drawing.Size(143, 20);
			this.wlan_txtIP.TabIndex = 6;
			this.wlan_txtIP.ToolTipText = "";
			this.wlan_txtIP.WithPort = false;
			// 
			// wlan_cbCrypto
			// 
			this.wlan_cbCrypto.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_cbCrypto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.wlan_cbCrypto.FormattingEnabled = true;
			this.wlan_cbCrypto.Location = new System.Drawing.Point(122, 59);
			this.wlan_cbCrypto.Name = "wlan_cbCrypto";
			this.wlan_cbCrypto.Size = new System.Drawing.Size(143, 21);
			this.wlan_cbCrypto.TabIndex = 3;
			this.wlan_cbCrypto.SelectionChangeCommitted += new System.EventHandler(this.cbCrypto_SelectionChangeCommitted);
			// 
			// wlan_cbWLanMode
			// 
			this.wlan_cbWLanMode.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_cbWLanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.wlan_cbWLanMode.FormattingEnabled = true;
			this.wlan_cbWLanMode.Location = new System.Drawing.Point(122, 4);
			this.wlan_cbWLanMode.Name = "wlan_cbWLanMode";
			this.wlan_cbWLanMode.Size = new System.Drawing.Size(143, 21);
			this.wlan_cbWLanMode.TabIndex = 16;
			this.wlan_cbWLanMode.SelectionChangeCommitted += new System.EventHandler(this.wlan_cbWLanMode_SelectionChangeCommitted);
			// 
			// lbwChannel
			// 
			this.lbwChannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lbwChannel.AutoEllipsis = true;
			this.lbwChannel.AutoSize = true;
			this.lbwChannel.Location = new System.Drawing.Point(4, 111);
			this.lbwChannel.Name = "lbwChannel";
			this.lbwChannel.Size = new System.Drawing.Size(46, 28);
			this.lbwChannel.TabIndex = 0;
			this.lbwChannel.Text = "Channel";
			this.lbwChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wlan_cbChannel
			// 
			this.wlan_cbChannel.Dock = System.Windows.Forms.DockStyle.Top;
			this.wlan_cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.wlan_cbChannel.FormattingEnabled = true;
			this.wlan_cbChannel.Location = new System.Drawing.Point(122, 114);
			this.wlan_cbChannel.Name = "wlan_cbChannel";
			this.wlan_cbChannel.Size = new System.Drawing.Size(143, 21);
			this.wlan_cbChannel.TabIndex = 17;
			// 
			// tpEth
			// 
			this.tpEth.AutoScroll = true;
			this.tpEth.Controls.Add(this.tlpEth);
			this.tpEth.ImageIndex = 1;
			this.tpEth.Location = new System.Drawing.Point(4, 31);
			this.tpEth.Margin = new System.Windows.Forms.Padding(0);
			this.tpEth.Name = "tpEth";
			this.tpEth.Size = new System.Drawing.Size(269, 257);
			this.tpEth.TabIndex = 1;
			this.tpEth.Text = "Ethernet";
			this.tpEth.UseVisualStyleBackColor = true;
			// 
			// tlpEth
			// 
			this.tlpEth.AutoSize = true; // the fixed height cut off its last rows
			this.tlpEth.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tlpEth.ColumnCount = 2;
			this.tlpEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpEth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
			this.tlpEth.Controls.Add(this.eth_txtSubnet, 1, 2);
			this.tlpEth.Controls.Add(this.eth_txtAliasSubnet, 1, 5);
			this.tlpEth.Controls.Add(this.lbeAliasSubnet, 0, 5);
			this.tlpEth.Controls.Add(this.eth_txtAliasIP, 1, 4);
			this.tlpEth.Controls.Add(this.lbeAlias, 0, 4);
			this.tlpEth.Controls.Add(this.eth_txtGateway, 1, 3);
			this.tlpEth.Controls.Add(this.eth_txtIP, 1, 1);
			this.tlpEth.Controls.Add(this.lbeGateway, 0, 3);
			this.tlpEth.Controls.Add(this.lbeSubnet, 0, 2);
			this.tlpEth.Controls.Add(this.lbeIP, 0, 1);
			this.tlpEth.Controls.Add(this.lbeMode, 0, 0);
			this.tlpEth.Controls.Add(this.eth_cbEthMode, 1, 0);
			this.tlpEth.Controls.Add(this.lbeAliasGateway, 0, 6);
			this.tlpEth.Controls.Add(this.eth_txtAliasGateway, 1, 6);
			this.tlpEth.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpEth.Location = new System.Drawing.Point(0, 0);
			this.tlpEth.Name = "tlpEth";
			this.tlpEth.RowCount = 7;
			this.tlpEth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpEth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpEth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpEth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpEth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpEth.Size = new System.Drawing.Size(269, 137);
			this.tlpEth.TabIndex = 20;
			// 
			// eth_txtSubnet
			// 
			this.eth_txtSubnet.BackColor = System.Drawing.Color.White;
			this.eth_txtSubnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eth_txtSubnet.Dock = System.Windows.Forms.DockStyle.Top;
			this.eth_txtSubnet.Location = new System.Drawing.Point(122, 59);
			this.eth_txtSubnet.LockBox1 = false;
			this.eth_txtSubnet.LockBox2 = false;
			this.eth_txtSubnet.LockBox3 = false;
			this.eth_txtSubnet.LockBox4 = false;
			this.eth_txtSubnet.Name = "eth_txtSubnet";
			this.eth_txtSubnet.Size = new System.Drawing.Size(143, 20);
			this.eth_txtSubnet.TabIndex = 7;
			this.eth_txtSubnet.ToolTipText = "";
			this.eth_txtSubnet.WithPort = false;
			// 
			// eth_txtAliasSubnet
			// 
			this.eth_txtAliasSubnet.BackColor = System.Drawing.Color.White;
			this.eth_txtAliasSubnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eth_txtAliasSubnet.Dock = System.Windows.Forms.DockStyle.Top;
			this.eth_txtAliasSubnet.Enabled = false;
			this.eth_txtAliasSubnet.Location = new System.Drawing.Point(122, 140);
			this.eth_txtAliasSubnet.LockBox1 = false;
			this.eth_txtAliasSubnet.LockBox2 = false;
			this.eth_txtAliasSubnet.LockBox3 = false;
			this.eth_txtAliasSubnet.LockBox4 = false;
			this.eth_txtAliasSubnet.Name = "eth_txtAliasSubnet";
			this.eth_txtAliasSubnet.Size = new System.Drawing.Size(143, 20);
			this.eth_txtAliasSubnet.TabIndex = 12;
			this.eth_txtAliasSubnet.ToolTipText = "";
			this.eth_txtAliasSubnet.WithPort = false;
			// 
			// eth_txtAliasIP
			// 
			this.eth_txtAliasIP.BackColor = System.Drawing.Color.White;
			this.eth_txtAliasIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eth_txtAliasIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.eth_txtAliasIP.Enabled = true;
			this.eth_txtAliasIP.Location = new System.Drawing.Point(122, 113);
			this.eth_txtAliasIP.LockBox1 = true;
			this.eth_txtAliasIP.LockBox2 = true;
			this.eth_txtAliasIP.LockBox3 = true;
			this.eth_txtAliasIP.LockBox4 = false;
			this.eth_txtAliasIP.Name = "eth_txtAliasIP";
			this.eth_txtAliasIP.Size = new System.Drawing.Size(143, 20);
			this.eth_txtAliasIP.TabIndex = 11;
			this.eth_txtAliasIP.ToolTipText = "";
			this.eth_txtAliasIP.WithPort = false;
			// 
			// eth_txtGateway
			// 
			this.eth_txtGateway.BackColor = System.Drawing.Color.White;
			this.eth_txtGateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eth_txtGateway.Dock = System.Windows.Forms.DockStyle.Top;
			this.eth_txtGateway.Location = new System.Drawing.Point(122, 86);
			this.eth_txtGateway.LockBox1 = false;
			this.eth_txtGateway.LockBox2 = false;
			this.eth_txtGateway.LockBox3 = false;
			this.eth_txtGateway.LockBox4 = false;
			this.eth_txtGateway.Name = "eth_txtGateway";
			this.eth_txtGateway.Size = new System.Drawing.Size(143, 20);
			this.eth_txtGateway.TabIndex = 8;
			this.eth_txtGateway.ToolTipText = "";
			this.eth_txtGateway.WithPort = false;
			// 
			// eth_txtIP
			// 
			this.eth_txtIP.BackColor = System.Drawing.Color.White;
			this.eth_txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eth_txtIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.eth_txtIP.Location = new System.Drawing.Point(122, 32);
			this.eth_txtIP.LockBox1 = false;
			this.eth_txtIP.LockBox2 = false;
			this.eth_txtIP.LockBox3 = false;
			this.eth_txtIP.LockBox4 = false;
			this.eth_txtIP.Name = "eth_txtIP";
			this.eth_txtIP.Size = new System.Drawing.Size(143, 20);
			this.eth_txtIP.TabIndex = 6;
			this.eth_txtIP.ToolTipText = "";
			this.eth_txtIP.WithPort = false;
			// 
			// lbeGateway
			// 
			this.lbeGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbeGateway.AutoEllipsis = true;
			this.lbeGateway.AutoSize = true;
			this.lbeGateway.Location = new System.Drawing.Point(4, 89);
			this.lbeGateway.Name = "lbeGateway";
			this.lbeGateway.Size = new System.Drawing.Size(49, 13);
			this.lbeGateway.TabIndex = 0;
			this.lbeGateway.Text = "Gateway";
			this.lbeGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbeSubnet
			// 
			this.lbeSubnet.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbeSubnet.AutoEllipsis = true;
			this.lbeSubnet.AutoSize = true;
			this.lbeSubnet.Location = new System.Drawing.Point(4, 62);
			this.lbeSubnet.Name = "lbeSubnet";
			this.lbeSubnet.Size = new System.Drawing.Size(41, 13);
			this.lbeSubnet.TabIndex = 0;
			this.lbeSubnet.Text = "Subnet";
			this.lbeSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbeIP
			// 
			this.lbeIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbeIP.AutoEllipsis = true;
			this.lbeIP.AutoSize = true;
			this.lbeIP.Location = new System.Drawing.Point(4, 35);
			this.lbeIP.Name = "lbeIP";
			this.lbeIP.Size = new System.Drawing.Size(17, 13);
			this.lbeIP.TabIndex = 0;
			this.lbeIP.Text = "IP";
			this.lbeIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbeMode
			// 
			this.lbeMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbeMode.AutoEllipsis = true;
			this.lbeMode.AutoSize = true;
			this.lbeMode.Location = new System.Drawing.Point(4, 8);
			this.lbeMode.Name = "lbeMode";
			this.lbeMode.Size = new System.Drawing.Size(34, 13);
			this.lbeMode.TabIndex = 0;
			this.lbeMode.Text = "Mode";
			this.lbeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// eth_cbEthMode
			// 
			this.eth_cbEthMode.Dock = System.Windows.Forms.DockStyle.Top;
			this.eth_cbEthMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.eth_cbEthMode.FormattingEnabled = true;
			this.eth_cbEthMode.Location = new System.Drawing.Point(122, 4);
			this.eth_cbEthMode.Name = "eth_cbEthMode";
			this.eth_cbEthMode.Size = new System.Drawing.Size(143, 21);
			this.eth_cbEthMode.TabIndex = 9;
			this.eth_cbEthMode.SelectionChangeCommitted += new System.EventHandler(this.eth_cbEthMode_SelectionChangeCommitted);
			// 
			// lbeAliasGateway
			// 
			this.lbeAliasGateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbeAliasGateway.AutoEllipsis = true;
			this.lbeAliasGateway.AutoSize = true;
			this.lbeAliasGateway.Location = new System.Drawing.Point(4, 170);
			this.lbeAliasGateway.Name = "lbeAliasGateway";
			this.lbeAliasGateway.Size = new System.Drawing.Size(74, 13);
			this.lbeAliasGateway.TabIndex = 0;
			this.lbeAliasGateway.Text = "Alias Gateway";
			this.lbeAliasGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// eth_txtAliasGateway
			// 
			this.eth_txtAliasGateway.BackColor = System.Drawing.Color.White;
			this.eth_txtAliasGateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eth_txtAliasGateway.Dock = System.Windows.Forms.DockStyle.Top;
			this.eth_txtAliasGateway.Location = new System.Drawing.Point(122, 167);
			this.eth_txtAliasGateway.LockBox1 = false;
			this.eth_txtAliasGateway.LockBox2 = false;
			this.eth_txtAliasGateway.LockBox3 = false;
			this.eth_txtAliasGateway.LockBox4 = false;
			this.eth_txtAliasGateway.Name = "eth_txtAliasGateway";
			this.eth_txtAliasGateway.Size = new System.Drawing.Size(143, 20);
			this.eth_txtAliasGateway.TabIndex = 12;
			this.eth_txtAliasGateway.ToolTipText = "";
			this.eth_txtAliasGateway.WithPort = false;
			// 
			// tpWeb
			// 
			this.tpWeb.AutoScroll = true;
			this.tpWeb.Controls.Add(this.tlpSub);
			this.tpWeb.ImageIndex = 2;
			this.tpWeb.Location = new System.Drawing.Point(4, 31);
			this.tpWeb.Margin = new System.Windows.Forms.Padding(0);
			this.tpWeb.Name = "tpWeb";
			this.tpWeb.Size = new System.Drawing.Size(269, 257);
			this.tpWeb.TabIndex = 2;
			this.tpWeb.Text = "Web";
			this.tpWeb.UseVisualStyleBackColor = true;
			// 
			// tlpSub
			// 
			this.tlpSub.AutoSize = true; // the fixed height cut off its last rows
			this.tlpSub.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpSub.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tlpSub.ColumnCount = 2;
			this.tlpSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
			this.tlpSub.Controls.Add(this.lbVPN, 0, 5);
			this.tlpSub.Controls.Add(this.txtVPNIP, 1, 5);
			this.tlpSub.Controls.Add(this.lbCloud, 0, 4);
			this.tlpSub.Controls.Add(this.lbDNS2, 0, 1);
			this.tlpSub.Controls.Add(this.lbDNS1, 0, 0);
			this.tlpSub.Controls.Add(this.txtDNS1IP, 1, 0);
			this.tlpSub.Controls.Add(this.txtCloud, 1, 4);
			this.tlpSub.Controls.Add(this.txtDNS2IP, 1, 1);
			this.tlpSub.Controls.Add(this.lbNtp, 0, 2);
			this.tlpSub.Controls.Add(this.cbNTP, 1, 2);
			this.tlpSub.Controls.Add(this.txtNTP, 1, 3);
			this.tlpSub.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpSub.Location = new System.Drawing.Point(0, 0);
			this.tlpSub.Margin = new System.Windows.Forms.Padding(0);
			this.tlpSub.Name = "tlpSub";
			this.tlpSub.RowCount = 6;
			this.tlpSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpSub.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSub.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSub.Size = new System.Drawing.Size(269, 110);
			this.tlpSub.TabIndex = 19;
			// 
			// txtVPNIP
			// 
			this.txtVPNIP.BackColor = System.Drawing.Color.White;
			this.txtVPNIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtVPNIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtVPNIP.Location = new System.Drawing.Point(122, 140);
			this.txtVPNIP.LockBox1 = false;
			this.txtVPNIP.LockBox2 = false;
			this.txtVPNIP.LockBox3 = false;
			this.txtVPNIP.LockBox4 = false;
			this.txtVPNIP.Name = "txtVPNIP";
			this.txtVPNIP.Size = new System.Drawing.Size(143, 20);
			this.txtVPNIP.TabIndex = 14;
			this.txtVPNIP.ToolTipText = "";
			this.txtVPNIP.WithPort = false;
			// 
			// txtDNS1IP
			// 
			this.txtDNS1IP.BackColor = System.Drawing.Color.White;
			this.txtDNS1IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDNS1IP.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDNS1IP.Location = new System.Drawing.Point(122, 4);
			this.txtDNS1IP.LockBox1 = false;
			this.txtDNS1IP.LockBox2 = false;
			this.txtDNS1IP.LockBox3 = false;
			this.txtDNS1IP.LockBox4 = false;
			this.txtDNS1IP.Name = "txtDNS1IP";
			this.txtDNS1IP.Size = new System.Drawing.Size(143, 20);
			this.txtDNS1IP.TabIndex = 9;
			this.txtDNS1IP.ToolTipText = "";
			this.txtDNS1IP.WithPort = false;
			// 
			// txtDNS2IP
			// 
			this.txtDNS2IP.BackColor = System.Drawing.Color.White;
			this.txtDNS2IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDNS2IP.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDNS2IP.Location = new System.Drawing.Point(122, 31);
			this.txtDNS2IP.LockBox1 = false;
			this.txtDNS2IP.LockBox2 = false;
			this.txtDNS2IP.LockBox3 = false;
			this.txtDNS2IP.LockBox4 = false;
			this.txtDNS2IP.Name = "txtDNS2IP";
			this.txtDNS2IP.Size = new System.Drawing.Size(143, 20);
			this.txtDNS2IP.TabIndex = 10;
			this.txtDNS2IP.ToolTipText = "";
			this.txtDNS2IP.WithPort = false;
			// 
			// lbNtp
			// 
			this.lbNtp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbNtp.AutoEllipsis = true;
			this.lbNtp.AutoSize = true;
			this.lbNtp.Location = new System.Drawing.Point(4, 61);
			this.lbNtp.Name = "lbNtp";
			this.lbNtp.Size = new System.Drawing.Size(24, 13);
			this.lbNtp.TabIndex = 0;
			this.lbNtp.Text = "Ntp";
			this.lbNtp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbNTP
			// 
			this.cbNTP.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbNTP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNTP.FormattingEnabled = true;
			this.cbNTP.Location = new System.Drawing.Point(122, 58);
			this.cbNTP.Name = "cbNTP";
			this.cbNTP.Size = new System.Drawing.Size(143, 21);
			this.cbNTP.TabIndex = 15;
			this.cbNTP.SelectionChangeCommitted += new System.EventHandler(this.cbNTP_SelectionChangeCommitted);
			// 
			// txtNTP
			// 
			this.txtNTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNTP.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtNTP.Location = new System.Drawing.Point(122, 85);
			this.txtNTP.Name = "txtNTP";
			this.txtNTP.Size = new System.Drawing.Size(143, 20);
			this.txtNTP.TabIndex = 16;
			// 
			// imageList
			// 
			this.imageList.Images.AddRange(new System.Drawing.Image[] { (System.Drawing.Image)resources.GetObject("Wi-Fi-48"), (System.Drawing.Image)resources.GetObject("Ethernet Off-48"), (System.Drawing.Image)resources.GetObject("Domain-48") }); // Mono cannot read a serialised ImageListStreamer
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Wi-Fi-48.png");
			this.imageList.Images.SetKeyName(1, "Ethernet Off-48.png");
			this.imageList.Images.SetKeyName(2, "Domain-48.png");
			// 
			// lbTitle
			// 
			this.lbTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(61)))), ((int)(((byte)(127)))));
			this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitle.ForeColor = System.Drawing.Color.White;
			this.lbTitle.Location = new System.Drawing.Point(0, 0);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(277, 21);
			this.lbTitle.TabIndex = 19;
			this.lbTitle.Text = "Network Configuration";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NetworkConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tcGW);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.lbTitle);
			this.MinimumSize = new System.Drawing.Size(228, 315);
			this.Name = "NetworkConfigurationPanel";
			this.Size = new System.Drawing.Size(277, 352);
			this.tlpWifi.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tcGW.ResumeLayout(false);
			this.tpWLan.ResumeLayout(false);
			this.tlpWlan.ResumeLayout(false);
			this.tlpWlan.PerformLayout();
			this.tpEth.ResumeLayout(false);
			this.tlpEth.ResumeLayout(false);
			this.tlpEth.PerformLayout();
			this.tpWeb.ResumeLayout(false);
			this.tlpSub.ResumeLayout(false);
			this.tlpSub.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label lbwEssid;
		private System.Windows.Forms.Label lbwCrypto;
		private TextBoxPassword wlan_txtPassword;
		private System.Windows.Forms.Label lbwGateway;
		private System.Windows.Forms.Label lbwIP;
		private System.Windows.Forms.Label lbwSubnet;
		private System.Windows.Forms.Label lbwMode;
		private System.Windows.Forms.Label lbwPassword;
		private System.Windows.Forms.Label lbDNS1;
		private System.Windows.Forms.Label lbDNS2;
		private System.Windows.Forms.Label lbeAlias;
		private System.Windows.Forms.Label lbeAliasSubnet;
		private System.Windows.Forms.Label lbCloud;
		private System.Windows.Forms.Label lbVPN;
		private ComboBoxCrypto wlan_cbCrypto;
		private TextBoxIP wlan_txtIP;
		private TextBoxIP wlan_txtSubnet;
		private TextBoxIP wlan_txtGatewayIP;
		private TextBoxIP txtDNS1IP;
		private TextBoxIP txtDNS2IP;
		private TextBoxIP eth_txtAliasIP;
		private TextBoxIP eth_txtAliasSubnet;
		private TextBoxIP txtVPNIP;
		private System.Windows.Forms.TextBox wlan_txtESSID;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btOpen;
		private System.Windows.Forms.ToolStripButton btSave;
		private System.Windows.Forms.TextBox txtCloud;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel lbFileName;
		private ComboBoxWiFi wlan_cbWiFi;
		private System.Windows.Forms.TableLayoutPanel tlpWifi;
		private System.Windows.Forms.Button wlan_btSearch;
		private System.Windows.Forms.ToolStripButton btUpload;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.TabControl tcGW;
		private System.Windows.Forms.TabPage tpWLan;
		private System.Windows.Forms.TabPage tpEth;
		private System.Windows.Forms.TableLayoutPanel tlpSub;
		private System.Windows.Forms.TableLayoutPanel tlpWlan;
		private ComboBoxWLanMode wlan_cbWLanMode;
		private System.Windows.Forms.TableLayoutPanel tlpEth;
		private TextBoxIP eth_txtSubnet;
		private TextBoxIP eth_txtGateway;
		private TextBoxIP eth_txtIP;
		private System.Windows.Forms.Label lbeGateway;
		private System.Windows.Forms.Label lbeSubnet;
		private System.Windows.Forms.Label lbeIP;
		private System.Windows.Forms.Label lbeMode;
		private ComboBoxEthMode eth_cbEthMode;
		private System.Windows.Forms.Label lbeAliasGateway;
		private TextBoxIP eth_txtAliasGateway;
		private System.Windows.Forms.Label lbNtp;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.TabPage tpWeb;
		private System.Windows.Forms.Label lbTitle;
		private ComboBoxNTP cbNTP;
		private System.Windows.Forms.TextBox txtNTP;
		private System.Windows.Forms.Label lbwChannel;
		private ComboBoxWiFiChannel wlan_cbChannel;
		private System.Windows.Forms.ToolStripButton btSaveAs;
	}
}
