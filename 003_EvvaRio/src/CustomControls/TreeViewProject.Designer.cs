namespace EvvaRio.CustomControls
{
    public partial class TreeViewProject
    {
        #region Member Data
        private System.ComponentModel.IContainer components = null;

        private MetroFramework.Controls.MetroContextMenu cmRoot;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

        private System.Windows.Forms.Ex.TreeViewEx treeView;
        private MetroFramework.Controls.MetroContextMenu cmsPhysical;

        private System.Windows.Forms.DBLayoutPanel tlpMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroButton btCollapse;
        private MetroFramework.Controls.MetroButton btExpand;
        private MetroFramework.Controls.MetroButton btCollapseAll;
        private MetroFramework.Controls.MetroButton btExpandAll;
        private System.Windows.Forms.ToolStripMenuItem linkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unlinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tsmiSeparatorProperty;
        private System.Windows.Forms.ToolStripMenuItem deleteTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renametoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showOneSelfToolStripMenuItem;

        private System.ComponentModel.BackgroundWorker bwPopulate;
        #endregion

        #region Member Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewProject));
            this.cmRoot = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeparatorProperty = new System.Windows.Forms.ToolStripSeparator();
            this.showOneSelfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPhysical = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.renametoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.treeView = new System.Windows.Forms.Ex.TreeViewEx();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.btCollapse = new MetroFramework.Controls.MetroButton();
            this.btExpand = new MetroFramework.Controls.MetroButton();
            this.btCollapseAll = new MetroFramework.Controls.MetroButton();
            this.btExpandAll = new MetroFramework.Controls.MetroButton();
            this.bwPopulate = new System.ComponentModel.BackgroundWorker();
            this.cmRoot.SuspendLayout();
            this.cmsPhysical.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmRoot
            // 
            this.cmRoot.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.cmRoot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.imageToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.moveToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.linkToolStripMenuItem,
            this.unlinkToolStripMenuItem,
            this.tsmiSeparatorProperty,
            this.showOneSelfToolStripMenuItem,
            this.propertyToolStripMenuItem});
            this.cmRoot.Name = "cmRoot";
            this.cmRoot.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmRoot.Size = new System.Drawing.Size(159, 334);
            this.cmRoot.Opening += new System.ComponentModel.CancelEventHandler(this.cmRoot_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Plus_50;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Images_48;
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.imageToolStripMenuItem.Text = "Image";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Delete_Sign_50;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // moveToolStripMenuItem
            // 
            this.moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            this.moveToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.moveToolStripMenuItem.Text = "Move";
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Rename_50;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // linkToolStripMenuItem
            // 
            this.linkToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Link_50;
            this.linkToolStripMenuItem.Name = "linkToolStripMenuItem";
            this.linkToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.linkToolStripMenuItem.Text = "Link";
            // 
            // unlinkToolStripMenuItem
            // 
            this.unlinkToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.UnLink_50;
            this.unlinkToolStripMenuItem.Name = "unlinkToolStripMenuItem";
            this.unlinkToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.unlinkToolStripMenuItem.Text = "Unlink";
            this.unlinkToolStripMenuItem.Click += new System.EventHandler(this.Unlinked_Click);
            // 
            // tsmiSeparatorProperty
            // 
            this.tsmiSeparatorProperty.Name = "tsmiSeparatorProperty";
            this.tsmiSeparatorProperty.Size = new System.Drawing.Size(155, 6);
            // 
            // showOneSelfToolStripMenuItem
            // 
            this.showOneSelfToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.ShowOneself_48;
            this.showOneSelfToolStripMenuItem.Name = "showOneSelfToolStripMenuItem";
            this.showOneSelfToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.showOneSelfToolStripMenuItem.Text = "Show oneself";
            this.showOneSelfToolStripMenuItem.Click += new System.EventHandler(this.showOneSelfToolStripMenuItem_Click);
            // 
            // propertyToolStripMenuItem
            // 
            this.propertyToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Search_Property_50;
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            this.propertyToolStripMenuItem.Size = new System.Drawing.Size(158, 36);
            this.propertyToolStripMenuItem.Text = "Property";
            this.propertyToolStripMenuItem.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // cmsPhysical
            // 
            this.cmsPhysical.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.cmsPhysical.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renametoolStripMenuItem1,
            this.deleteTemplateToolStripMenuItem,
            this.toolStripMenuItem1,
            this.updateToolStripMenuItem});
            this.cmsPhysical.Name = "cmRoot";
            this.cmsPhysical.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsPhysical.Size = new System.Drawing.Size(132, 118);
            this.cmsPhysical.Opening += new System.ComponentModel.CancelEventHandler(this.cmsChannel_Opening);
            // 
            // renametoolStripMenuItem1
            // 
            this.renametoolStripMenuItem1.Image = global::EvvaRio.Properties.Resources.Rename_50;
            this.renametoolStripMenuItem1.Name = "renametoolStripMenuItem1";
            this.renametoolStripMenuItem1.Size = new System.Drawing.Size(131, 36);
            this.renametoolStripMenuItem1.Text = "Rename";
            this.renametoolStripMenuItem1.Click += new System.EventHandler(this.renametoolStripMenuItem1_Click);
            // 
            // deleteTemplateToolStripMenuItem
            // 
            this.deleteTemplateToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Delete_Sign_50;
            this.deleteTemplateToolStripMenuItem.Name = "deleteTemplateToolStripMenuItem";
            this.deleteTemplateToolStripMenuItem.Size = new System.Drawing.Size(131, 36);
            this.deleteTemplateToolStripMenuItem.Text = "Delete";
            this.deleteTemplateToolStripMenuItem.Click += new System.EventHandler(this.deleteTemplateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(128, 6);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Available_Updates_48;
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(131, 36);
            this.updateToolStripMenuItem.Text = "Update";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.treeView, 0, 0);
            this.tlpMain.Controls.Add(this.metroDBLayoutPanel2, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(252, 370);
            this.tlpMain.TabIndex = 3;
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.AutoScroll = true;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.ImageSize = new System.Drawing.Size(24, 24);
            this.treeView.Indent = 24;
            this.treeView.LabelEdit = true;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.LockExternalEvent = false;
            this.treeView.Margin = new System.Windows.Forms.Padding(0);
            this.treeView.Name = "treeView";
            this.treeView.SelectedNode = null;
            this.treeView.ShowLine = true;
            this.treeView.ShowPlus = true;
            this.treeView.Size = new System.Drawing.Size(252, 340);
            this.treeView.TabIndex = 2;
            this.treeView.StyleManager = this.StyleManager;
            this.treeView.UseSelectable = true;
            this.treeView.BeforeLabelEdit += new System.Windows.Forms.Ex.TreeViewEx.NodeLabelEditEventHandler(this.tvRoot_BeforeLabelEdit);
            this.treeView.AfterLabelEdit += new System.Windows.Forms.Ex.TreeViewEx.NodeLabelEditEventHandler(this.tvRoot_AfterLabelEdit);
            this.treeView.AfterCollapse += new System.Windows.Forms.Ex.TreeViewEx.TreeViewEventHandler(this.tvRoot_AfterCollapse);
            this.treeView.AfterExpand += new System.Windows.Forms.Ex.TreeViewEx.TreeViewEventHandler(this.tvRoot_AfterExpand);
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvRoot_ItemDrag);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvRoot_DragDrop);
            this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.tvRoot_DragOver);
            this.treeView.DragLeave += new System.EventHandler(this.tvRoot_DragLeave);
            this.treeView.MouseClick += new System.Windows.Forms.Ex.TreeViewEx.TreeNodeMouseClickEventHandler(this.tvRoot_MouseClick);
            this.treeView.MouseDoubleClick += new System.Windows.Forms.Ex.TreeViewEx.TreeNodeMouseClickEventHandler(this.tvRoot_MouseDoubleClick);
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 6;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.metroDBLayoutPanel2.Controls.Add(this.btCollapse, 3, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.btExpand, 2, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.btCollapseAll, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.btExpandAll, 0, 0);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 340);
            this.metroDBLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 1;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(252, 30);
            this.metroDBLayoutPanel2.TabIndex = 4;
            // 
            // btCollapse
            // 
            this.btCollapse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCollapse.BackgroundImage")));
            this.btCollapse.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btCollapse.BackgroundImageInverted = false;
            this.btCollapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCollapse.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCollapse.BackgroundImageZoom = 60;
            this.btCollapse.Location = new System.Drawing.Point(81, 3);
            this.btCollapse.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btCollapse.Name = "btCollapse";
            this.btCollapse.Size = new System.Drawing.Size(24, 24);
            this.btCollapse.TabIndex = 3;
            this.btCollapse.UseSelectable = true;
            this.btCollapse.Click += new System.EventHandler(this.btCollapse_Click);
            // 
            // btExpand
            // 
            this.btExpand.BackgroundImage = global::EvvaRio.Properties.Resources.Expand_50;
            this.btExpand.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btExpand.BackgroundImageInverted = false;
            this.btExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btExpand.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btExpand.BackgroundImageZoom = 60;
            this.btExpand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btExpand.Location = new System.Drawing.Point(54, 3);
            this.btExpand.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btExpand.Name = "btExpand";
            this.btExpand.Size = new System.Drawing.Size(24, 24);
            this.btExpand.TabIndex = 2;
            this.btExpand.UseSelectable = true;
            this.btExpand.Click += new System.EventHandler(this.btExpand_Click);
            // 
            // btCollapseAll
            // 
            this.btCollapseAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCollapseAll.BackgroundImage")));
            this.btCollapseAll.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btCollapseAll.BackgroundImageInverted = false;
            this.btCollapseAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCollapseAll.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btCollapseAll.BackgroundImageZoom = 100;
            this.btCollapseAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btCollapseAll.Location = new System.Drawing.Point(27, 3);
            this.btCollapseAll.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btCollapseAll.Name = "btCollapseAll";
            this.btCollapseAll.Size = new System.Drawing.Size(24, 24);
            this.btCollapseAll.TabIndex = 1;
            this.btCollapseAll.UseSelectable = true;
            this.btCollapseAll.Click += new System.EventHandler(this.btCollapseAll_Click);
            // 
            // btExpandAll
            // 
            this.btExpandAll.BackgroundImage = global::EvvaRio.Properties.Resources.Expand_50;
            this.btExpandAll.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btExpandAll.BackgroundImageInverted = false;
            this.btExpandAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btExpandAll.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btExpandAll.BackgroundImageZoom = 100;
            this.btExpandAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btExpandAll.Location = new System.Drawing.Point(0, 3);
            this.btExpandAll.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btExpandAll.Name = "btExpandAll";
            this.btExpandAll.Size = new System.Drawing.Size(24, 24);
            this.btExpandAll.TabIndex = 0;
            this.btExpandAll.UseSelectable = true;
            this.btExpandAll.Click += new System.EventHandler(this.btExpandAll_Click);
            // 
            // bwPopulate
            // 
            this.bwPopulate.WorkerSupportsCancellation = true;
            this.bwPopulate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPopulate_DoWork);
            this.bwPopulate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPopulate_RunWorkerCompleted);
            // 
            // TreeViewProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "TreeViewProject";
            this.Size = new System.Drawing.Size(252, 370);
            this.cmRoot.ResumeLayout(false);
            this.cmsPhysical.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
