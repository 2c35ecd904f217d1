namespace Priletix.Controls
{
    partial class TextBoxVersion
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp = new MetroFramework.Controls.MetroTableLayoutPanel();
            this.txt1 = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txt2 = new MetroFramework.Controls.MetroTextBox();
            this.txt3 = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 5;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.Controls.Add(this.txt1, 0, 0);
            this.tlp.Controls.Add(this.metroLabel1, 1, 0);
            this.tlp.Controls.Add(this.txt2, 2, 0);
            this.tlp.Controls.Add(this.txt3, 4, 0);
            this.tlp.Controls.Add(this.metroLabel2, 3, 0);
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Size = new System.Drawing.Size(96, 23);
            this.tlp.TabIndex = 0;
            // 
            // txt1
            // 
            this.txt1.Lines = new string[] {
        "00"};
            this.txt1.Location = new System.Drawing.Point(0, 0);
            this.txt1.Margin = new System.Windows.Forms.Padding(0);
            this.txt1.MaxLength = 2;
            this.txt1.Name = "txt1";
            this.txt1.PasswordChar = '\0';
            this.txt1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt1.SelectedText = "";
            this.txt1.Size = new System.Drawing.Size(20, 23);
            this.txt1.TabIndex = 0;
            this.txt1.Text = "00";
            this.txt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt1.UseSelectable = true;
            this.txt1.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(23, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(12, 23);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = ".";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt2
            // 
            this.txt2.Lines = new string[] {
        "00"};
            this.txt2.Location = new System.Drawing.Point(38, 0);
            this.txt2.Margin = new System.Windows.Forms.Padding(0);
            this.txt2.MaxLength = 2;
            this.txt2.Name = "txt2";
            this.txt2.PasswordChar = '\0';
            this.txt2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt2.SelectedText = "";
            this.txt2.Size = new System.Drawing.Size(20, 23);
            this.txt2.TabIndex = 0;
            this.txt2.Text = "00";
            this.txt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt2.UseSelectable = true;
            this.txt2.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txt3
            // 
            this.txt3.Lines = new string[] {
        "00"};
            this.txt3.Location = new System.Drawing.Point(76, 0);
            this.txt3.Margin = new System.Windows.Forms.Padding(0);
            this.txt3.MaxLength = 2;
            this.txt3.Name = "txt3";
            this.txt3.PasswordChar = '\0';
            this.txt3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt3.SelectedText = "";
            this.txt3.Size = new System.Drawing.Size(20, 23);
            this.txt3.TabIndex = 0;
            this.txt3.Text = "00";
            this.txt3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt3.UseSelectable = true;
            this.txt3.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(61, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(12, 23);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = ".";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBoxVersion
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlp);
            this.Name = "TextBoxVersion";
            this.Size = new System.Drawing.Size(96, 23);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroTableLayoutPanel tlp;
        private MetroFramework.Controls.MetroTextBox txt1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txt2;
        private MetroFramework.Controls.MetroTextBox txt3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
    }
}
