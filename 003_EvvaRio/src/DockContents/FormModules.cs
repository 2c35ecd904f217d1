/*
 * A dockable panel, allowed only in the left or right dock areas, that is filled by a
 * TreeViewModules control; the tree gets its data only when the form loads at run time.
 */
using EvvaRio.CustomControls;
using System;

namespace EvvaRio.DockContents
{
    public class FormModules : FormBaseDockContent
    {
        private System.ComponentModel.IContainer components = null;
        private CustomControls.TreeViewModules tvModules;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.tvModules = new CustomControls.TreeViewModules();
            this.SuspendLayout();
            // 
            // tvModules
            // 
            this.tvModules.CommandInContextMenu = true;
            this.tvModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvModules.Location = new System.Drawing.Point(0, 6);
            this.tvModules.Name = "tvModules";
            this.tvModules.Size = new System.Drawing.Size(226, 523);
            this.tvModules.TabIndex = 2;
            this.tvModules.UseSelectable = true;
            // 
            // FormModules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 532);
            this.Controls.Add(this.tvModules);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.Name = "FormModules";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.TabText = "Modules";
            this.Text = "Modules";
            this.Controls.SetChildIndex(this.tvModules, 0);
            this.ResumeLayout(false);

        }
        public FormModules() {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // Both checks are made because DesignMode alone can report false for nested controls;
            // returning here keeps Initialize from running inside the forms designer.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode)
                return;

            tvModules.CommandInContextMenu = true;
            tvModules.Initialize();
        }

    }
}
