namespace EvvaRio.CustomControls
{
    partial class TemplatePanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlp = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pbImageChannel = new System.Windows.Forms.PictureBox();
            this.btEditPattern = new MetroFramework.Controls.MetroButton();
            this.lbName = new MetroFramework.Controls.MetroLabel();
            this.txtName = new MetroFramework.Controls.MetroTextBox();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lbObjects = new MetroFramework.Controls.MetroLabel();
            this.lbCategory = new MetroFramework.Controls.MetroLabel();
            this.cbDictionaryCategory = new ComboBoxDictionary();
            this.lbSubCategory = new MetroFramework.Controls.MetroLabel();
            this.cbDictionarySubCategory = new ComboBoxDictionary();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.txtCode = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.txtVersion = new Priletix.Controls.TextBoxVersion();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.tvReferences = new TreeViewReferences();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.ckListModules = new System.Windows.Forms.CheckedListBox();
            this.ckEmbeddedFunctionMemory = new MetroFramework.Controls.MetroCheckBox();
            this.fcbObjects = new FlowLinkBaseData();
            this.cbType = new ComboBoxBase();
            this.tlp.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.Controls.Add(this.cbType, 1, 9);
            this.tlp.Controls.Add(this.flowLayoutPanel1, 1, 8);
            this.tlp.Controls.Add(this.lbName, 0, 4);
            this.tlp.Controls.Add(this.txtName, 0, 5);
            this.tlp.Controls.Add(this.pbImage, 0, 8);
            this.tlp.Controls.Add(this.lbObjects, 0, 6);
            this.tlp.Controls.Add(this.lbCategory, 0, 0);
            this.tlp.Controls.Add(this.cbDictionaryCategory, 0, 1);
            this.tlp.Controls.Add(this.lbSubCategory, 1, 0);
            this.tlp.Controls.Add(this.cbDictionarySubCategory, 1, 1);
            this.tlp.Controls.Add(this.metroLabel3, 0, 2);
            this.tlp.Controls.Add(this.txtCode, 0, 3);
            this.tlp.Controls.Add(this.metroLabel4, 1, 2);
            this.tlp.Controls.Add(this.txtVersion, 1, 3);
            this.tlp.Controls.Add(this.metroLabel5, 1, 6);
            this.tlp.Controls.Add(this.tvReferences, 0, 7);
            this.tlp.Controls.Add(this.metroLabel1, 1, 4);
            this.tlp.Controls.Add(this.ckListModules, 1, 5);
            this.tlp.Controls.Add(this.ckEmbeddedFunctionMemory, 0, 9);
            this.tlp.Controls.Add(this.fcbObjects, 1, 7);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.MinimumSize = new System.Drawing.Size(410, 282);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 10;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.Size = new System.Drawing.Size(550, 500);
            this.tlp.TabIndex = 15;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.pbImageChannel);
            this.flowLayoutPanel1.Controls.Add(this.btEditPattern);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(264, 409);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(283, 56);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // pbImageChannel
            // 
            this.pbImageChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImageChannel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbImageChannel.Location = new System.Drawing.Point(3, 3);
            this.pbImageChannel.Name = "pbImageChannel";
            this.pbImageChannel.Size = new System.Drawing.Size(50, 50);
            this.pbImageChannel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImageChannel.TabIndex = 12;
            this.pbImageChannel.TabStop = false;
            this.pbImageChannel.Click += new System.EventHandler(this.pbImageChannel_Click);
            // 
            // btEditPattern
            // 
            this.btEditPattern.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btEditPattern.AutoSize = true;
            this.btEditPattern.BackgroundImage = global::EvvaRio.Properties.Resources.Items_48;
            this.btEditPattern.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditPattern.BackgroundImageInverted = true;
            this.btEditPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btEditPattern.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btEditPattern.BackgroundImageZoom = 100;
            this.btEditPattern.Location = new System.Drawing.Point(59, 14);
            this.btEditPattern.Name = "btEditPattern";
            this.btEditPattern.Size = new System.Drawing.Size(107, 27);
            this.btEditPattern.TabIndex = 13;
            this.btEditPattern.Text = "Edit Pattern";
            this.btEditPattern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditPattern.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditPattern.UseSelectable = true;
            this.btEditPattern.Visible = false;
            this.btEditPattern.Click += new System.EventHandler(this.btEditPattern_Click);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(3, 98);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(45, 19);
            this.lbName.TabIndex = 9;
            this.lbName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.Lines = new string[0];
            this.txtName.Location = new System.Drawing.Point(3, 120);
            this.txtName.MaxLength = 32767;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtName.SelectedText = "";
            this.txtName.Size = new System.Drawing.Size(258, 23);
            this.txtName.TabIndex = 10;
            this.txtName.UseSelectable = true;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // pbImage
            // 
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbImage.Location = new System.Drawing.Point(3, 412);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(50, 50);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 12;
            this.pbImage.TabStop = false;
            this.pbImage.Click += new System.EventHandler(this.pbImage_Click);
            // 
            // lbObjects
            // 
            this.lbObjects.AutoSize = true;
            this.lbObjects.Location = new System.Drawing.Point(3, 157);
            this.lbObjects.Name = "lbObjects";
            this.lbObjects.Size = new System.Drawing.Size(72, 19);
            this.lbObjects.TabIndex = 9;
            this.lbObjects.Text = "References";
            // 
            // lbCategory
            // 
            this.lbCategory.AutoSize = true;
            this.lbCategory.Location = new System.Drawing.Point(3, 0);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(64, 19);
            this.lbCategory.TabIndex = 9;
            this.lbCategory.Text = "Category";
            // 
            // cbDictionaryCategory
            // 
            this.cbDictionaryCategory.AutoSize = true;
            this.cbDictionaryCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbDictionaryCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDictionaryCategory.Editable = true;
            this.cbDictionaryCategory.FormattingEnabled = true;
            this.cbDictionaryCategory.ImageItem = false;
            this.cbDictionaryCategory.ImageList = null;
            this.cbDictionaryCategory.ItemHeight = 19;
            this.cbDictionaryCategory.Location = new System.Drawing.Point(3, 22);
            this.cbDictionaryCategory.LockExternalEvent = false;
            this.cbDictionaryCategory.MinimumSize = new System.Drawing.Size(100, 25);
            this.cbDictionaryCategory.Module = null;
            this.cbDictionaryCategory.Name = "cbDictionaryCategory";
            this.cbDictionaryCategory.NoModule = true;
            this.cbDictionaryCategory.Nullable = true;
            this.cbDictionaryCategory.PromptText = "";
            this.cbDictionaryCategory.SelectedIndex = -1;
            this.cbDictionaryCategory.SelectedItem = null;
            this.cbDictionaryCategory.Size = new System.Drawing.Size(258, 25);
            this.cbDictionaryCategory.TabIndex = 17;
            this.cbDictionaryCategory.ToolTipMessage = ComboBoxBaseEdit.eImage.None;
            this.cbDictionaryCategory.TypeList = ComboBoxDictionary.eTypeList.Category;
            this.cbDictionaryCategory.UseSelectable = true;
            this.cbDictionaryCategory.WithEmptyItem = true;
            this.cbDictionaryCategory.SelectionChangeCommitted += new System.EventHandler(this.cb_SelectionChangeCommitted);
            // 
            // lbSubCategory
            // 
            this.lbSubCategory.AutoSize = true;
            this.lbSubCategory.Location = new System.Drawing.Point(267, 0);
            this.lbSubCategory.Name = "lbSubCategory";
            this.lbSubCategory.Size = new System.Drawing.Size(90, 19);
            this.lbSubCategory.TabIndex = 9;
            this.lbSubCategory.Text = "Sub Category";
            // 
            // cbDictionarySubCategory
            // 
            this.cbDictionarySubCategory.AutoSize = true;
            this.cbDictionarySubCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbDictionarySubCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDictionarySubCategory.Editable = true;
            this.cbDictionarySubCategory.FormattingEnabled = true;
            this.cbDictionarySubCategory.ImageItem = false;
            this.cbDictionarySubCategory.ImageList = null;
            this.cbDictionarySubCategory.ItemHeight = 19;
            this.cbDictionarySubCategory.Location = new System.Drawing.Point(267, 22);
            this.cbDictionarySubCategory.LockExternalEvent = false;
            this.cbDictionarySubCategory.MinimumSize = new System.Drawing.Size(100, 25);
            this.cbDictionarySubCategory.Module = null;
            this.cbDictionarySubCategory.Name = "cbDictionarySubCategory";
            this.cbDictionarySubCategory.NoModule = true;
            this.cbDictionarySubCategory.Nullable = true;
            this.cbDictionarySubCategory.PromptText = "";
            this.cbDictionarySubCategory.SelectedIndex = -1;
            this.cbDictionarySubCategory.SelectedItem = null;
            this.cbDictionarySubCategory.Size = new System.Drawing.Size(280, 25);
            this.cbDictionarySubCategory.TabIndex = 17;
            this.cbDictionarySubCategory.ToolTipMessage = ComboBoxBaseEdit.eImage.None;
            this.cbDictionarySubCategory.TypeList = ComboBoxDictionary.eTypeList.Category;
            this.cbDictionarySubCategory.UseSelectable = true;
            this.cbDictionarySubCategory.WithEmptyItem = true;
            this.cbDictionarySubCategory.SelectionChangeCommitted += new System.EventHandler(this.cb_SelectionChangeCommitted);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(3, 50);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(41, 19);
            this.metroLabel3.TabIndex = 9;
            this.metroLabel3.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Lines = new string[0];
            this.txtCode.Location = new System.Drawing.Point(3, 72);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '\0';
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCode.SelectedText = "";
            this.txtCode.Size = new System.Drawing.Size(96, 23);
            this.txtCode.TabIndex = 19;
            this.txtCode.UseSelectable = true;
            this.txtCode.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(267, 50);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(51, 19);
            this.metroLabel4.TabIndex = 9;
            this.metroLabel4.Text = "Version";
            // 
            // txtVersion
            // 
            this.txtVersion.AutoSize = true;
            this.txtVersion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtVersion.Location = new System.Drawing.Point(267, 72);
            this.txtVersion.LockExternalEvent = false;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(96, 23);
            this.txtVersion.TabIndex = 20;
            this.txtVersion.UseSelectable = true;
            this.txtVersion.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(267, 157);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(113, 19);
            this.metroLabel5.TabIndex = 9;
            this.metroLabel5.Text = "References to Use";
            // 
            // tvReferences
            // 
            this.tvReferences.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.tvReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvReferences.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tvReferences.LineColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.tvReferences.Location = new System.Drawing.Point(3, 179);
            this.tvReferences.MinimumSize = new System.Drawing.Size(199, 55);
            this.tvReferences.Name = "tvReferences";
            this.tvReferences.ScrollBarOverride = false;
            this.tvReferences.Size = new System.Drawing.Size(258, 227);
            this.tvReferences.TabIndex = 16;
            this.tvReferences.UseSelectable = true;
            this.tvReferences.ValueChanged += new System.EventHandler(this.tvReferences_ValueChanged);
            this.tvReferences.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvReferences_NodeMouseClick);
            this.tvReferences.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvReferences_NodeMouseDoubleClick);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(267, 98);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(145, 19);
            this.metroLabel1.TabIndex = 9;
            this.metroLabel1.Text = "Only for these modules";
            // 
            // ckListModules
            // 
            this.ckListModules.CheckOnClick = true;
            this.ckListModules.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckListModules.FormattingEnabled = true;
            this.ckListModules.Location = new System.Drawing.Point(267, 120);
            this.ckListModules.Name = "ckListModules";
            this.ckListModules.Size = new System.Drawing.Size(280, 34);
            this.ckListModules.TabIndex = 21;
            this.ckListModules.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckListModules_ItemCheck);
            // 
            // ckEmbeddedFunctionMemory
            // 
            this.ckEmbeddedFunctionMemory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckEmbeddedFunctionMemory.AutoSize = true;
            this.ckEmbeddedFunctionMemory.Location = new System.Drawing.Point(3, 475);
            this.ckEmbeddedFunctionMemory.Name = "ckEmbeddedFunctionMemory";
            this.ckEmbeddedFunctionMemory.Size = new System.Drawing.Size(178, 15);
            this.ckEmbeddedFunctionMemory.TabIndex = 22;
            this.ckEmbeddedFunctionMemory.Text = "Embedded Function Memory";
            this.ckEmbeddedFunctionMemory.UseSelectable = true;
            this.ckEmbeddedFunctionMemory.CheckedChanged += new System.EventHandler(this.ckEmbeddedFunctionMemory_CheckedChanged);
            // 
            // fcbObjects
            // 
            this.fcbObjects.AutoScroll = true;
            this.fcbObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fcbObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fcbObjects.HideScrollBar = false;
            this.fcbObjects.Location = new System.Drawing.Point(267, 179);
            this.fcbObjects.Name = "fcbObjects";
            this.fcbObjects.Size = new System.Drawing.Size(280, 227);
            this.fcbObjects.TabIndex = 23;
            this.fcbObjects.ValueChanged += new System.EventHandler(this.fcbObjects_ValueChanged);
            // 
            // cbType
            // 
            this.cbType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbType.FormattingEnabled = true;
            this.cbType.ImageItem = false;
            this.cbType.ImageList = null;
            this.cbType.ItemHeight = 23;
            this.cbType.Location = new System.Drawing.Point(267, 468);
            this.cbType.Name = "cbType";
            this.cbType.Nullable = false;
            this.cbType.Size = new System.Drawing.Size(280, 29);
            this.cbType.TabIndex = 24;
            this.cbType.UseSelectable = true;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // TemplatePanel
            // 
            this.Controls.Add(this.tlp);
            this.MinimumSize = new System.Drawing.Size(550, 500);
            this.Name = "TemplatePanel";
            this.Size = new System.Drawing.Size(550, 500);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DBLayoutPanel tlp;
        private MetroFramework.Controls.MetroLabel lbName;
        private MetroFramework.Controls.MetroTextBox txtName;
        private System.Windows.Forms.PictureBox pbImage;
        private MetroFramework.Controls.MetroLabel lbObjects;
        private MetroFramework.Controls.MetroLabel lbCategory;
        private ComboBoxDictionary cbDictionaryCategory;
        private MetroFramework.Controls.MetroLabel lbSubCategory;
        private ComboBoxDictionary cbDictionarySubCategory;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroTextBox txtCode;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private Priletix.Controls.TextBoxVersion txtVersion;
        private TreeViewReferences tvReferences;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private System.Windows.Forms.PictureBox pbImageChannel;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.CheckedListBox ckListModules;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MetroFramework.Controls.MetroButton btEditPattern;
        private MetroFramework.Controls.MetroCheckBox ckEmbeddedFunctionMemory;
        private FlowLinkBaseData fcbObjects;
        private ComboBoxBase cbType;
    }
}
