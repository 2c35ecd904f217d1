/*
 * Shows an about dialog whose title and labels are filled from attributes of the executing
 * assembly. The constructor first builds the controls through InitializeComponent, then, outside
 * the designer, reads the assembly properties and writes them into the window title, the labels
 * and the description box. Each property reads its attribute or the assembly name again on every
 * access, with nothing cached. Clicking OK disposes the form, and Dispose releases the components
 * container before handing off to the base form.
 */
using System;
using System.Reflection;
using System.ComponentModel;
namespace EvvaRio
{
    class AboutBox : EvvaRio.FormBase.FormBaseMetro
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DBLayoutPanel DBLayoutPanel;
        private MetroFramework.Controls.MetroLabel label_productName;
        private MetroFramework.Controls.MetroLabel label_versionEditor;
        private MetroFramework.Controls.MetroLabel label_copyright;
        private MetroFramework.Controls.MetroLabel label_companyName;
        private MetroFramework.Controls.MetroButton okButton;
        private MetroFramework.Controls.MetroTextBox textBox_description;
        private System.Windows.Forms.PictureBox pictureBox_logo;

        public AboutBox()
        {
            InitializeComponent();

            // In the designer the constructor stops here, so the design surface keeps the
            // placeholder texts set in InitializeComponent. LicenseManager.UsageMode is checked as
            // well because DesignMode is not yet reliable while a constructor runs.
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || DesignMode)
                return;
            this.Text = String.Format("Informations on {0}", AssemblyTitle);
            this.label_productName.Text = AssemblyProduct;
            this.label_versionEditor.Text = String.Format("Version {0}", AssemblyVersion);
            this.label_copyright.Text = AssemblyCopyright;
            this.label_companyName.Text = AssemblyCompany;
            this.textBox_description.Text = AssemblyDescription;
        }

        /// <summary>
        /// The components container is released only when disposing is true, that is, when called
        /// through Dispose() and not during finalization.
        /// </summary>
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
            this.DBLayoutPanel = new System.Windows.Forms.DBLayoutPanel();
            this.label_productName = new MetroFramework.Controls.MetroLabel();
            this.label_versionEditor = new MetroFramework.Controls.MetroLabel();
            this.label_copyright = new MetroFramework.Controls.MetroLabel();
            this.label_companyName = new MetroFramework.Controls.MetroLabel();
            this.textBox_description = new MetroFramework.Controls.MetroTextBox();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.okButton = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.DBLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = null;
            // 
            // DBLayoutPanel
            // 
            this.DBLayoutPanel.ColumnCount = 2;
            this.DBLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.DBLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DBLayoutPanel.Controls.Add(this.label_productName, 1, 0);
            this.DBLayoutPanel.Controls.Add(this.label_versionEditor, 1, 1);
            this.DBLayoutPanel.Controls.Add(this.label_copyright, 1, 2);
            this.DBLayoutPanel.Controls.Add(this.label_companyName, 1, 3);
            this.DBLayoutPanel.Controls.Add(this.textBox_description, 1, 4);
            this.DBLayoutPanel.Controls.Add(this.pictureBox_logo, 0, 0);
            this.DBLayoutPanel.Controls.Add(this.okButton, 1, 6);
            this.DBLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBLayoutPanel.Location = new System.Drawing.Point(9, 60);
            this.DBLayoutPanel.Name = "DBLayoutPanel";
            this.DBLayoutPanel.RowCount = 8;
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DBLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.DBLayoutPanel.Size = new System.Drawing.Size(576, 222);
            this.DBLayoutPanel.TabIndex = 0;
            // 
            // label_productName
            // 
            this.label_productName.AutoSize = true;
            this.label_productName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_productName.Location = new System.Drawing.Point(221, 6);
            this.label_productName.Margin = new System.Windows.Forms.Padding(6);
            this.label_productName.MaximumSize = new System.Drawing.Size(0, 17);
            this.label_productName.Name = "label_productName";
            this.label_productName.Size = new System.Drawing.Size(349, 17);
            this.label_productName.TabIndex = 19;
            this.label_productName.Text = "Produc Name";
            this.label_productName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_versionEditor
            // 
            this.label_versionEditor.AutoSize = true;
            this.label_versionEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_versionEditor.Location = new System.Drawing.Point(221, 37);
            this.label_versionEditor.Margin = new System.Windows.Forms.Padding(6);
            this.label_versionEditor.MaximumSize = new System.Drawing.Size(0, 17);
            this.label_versionEditor.Name = "label_versionEditor";
            this.label_versionEditor.Size = new System.Drawing.Size(349, 17);
            this.label_versionEditor.TabIndex = 0;
            this.label_versionEditor.Text = "Version Editor";
            this.label_versionEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_copyright
            // 
            this.label_copyright.AutoSize = true;
            this.label_copyright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_copyright.Location = new System.Drawing.Point(221, 68);
            this.label_copyright.Margin = new System.Windows.Forms.Padding(6);
            this.label_copyright.MaximumSize = new System.Drawing.Size(0, 17);
            this.label_copyright.Name = "label_copyright";
            this.label_copyright.Size = new System.Drawing.Size(349, 17);
            this.label_copyright.TabIndex = 21;
            this.label_copyright.Text = "Copyright";
            this.label_copyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_companyName
            // 
            this.label_companyName.AutoSize = true;
            this.label_companyName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_companyName.Location = new System.Drawing.Point(221, 99);
            this.label_companyName.Margin = new System.Windows.Forms.Padding(6);
            this.label_companyName.MaximumSize = new System.Drawing.Size(0, 17);
            this.label_companyName.Name = "label_companyName";
            this.label_companyName.Size = new System.Drawing.Size(349, 17);
            this.label_companyName.TabIndex = 22;
            this.label_companyName.Text = "Name Company";
            this.label_companyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_description
            // 
            this.textBox_description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_description.Lines = new string[] {
        "Descrizione "};
            this.textBox_description.Location = new System.Drawing.Point(221, 127);
            this.textBox_description.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.textBox_description.MaxLength = 32767;
            this.textBox_description.Name = "textBox_description";
            this.textBox_description.PasswordChar = '\0';
            this.textBox_description.ReadOnly = true;
            this.textBox_description.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_description.SelectedText = "";
            this.textBox_description.Size = new System.Drawing.Size(352, 21);
            this.textBox_description.TabIndex = 23;
            this.textBox_description.TabStop = false;
            this.textBox_description.Text = "Descrizione ";
            this.textBox_description.UseSelectable = true;
            this.textBox_description.UseStyleColors = true;
            this.textBox_description.Visible = false;
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.BackgroundImage = global::EvvaRio.Properties.Resources.priletix_nuovo;
            this.pictureBox_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_logo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_logo.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.DBLayoutPanel.SetRowSpan(this.pictureBox_logo, 6);
            this.pictureBox_logo.Size = new System.Drawing.Size(209, 176);
            this.pictureBox_logo.TabIndex = 26;
            this.pictureBox_logo.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.BackgroundImageInverted = true;
            this.okButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.okButton.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.okButton.BackgroundImageZoom = 100;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(480, 185);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(93, 29);
            this.okButton.TabIndex = 24;
            this.okButton.Text = "&OK";
            this.okButton.UseSelectable = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // AboutBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(594, 291);
            this.Controls.Add(this.DBLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.Padding = new System.Windows.Forms.Padding(9, 60, 9, 9);
            this.Resizable = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Editor";
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.DBLayoutPanel.ResumeLayout(false);
            this.DBLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.ResumeLayout(false);
        }

        #region Proprietà degli attributi dell'assembly
        /// <summary>
        /// Returns the first AssemblyTitleAttribute title when it is non-empty. If the attribute is
        /// absent or its title is empty, it falls back to the assembly's file name without
        /// extension.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a URI-style path, so a CodeBase ending in /App.exe yields App here.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Returns the full four-part version, unlike AssemblyVersion, which drops the revision.
        /// </summary>
        public static Version Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                Version version= Assembly.GetExecutingAssembly().GetName().Version;
                return String.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        /// <summary>
        /// The button's DialogResult of Cancel is passed to the form on click, and this handler
        /// then disposes the form, which closes it.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
