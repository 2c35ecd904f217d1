/*
 * Wraps a read-only GridBaseDataList in a three-column layout with an edit button and a hidden
 * warning picture. The button only raises Editing, and Editable and Warning only switch the
 * visibility of the button and the picture. Selectable is kept by clearing the grid's selection
 * again on each SelectionChanged. Initialiaze and AutoSizeHeight pass straight through to the
 * grid.
 */
using System;
using System.Windows.Forms;
using ObvaRo.Data;
using Priletix.Controls;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// A read-only list of a module's items with an edit button that raises Editing (the owner
    /// opens its editor and reloads the list) and a warning mark.
    /// </summary>
    public class GridBaseDataListEdit : UserControlRefreshable, System.ComponentModel.ISupportInitialize
    {
        public event EventHandler Editing;

        // The drivers' designers bracket their setup with the list's initialisation, as for a grid.
        void System.ComponentModel.ISupportInitialize.BeginInit() { ((System.ComponentModel.ISupportInitialize)grid).BeginInit(); }
        void System.ComponentModel.ISupportInitialize.EndInit() { ((System.ComponentModel.ISupportInitialize)grid).EndInit(); }

        private System.Windows.Forms.DBLayoutPanel tlp;
        private GridBaseDataList grid;
        private MetroFramework.Controls.MetroFormButton btEdit;
        private PictureBox pbWarning;
        /// <summary>
        /// Read by grid_SelectionChanged; true lets rows be selected as usual.
        /// </summary>
        private bool m_selectable = true;

        public GridBaseDataListEdit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tlp = new System.Windows.Forms.DBLayoutPanel();
            this.grid = new GridBaseDataList();
            this.btEdit = new MetroFramework.Controls.MetroFormButton();
            this.pbWarning = new PictureBox();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            this.tlp.AutoSize = true;
            this.tlp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp.ColumnCount = 3;
            this.tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.ColumnStyles.Add(new ColumnStyle());
            this.tlp.Controls.Add(this.grid, 0, 0);
            this.tlp.Controls.Add(this.btEdit, 1, 0);
            this.tlp.Controls.Add(this.pbWarning, 2, 0);
            this.tlp.Dock = DockStyle.Top;
            this.tlp.Margin = new Padding(0);
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new RowStyle());
            this.grid.Dock = DockStyle.Top;
            this.grid.Margin = new Padding(0);
            this.grid.ReadOnly = true;
            this.grid.SelectionChanged += new EventHandler(this.grid_SelectionChanged);
            this.btEdit.Cursor = Cursors.Hand;
            this.btEdit.Image = global::EvvaRio.Properties.Resources.More_50;
            this.btEdit.ItemMenu = true;
            this.btEdit.MenuStyle = false;
            this.btEdit.Margin = new Padding(0);
            this.btEdit.Size = new System.Drawing.Size(29, 29);
            this.btEdit.TabStop = false;
            this.btEdit.Zoom = 75;
            this.btEdit.Click += new EventHandler(this.btEdit_Click);
            this.pbWarning.Image = global::EvvaRio.Properties.Resources.Warning;
            this.pbWarning.Margin = new Padding(0);
            this.pbWarning.Size = new System.Drawing.Size(15, 29);
            this.pbWarning.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbWarning.Visible = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Keeps room for the list and its edit button, which the docked layout does not report.
            this.MinimumSize = new System.Drawing.Size(129, 0);
            this.Controls.Add(this.tlp);
            this.Name = "GridBaseDataListEdit";
            this.tlp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The module whose items the list shows; kept for the owner, the list does not read it.
        /// </summary>
        public ObvaRo.Data.Project.Module Module { get; set; }

        public bool Editable
        {
            get { return btEdit.Visible; }
            set { btEdit.Visible = value; }
        }

        public bool Warning
        {
            get { return pbWarning.Visible; }
            set { pbWarning.Visible = value; }
        }

        /// <summary>
        /// When false a row cannot stay selected: the list only shows.
        /// </summary>
        public bool Selectable
        {
            get { return m_selectable; }
            set
            {
                m_selectable = value;
                // This clears only what is selected now; later selections are undone in
                // grid_SelectionChanged.
                if (!value)
                    grid.ClearSelection();
            }
        }

        public bool AutoSizeHeight
        {
            get { return grid.AutoSizeHeight; }
            set { grid.AutoSizeHeight = value; }
        }

        public void Initialiaze(BaseDataList list)
        {
            // The grid builds its rows from list; this control keeps no copy of it.
            grid.Initialiaze(list);
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // Undoing each new selection as it happens keeps the grid without a selected row while
            // Selectable is false.
            if (!m_selectable)
                grid.ClearSelection();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            // With no handler attached, the click does nothing.
            if (Editing != null)
                Editing(this, e);
        }
    }
}
