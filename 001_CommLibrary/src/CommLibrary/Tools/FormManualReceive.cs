/*
 * Modal dialog that turns dash-separated hex text into bytes. On Set, "01-A2-FF" becomes {0x01,
 * 0xA2, 0xFF}, is stored in Array, and the dialog closes with OK. Any bad token keeps the dialog
 * open with the text selected.
 */
using System;
using System.Windows.Forms;
using Definition;

namespace CommLibrary.Tools
{
    public class FormManualReceive : Form
    {
        /// <summary>
        /// Static, so the last text entered is shared by all instances and prefilled each time the
        /// dialog opens.
        /// </summary>
        static string m_message = string.Empty;

        public FormManualReceive()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private byte[] m_array;
        public byte[] Array
        {
            get { return m_array; }
            set { m_array = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtMessage.Text = m_message; 
            txtMessage.SelectAll();
            txtMessage.Focus();
        }

        private void btSet_Click(object sender, EventArgs e)
        {
            
        }

        private void btSet_Click_1(object sender, EventArgs e)
        {
            // Saved before parsing, so even rejected text is offered again next time.
            m_message = txtMessage.Text.Trim();
            string[] splitStr = m_message.Split('-');
            byte[] array = new byte[splitStr.Length];
            try
            {
                for (int i = 0; i < splitStr.Length; i++)
                {
                    // Each token must parse as hex within a byte: "G1" throws FormatException and
                    // "100" throws OverflowException, and both are rejected.
                    array[i] = Convert.ToByte(splitStr[i], 16);
                }
            }
            catch (FormatException)
            {
                RejectInput();
                return;
            }
            catch (ArgumentException)
            {
                RejectInput();
                return;
            }
            catch (OverflowException)
            {
                RejectInput();
                return;
            }
            // Array changes only when every token parses; setting DialogResult closes the modal
            // dialog.
            m_array = array;
            this.DialogResult = DialogResult.OK;
        }

        private void RejectInput()
        {
            txtMessage.SelectAll();
            txtMessage.Focus();
        }

        private void InitializeComponent()
        {
            this.btSet = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btSet
            // 
            this.btSet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btSet.Location = new System.Drawing.Point(542, 0);
            this.btSet.Name = "btSet";
            this.btSet.Size = new System.Drawing.Size(75, 21);
            this.btSet.TabIndex = 1;
            this.btSet.Text = "Set";
            this.btSet.UseVisualStyleBackColor = true;
            this.btSet.Click += new System.EventHandler(this.btSet_Click_1);
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(542, 20);
            this.txtMessage.TabIndex = 2;
            // 
            // FormManualReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 21);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormManualReceive";
            this.Text = "Set Manual Receive";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Button btSet;
        private TextBox txtMessage;
    }
}
