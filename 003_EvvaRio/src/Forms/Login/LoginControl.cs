/*
 * Fills a role list from LoginManger with the stored users plus the administrator, and selects the
 * role now logged in. Save_UI hands the chosen user and the typed PIN to Login. A false result
 * from Save_UI means the PIN was refused; the PIN box is then reselected for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priletix.Controls;
using ZenbeVel.Base;
using Language.Data;
using MetroFramework;
using MetroFramework.Controls;
using RendaLia.Data;
using EvvaRio.Tools;

namespace EvvaRio.Forms.Login
{
    /// <summary>
    /// Login dialog body: pick a role and type its PIN. OK logs in through the LoginManger; a
    /// wrong PIN is refused with a message and the role stays as it was.
    /// </summary>
    public class LoginControl : UserControlRefreshable, IControl
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private MetroLabel lbUser;
        private MetroComboBox cbUser;
        private MetroLabel lbPin;
        private MetroTextBox txtPin;
        private MetroCheckBox chkRememberPin;

        /// <summary>
        /// A translatable text with no control of its own; GetTitle returns it, and Save_UI uses it
        /// as the message box caption.
        /// </summary>
        private ElementVirtual Title = ElementVirtual.Create("Title", "Login");
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { Title, lbUser, lbPin, chkRememberPin };
        }

        public LoginControl()
        {
            InitializeComponent();
        }

        RendaLia.LoginManger Manager { get { return Global.Instance.LoginManger; } }

        public string GetTitle()
        {
            return Title.Text;
        }

        /// <summary>
        /// Lists the stored users and the administrator, with the logged-in role selected.
        /// </summary>
        public void Load_UI()
        {
            cbUser.Items.Clear();
            foreach (User user in Manager.Users)
                cbUser.Items.Add(user);
            cbUser.Items.Add(Manager.UserAdministrator);

            // The loop has no break. If several entries share the logged-in type, the last one
            // stays selected; if none does, nothing is selected.
            foreach (User user in cbUser.Items)
                if (user.Type == Manager.UserType)
                    cbUser.SelectedItem = user;

            txtPin.Text = string.Empty;
            chkRememberPin.Checked = Manager.RememberPin;
            txtPin.Focus();
        }

        public bool Save_UI()
        {
            // SelectedItem is cast with as, so an empty selection reaches Login as null.
            if (!Manager.Login(cbUser.SelectedItem as User, txtPin.Text))
            {
                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_WRONG_PIN), GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPin.SelectAll();
                txtPin.Focus();
                return false;
            }
            // The remember choice is stored only after a successful login.
            Manager.RememberPin = chkRememberPin.Checked;
            return true;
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
            this.lbUser = new MetroLabel();
            this.cbUser = new MetroComboBox();
            this.lbPin = new MetroLabel();
            this.txtPin = new MetroTextBox();
            this.chkRememberPin = new MetroCheckBox();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = Color.Transparent;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lbUser, 0, 0);
            this.tlpMain.Controls.Add(this.cbUser, 0, 1);
            this.tlpMain.Controls.Add(this.lbPin, 0, 2);
            this.tlpMain.Controls.Add(this.txtPin, 0, 3);
            this.tlpMain.Controls.Add(this.chkRememberPin, 0, 4);
            this.tlpMain.Dock = DockStyle.Top;
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.Size = new Size(200, 140);
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Name = "lbUser";
            this.lbUser.Text = "User";
            // 
            // cbUser
            // 
            this.cbUser.Dock = DockStyle.Top;
            this.cbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUser.Name = "cbUser";
            this.cbUser.TabIndex = 0;
            this.cbUser.UseSelectable = true;
            // 
            // lbPin
            // 
            this.lbPin.AutoSize = true;
            this.lbPin.Name = "lbPin";
            this.lbPin.Text = "PIN";
            // 
            // txtPin
            // 
            this.txtPin.Dock = DockStyle.Top;
            this.txtPin.FontSize = MetroTextBoxSize.Medium;
            this.txtPin.MaxLength = RendaLia.LoginManger.PIN_LEN;
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '●';
            this.txtPin.TabIndex = 1;
            this.txtPin.TextAlign = HorizontalAlignment.Center;
            this.txtPin.UseSelectable = true;
            // 
            // chkRememberPin
            // 
            this.chkRememberPin.AutoSize = true;
            this.chkRememberPin.Name = "chkRememberPin";
            this.chkRememberPin.TabIndex = 2;
            this.chkRememberPin.Text = "Remember PIN";
            this.chkRememberPin.UseSelectable = true;
            // 
            // LoginControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(200, 0);
            this.Name = "LoginControl";
            this.Size = new Size(200, 140);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
