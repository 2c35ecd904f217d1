namespace EvvaRio.Forms.Wizard.Panel
{
    partial class PageTemplates
    {
        /// <summary> 
        /// Nécessaire pour la gestion d'événements du concepteur
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {

            this.tvTopology = new EvvaRio.CustomControls.TreeViewProject();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel();
            this.lbTopology = new MetroFramework.Controls.MetroLabel();
            this.lbDriving = new MetroFramework.Controls.MetroLabel();
            this.tvTemplates = new EvvaRio.CustomControls.TreeViewTemplates();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvTopology
            // 
            this.tvTopology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTopology.EnableDragModule = true;
            this.tvTopology.LabelEdit = false;
            this.tvTopology.Location = new System.Drawing.Point(3, 22);
            this.tvTopology.Name = "tvTopology";
            this.tvTopology.Size = new System.Drawing.Size(407, 578);
            this.tvTopology.TabIndex = 1;
            this.tvTopology.UseSelectable = true;
            this.tvTopology.NodeSelected += new System.EventHandler(this.tvTopology_NodeSelected);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.tvTopology, 0, 1);
            this.tlpMain.Controls.Add(this.lbTopology, 0, 0);
            this.tlpMain.Controls.Add(this.lbDriving, 1, 0);
            this.tlpMain.Controls.Add(this.tvTemplates, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(827, 603);
            this.tlpMain.TabIndex = 2;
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
            // lbDriving
            // 
            this.lbDriving.AutoSize = true;
            this.lbDriving.Location = new System.Drawing.Point(416, 0);
            this.lbDriving.Name = "lbDriving";
            this.lbDriving.Size = new System.Drawing.Size(0, 0);
            this.lbDriving.TabIndex = 2;
            // 
            // tvTemplates
            // 
            this.tvTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTemplates.Location = new System.Drawing.Point(416, 22);
            this.tvTemplates.Name = "tvTemplates";
            this.tvTemplates.Size = new System.Drawing.Size(408, 578);
            this.tvTemplates.TabIndex = 3;
            this.tvTemplates.UseSelectable = true;
            // 
            // PageTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpMain);
            this.Name = "PageTemplates";
            this.Size = new System.Drawing.Size(827, 603);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private EvvaRio.CustomControls.TreeViewProject tvTopology;
        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private MetroFramework.Controls.MetroLabel lbTopology;
        private MetroFramework.Controls.MetroLabel lbDriving;
        private EvvaRio.CustomControls.TreeViewTemplates tvTemplates;

    }
}
