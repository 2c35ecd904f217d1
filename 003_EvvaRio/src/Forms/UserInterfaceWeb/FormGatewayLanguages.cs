/*
 * Keeps the locales of the project's user-interface manager in step with a list of current locales
 * and a combo of languages the language manager offers that the project lacks. Each Add or Remove
 * changes m_projectUIE.Locales directly and then calls RefreshLists, which rebuilds both controls
 * and recomputes both buttons, so the controls follow the collection. OK only sets DialogResult
 * and closes, because every change has already been written to the project.
 */
using System;
using System.Windows.Forms;
using Language.Data;
using ObvaRo.Data.UserInterfaceWeb;
using EvvaRio.FormBase;

namespace EvvaRio.Forms.UserInterfaceWeb
{
    /// <summary>
    /// Dialog listing the languages (locales) of the gateway interface of the project: a language
    /// the program has is added with its labels; any but the default one is removed.
    /// </summary>
    public class FormGatewayLanguages : FormBaseMetro
    {
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { lbLanguages, btAdd, btRemove, btOK };
        }

        public FormGatewayLanguages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read on every access, so the form works on whatever project Global.Instance holds at
        /// that moment.
        /// </summary>
        private ObvaRo.Data.IUserInterfaceManager m_projectUIE
        {
            get { return Global.Instance.Project.UserInterfaceManager; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshLists();
        }

        /// <summary>
        /// The project's locales on the left; the program's languages not yet used in the combo.
        /// </summary>
        private void RefreshLists()
        {
            LanguageInfoCollection languages = Global.Instance.LanguageManager.GetLanguages();
            lsLocales.Items.Clear();
            foreach (Locale locale in m_projectUIE.Locales)
            {
                // A locale the language manager doesn't know still gets an entry, built from its
                // language with ToString as the shown name, so it can be selected and removed like
                // any other.
                LanguageInfo info = languages.GetItem(locale.Language);
                lsLocales.Items.Add(info ?? new LanguageInfo() { Type = locale.Language, NativeName = locale.Language.ToString() });
            }
            cbLanguages.Items.Clear();
            // Only languages the project lacks go in the combo, so Add can never create a second
            // locale for the same language.
            foreach (LanguageInfo info in languages)
                if (!m_projectUIE.Locales.Contains(info.Type))
                    cbLanguages.Items.Add(info);
            // When every language is already used, the combo is empty and Add is disabled;
            // otherwise its first entry is preselected.
            btAdd.Enabled = cbLanguages.Items.Count != 0;
            if (btAdd.Enabled)
                cbLanguages.SelectedIndex = 0;
            // Called directly so that Remove's state matches the rebuilt list, which has no
            // selection after the clear.
            lsLocales_SelectedIndexChanged(lsLocales, EventArgs.Empty);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            LanguageInfo info = cbLanguages.SelectedItem as LanguageInfo;
            if (info == null)
                return;
            m_projectUIE.Locales.Add(info.Type);
            // The new locale gets every label key of the interface.
            m_projectUIE.Locales.Refresh(m_projectUIE.GetKeyLabels());
            RefreshLists();
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            LanguageInfo info = lsLocales.SelectedItem as LanguageInfo;
            // CanDelete is checked again here, so a locale that may not be deleted is left alone
            // even if the handler runs while the button is enabled.
            if (info == null || !m_projectUIE.Locales.CanDelete(info.Type))
                return;
            // Removal needs the locale element itself, found by its language; the list entry is
            // only a LanguageInfo.
            m_projectUIE.Locales.Remove(m_projectUIE.Locales.GetElementByLanguage(info.Type));
            RefreshLists();
        }

        private void lsLocales_SelectedIndexChanged(object sender, EventArgs e)
        {
            LanguageInfo info = lsLocales.SelectedItem as LanguageInfo;
            // The default language stays.
            btRemove.Enabled = info != null && m_projectUIE.Locales.CanDelete(info.Type);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbLanguages = new MetroFramework.Controls.MetroLabel();
            this.lsLocales = new System.Windows.Forms.ListBox();
            this.cbLanguages = new System.Windows.Forms.ComboBox();
            this.btAdd = new MetroFramework.Controls.MetroButton();
            this.btRemove = new MetroFramework.Controls.MetroButton();
            this.btOK = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lbLanguages, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lsLocales, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btRemove, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbLanguages, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btAdd, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // lbLanguages
            // 
            this.lbLanguages.AutoSize = true;
            this.lbLanguages.Name = "lbLanguages";
            this.lbLanguages.Text = "Languages";
            // 
            // lsLocales
            // 
            this.lsLocales.DisplayMember = "NativeName";
            this.lsLocales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsLocales.Name = "lsLocales";
            this.lsLocales.SelectedIndexChanged += new System.EventHandler(this.lsLocales_SelectedIndexChanged);
            // 
            // cbLanguages
            // 
            this.cbLanguages.DisplayMember = "NativeName";
            this.cbLanguages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguages.Name = "cbLanguages";
            // 
            // btAdd, btRemove, btOK
            // 
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(84, 32);
            this.btAdd.Text = "Add";
            this.btAdd.UseSelectable = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btRemove.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(84, 32);
            this.btRemove.Text = "Remove";
            this.btRemove.UseSelectable = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            this.btOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(84, 32);
            this.btOK.Text = "OK";
            this.btOK.UseSelectable = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // FormGatewayLanguages
            // 
            this.AcceptButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(381, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGatewayLanguages";
            this.Padding = new System.Windows.Forms.Padding(5, 35, 5, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Languages";
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbLanguages;
        private System.Windows.Forms.ListBox lsLocales;
        private System.Windows.Forms.ComboBox cbLanguages;
        private MetroFramework.Controls.MetroButton btAdd;
        private MetroFramework.Controls.MetroButton btRemove;
        private MetroFramework.Controls.MetroButton btOK;
    }
}
