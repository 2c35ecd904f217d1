/*
 * A WinForms user control that lists the wizard manager's connections in a read-only grid, one row
 * per connection. It keeps each connection's Selected flag in step with the grid selection and can
 * highlight the rows tied to an element chosen elsewhere. Its context menu can unlink a connection
 * or switch the connection's output variable link. Initialize rebuilds the rows from
 * Global.Instance.Project.WizardManager: it runs in the background on load and again on the
 * Load_Prj and AssignLists contexts, then reapplies the sort stored in the manager. The Sorted
 * handler writes that sort back to the manager, so a chosen sort survives every reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange;
using DataSourceChange.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project.Wizard;
using RendaLia;
using RendaLia.Data;
using ObvaRo.Data;
using ObvaRo.Interface;
using Priletix.Controls;
using Language.Data;
using System.Linq;
using ObvaRo.Delegate;
using MetroFramework.Controls;

namespace EvvaRio.CustomControls.GridView
{
    /// <summary>
    /// The constructor also registers for SelectElementInTreeLocal, but this class's
    /// OnRefreshElement override acts only on Load_Prj and AssignLists.
    /// </summary>
    public class GridConnections : UserControlRefreshable
    {
        #region Designer fields

        private IContainer components;
        private GridBaseDataList gridBaseDataList;
        private ToolStripMenuItem unlinkToolStripMenuItem;
        private MetroContextMenu cmRoot;
        private DataGridViewTextBoxColumn DH_Index;
        private DataGridViewTextBoxColumn chModuleCmd;
        private DataGridViewTextBoxColumn chPhysicalCmd;
        private DataGridViewTextBoxColumn chStimulus;
        private DataGridViewTextBoxColumn chModuleRec;
        private DataGridViewTextBoxColumn chPhysicalRec;
        private DataGridViewTextBoxColumn chAction;
        private ToolStripMenuItem actionsToolStripMenuItem;

        #endregion

        #region Public delegates

        /// <summary>
        /// Color.Empty marks the colour as not yet computed, so the first read stores white and
        /// later reads return the cached value.
        /// </summary>
        private Color m_Row_ForeColorSelected = Color.Empty;

        public Color Row_ForeColorSelected
        {
            get
            {
                if (m_Row_ForeColorSelected == Color.Empty)
                {
                    m_Row_ForeColorSelected = Color.White;
                }
                return m_Row_ForeColorSelected;
            }
        }

        private Color m_Row_BackColorSelected = Color.Empty;

        public Color Row_BackColorSelected
        {
            get
            {
                if (m_Row_BackColorSelected == Color.Empty)
                {
                    // The highlight colour is the centre pixel of this resource bitmap; for a
                    // 40-by-40 image that is pixel (20, 20). It is sampled once and then cached in
                    // the field.
                    Bitmap b = Properties.Resources.Right_52;
                    m_Row_BackColorSelected = b.GetPixel(b.Width / 2, b.Height / 2);
                }
                return m_Row_BackColorSelected;
            }

        }

        #endregion

        #region Public properties

        public ObvaRo.Data.Project.IWizardManager WizardManager
        {
            get
            {
                // This is read anew on every access, so after a project load it refers to the new
                // project's manager.
                return Global.Instance.Project.WizardManager;
            }
        }

        /// <summary>
        /// While true, the SelectionChanged handler only resets row colours and then returns,
        /// without touching connection selection or raising events.
        /// </summary>
        private bool m_manual;
        /// <summary>
        /// Passed to GetConnections on each Initialize, so a change to Filter shows only after the
        /// next Initialize.
        /// </summary>
        private bool m_filter;

        public bool Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                m_filter = value;
            }
        }

        #endregion

        #region Public methods

        public GridConnections()
        {
            InitializeComponent();

            // Column setup runs even in the designer; only the event registration and the
            // background load are skipped there.
            Initialize_GUI_GridView();

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            RaiseEventAdd(eContext.Load_Prj);
            RaiseEventAdd(eContext.AssignLists);
            RaiseEventAdd(eContext.SelectElementInTreeLocal);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            // Loads the connections through DataSourceManager.BackgroundWorker rather than inside
            // OnLoad itself.
            DataSourceManager.BackgroundWorker.DoWorkVoid(this, Initialize);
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

        #region Component Designer generated code

        /// <summary>
        /// DH_Index is the first column and receives the index that ArraFormat prepends; the six
        /// named columns follow in the order the connection's array supplies them. The context menu
        /// is attached to the grid here, and WithContextMenu can detach it later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.cmRoot = new MetroContextMenu(this.components);
            this.unlinkToolStripMenuItem = new ToolStripMenuItem();
            this.actionsToolStripMenuItem = new ToolStripMenuItem();
            this.gridBaseDataList = new GridBaseDataList();
            this.DH_Index = new DataGridViewTextBoxColumn();
            this.chModuleCmd = new DataGridViewTextBoxColumn();
            this.chPhysicalCmd = new DataGridViewTextBoxColumn();
            this.chStimulus = new DataGridViewTextBoxColumn();
            this.chModuleRec = new DataGridViewTextBoxColumn();
            this.chPhysicalRec = new DataGridViewTextBoxColumn();
            this.chAction = new DataGridViewTextBoxColumn();
            this.cmRoot.SuspendLayout();
            ((ISupportInitialize)(this.gridBaseDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // cmRoot
            // 
            this.cmRoot.ImageScalingSize = new Size(30, 30);
            this.cmRoot.Items.AddRange(new ToolStripItem[] {
            this.actionsToolStripMenuItem,
            this.unlinkToolStripMenuItem});
            this.cmRoot.Name = "cmRoot";
            this.cmRoot.RenderMode = ToolStripRenderMode.Professional;
            this.cmRoot.Size = new Size(167, 98);
            this.cmRoot.Opening += new CancelEventHandler(this.cmRoot_Opening);
            // 
            // unlinkToolStripMenuItem
            // 
            this.unlinkToolStripMenuItem.Image = Properties.Resources.UnLink_50;
            this.unlinkToolStripMenuItem.Name = "unlinkToolStripMenuItem";
            this.unlinkToolStripMenuItem.Size = new Size(166, 36);
            this.unlinkToolStripMenuItem.Text = "Unlink";
            this.unlinkToolStripMenuItem.Click += new EventHandler(this.unlinkToolStripMenuItem_Click);
            // 
            // actionsToolStripMenuItem
            // 
            this.actionsToolStripMenuItem.Image = Properties.Resources.Items_48;
            this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
            this.actionsToolStripMenuItem.Size = new Size(166, 36);
            this.actionsToolStripMenuItem.Text = "Actions";
            // 
            // gridBaseDataList
            // 
            this.gridBaseDataList.AllowUserToResizeRows = false;
            this.gridBaseDataList.AutoAddColumn = true;
            this.gridBaseDataList.AutoSizeHeight = false;
            this.gridBaseDataList.BackgroundColor = Color.FromArgb(238, 238, 238);
            this.gridBaseDataList.BorderStyle = BorderStyle.None;
            this.gridBaseDataList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridBaseDataList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridBaseDataList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridBaseDataList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBaseDataList.Columns.AddRange(new DataGridViewColumn[] {
            this.DH_Index,
            this.chModuleCmd,
            this.chPhysicalCmd,
            this.chStimulus,
            this.chModuleRec,
            this.chPhysicalRec,
            this.chAction});
            this.gridBaseDataList.ContextMenuStrip = this.cmRoot;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gridBaseDataList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridBaseDataList.Dock = DockStyle.Fill;
            this.gridBaseDataList.EnableHeadersVisualStyles = false;
            this.gridBaseDataList.Filter = false;
            this.gridBaseDataList.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.gridBaseDataList.GridColor = Color.FromArgb(255, 255, 255);
            this.gridBaseDataList.Location = new Point(0, 0);
            this.gridBaseDataList.Margin = new Padding(0);
            this.gridBaseDataList.Name = "gridBaseDataList";
            this.gridBaseDataList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gridBaseDataList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridBaseDataList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridBaseDataList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridBaseDataList.Size = new Size(681, 148);
            this.gridBaseDataList.TabIndex = 1;
            this.gridBaseDataList.SelectionChanged += new EventHandler(this.gridBaseDataList_SelectionChanged);
            this.gridBaseDataList.Sorted += new EventHandler(this.gridBaseDataList_Sorted);
            this.gridBaseDataList.MouseDown += new MouseEventHandler(this.gridBaseDataList_MouseDown);
            // 
            // DH_Index
            // 
            this.DH_Index.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.DH_Index.HeaderText = "";
            this.DH_Index.Name = "DH_Index";
            this.DH_Index.ReadOnly = true;
            this.DH_Index.Width = 20;
            // 
            // chModuleCmd
            // 
            this.chModuleCmd.HeaderText = "Module Commanding";
            this.chModuleCmd.Name = "chModuleCmd";
            this.chModuleCmd.ReadOnly = true;
            // 
            // chPhysicalCmd
            // 
            this.chPhysicalCmd.HeaderText = "Physical";
            this.chPhysicalCmd.Name = "chPhysicalCmd";
            this.chPhysicalCmd.ReadOnly = true;
            // 
            // chStimulus
            // 
            this.chStimulus.HeaderText = "Stimulus";
            this.chStimulus.Name = "chStimulus";
            this.chStimulus.ReadOnly = true;
            // 
            // chModuleRec
            // 
            this.chModuleRec.HeaderText = "Module Receiver";
            this.chModuleRec.Name = "chModuleRec";
            this.chModuleRec.ReadOnly = true;
            // 
            // chPhysicalRec
            // 
            this.chPhysicalRec.HeaderText = "Physical";
            this.chPhysicalRec.Name = "chPhysicalRec";
            this.chPhysicalRec.ReadOnly = true;
            // 
            // chAction
            // 
            this.chAction.HeaderText = "Action";
            this.chAction.Name = "chAction";
            this.chAction.ReadOnly = true;
            // 
            // GridConnections
            // 
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.gridBaseDataList);
            this.Name = "GridConnections";
            this.Size = new Size(681, 148);
            this.cmRoot.ResumeLayout(false);
            ((ISupportInitialize)(this.gridBaseDataList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region IRefreshable implementation

        protected override LanguageElement[] GetLanguageElements()
        {
            // DH_Index has an empty header and is left out, so only the six headers with text are
            // translated.
            return new LanguageElement[]
            {
                chModuleCmd,
                chPhysicalCmd,
                chStimulus,
                chModuleRec,
                chPhysicalRec,
                chAction
            };
        }

        protected override void OnSelectLanguage()
        {
            base.OnSelectLanguage();

            // Menu items are not in the list above, so their texts are replaced here with labels
            // for the current language, overriding the designer's "Unlink" and "Actions".
            unlinkToolStripMenuItem.Text = Global.Instance.DefineLabels.GetValue(ID_Label.Unlink);
            actionsToolStripMenuItem.Text = Global.Instance.DefineLabels.GetValue(ID_Label.Actions);
        }

        public event EventHandler SelectionChanged;

        public void OnSelectionChanged(object sender)
        {
            // The sender passed on is the selected connection, or null, and not this control.
            if (SelectionChanged != null) SelectionChanged(sender, EventArgs.Empty);
        }

        protected override void OnRefreshElement(object sender, Context context, params object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            // A new project, or a connection made in the trees, reloads the grid. The data source
            // is taken from Global.Instance.Project each time.
            if (context == eContext.Load_Prj || context == eContext.AssignLists) Initialize();
        }

        #endregion

        #region Gridview events

        private void Initialize_GUI_GridView()
        {
            // Drops a column named CH_Description if the grid holds one, before the remaining
            // columns are configured.
            if (gridBaseDataList.Columns["CH_Description"] != null)
            {
                gridBaseDataList.Columns.RemoveAt(gridBaseDataList.Columns["CH_Description"].Index);
            }

            gridBaseDataList.ColumnHeadersVisible = true;

            // Initialize column properties
            foreach (DataGridViewColumn column in gridBaseDataList.Columns)
            {
                SetPropertyColumn(column);
            }
            gridBaseDataList.ScrollBars = ScrollBars.Both;

            // The designer sets AutoAddColumn to true; it is switched off once the fixed columns
            // are in place.
            gridBaseDataList.AutoAddColumn = false;

            gridBaseDataList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            gridBaseDataList.CellBorderStyle = DataGridViewCellBorderStyle.Single;
        }

        /// <summary>
        /// Sets the property column.
        /// </summary>
        /// <param name="column">The column.</param>
        protected void SetPropertyColumn(DataGridViewColumn column)
        {
            // Columns with an explicit mode, such as DH_Index with AllCells, keep that mode; only
            // columns left at NotSet get DisplayedCells.
            if (column.AutoSizeMode == DataGridViewAutoSizeColumnMode.NotSet)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            }
            column.ReadOnly = true;
            column.Resizable = DataGridViewTriState.False;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// The list loaded by the latest Initialize; ArraFormat looks up each item's position in
        /// it.
        /// </summary>
        BaseDataList m_items;

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // The formatter is registered and m_items is assigned before Initialiaze, because
            // ArraFormat reads m_items to find the index.
            gridBaseDataList.OverrideToArray(ArraFormat);
            m_items = WizardManager.GetConnections(m_filter);
            gridBaseDataList.Initialiaze(m_items, false, DataGridViewContentAlignment.NotSet, true);

            if (!WizardManager.SortedEmpty())
            {
                // The stored column is looked up by name, matching the column.Name that
                // gridBaseDataList_Sorted saves.
                var column = gridBaseDataList.Columns[WizardManager.SortedColumn.ToString()];
                var direction = (ListSortDirection)WizardManager.SortedDirection;
                gridBaseDataList.Sort(column, direction);
            }
        }

        private object[] ArraFormat(BaseData data)
        {
            // Example: if data.ToArray() gives six values and data is third in m_items, the row
            // becomes {2, value1, …, value6}, with the zero-based position placed first for
            // DH_Index.
            List<object> model = new List<object>((object[])data.ToArray());
            model.Insert(0, m_items.IndexOf(data));
            return model.ToArray();
        }

        /// <summary>
        /// Withes the context menu.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public void WithContextMenu(bool enable)
        {
            if (enable)
            {
                gridBaseDataList.ContextMenuStrip = cmRoot;
            }
            else
            {
                gridBaseDataList.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Handles the Sorted event of the gridBaseDataList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void gridBaseDataList_Sorted(object sender, EventArgs e)
        {
            var column = gridBaseDataList.SortedColumn;
            var direction = gridBaseDataList.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;

            // Saving the column and direction lets the next Initialize restore this sort after a
            // reload.
            WizardManager.SortedColumn = column.Name;
            WizardManager.SortedDirection = direction;
        }

        /// <summary>
        /// Handles the SelectionChanged event of the gridBaseDataList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void gridBaseDataList_SelectionChanged(object sender, EventArgs e)
        {
            // Any change of grid selection removes the highlight that SelectConnection applied,
            // even when m_manual is set.
            ClearRowBackColor();

            if (m_manual) return;

            Connection connection = null;

            // Every connection is deselected first, and then only the connection in the first
            // selected row is marked Selected.
            WizardManager.Connections.ResetSelection();
            if (gridBaseDataList.SelectedRows.Count != 0)
            {
                connection = gridBaseDataList.SelectedRows[0].Tag as Connection;
                if (connection != null)
                {
                    connection.Selected = true;
                }
            }

            // Raised with null when nothing is selected or the row's Tag is not a Connection.
            RaiseEventAsync(eContext.ShowProperty, connection);
            OnSelectionChanged(connection);
        }

        /// <summary>
        /// Handles the Opening event of the cmRoot control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void cmRoot_Opening(object sender, CancelEventArgs e)
        {
            // The Actions submenu is rebuilt from the first selected row every time the menu
            // opens. The menu is cancelled when no row is selected or the row holds no Connection.
            // Actions is hidden when no links are offered, while Unlink stays visible.
            if (gridBaseDataList.SelectedRows.Count != 0)
            {
                int rowIndex = gridBaseDataList.SelectedRows[0].Index;
                DataGridViewRow row = gridBaseDataList.SelectedRows[0];
                Connection connection = row.Tag as Connection;
                if (connection == null)
                {
                    e.Cancel = true;
                    return;
                }

                actionsToolStripMenuItem.DropDownItems.Clear();
                actionsToolStripMenuItem.DropDownItems.AddRange(GetActions(connection, rowIndex).ToArray());
                actionsToolStripMenuItem.Visible = actionsToolStripMenuItem.DropDownItems.Count != 0;
            }
            e.Cancel = gridBaseDataList.SelectedRows.Count == 0;
        }

        /// <summary>
        /// Handles the Click event of the unlinkToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void unlinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridBaseDataList.SelectedRows.Count != 0)
            {
                DataGridViewRow row = gridBaseDataList.SelectedRows[0];
                Connection connection = row.Tag as Connection;
                if (connection == null) return;
                // After removal, listeners are told, the project is saved, and the grid is
                // rebuilt, so the removed row disappears.
                WizardManager.Connections.Remove(connection);

                RaiseEventAsync(eContext.WizardConnectionRefresh, connection);
                RaiseEventSave();
                Initialize();
            }
        }

        public void ClearSelection()
        {
            gridBaseDataList.ClearSelection();
        }


        private void ClearRowBackColor()
        {
            foreach (DataGridViewRow row in gridBaseDataList.Rows)
            {
                // Each row's style is reset to the grid defaults, which undoes any highlight set
                // by SelectConnection.
                row.DefaultCellStyle.BackColor = gridBaseDataList.DefaultCellStyle.BackColor;
                row.DefaultCellStyle.ForeColor = gridBaseDataList.DefaultCellStyle.ForeColor;
            }
        }

        public void SelectConnection(BaseData value)
        {
            // ClearSelection can fire gridBaseDataList_SelectionChanged, which resets the
            // connections' selection. Matching rows are then highlighted by colour rather than
            // selected.
            ClearSelection();
            ClearRowBackColor();

            if (value == null) return;

            Guid codeID = value.ID;
            foreach (DataGridViewRow row in gridBaseDataList.Rows)
            {
                Connection connection = row.Tag as Connection;
                if (connection != null)
                {
                    // For an ObjectVirtual, a row also matches if its connection contains any
                    // channel ID from GetChannelIDList. In every case a row matches if the
                    // connection contains value.ID itself.
                    if (value is ObjectVirtual)
                    {
                        var list = WizardManager.GetChannelIDList(value as ObjectVirtual);
                        if (list.Count != 0)
                        {
                            foreach (var item in list)
                            {
                                if (connection.ContainsChannelID(item))
                                {
                                    row.DefaultCellStyle.BackColor = Row_BackColorSelected;
                                    row.DefaultCellStyle.ForeColor = Row_ForeColorSelected;
                                }
                            }
                        }
                    }
                    if (connection.ContainsChannelID(codeID))
                    {
                        row.DefaultCellStyle.BackColor = Row_BackColorSelected;
                        row.DefaultCellStyle.ForeColor = Row_ForeColorSelected;
                    }
                }
            }
        }

        private void gridBaseDataList_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click selects the row under the cursor before the menu opens, so
            // cmRoot_Opening acts on that row. A click on a header or empty area gives RowIndex
            // -1, leaves nothing selected, and the menu is then cancelled.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = gridBaseDataList.HitTest(e.X, e.Y);
                gridBaseDataList.ClearSelection();
                if (info.RowIndex != -1)
                {
                    gridBaseDataList.Rows[info.RowIndex].Selected = true;
                }
            }
        }

        private List<ToolStripMenuItem> GetActions(Connection connection, int rowIndex)
        {
            List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
            // TagOut is resolved only when it is missing, because its Info.Code is needed to
            // enable each item.
            if (connection.TagOut == null)
            {
                connection.TagOut = WizardManager.GetObjectVirtual(connection.ChannelOut, connection);
            }
            foreach (var item in connection.VariableLinkOutList)
            {
                // Offers each usable output link except the one already in use. An item is
                // disabled when the relationships hold extra codes for TagOut's code and that
                // link's IdAction.
                if (Connection.CanUsed(item) && connection.VariableOut != item)
                {
                    var b = new ToolStripMenuItem();
                    b.Text = item.ToString();
                    b.Image = Properties.Resources.Link_50;
                    // Packs the connection, the link and the row index so Action_Click can act
                    // without looking at the grid selection.
                    b.Tag = new object[] { connection, item, rowIndex };
                    b.Enabled = !Global.Instance.WizardSettings.Relationships.HasCodesExtra(connection.TagOut.Info.Code, ((VariableLink)item).IdAction);
                    b.Click += Action_Click;
                    items.Add(b);
                }
            }

            return items;
        }


        private void Action_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            object[] tag = menuItem.Tag as object[];
            Connection connection = tag[0] as Connection;
            VariableLink variableOut = tag[1] as VariableLink;
            int rowIndex = (int)tag[2];

            // SetConnections takes the connection by ref, and the cell is then filled from the
            // resulting connection's VariableOut. Only the Action cell is updated, with no full
            // reload of the grid.
            WizardManager.SetConnections(Global.Instance.Project, ref connection, null, variableOut, null, null);
            gridBaseDataList.Rows[rowIndex].Cells[chAction.Index].Value = connection.VariableOut.ToString();

            RaiseEventSave();
        }

        public DataGridViewSelectedRowCollection SelectedRows
        {
            get
            {
                return gridBaseDataList.SelectedRows;
            }
        }

        #endregion
    }
}
