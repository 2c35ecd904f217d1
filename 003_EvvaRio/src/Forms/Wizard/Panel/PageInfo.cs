/*
 * Wizard page that edits the project's name, user and notes. Each TextChanged handler copies its
 * box into m_project and calls RaiseEventSave, and _load fills the boxes while m_manual is set so
 * those handlers do nothing during loading.
 */
using System;
using Language.Data;

namespace EvvaRio.Forms.Wizard.Panel
{
    /// <summary>
    /// First wizard page: the project's name, user and notes, written to the project as they are
    /// typed (as the project properties window does).
    /// </summary>
    public class PageInfo : PageBase
    {
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { Title, lbPrjName, lbUser, lbNote };
        }

        public PageInfo()
        {
            InitializeComponent();
        }

        protected override void _load()
        {
            // The boxes are filled from the project without writing back.
            m_manual = true;
            txtProjectName.Text = m_project.Name;
            txtProjectUser.Text = m_project.User;
            txtNotes.Text = m_project.Notes;
            // m_manual is cleared only after all three assignments, so from here on only the
            // user's typing writes back.
            m_manual = false;
        }

        protected override bool _isBusy()
        {
            return Global.Instance.BusManager.IsRun();
        }

        private void txtProjectName_TextChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            // Each keystroke writes and saves: typing "Home" into an empty box sets the name and
            // raises a save four times.
            m_project.Name = txtProjectName.Text;
            RaiseEventSave();
        }

        private void txtProjectUser_TextChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_project.User = txtProjectUser.Text;
            RaiseEventSave();
        }

        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            if (m_manual) return;
            m_project.Notes = txtNotes.Text;
            RaiseEventSave();
        }

        private void InitializeComponent()
        {
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.lbPrjName = new MetroFramework.Controls.MetroLabel();
            this.lbUser = new MetroFramework.Controls.MetroLabel();
            this.lbNote = new MetroFramework.Controls.MetroLabel();
            this.txtProjectName = new MetroFramework.Controls.MetroTextBox();
            this.txtProjectUser = new MetroFramework.Controls.MetroTextBox();
            this.txtNotes = new MetroFramework.Controls.MetroTextBox();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Controls.Add(this.lbPrjName, 0, 0);
            this.tlp.Controls.Add(this.txtProjectName, 1, 0);
            this.tlp.Controls.Add(this.lbUser, 0, 1);
            this.tlp.Controls.Add(this.txtProjectUser, 1, 1);
            this.tlp.Controls.Add(this.lbNote, 0, 2);
            this.tlp.Controls.Add(this.txtNotes, 1, 2);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 3;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // labels
            // 
            this.lbPrjName.AutoSize = true;
            this.lbPrjName.Name = "lbPrjName";
            this.lbPrjName.Text = "Name";
            this.lbUser.AutoSize = true;
            this.lbUser.Name = "lbUser";
            this.lbUser.Text = "User";
            this.lbNote.AutoSize = true;
            this.lbNote.Name = "lbNote";
            this.lbNote.Text = "Notes";
            // 
            // text boxes
            // 
            this.txtProjectName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            this.txtProjectUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProjectUser.Name = "txtProjectUser";
            this.txtProjectUser.TextChanged += new System.EventHandler(this.txtProjectUser_TextChanged);
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            // 
            // PageInfo
            // 
            this.Controls.Add(this.tlp);
            this.Name = "PageInfo";
            this.Size = new System.Drawing.Size(475, 401);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlp;
        private MetroFramework.Controls.MetroLabel lbPrjName;
        private MetroFramework.Controls.MetroLabel lbUser;
        private MetroFramework.Controls.MetroLabel lbNote;
        private MetroFramework.Controls.MetroTextBox txtProjectName;
        private MetroFramework.Controls.MetroTextBox txtProjectUser;
        private MetroFramework.Controls.MetroTextBox txtNotes;
    }
}
