using System;
using System.IO;
using System.Windows.Forms;

namespace Language.Editor
{
    /// <summary>
    /// Editor of the language files of a folder: the list shows its *.ini files, the grid the rows
    /// of the one selected (section, key, text). Only the text is edited; Save writes the file back.
    /// </summary>
    public class FormLanguageEditor : Form
    {
        private readonly ListBox lbFiles = new ListBox();
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btSave = new Button();
        private IniRows m_file;

        public static void OpenDialog(string folder)
        {
            using (FormLanguageEditor form = new FormLanguageEditor(folder))
            {
                form.ShowDialog();
            }
        }

        public FormLanguageEditor(string folder)
        {
            Text = "Language editor - " + folder;
            Width = 900;
            Height = 600;

            lbFiles.Dock = DockStyle.Left;
            lbFiles.Width = 220;
            foreach (string path in Directory.GetFiles(folder, "*.ini"))
            {
                lbFiles.Items.Add(new FileInfo(path));
            }
            lbFiles.DisplayMember = "Name";
            lbFiles.SelectedIndexChanged += (s, e) => LoadFile((FileInfo)lbFiles.SelectedItem);

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Section", "Section");
            grid.Columns.Add("Key", "Key");
            grid.Columns.Add("Text", "Text");
            grid.Columns[0].ReadOnly = true;
            grid.Columns[1].ReadOnly = true;
            grid.CellEndEdit += (s, e) => ((Row)grid.Rows[e.RowIndex].Tag).Value = Convert.ToString(grid.Rows[e.RowIndex].Cells[2].Value);

            btSave.Text = "Save";
            btSave.Dock = DockStyle.Bottom;
            btSave.Enabled = false;
            btSave.Click += (s, e) => m_file.Save();

            Controls.Add(grid);
            Controls.Add(lbFiles);
            Controls.Add(btSave);
        }

        private void LoadFile(FileInfo file)
        {
            m_file = new IniRows();
            m_file.Load(file.FullName);
            grid.Rows.Clear();
            foreach (Section section in m_file)
            {
                foreach (Row row in section)
                {
                    int index = grid.Rows.Add(section.Name, row.Key, row.Value);
                    grid.Rows[index].Tag = row;
                }
            }
            btSave.Enabled = true;
        }
    }
}
