/*
 * A settings panel that edits a user name and password stored in Global.Instance.AppConfiguration
 * as UserFTP and PassFTP. Load_UI copies the stored values into the two text boxes, and Save_UI
 * trims the box contents and writes them back, so edits reach the configuration only when Save_UI
 * is called. Pressing and holding the eye picture shows the password in plain text until the mouse
 * button is released.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priletix.Controls;
using ZenbeVel.Base;
using Language;
using Language.Data;
using MetroFramework;
using MetroFramework.Controls;

namespace EvvaRio.Controls
{
    public class GatewayCredentialControl : UserControlRefreshable, IControl
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private MetroTextBox txtPassword;
        private MetroTextBox txtUser;
        private MetroLabel lbUser;
        private MetroLabel lbPassword;
        private PictureBox pbPassword;

        /// <summary>
        /// This is a virtual language element, not a control, so the title is translated along with
        /// the two labels and read back through GetTitle.
        /// </summary>
        private ElementVirtual Title = ElementVirtual.Create("Title", "Credential");
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                Title,
                lbUser,
                lbPassword,
            };
        }

        public GatewayCredentialControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// USER and PASSWORD keep no value of their own; every read and write goes straight to the
        /// shared configuration object.
        /// </summary>
        public string USER
        {
            get { return Global.Instance.AppConfiguration.UserFTP; }
            set { Global.Instance.AppConfiguration.UserFTP = value; }
        }
        public string PASSWORD
        {
            get { return Global.Instance.AppConfiguration.PassFTP; }
            set { Global.Instance.AppConfiguration.PassFTP = value; }
        }

        public string GetTitle()
        {
            return Title.Text;
        }

        public void Load_UI()
        {
            txtUser.Text = USER;
            txtPassword.Text = PASSWORD;
        }

        /// <summary>
        /// Leading and trailing spaces are dropped before storing, nothing is checked, and the
        /// result is always true.
        /// </summary>
        public bool Save_UI()
        {
            USER = txtUser.Text.Trim();
            PASSWORD = txtPassword.Text.Trim();
            return true;
        }

        private void pbPassword_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The '\0' character turns masking off while the button is held; Invalidate makes the
            // box redraw with the new character.
            txtPassword.PasswordChar = '\0';
            txtPassword.Invalidate();
        }

        private void pbPassword_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse-up puts back the same mask character that InitializeComponent sets.
            txtPassword.PasswordChar = '●';
            txtPassword.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.txtPassword = new MetroTextBox();
            this.txtUser = new MetroTextBox();
            this.lbPassword = new MetroLabel();
            this.lbUser = new MetroLabel();
            this.pbPassword = new PictureBox();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = Color.Transparent;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.txtPassword, 0, 3);
            this.tlpMain.Controls.Add(this.txtUser, 0, 1);
            this.tlpMain.Controls.Add(this.lbPassword, 0, 2);
            this.tlpMain.Controls.Add(this.lbUser, 0, 0);
            this.tlpMain.Controls.Add(this.pbPassword, 1, 2);
            this.tlpMain.Dock = DockStyle.Top;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpMain.Size = new Size(179, 102);
            this.tlpMain.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.tlpMain.SetColumnSpan(this.txtPassword, 2);
            this.txtPassword.Dock = DockStyle.Top;
            this.txtPassword.FontSize = MetroTextBoxSize.Medium;
            this.txtPassword.Lines = new string[0];
            this.txtPassword.Location = new Point(0, 73);
            this.txtPassword.Margin = new Padding(0, 3, 0, 3);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.ScrollBars = ScrollBars.None;
            this.txtPassword.SelectedText = "";
            this.txtPassword.Size = new Size(179, 26);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextAlign = HorizontalAlignment.Center;
            this.txtPassword.UseSelectable = true;
            // 
            // txtUser
            // 
            this.tlpMain.SetColumnSpan(this.txtUser, 2);
            this.txtUser.Dock = DockStyle.Top;
            this.txtUser.FontSize = MetroTextBoxSize.Medium;
            this.txtUser.Lines = new string[0];
            this.txtUser.Location = new Point(0, 22);
            this.txtUser.Margin = new Padding(0, 3, 0, 3);
            this.txtUser.MaxLength = 32767;
            this.txtUser.Name = "txtUser";
            this.txtUser.PasswordChar = '\0';
            this.txtUser.ScrollBars = ScrollBars.None;
            this.txtUser.SelectedText = "";
            this.txtUser.Size = new Size(179, 26);
            this.txtUser.TabIndex = 0;
            this.txtUser.TextAlign = HorizontalAlignment.Center;
            this.txtUser.UseSelectable = true;
            // 
            // lbPassword
            // 
            this.lbPassword.Anchor = AnchorStyles.Left;
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new Point(0, 51);
            this.lbPassword.Margin = new Padding(0);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new Size(63, 19);
            this.lbPassword.TabIndex = 0;
            this.lbPassword.Text = "Password";
            this.lbPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbUser
            // 
            this.lbUser.Anchor = AnchorStyles.Left;
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new Point(0, 0);
            this.lbUser.Margin = new Padding(0);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new Size(35, 19);
            this.lbUser.TabIndex = 0;
            this.lbUser.Text = "User";
            this.lbUser.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pbPassword
            // 
            this.pbPassword.Anchor = AnchorStyles.Right;
            this.pbPassword.Cursor = Cursors.Hand;
            this.pbPassword.Image = global::EvvaRio.Properties.Resources.Visible_50;
            this.pbPassword.Location = new Point(160, 51);
            this.pbPassword.Margin = new Padding(0);
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.Size = new Size(19, 19);
            this.pbPassword.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbPassword.TabIndex = 2;
            this.pbPassword.TabStop = false;
            this.pbPassword.MouseDown += new MouseEventHandler(this.pbPassword_MouseDown);
            this.pbPassword.MouseUp += new MouseEventHandler(this.pbPassword_MouseUp);
            // 
            // GatewayCredentialControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Margin = new Padding(0);
            this.Name = "GatewayCredentialControl";
            this.Size = new Size(179, 103);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
