/*
 * Binds one User to a label and a PIN box. Load_UI copies the user's text and password into the
 * row. Save_UI checks the typed PIN with LoginManger.CheckLenght before storing it, and on failure
 * shows a warning whose caption is the user's label.
 */
using System.Drawing;
using System.Windows.Forms;
using Priletix.Controls;
using MetroFramework;
using MetroFramework.Controls;
using RendaLia.Data;
using EvvaRio.Tools;

namespace EvvaRio.Controls.Panel
{
    /// <summary>
    /// One row of the credential editor: the role of User and its PIN. Save_UI writes the PIN back
    /// to the user only when it has the PIN length.
    /// </summary>
    public class LoginManagerItem : UserControlRefreshable
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private MetroLabel lbUser;
        private MetroTextBox txtPin;

        public LoginManagerItem()
        {
            InitializeComponent();
        }

        public User User { get; set; }

        public void Load_UI()
        {
            // With no User bound, the row is left as it is.
            if (User == null)
                return;
            lbUser.Text = User.ToString();
            txtPin.Text = User.Password;
        }

        public bool Save_UI()
        {
            // A row without a user has nothing to save, so it never blocks the caller's save.
            if (User == null)
                return true;
            if (!RendaLia.LoginManger.CheckLenght(txtPin.Text))
            {
                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_WRONG_PIN), lbUser.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // False tells the caller the PIN was refused and that User.Password was left
                // unchanged.
                return false;
            }
            User.Password = txtPin.Text;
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
            this.txtPin = new MetroTextBox();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.BackColor = Color.Transparent;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.lbUser, 0, 0);
            this.tlpMain.Controls.Add(this.txtPin, 1, 0);
            this.tlpMain.Dock = DockStyle.Top;
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.Size = new Size(250, 32);
            // 
            // lbUser
            // 
            this.lbUser.Anchor = AnchorStyles.Left;
            this.lbUser.AutoSize = true;
            this.lbUser.Name = "lbUser";
            // 
            // txtPin
            // 
            this.txtPin.Dock = DockStyle.Top;
            this.txtPin.FontSize = MetroTextBoxSize.Medium;
            this.txtPin.MaxLength = RendaLia.LoginManger.PIN_LEN;
            this.txtPin.Name = "txtPin";
            this.txtPin.TextAlign = HorizontalAlignment.Center;
            this.txtPin.UseSelectable = true;
            // 
            // LoginManagerItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Margin = new Padding(0);
            this.Name = "LoginManagerItem";
            this.Size = new Size(250, 32);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
