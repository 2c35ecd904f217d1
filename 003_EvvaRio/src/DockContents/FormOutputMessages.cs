/*
 * Registers at construction for InsertMessage notifications and appends each message's text to a
 * borderless list that fills the window, which docks at the bottom or floats.
 */
using System;
using System.Windows.Forms;
using DataSourceChange.Data;
using RendaLia.Data;
using EvvaRio.CustomControls;

namespace EvvaRio.DockContents
{
    /// <summary>
    /// Dock window listing the status messages raised with eContext.InsertMessage (the first
    /// argument is the text), newest last.
    /// </summary>
    public class FormOutputMessages : FormBaseDockContent
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox lbMessages;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.lbMessages = new ListBox();
            this.SuspendLayout();
            // 
            // lbMessages
            // 
            this.lbMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbMessages.Dock = DockStyle.Fill;
            this.lbMessages.IntegralHeight = false;
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.TabIndex = 1;
            // 
            // FormOutputMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 150);
            this.Controls.Add(this.lbMessages);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom | WeifenLuo.WinFormsUI.Docking.DockAreas.Float)));
            this.Name = "FormOutputMessages";
            this.TabText = "Output";
            this.Text = "Output";
            this.ResumeLayout(false);
        }
        public FormOutputMessages() {
            InitializeComponent();

            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode)
                return;

            // Registration is skipped in the designer, so only running windows receive messages.
            RaiseEventAdd(eContext.InsertMessage);
        }
        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);

            // A notification without arguments is ignored instead of adding an empty line.
            if (context == eContext.InsertMessage && arg.Length > 0)
            {
                // Convert.ToString gives an empty string for null and the text of any other value,
                // so a non-string argument still shows.
                lbMessages.Items.Add(Convert.ToString(arg[0]));
                // Scrolling to the last index keeps the newest message in view; the list only
                // grows.
                lbMessages.TopIndex = lbMessages.Items.Count - 1;
            }
        }
    }
}
