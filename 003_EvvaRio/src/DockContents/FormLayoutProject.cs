/*
 * Docks the project tree on the left or right of the main window and, on load, binds it to the
 * global project and starts filling it asynchronously. The tree allows label editing and dragging
 * modules, with its filter set to domotica nodes plus module menu, info, inputs and outputs.
 */
using System;
using EvvaRio.CustomControls;

namespace EvvaRio.DockContents
{
    /// <summary>
    /// Dock window with the project tree (places, plans, rooms and their modules) of the current
    /// project.
    /// </summary>
    public class FormLayoutProject : FormBaseDockContent
    {
        private System.ComponentModel.IContainer components = null;
        private TreeViewProject tvProject;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.tvProject = new TreeViewProject();
            this.SuspendLayout();
            // 
            // tvProject
            // 
            this.tvProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvProject.EnableDragModule = true;
            this.tvProject.Filter = TreeViewProject.eFilterNode.Domotica | TreeViewProject.eFilterNode.Menu_Module | TreeViewProject.eFilterNode.Module_Info
                | TreeViewProject.eFilterNode.Module_Inputs | TreeViewProject.eFilterNode.Module_Outputs;
            this.tvProject.LabelEdit = true;
            this.tvProject.Name = "tvProject";
            this.tvProject.TabIndex = 1;
            this.tvProject.UseSelectable = true;
            // 
            // FormLayoutProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 532);
            this.Controls.Add(this.tvProject);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.Name = "FormLayoutProject";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.TabText = "Project";
            this.Text = "Project";
            this.ResumeLayout(false);
        }
        public FormLayoutProject() {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode)
                return;

            // The project is assigned before Initialize_Async so the fill reads it; both are
            // skipped in the designer.
            tvProject.Project = Global.Instance.Project;
            tvProject.Initialize_Async();
        }
    }
}
