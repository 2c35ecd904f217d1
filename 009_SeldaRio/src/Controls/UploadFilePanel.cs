/*
 * A panel that lists the files in a GatewayFiles collection and lets the user delete the selected
 * one or clear them all. Each change to the collection goes through RefreshListBox, which rebinds
 * the list and then recomputes which buttons are enabled. A selection change recomputes the
 * buttons as well. A collection assigned through GatewayFiles appears only after RefreshListBox is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Gateway;
using Language.Data;


namespace SeldaRio.Controls
{
    public class UploadFilePanel : Priletix.Controls.UserControlRefreshable
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private ListBox lbFiles;
        private CheckBox ckSingleTransmission;
        private ToolStrip toolStrip1;
        private ToolStripButton btAdd;
        private ToolStripButton btDelete;
        private ToolStripButton btClear;
        private ToolStripButton btUpload;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private Label lbTitle;
        #endregion

        #region Language Elements
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                lbTitle,
                btAdd,
                btDelete,
                btClear,
                btUpload,
                ckSingleTransmission
            };
        }
        #endregion

        #region Contructor
        public UploadFilePanel()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        public GatewayFiles GatewayFiles
        {
            get { return m_gatewayFiles; }
            set { m_gatewayFiles = value; }
        }
        /// <summary>
        /// The collection starts empty, so the list can bind on load without a caller setting one.
        /// </summary>
        private GatewayFiles m_gatewayFiles = new GatewayFiles();
        #endregion

        #region Override Method
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshListBox();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
       
        #region Button Click
        private void btAdd_Click(object sender, EventArgs e)
        {
          
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            GatewayFile select = lbFiles.SelectedItem as GatewayFile;
            GatewayFiles.Remove(select);
            RefreshListBox();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            GatewayFiles.Clear();
            RefreshListBox();
        }

        private void btUpload_Click(object sender, EventArgs e)
        {
           
        }

        private void lbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        #endregion

        #region Method
        private void UpdateStatus(bool enable)
        {
            btUpload.Enabled = !enable;
        }

        public void RefreshListBox()
        {
            lbFiles.SuspendLayout();
            // DataSource is set to null first to force a real rebind. Assigning the same list
            // object again would not make the ListBox re-read it after items were added or
            // removed.
            lbFiles.DataSource = null;
            lbFiles.DataSource = GatewayFiles;
            lbFiles.ResumeLayout();
            UpdateStatus();
        }

        /// <summary>
        /// Delete needs a selected file, and Upload needs at least one file, so after Clear both
        /// are disabled.
        /// </summary>
        public void UpdateStatus()
        {
             btDelete.Enabled = lbFiles.SelectedItem != null;
             btUpload.Enabled = GatewayFiles.Count > 0;
        }
        #endregion

        #region Component Designer
        /// <summary>
        /// The title label is docked at the top. Below it, tlpMain holds the toolbar in row 1, the
        /// file list taking all spare height in row 2, and the hidden checkbox in row 3. Delete
        /// starts disabled until a file is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.lbFiles = new ListBox();
            this.ckSingleTransmission = new CheckBox();
            this.toolStrip1 = new ToolStrip();
            this.btAdd = new ToolStripButton();
            this.btDelete = new ToolStripButton();
            this.btUpload = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btClear = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.lbTitle = new Label();
            this.tlpMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lbFiles, 0, 2);
            this.tlpMain.Controls.Add(this.ckSingleTransmission, 0, 3);
            this.tlpMain.Controls.Add(this.toolStrip1, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 21);
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(410, 390);
            this.tlpMain.TabIndex = 3;
            // 
            // lbFiles
            // 
            this.lbFiles.Dock = DockStyle.Fill;
            this.lbFiles.FormattingEnabled = true;
            this.lbFiles.Location = new Point(0, 39);
            this.lbFiles.Margin = new Padding(0);
            this.lbFiles.MultiColumn = true;
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new Size(410, 328);
            this.lbFiles.TabIndex = 6;
            this.lbFiles.SelectedIndexChanged += new EventHandler(this.lbFiles_SelectedIndexChanged);
            // 
            // ckSingleTransmission
            // 
            this.ckSingleTransmission.AutoSize = true;
            this.ckSingleTransmission.Location = new Point(3, 370);
            this.ckSingleTransmission.Name = "ckSingleTransmission";
            this.ckSingleTransmission.Size = new Size(119, 17);
            this.ckSingleTransmission.TabIndex = 7;
            this.ckSingleTransmission.Text = "Single Transmission";
            this.ckSingleTransmission.UseVisualStyleBackColor = true;
            this.ckSingleTransmission.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btAdd,
                this.btDelete,
                this.btUpload,
                this.toolStripSeparator2,
                this.btClear,
                this.toolStripSeparator1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(410, 39);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btAdd
            // 
            this.btAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btAdd.Image = SeldaRio.Properties.Resources.Add_Row_32;
            this.btAdd.ImageScaling = ToolStripItemImageScaling.None;
            this.btAdd.ImageTransparentColor = Color.Magenta;
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(36, 36);
            this.btAdd.Text = "Add";
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btDelete.Enabled = false;
            this.btDelete.Image = SeldaRio.Properties.Resources.Delete_Row_32;
            this.btDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.btDelete.ImageTransparentColor = Color.Magenta;
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(36, 36);
            this.btDelete.Text = "Delete";
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            // 
            // btUpload
            // 
            this.btUpload.Alignment = ToolStripItemAlignment.Right;
            this.btUpload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btUpload.Image = SeldaRio.Properties.Resources.Upload_32;
            this.btUpload.ImageTransparentColor = Color.Magenta;
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new Size(36, 36);
            this.btUpload.Text = "Upload";
            this.btUpload.Click += new EventHandler(this.btUpload_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 39);
            // 
            // btClear
            // 
            this.btClear.Alignment = ToolStripItemAlignment.Right;
            this.btClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btClear.Image = SeldaRio.Properties.Resources.Broom_32;
            this.btClear.ImageScaling = ToolStripItemImageScaling.None;
            this.btClear.ImageTransparentColor = Color.Magenta;
            this.btClear.Name = "btClear";
            this.btClear.Size = new Size(36, 36);
            this.btClear.Text = "Clear";
            this.btClear.Click += new EventHandler(this.btClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 39);
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = Color.FromArgb(7, 61, 127);
            this.lbTitle.Dock = DockStyle.Top;
            this.lbTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(410, 21);
            this.lbTitle.TabIndex = 20;
            this.lbTitle.Text = "Upload Files";
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UploadFilePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.lbTitle);
            this.Name = "UploadFilePanel";
            this.Size = new Size(410, 411);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
