namespace EvvaRio.Forms.UserInterfaceWeb
{
    partial class FormDashboard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MetroFramework.Controls.MetroScrollBar verticalScrollbar;

        private MetroFramework.Controls.MetroScrollBar horizontalScrollbar;

        private System.Windows.Forms.DBLayoutPanel tlpMain;

        private PanelMenu pnlMenu;

        private GooglePolymer.Controls.ContainerFlowPanel pnlCards;

        private MetroFramework.Controls.MetroPanel pnlLineV;

        private EvvaRio.CustomControls.Panel.CardContainerTab pnlTabPages;

        private GooglePolymer.Controls.Header pnlHeader;

        private MetroFramework.Controls.MetroContextMenu cmTabPage;

        private System.Windows.Forms.ToolStripMenuItem tsmiRename;

        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDashboard));
            this.verticalScrollbar = new MetroFramework.Controls.MetroScrollBar();
            this.horizontalScrollbar = new MetroFramework.Controls.MetroScrollBar();
            this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.pnlCards = new GooglePolymer.Controls.ContainerFlowPanel();
            this.pnlHeader = new GooglePolymer.Controls.Header();
            this.pnlMenu = new EvvaRio.Forms.UserInterfaceWeb.PanelMenu();
            this.pnlLineV = new MetroFramework.Controls.MetroPanel();
            this.pnlTabPages = new EvvaRio.CustomControls.Panel.CardContainerTab();
            this.cmTabPage = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.tsmiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain.SuspendLayout();
            this.cmTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // verticalScrollbar
            // 
            this.verticalScrollbar.LargeChange = 10;
            this.verticalScrollbar.Location = new System.Drawing.Point(0, 0);
            this.verticalScrollbar.Maximum = 100;
            this.verticalScrollbar.Minimum = 0;
            this.verticalScrollbar.MouseWheelBarPartitions = 10;
            this.verticalScrollbar.Name = "verticalScrollbar";
            this.verticalScrollbar.Orientation = MetroFramework.Controls.MetroScrollOrientation.Vertical;
            this.verticalScrollbar.ScrollbarSize = 10;
            this.verticalScrollbar.Size = new System.Drawing.Size(10, 200);
            this.verticalScrollbar.TabIndex = 0;
            this.verticalScrollbar.UseBarColor = true;
            this.verticalScrollbar.UseSelectable = true;
            this.verticalScrollbar.Visible = false;
            // 
            // horizontalScrollbar
            // 
            this.horizontalScrollbar.LargeChange = 10;
            this.horizontalScrollbar.Location = new System.Drawing.Point(0, 0);
            this.horizontalScrollbar.Maximum = 100;
            this.horizontalScrollbar.Minimum = 0;
            this.horizontalScrollbar.MouseWheelBarPartitions = 10;
            this.horizontalScrollbar.Name = "horizontalScrollbar";
            this.horizontalScrollbar.Orientation = MetroFramework.Controls.MetroScrollOrientation.Horizontal;
            this.horizontalScrollbar.ScrollbarSize = 10;
            this.horizontalScrollbar.Size = new System.Drawing.Size(200, 10);
            this.horizontalScrollbar.TabIndex = 1;
            this.horizontalScrollbar.UseBarColor = true;
            this.horizontalScrollbar.UseSelectable = true;
            this.horizontalScrollbar.Visible = false;
            // 
            // tlpMain
            // 
            this.tlpMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 273F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pnlCards, 2, 1);
            this.tlpMain.Controls.Add(this.pnlHeader, 0, 0);
            this.tlpMain.Controls.Add(this.pnlMenu, 0, 1);
            this.tlpMain.Controls.Add(this.pnlLineV, 1, 1);
            this.tlpMain.Controls.Add(this.pnlTabPages, 2, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 6);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(1064, 704);
            this.tlpMain.TabIndex = 12;
            // 
            // pnlCards
            // 
            this.pnlCards.AutoScroll = true;
            this.pnlCards.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlCards.DataSource = null;
            this.pnlCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCards.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnlCards.ItemDock = System.Windows.Forms.DockStyle.None;
            this.pnlCards.ItemMargin = new System.Windows.Forms.Padding(8, 8, 8, 16);
            this.pnlCards.ItemShowGrid = false;
            this.pnlCards.ItemShowShadow = true;
            this.pnlCards.Location = new System.Drawing.Point(276, 81);
            this.pnlCards.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCards.Name = "pnlCards";
            this.pnlCards.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCards.Size = new System.Drawing.Size(787, 622);
            this.pnlCards.TabIndex = 15;
            // 
            // pnlHeader
            // 
            this.pnlHeader.AutoDispose = true;
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(61)))), ((int)(((byte)(127)))));
            this.tlpMain.SetColumnSpan(this.pnlHeader, 2);
            this.pnlHeader.DataSource = null;
            this.pnlHeader.Description1 = "";
            this.pnlHeader.Description2 = "";
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHeader.ForeColor = System.Drawing.Color.White;
            this.pnlHeader.Icon = null;
            this.pnlHeader.IconBackEllipse = false;
            this.pnlHeader.IconReplaceColor = false;
            this.pnlHeader.Location = new System.Drawing.Point(1, 1);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.MinimumSize = new System.Drawing.Size(112, 65);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(274, 79);
            this.pnlHeader.TabIndex = 13;
            this.pnlHeader.ThemaLight = false;
            // 
            // pnlMenu
            // 
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMenu.Location = new System.Drawing.Point(1, 81);
            this.pnlMenu.LockExternalEvent = false;
            this.pnlMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(273, 622);
            this.pnlMenu.TabIndex = 0;
            this.pnlMenu.UseSelectable = true;
            this.pnlMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMenu_Paint);
            // 
            // pnlLineV
            // 
            this.pnlLineV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.pnlLineV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLineV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.pnlLineV.HideScrollBar = false;
            this.pnlLineV.Location = new System.Drawing.Point(275, 81);
            this.pnlLineV.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLineV.Name = "pnlLineV";
            this.pnlLineV.Size = new System.Drawing.Size(1, 622);
            this.pnlLineV.TabIndex = 16;
            this.pnlLineV.UseStyleColors = true;
            // 
            // pnlTabPages
            // 
            this.pnlTabPages.AutoScroll = true;
            this.pnlTabPages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlTabPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabPages.FillControl = false;
            this.pnlTabPages.FillControlSquare = false;
            this.pnlTabPages.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.pnlTabPages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnlTabPages.HideScrollBar = false;
            this.pnlTabPages.Location = new System.Drawing.Point(276, 1);
            this.pnlTabPages.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTabPages.Name = "pnlTabPages";
            this.pnlTabPages.ResizeControl = true;
            this.pnlTabPages.Size = new System.Drawing.Size(787, 79);
            this.pnlTabPages.TabIndex = 16;
            this.pnlTabPages.UseCustomBackColor = true;
            this.pnlTabPages.TabPageSelectChanged += new System.EventHandler(this.TabPageSelectChanged);
            // 
            // cmTabPage
            // 
            this.cmTabPage.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmTabPage.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmTabPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRename,
            this.tsmiDelete});
            this.cmTabPage.Name = "cmMain";
            this.cmTabPage.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmTabPage.Size = new System.Drawing.Size(151, 64);
            this.cmTabPage.Opening += new System.ComponentModel.CancelEventHandler(this.cmTabPage_Opening);
            // 
            // tsmiRename
            // 
            this.tsmiRename.Image = global::EvvaRio.Properties.Resources.Rename_50;
            this.tsmiRename.Name = "tsmiRename";
            this.tsmiRename.Size = new System.Drawing.Size(150, 30);
            this.tsmiRename.Text = "Rename";
            this.tsmiRename.Click += new System.EventHandler(this.tsmiRename_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = global::EvvaRio.Properties.Resources.Delete_Sign_50;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(150, 30);
            this.tsmiDelete.Text = "Delete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // FormDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1064, 710);
            this.Controls.Add(this.tlpMain);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.Name = "FormDashboard";
            this.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.TabText = "Dashboard";
            this.Text = "Dashboard";
            this.tlpMain.ResumeLayout(false);
            this.cmTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
