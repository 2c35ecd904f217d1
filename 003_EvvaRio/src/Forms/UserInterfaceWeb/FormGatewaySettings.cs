/*
 * Dialog that edits gateway settings kept as extra values on the project's user interface manager:
 * authentication mode, time zone, voltage, time programming reset and NTP. On load,
 * InitializeControls binds the combo box lists and SetDetailControls then copies the stored values
 * into the controls. That order matters, because stored items can only be selected once their
 * lists are bound. OK checks the chosen authentication mode against the project users, writes
 * every value back through GetDetailControls and closes with DialogResult.OK. Closing the dialog
 * any other way writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Enum;
using Language.Data;
using EvvaRio.FormBase;
using EvvaRio.CustomControls;

namespace EvvaRio.Forms.UserInterfaceWeb {

    public class FormGatewaySettings : FormBaseMetro  {

        #region LANGUAGE

        /// <summary>
        /// Lists the labels and the OK button as this form's language elements; the input controls
        /// are not among them.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements() {
            return new LanguageElement[] { lbAuthenticationMode, lbTimeZone, lbVoltage, lbResetTimeProg, lbHasNTP, btOK };
        }

        #endregion

        #region CONSTRUCTOR

        public FormGatewaySettings() {
            // Initialize
            InitializeComponent();
        }

        #endregion

        #region MANAGEMENT

        /// <summary>
        /// Read again on every access, so it follows whatever project Global.Instance holds at that
        /// moment rather than one captured when the form was built.
        /// </summary>
        private ObvaRo.Data.IUserInterfaceManager m_projectUIE {
            // Forward
            get { return Global.Instance.Project.UserInterfaceManager; }
        }
        private RendaLia.UIManager m_projectUIM {
            // Forward
            get { return Global.Instance.UIManager; }
        }

        #endregion
        
        #region EVENTS

        protected override void OnLoad(EventArgs e) {
            // Load
            base.OnLoad(e);

            // Initialize Comtrols
            InitializeControls();

            // Set Detail Controls
            SetDetailControls();
        }

        /// <summary>
        /// If Users.IsValid rejects the chosen mode, focus returns to the mode box and the dialog
        /// stays open with nothing saved. Otherwise the values are saved before the dialog result
        /// is set.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e) {

            // Authentication Mode
            eAuthenticationMode authenticationMode = (eAuthenticationMode)Tables.AuthenticationModeDefine.GetValue(cbAuthenticationMode.SelectedItem);

            // Validate
            if (m_projectUIE.Users.IsValid(authenticationMode) == false) { cbAuthenticationMode.Focus(); return; }

            // Set Detail - > into Data
            GetDetailControls();
            
            // Dialog Result
            DialogResult = DialogResult.OK;

            // Close
            Close();
        }

        #endregion

        #region CONTROLS

            #region STATUS

            /// <summary>
            /// Data sources are cleared first so rebinding starts from empty lists; with exactly
            /// one user (the guest) the user mode is not offered.
            /// </summary>
            private void InitializeControls() {

                // Disable Raise
                cbAuthenticationMode.DataSource = null;
                cbTimeZones.DataSource = null;

                // Cycle
                if (m_projectUIE.Users.Count == 1) {

                    // Set - Exclude user
                    cbAuthenticationMode.DataSource = Tables.AuthenticationModeDefine.ItemsExclude(eAuthenticationMode.user);
                }
                else {

                    // Set
                    cbAuthenticationMode.DataSource = Tables.AuthenticationModeDefine;
                }
                
                // Time Zone
                cbTimeZones.DataSource = Tables.TimeZones;
                
            }

            /// <summary>
            /// The authentication mode is stored as an enum value and mapped to its list item with
            /// GetItem. The time zone is assigned exactly as stored, so it is selected only when
            /// Tables.TimeZones holds an equal item.
            /// </summary>
            private void SetDetailControls() {

                // Properties
                cbAuthenticationMode.SelectedItem = Tables.AuthenticationModeDefine.GetItem(m_projectUIE.GetExtra(UserInterfaceManager.eExtraInfo.AuthenticationMode));
                cbTimeZones.SelectedItem          = m_projectUIE.GetExtra(UserInterfaceManager.eExtraInfo.TimeZone);
                // Unboxing needs the stored object to be exactly a Decimal, which holds after
                // GetDetailControls saves nbVoltage.Value; the two Boolean casts below rely on the
                // checkbox values saved there in the same way.
                nbVoltage.Value                   = (Decimal) m_projectUIE.GetExtra(UserInterfaceManager.eExtraInfo.Voltage);
                ckResetTimeProg.Checked           = (Boolean) m_projectUIE.GetExtra(UserInterfaceManager.eExtraInfo.ResetTimeProgramming);
                ckHasNTP.Checked                  = (Boolean) m_projectUIE.GetExtra(UserInterfaceManager.eExtraInfo.NTP);
            }

            private void GetDetailControls() {

                // Properties
                m_projectUIE.Users.Mode = (eAuthenticationMode) Tables.AuthenticationModeDefine.GetValue(cbAuthenticationMode.SelectedItem);
                // The mode is applied to Users first, and the same value is then saved as an extra
                // so that SetDetailControls can read it back next time.
                m_projectUIE.SetExtra(UserInterfaceManager.eExtraInfo.AuthenticationMode, m_projectUIE.Users.Mode);
                // Saved as a string through ToString; SetDetailControls restores it by assigning
                // that string to SelectedItem.
                m_projectUIE.SetExtra(UserInterfaceManager.eExtraInfo.TimeZone, cbTimeZones.SelectedItem.ToString());
                m_projectUIE.SetExtra(UserInterfaceManager.eExtraInfo.Voltage, nbVoltage.Value);
                m_projectUIE.SetExtra(UserInterfaceManager.eExtraInfo.ResetTimeProgramming, ckResetTimeProg.Checked);
                m_projectUIE.SetExtra(UserInterfaceManager.eExtraInfo.NTP, ckHasNTP.Checked);
            }

            #endregion

        #endregion

        #region DESIGNER

        /// <summary>
        /// Stays null unless assigned elsewhere, and Dispose checks for that before disposing it.
        /// </summary>
        private IContainer components = null;

        private MetroFramework.Controls.MetroLabel lbAuthenticationMode;
        private MetroFramework.Controls.MetroCheckBox ckResetTimeProg;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBoxBase cbAuthenticationMode;
        private MetroFramework.Controls.MetroLabel lbResetTimeProg;
        private MetroFramework.Controls.MetroButton btOK;
        private ComboBoxBase cbTimeZones;
        private MetroFramework.Controls.MetroLabel lbTimeZone;
        private MetroFramework.Controls.MetroLabel lbVoltage;
        /// <summary>
        /// Accepts values from 1 to 330 and starts at 220 until SetDetailControls loads the stored
        /// voltage. The decimal constructor given { 330, 0, 0, 0 } builds the plain value 330.
        /// </summary>
        private NumericBoxValue nbVoltage;
        private MetroFramework.Controls.MetroLabel lbHasNTP;
        private MetroFramework.Controls.MetroCheckBox ckHasNTP;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the settings out in a two-column table of five 35-pixel rows, with labels on the
        /// left and editors on the right, and places OK below the table. AcceptButton makes the
        /// Enter key run btOK_Click.
        /// </summary>
        private void InitializeComponent() {
            this.lbAuthenticationMode = new MetroFramework.Controls.MetroLabel();
            this.ckResetTimeProg = new MetroFramework.Controls.MetroCheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbTimeZones = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbAuthenticationMode = new EvvaRio.CustomControls.ComboBoxBase();
            this.lbTimeZone = new MetroFramework.Controls.MetroLabel();
            this.nbVoltage = new EvvaRio.CustomControls.NumericBoxValue();
            this.lbResetTimeProg = new MetroFramework.Controls.MetroLabel();
            this.lbVoltage = new MetroFramework.Controls.MetroLabel();
            this.btOK = new MetroFramework.Controls.MetroButton();
            this.lbHasNTP = new MetroFramework.Controls.MetroLabel();
            this.ckHasNTP = new MetroFramework.Controls.MetroCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // lbAuthenticationMode
            // 
            this.lbAuthenticationMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAuthenticationMode.AutoSize = true;
            this.lbAuthenticationMode.FontSizeCustom = 0F;
            this.lbAuthenticationMode.Location = new System.Drawing.Point(4, 9);
            this.lbAuthenticationMode.Name = "lbAuthenticationMode";
            this.lbAuthenticationMode.Size = new System.Drawing.Size(131, 19);
            this.lbAuthenticationMode.TabIndex = 0;
            this.lbAuthenticationMode.Text = "Authentication Mode";
            this.lbAuthenticationMode.WrapToLine = true;
            // 
            // ckResetTimeProg
            // 
            this.ckResetTimeProg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckResetTimeProg.AutoSize = true;
            this.ckResetTimeProg.Location = new System.Drawing.Point(168, 155);
            this.ckResetTimeProg.Name = "ckResetTimeProg";
            this.ckResetTimeProg.Size = new System.Drawing.Size(26, 15);
            this.ckResetTimeProg.TabIndex = 1;
            this.ckResetTimeProg.Text = " ";
            this.ckResetTimeProg.UseSelectable = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbTimeZones, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbAuthenticationMode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbAuthenticationMode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbTimeZone, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ckResetTimeProg, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.nbVoltage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbResetTimeProg, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbVoltage, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbHasNTP, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ckHasNTP, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 35);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(371, 181);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cbTimeZones
            // 
            this.cbTimeZones.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTimeZones.FormattingEnabled = true;
            this.cbTimeZones.ImageItem = false;
            this.cbTimeZones.ImageList = null;
            this.cbTimeZones.ItemHeight = 23;
            this.cbTimeZones.Location = new System.Drawing.Point(168, 40);
            this.cbTimeZones.Name = "cbTimeZones";
            this.cbTimeZones.Nullable = false;
            this.cbTimeZones.Size = new System.Drawing.Size(199, 29);
            this.cbTimeZones.TabIndex = 2;
            this.cbTimeZones.UseSelectable = true;
            // 
            // cbAuthenticationMode
            // 
            this.cbAuthenticationMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbAuthenticationMode.FormattingEnabled = true;
            this.cbAuthenticationMode.ImageItem = false;
            this.cbAuthenticationMode.ImageList = null;
            this.cbAuthenticationMode.ItemHeight = 23;
            this.cbAuthenticationMode.Location = new System.Drawing.Point(168, 4);
            this.cbAuthenticationMode.Name = "cbAuthenticationMode";
            this.cbAuthenticationMode.Nullable = false;
            this.cbAuthenticationMode.Size = new System.Drawing.Size(199, 29);
            this.cbAuthenticationMode.TabIndex = 0;
            this.cbAuthenticationMode.UseSelectable = true;
            // 
            // lbTimeZone
            // 
            this.lbTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTimeZone.AutoSize = true;
            this.lbTimeZone.FontSizeCustom = 0F;
            this.lbTimeZone.Location = new System.Drawing.Point(4, 45);
            this.lbTimeZone.Name = "lbTimeZone";
            this.lbTimeZone.Size = new System.Drawing.Size(72, 19);
            this.lbTimeZone.TabIndex = 0;
            this.lbTimeZone.Text = "Time Zone";
            this.lbTimeZone.WrapToLine = true;
            // 
            // nbVoltage
            // 
            this.nbVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nbVoltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nbVoltage.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbVoltage.ForceRange = false;
            this.nbVoltage.Location = new System.Drawing.Point(165, 79);
            this.nbVoltage.Margin = new System.Windows.Forms.Padding(0);
            this.nbVoltage.Maximum = new decimal(new int[] { 330, 0, 0, 0 });
            this.nbVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nbVoltage.Name = "nbVoltage";
            this.nbVoltage.Size = new System.Drawing.Size(48, 23);
            this.nbVoltage.TabIndex = 15;
            this.nbVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nbVoltage.Value = new decimal(new int[] { 220, 0, 0, 0 });
            this.nbVoltage.ValueMaxRif = null;
            this.nbVoltage.ValueMinRif = null;
            this.nbVoltage.ValueObject = new decimal(new int[] { 220, 0, 0, 0 });
            // 
            // lbResetTimeProg
            // 
            this.lbResetTimeProg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbResetTimeProg.AutoSize = true;
            this.lbResetTimeProg.FontSizeCustom = 0F;
            this.lbResetTimeProg.Location = new System.Drawing.Point(4, 153);
            this.lbResetTimeProg.Name = "lbResetTimeProg";
            this.lbResetTimeProg.Size = new System.Drawing.Size(157, 19);
            this.lbResetTimeProg.TabIndex = 0;
            this.lbResetTimeProg.Text = "Reset time programming";
            this.lbResetTimeProg.WrapToLine = true;
            // 
            // lbVoltage
            // 
            this.lbVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbVoltage.AutoSize = true;
            this.lbVoltage.FontSizeCustom = 0F;
            this.lbVoltage.Location = new System.Drawing.Point(4, 81);
            this.lbVoltage.Name = "lbVoltage";
            this.lbVoltage.Size = new System.Drawing.Size(89, 19);
            this.lbVoltage.TabIndex = 0;
            this.lbVoltage.Text = "Voltage (Volt)";
            this.lbVoltage.WrapToLine = true;
            // 
            // btOK
            // 
            this.btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btOK.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btOK.BackgroundImageInverted = false;
            this.btOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btOK.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btOK.BackgroundImageZoom = 60;
            this.btOK.Location = new System.Drawing.Point(148, 223);
            this.btOK.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(84, 32);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseSelectable = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbHasNTP
            // 
            this.lbHasNTP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbHasNTP.AutoSize = true;
            this.lbHasNTP.FontSizeCustom = 0F;
            this.lbHasNTP.Location = new System.Drawing.Point(4, 117);
            this.lbHasNTP.Name = "lbHasNTP";
            this.lbHasNTP.Size = new System.Drawing.Size(59, 19);
            this.lbHasNTP.TabIndex = 0;
            this.lbHasNTP.Text = "Has NTP";
            this.lbHasNTP.WrapToLine = true;
            // 
            // ckHasNTP
            // 
            this.ckHasNTP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckHasNTP.AutoSize = true;
            this.ckHasNTP.Location = new System.Drawing.Point(168, 119);
            this.ckHasNTP.Name = "ckHasNTP";
            this.ckHasNTP.Size = new System.Drawing.Size(26, 15);
            this.ckHasNTP.TabIndex = 1;
            this.ckHasNTP.Text = " ";
            this.ckHasNTP.UseSelectable = true;
            // 
            // FormGatewaySettings
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackImage = Properties.Resources.Parameter;
            this.BackImagePadding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.BackMaxSize = 30;
            this.ClientSize = new System.Drawing.Size(381, 263);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FontSize = MetroFramework.MetroFormSize.Medium;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGatewaySettings";
            this.Padding = new System.Windows.Forms.Padding(5, 35, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gateway Settings";
            this.TextShitfRight = 24;
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.btOK, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbVoltage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
