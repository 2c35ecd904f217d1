namespace EvvaRio.Forms.Wizard.Panel
{
    partial class PageLayoutProject
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvTopology = new EvvaRio.CustomControls.TreeViewProject();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.lbTopology = new MetroFramework.Controls.MetroLabel();
            this.lbModules = new MetroFramework.Controls.MetroLabel();
            this.tvModules = new EvvaRio.CustomControls.TreeViewModules();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvTopology
            // 
            this.tvTopology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTopology.EnableDragModule = true;
            this.tvTopology.Location = new System.Drawing.Point(3, 22);
            this.tvTopology.Name = "tvTopology";
            this.tvTopology.Size = new System.Drawing.Size(231, 376);
            this.tvTopology.TabIndex = 1;
            this.tvTopology.UseSelectable = true;
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel1.Controls.Add(this.tvTopology, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTopology, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbModules, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.tvModules, 1, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(475, 401);
            this.metroDBLayoutPanel1.TabIndex = 2;
            // 
            // lbTopology
            // 
            this.lbTopology.AutoSize = true;
            this.lbTopology.Location = new System.Drawing.Point(3, 0);
            this.lbTopology.Name = "lbTopology";
            this.lbTopology.Size = new System.Drawing.Size(65, 19);
            this.lbTopology.TabIndex = 2;
            this.lbTopology.Text = "Topology";
            // 
            // lbModules
            // 
            this.lbModules.AutoSize = true;
            this.lbModules.Location = new System.Drawing.Point(240, 0);
            this.lbModules.Name = "lbModules";
            this.lbModules.Size = new System.Drawing.Size(59, 19);
            this.lbModules.TabIndex = 2;
            this.lbModules.Text = "Modules";
            // 
            // tvModules
            // 
            this.tvModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvModules.Location = new System.Drawing.Point(240, 22);
            this.tvModules.Name = "tvModules";
            this.tvModules.Size = new System.Drawing.Size(232, 376);
            this.tvModules.TabIndex = 3;
            this.tvModules.UseSelectable = true;
            // 
            // PageLayoutProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "PageLayoutProject";
            this.Size = new System.Drawing.Size(475, 401);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EvvaRio.CustomControls.TreeViewProject tvTopology;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbTopology;
        private MetroFramework.Controls.MetroLabel lbModules;
        private EvvaRio.CustomControls.TreeViewModules tvModules;
    }
}
