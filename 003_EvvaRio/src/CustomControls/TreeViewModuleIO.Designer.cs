using Priletix.Controls;
using RendaLia;

namespace EvvaRio.CustomControls
{
    partial class TreeViewModuleIO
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewModuleIO));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Input");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Output");
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.imgNode = new System.Windows.Forms.ImageList(this.components);
            this.cmsNodes = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.createObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView = new TreeViewCustom();
            this.cmsNodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 1;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(252, 370);
            this.metroDBLayoutPanel1.TabIndex = 4;
            // 
            // imgNode
            // 
            for (int i = 0; i < 6; i++) this.imgNode.Images.Add((System.Drawing.Image)resources.GetObject("imgNode.Blank")); // Mono cannot read a serialised ImageListStreamer
            this.imgNode.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNode.Images.SetKeyName(0, "empty.png");
            this.imgNode.Images.SetKeyName(1, "input.png");
            this.imgNode.Images.SetKeyName(2, "output.png");
            this.imgNode.Images.SetKeyName(3, "node_orange.ico");
            this.imgNode.Images.SetKeyName(4, "node_light_blue.ico");
            this.imgNode.Images.SetKeyName(5, "command.png");
            // 
            // cmsNodes
            // 
            this.cmsNodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmsNodes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cmsNodes.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.cmsNodes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem5,
            this.createObjectToolStripMenuItem});
            this.cmsNodes.Name = "cmItems";
            this.cmsNodes.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsNodes.Size = new System.Drawing.Size(161, 82);
            this.cmsNodes.Opening += new System.ComponentModel.CancelEventHandler(this.cmRootNodes_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Broom_50;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(160, 36);
            this.deleteToolStripMenuItem.Text = "Clear";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(157, 6);
            // 
            // createObjectToolStripMenuItem
            // 
            this.createObjectToolStripMenuItem.Image = global::EvvaRio.Properties.Resources.Brick_50;
            this.createObjectToolStripMenuItem.Name = "createObjectToolStripMenuItem";
            this.createObjectToolStripMenuItem.Size = new System.Drawing.Size(160, 36);
            this.createObjectToolStripMenuItem.Text = "Create Object";
            this.createObjectToolStripMenuItem.Click += new System.EventHandler(this.createObjectToolStripMenuItem_Click);
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imgNode;
            this.treeView.Indent = 24;
            this.treeView.ItemHeight = 24;
            this.treeView.LabelEdit = true;
            this.treeView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "nodeInput";
            treeNode1.Text = "Input";
            treeNode2.ImageIndex = 2;
            treeNode2.Name = "nodeOutput";
            treeNode2.Text = "Output";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeView.ScrollBarOverride = false;
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(252, 370);
            this.treeView.TabIndex = 6;
            this.treeView.UseSelectable = true;
            this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
            this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
            this.treeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeView_DrawNode);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // TreeViewModuleIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "TreeViewModuleIO";
            this.Size = new System.Drawing.Size(252, 370);
            this.cmsNodes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private System.Windows.Forms.ImageList imgNode;
        private MetroFramework.Controls.MetroContextMenu cmsNodes;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem createObjectToolStripMenuItem;
        private TreeViewCustom treeView;
    }
}
