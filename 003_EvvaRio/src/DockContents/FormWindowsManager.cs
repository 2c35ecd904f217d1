/*
 * Keeps a list of the forms passed to Add, shows each by its Text and brings one to the front on
 * double click; each added form removes itself from the list through its FormClosed handler.
 */
using System;
using System.Windows.Forms;
using EvvaRio.CustomControls;

namespace EvvaRio.DockContents
{
    /// <summary>
    /// Dock window listing the editor windows that are open; a double click brings one to the
    /// front. A window leaves the list when it closes.
    /// </summary>
    public class FormWindowsManager : FormBaseDockContent
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox lbWindows;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.lbWindows = new ListBox();
            this.SuspendLayout();
            // 
            // lbWindows
            // 
            this.lbWindows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbWindows.DisplayMember = "Text";
            this.lbWindows.Dock = DockStyle.Fill;
            this.lbWindows.IntegralHeight = false;
            this.lbWindows.Name = "lbWindows";
            this.lbWindows.TabIndex = 1;
            this.lbWindows.DoubleClick += new EventHandler(this.lbWindows_DoubleClick);
            // 
            // FormWindowsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 200);
            this.Controls.Add(this.lbWindows);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight | WeifenLuo.WinFormsUI.Docking.DockAreas.Float)));
            this.Name = "FormWindowsManager";
            this.TabText = "Windows";
            this.Text = "Windows";
            this.ResumeLayout(false);
        }
        public FormWindowsManager() {
            InitializeComponent();
        }

        public void Add(Form form)
        {
            // A form already listed is skipped, so adding it twice leaves one entry and one
            // FormClosed handler.
            if (lbWindows.Items.Contains(form))
                return;
            lbWindows.Items.Add(form);
            form.FormClosed += Form_FormClosed;
        }

        void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The sender is the form that closed.
            lbWindows.Items.Remove(sender);
        }

        void lbWindows_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is selected when the double click falls on empty space, so the cast gives
            // null.
            Form form = lbWindows.SelectedItem as Form;
            if (form == null)
                return;
            // A minimized form is restored first so it appears at normal size when activated.
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Activate();
        }
    }
}
