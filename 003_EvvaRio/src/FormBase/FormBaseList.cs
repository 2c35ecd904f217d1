/*
 * A base Windows Forms window that lists data elements in a grid on the left and shows an edit
 * panel for the selected one on the right. Subclasses supply the data and behaviour by overriding
 * virtual hooks: Elements gives the rows, GetElement/SetElement and GetElementOld/SetElementOld
 * hold the element being edited and its snapshot, and the On* methods carry out new, save, delete,
 * copy, paste and move. Grid, toolbar and context-menu events call those hooks and then
 * OnDetailUpdate and SetButtonsStatus, which recompute panel and button state. The m_manual flag
 * is raised while the grid is rebuilt so that SelectionChanged ignores the resulting events. The
 * Save button is enabled only when the element differs from its snapshot, according to CompareTo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

using ObvaRo.Tools;

using EvvaRio.Data;

using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Interface;

using RendaLia;
using RendaLia.Data;
using RendaLia.Enum;

using Language.Data;

using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;

using EvvaRio.UndoRedo;

namespace EvvaRio.FormBase
{
    public class FormBaseList : FormBaseMetro, IBaseDataOwner
    {
        /// <summary>
        /// Static, so it is shared by every list form. Save reads it: when false, Save skips the
        /// refresh and autosave, sets it back to true and returns false, so one false value
        /// suppresses exactly one refresh.
        /// </summary>
        public static bool CanRefresh
        {
            get { return m_canRefresh; }
            set { m_canRefresh = value; }
        }

        /// <summary>
        /// Read once in OnLoad, so it must be set before the form loads to keep the form out of the
        /// windows manager.
        /// </summary>
        private bool m_showInWindowsManager = true;
        public bool ShowInWindowsManager
        {
            get { return m_showInWindowsManager; }
            set { m_showInWindowsManager = value; }
        }
         
        // Variables
        private static bool m_canRefresh = true;

        /// <summary>
        /// When false, contextMenuStrip_Opening cancels the menu, so copy, paste and move are all
        /// unavailable.
        /// </summary>
        protected bool m_enableCopyPaste = true;
        /// <summary>
        /// Passed to RaiseEvent with eContext.Autosave after a successful refreshing save and after
        /// a confirmed delete.
        /// </summary>
        protected eAutoSaveType m_typeAutoSave = eAutoSaveType.None;

        /// <summary>
        /// Set only by ForceClose, so OnFormClosing skips SaveBeforeClose for that close.
        /// </summary>
        private bool m_forceClose;

        // Constructor
        public FormBaseList()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Stops the data setup from running in the designer, where Global.Instance and
            // subclass data may not be available.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
            {
                return;
            }

            m_manual = true;

            // Columns must exist before Initialize fills rows, because AddElement trims each row's
            // values to the current ColumnCount.
            InitializeButtons();
            InitializeColumns();
            Initialize();

            m_manual = false;

            if (ShowInWindowsManager)
            {
                Global.Instance.WindowsManager_Load(this);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (m_forceClose == false)
            {
                // SaveBeforeClose returns false as written, so this leaves the close going ahead.
                e.Cancel = SaveBeforeClose();
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Rebuilds the grid with m_manual raised, so the selection events that Rows.Clear and
        /// Rows.Add fire do not reach the subclass hooks. It then refreshes the panel and buttons.
        /// </summary>
        protected virtual void Initialize()
        {
            m_manual = true;

            InitializeElements();
            FormMasterUpdate();

            m_manual = false;
        }

        /// <summary>
        /// Panel state comes first, then button state. Both read the current Element and grid
        /// selection.
        /// </summary>
        private void FormMasterUpdate()
        {
            OnDetailUpdate();
            SetButtonsStatus();
        }

        #region Basic Language Functions
        /// <summary>
        /// Reapplies translated texts, looked up by ID_Label through Global.Instance, to the
        /// controls this base form owns. The trailing comments give the default texts.
        /// </summary>
        public override void SelectLanguage()
        {
            base.SelectLanguage();

            btClose.Text = Global.Instance.GetStringLanguage(ID_Label.Close); //Close";
            CH_nElement.HeaderText = Global.Instance.GetStringLanguage(ID_Label.CH_nElement); //"n°";
            CH_Description.HeaderText = Global.Instance.GetStringLanguage(ID_Label.CH_Description); //"Description";

            btCopy.Text = Global.Instance.GetStringLanguage(ID_Label.Copy); //"Copy";
            btPaste.Text = Global.Instance.GetStringLanguage(ID_Label.Paste); //"Paste";
            btMoveBefore.Text = Global.Instance.GetStringLanguage(ID_Label.Move_Before); //"Move before";
            btMoveAfter.Text = Global.Instance.GetStringLanguage(ID_Label.Move_After); //"Move after";

            metroToolTip.SetToolTip(btNew, Global.Instance.GetStringLanguage(ID_Label.Add));
            metroToolTip.SetToolTip(btSave, Global.Instance.GetStringLanguage(ID_Label.Close));
            metroToolTip.SetToolTip(btDelete, Global.Instance.GetStringLanguage(ID_Label.Delete));

            metroToolTip.SetToolTip(btLockPointWindows, Global.Instance.GetStringLanguage(ID_Label.LockWindows));
        }

        /// <summary>
        /// Returns only what the subclass supplies. A subclass that wants the base controls
        /// translated as well must add GetLanguageElementsBase to its own result, because the two
        /// lists are not merged here.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            List<LanguageElement> elementsList = new List<LanguageElement>();

            elementsList.AddRange(OnGetLanguageElements());

            return elementsList.ToArray();
        }

        /// <summary>
        /// Lists the controls and columns owned by this base form. Each one is converted to a
        /// LanguageElement by an explicit cast.
        /// </summary>
        protected LanguageElement[] GetLanguageElementsBase()
        {
            List<LanguageElement> elementsList = new List<LanguageElement>();

            elementsList.AddRange(
                    new LanguageElement[] 
                    {
                        (LanguageElement)btClose,
                        (LanguageElement)CH_nElement,
                        (LanguageElement)CH_Description,

                        (LanguageElement)btCopy,
                        (LanguageElement)btPaste,
                        (LanguageElement)btMoveBefore,
                        (LanguageElement)btMoveAfter,

                        (LanguageElement)metroToolTip
                    }
            );

            return elementsList.ToArray();
        }

        protected virtual LanguageElement[] OnGetLanguageElements()
        {
            return new LanguageElement[] { };
        }
        #endregion

        #region Elements events

        /// <summary>
        /// Off by default. When on, the context menu shows Move before and Move after, subject to
        /// the row's position.
        /// </summary>
        protected bool m_enableMove = false;

        /// <summary>
        /// Set by OnBtCopy to whatever GetElement returned. Paste reads it through Copy&lt;T&gt;,
        /// so each paste yields its own object, and the menu enables Paste only when this is not
        /// null.
        /// </summary>
        protected BaseData m_elementCopy = null;

        #region Element operations
        // Copy - Paste
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnBtCopy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OnHistoryDo runs before the element changes, in the same order used by New and
            // Delete.
            OnHistoryDo();

            OnBtPaste();

            OnDetailUpdate();
            SetButtonsStatus();
        }

        // Move before
        private void btMoveBefore_Click(object sender, EventArgs e)
        {
            // The move hooks do nothing by default. RaiseEventSave fires afterwards whether or not
            // a subclass actually moved anything.
            OnBtMoveBefore();

            RaiseEventSave();
        }

        // Move after
        private void btMoveAfterDown_Click(object sender, EventArgs e)
        {
            OnBtMoveAfter();

            RaiseEventSave();
        }
        #endregion

        /// <summary>
        /// Runs each time the menu opens, so item state always matches the current selection. For
        /// example, with 3 elements and row index 2 selected, Move before shows (2 != 0) and Move
        /// after hides (2 &lt; 2 is false). The bound uses Elements.Count rather than the grid's
        /// row count, and the default Elements is empty, so Move after stays hidden unless a
        /// subclass overrides Elements.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = !m_enableCopyPaste;

            DataGridViewRow row = GetSelectRow();

            btCopy.Enabled = (row != null);
            btPaste.Enabled = (m_elementCopy != null);

            btMoveBefore.Visible = m_enableMove && (row != null) && (row.Index != 0);
            btMoveAfter.Visible = m_enableMove && (row != null) && (row.Index < Elements.Count - 1);
        }

        #region Toolbar

        // New
        private void toolBarButton_new_Click(object sender, EventArgs e)
        {
            // The selection is cleared first, so the new element is edited with no row selected.
            // It is not added to the grid until a save rebuilds the list.
            lw_elements.ClearSelection();

            OnHistoryDo();

            OnBtNew();

            FormMasterUpdate();
        }

        // Save
        private void toolBarButton_save_Click(object sender, EventArgs e)
        {
            // The result of Save is ignored here. A failed check only beeps.
            Save();
        }

        // Delete
        private void toolBarButton_delete_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms with Yes.
            DialogResult dr = Global.Instance.ShowMessage_Delete(this, Element);
           
            if (dr == DialogResult.Yes)
            {
                OnHistoryDo();

                OnBtDelete();

                // Runs after the delete, so the snapshot matches whatever element the subclass
                // left current, and the buttons computed next do not show it as unsaved.
                OnBackUpElement();

                FormMasterUpdate();

                InitializeElements();

                RaiseEvent(eContext.Autosave, m_typeAutoSave);
            }
        }

        // Undo
        private void toolBarButton_undo_Click(object sender, EventArgs e)
        {
            OnBtUndo();
        }

        // Redo
        private void toolBarButton_redo_Click(object sender, EventArgs e)
        {
            OnBtRedo();
        }

        // Lock Child Windows and display at the top
        private void toolBarButton_pointWindow_Click(object sender, EventArgs e)
        {
            // Toggles the pin state. Unpinning also restores the Normal window state.
            btLockPointWindows.Highlight = !btLockPointWindows.Highlight;

            if (btLockPointWindows.Highlight)
            {
                this.TopMost = true;
            }
            else
            {
                this.TopMost = false;
                this.WindowState = FormWindowState.Normal;
            }
        }

        // Close
        private void toolStripButton_close_Click(object sender, EventArgs e)
        {
            // The subclass hook runs before Close, which then passes through OnFormClosing.
            OnBtClose();
            this.Close();
        }
        #endregion

        #region List view

        /// <summary>
        /// Ignored while m_manual is raised. Any exception from the subclass hooks is swallowed, so
        /// a failure leaves the panel as it was. The order matters: the subclass loads the element
        /// from the row (which may be null), that element is then snapshotted, and only then are
        /// the panel and buttons recomputed.
        /// </summary>
        private void lw_elements_SelectionChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            try
            {
                OnSelectionElement(GetSelectRow());

                OnBackUpElement();

                OnDetailUpdate();
                SetButtonsStatus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Selects the row under a right click before the context menu opens, so Copy and Move act
        /// on it. Header clicks carry RowIndex -1 and are skipped.
        /// </summary>
        private void lw_elements_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                lw_elements.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Moves the selected row up one place by taking out the row above and reinserting it
        /// below. For example, with rows A,B,C and C selected (index 2): B is removed, giving A,C,
        /// then inserted at 2, giving A,C,B, and index 1 (C) is reselected. The list gets the same
        /// edit, so list positions must match grid rows.
        /// </summary>
        protected void MoveUp<T>(List<T> list)
        {
            DataGridView lw = lw_elements;

            if (lw.RowCount <= 0)
            {
                return;
            }

            if (lw.SelectedRows.Count <= 0 && lw.CurrentRow == null)
            {
                return;
            }

            int index = GetSelectRow().Index;

            if (index == 0)
            {
                return;
            }

            DataGridViewRowCollection rows = lw.Rows;

            DataGridViewRow swap = rows[index - 1];// element at index -1
            rows.Remove(swap);

            T objSwap = list[index - 1];
            list.Remove(objSwap);


            swap.Frozen = false;
            rows.Insert(index, swap);

            list.Insert(index, objSwap);

            lw.ClearSelection();
            lw.Rows[index - 1].Selected = true;
        }

        /// <summary>
        /// The mirror image of MoveUp. With A,B,C and A selected (index 0), B is removed, giving
        /// A,C, then inserted at 0, giving B,A,C, and index 1 (A) is reselected. The last row is
        /// left in place.
        /// </summary>
        protected void MoveDown<T>(List<T> list)
        {
            DataGridView lw = lw_elements;

            if (lw.RowCount <= 0)
            {
                return;
            }

            if (lw.SelectedRows.Count <= 0 && lw.CurrentRow == null)
            {
                return;
            }

            int rowCount = lw.Rows.Count;
            int index = GetSelectRow().Index;

            if (index >= rowCount - 1)
            {
                return;
            }

            DataGridViewRowCollection rows = lw.Rows;

            DataGridViewRow swap = rows[index + 1];// element at index +1
            rows.Remove(swap);

            T objSwap = list[index + 1];
            list.Remove(objSwap);

            swap.Frozen = false;
            rows.Insert(index, swap);

            list.Insert(index, objSwap);

            lw.ClearSelection();
            lw.Rows[index + 1].Selected = true;
        }

        /// <summary>
        /// Same as the grid's selection handler but without loading a row. Subclasses call it after
        /// setting Element themselves, so the snapshot and buttons follow the new element.
        /// </summary>
        protected void OnSelectionElement()
        {
            if (m_manual)
            {
                return;
            }

            try
            {
                OnBackUpElement();

                OnDetailUpdate();
                SetButtonsStatus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prefers the current row if it is selected, then the row of a selected current cell, then
        /// the first selected row. Returns null when there is no current row or nothing is
        /// selected.
        /// </summary>
        private DataGridViewRow GetSelectRow()
        {
            if (lw_elements.CurrentRow != null)
            {
                if (lw_elements.CurrentRow.Selected)
                {
                    return lw_elements.CurrentRow;
                }
                else if (lw_elements.CurrentCell.Selected)
                {
                    return lw_elements.CurrentCell.OwningRow;
                }
                else if (lw_elements.SelectedRows.Count > 0)
                {
                    return lw_elements.SelectedRows[0];
                }
            }

            return null;
        }
        #endregion

        #endregion

        #region Detail Element events

        /// <summary>
        /// With no element, only New is enabled. With an element, Delete is enabled and Save is
        /// enabled only when CompareTo reports a difference from the snapshot. New's state is left
        /// unchanged in that case.
        /// </summary>
        protected virtual void SetButtonsStatus()
        {
            if (Element == null)
            {
                SetEnableNew(true);
                SetEnableDelete(false);
                SetEnableSave(false);

                return;
            }

            SetEnableDelete(true);

            if (Element.CompareTo(ElementOld) != 0)
            {
                SetEnableSave(true);
            }
            else
            {
                SetEnableSave(false);
            }
        }

        /// <summary>
        /// The base form stores no element: Element and ElementOld read null until a subclass
        /// overrides these four methods.
        /// </summary>
        protected virtual void SetElement(BaseData value) { }
        protected virtual BaseData GetElement() { return null; }

        protected virtual void SetElementOld(BaseData value) { }
        protected virtual BaseData GetElementOld() { return null; }

        public BaseData Element
        {
            get { return GetElement(); }
            set { SetElement(value); }
        }

        public BaseData ElementOld
        {
            get { return GetElementOld(); }
            set { SetElementOld(value); }
        }

        /// <summary>
        /// A null tag is returned as is. Otherwise the value is passed through
        /// SharedMethods.CloneObject.
        /// </summary>
        protected T Copy<T>(object tag)
        {
            if (tag == null)
            {
                return (T)tag;
            }

            return SharedMethods.CloneObject<T>((T)tag);
        }

        protected void SetEnableNew(bool status)
        {
            this.btNew.Enabled = status;
        }

        protected void SetEnableSave(bool status)
        {
            this.btSave.Enabled = status;
        }

        protected void SetEnableDelete(bool status)
        {
            this.btDelete.Enabled = status;
        }

        private void InitializeButtons()
        {
            OnInitializeButtons();
        }

        /// <summary>
        /// Default toolbar: New, Save and Delete shown, Undo and Redo hidden. Subclasses override
        /// this to change it.
        /// </summary>
        protected virtual void OnInitializeButtons()
        {
            btNew.Visible = true;
            btSave.Visible = true;
            btDelete.Visible = true;

            btUndo.Visible = false;
            btRedo.Visible = false;
        }
        #endregion

        #region Columns text and images
        private void InitializeColumns()
        {
            OnInitializeColumns();
        }

        /// <summary>
        /// The three column factories share read-only, fixed-width, non-sortable settings, so the
        /// grid keeps rows in the order AddElement inserted them. The number variant right-aligns
        /// and formats with "F0".
        /// </summary>
        protected DataGridViewColumn CreateColumnText(string name)
        {
            return new DataGridViewTextBoxColumn()
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                HeaderText = name,
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
        }

        protected DataGridViewColumn CreateColumnNumber(string name)
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle.Format = "F0";

            return new DataGridViewTextBoxColumn()
            {
                DefaultCellStyle = cellStyle,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                HeaderText = name,
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
        }

        protected DataGridViewColumn CreateColumnCheckBox(string name)
        {
            return new DataGridViewCheckBoxColumn()
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                HeaderText = name,
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
        }
        #endregion

        #region Functions
        /// <summary>
        /// Show and Initialize Elements
        /// </summary>
        protected void InitializeElements()
        {
            lw_elements.Rows.Clear();

            foreach (BaseData item in Elements)
            {
                AddElement(item);
            }

            lw_elements.ClearSelection();

            toolStripLabel_elementNumber.Text = Global.Instance.DefineLabels.GetValue(ID_Label.ElmentNumber_i, lw_elements.RowCount);

            SetButtonsStatus();
        }

        /// <summary>
        /// Add a data to list
        /// </summary>
        /// <param name="item"></param>
        protected void AddElement(IBaseData item)
        {
            List<object> dr = GetDataSet(item);

            dr.Insert(0, lw_elements.RowCount + 1);

            // Values past the last column are left out, as .NET's Rows.Add does (Mono throws).
            int idx = lw_elements.Rows.Add(dr.GetRange(0, Math.Min(dr.Count, lw_elements.ColumnCount)).ToArray());

            lw_elements.Rows[idx].Tag = item;

            string extraText = GetExtraText(item);

            if (!string.IsNullOrEmpty(extraText))
            {
                string text = lw_elements.Rows[idx].Cells[CH_Description.Index].Value.ToString();

                lw_elements.Rows[idx].Cells[CH_Description.Index].Value = string.Format("{0} - ({1})", text, extraText);
            }
        }
        #endregion

        #region Vitual functions

        /// <summary>
        /// By default the cells are the item's own ToArray values, in order, starting at the
        /// description column.
        /// </summary>
        protected virtual List<object> GetDataSet(IBaseData item)
        {
            return new List<object>(item.ToArray());
        }

        protected virtual string GetExtraText(IBaseData item)
        {
            return string.Empty;
        }

        // Update the Form
        protected virtual void OnDetailUpdate()
        {
            panel_control.Enabled = (GetSelectRow() != null) || (Element != null);
        }

        protected virtual void ResetForm()
        {
        }

        public virtual void SetElementByID(Guid elementID)
        {
        }

        protected virtual void OnSelectionElement(DataGridViewRow row)
        {
        }

        /// <summary>
        /// Stores Element.Clone() as the snapshot that SetButtonsStatus compares against. With no
        /// element, the previous snapshot is left untouched.
        /// </summary>
        protected void OnBackUpElement()
        {
            if (Element == null)
            {
                return;
            }

            SetElementOld(Element.Clone());
        }

        /// <summary>
        /// Returns a new empty list on each call by default, so the base form shows zero rows.
        /// </summary>
        protected virtual BaseDataList Elements
        {
            get { return new BaseDataList(); }
        }
        #endregion

        #region Virutal Actions

        // Initialize
        protected virtual void OnInitializeColumns() 
        { 
        }

        // Action events
        protected virtual void OnHistoryDo()
        {
        }

        protected virtual void OnBtNew()
        {
        }

        /// <summary>
        /// By default, hands the current element to OnAddElement and then runs OnExtraOperation.
        /// </summary>
        protected virtual void OnBtSave()
        {
            OnAddElement(GetElement());
            OnExtraOperation();
        }

        protected virtual void OnBtDelete()
        {
        }

        protected virtual void OnBtUndo()
        {
        }

        protected virtual void OnBtRedo()
        {
        }

        protected virtual void OnBtClose()
        {
        }

        protected virtual void OnBtCopy()
        {
            m_elementCopy = GetElement();
        }

        protected virtual void OnBtPaste()
        {
            // Paste is enabled only when m_elementCopy is set, so element is not null here. The
            // empty ID and the suffix mark it as a new element; for example, "Road" becomes "Road
            // (Copy)".
            BaseData element = Copy<BaseData>(m_elementCopy);

            element.ID = Guid.Empty;
            element.Desc = $"{element.Desc} (Copy)";

            SetElement(element);
        }

        protected virtual void OnBtMoveBefore()
        {
        }

        protected virtual void OnBtMoveAfter()
        {
        }

        protected virtual void OnAddElement(BaseData element)
        {
        }

        protected virtual void OnExtraOperation()
        {
        }

        /// <summary>
        /// Called first by Save. Returning false stops the save with a beep.
        /// </summary>
        protected virtual bool CheckDetail()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Returns true only when the save went through and the list was refreshed. On the
        /// non-refresh path, OnBtSave has already run, but the list, snapshot and autosave are left
        /// alone.
        /// </summary>
        private bool Save()
        {
            if (!CheckDetail())
            {
                SystemSounds.Beep.Play();

                return false;
            }

            OnBtSave();

            // Save
            if (CanRefresh == true)
            {
                OnBackUpElement();
                InitializeElements();

                RaiseEvent(eContext.Autosave, m_typeAutoSave);

                return true;
            }

            CanRefresh = true;
            return false;
        }

        private bool SaveBeforeClose()
        {
            return false;
        }

        /// <summary>
        /// Closes without the SaveBeforeClose step. The flag stays set, so later closes of this
        /// form skip it as well.
        /// </summary>
        public void ForceClose()
        {
            m_forceClose = true;
            this.Close();
        }

        /// <summary>
        /// Swaps the controls of the two split panels. Both control lists are captured before any
        /// move, because adding a control to the other panel takes it out of its old collection.
        /// The splitter is then set to the old second panel's size, so the moved controls keep
        /// their extent. For example, with the designer's width of 691 and splitter at 263, the
        /// vertical case sets the distance to 424, the width of the detail panel.
        /// </summary>
        protected void SwapSlitPanel()
        {
            ArrayList controlsPanel1 = new ArrayList();
            ArrayList controlsPanel2 = new ArrayList();

            splitContainer_main.IsSplitterFixed = true;
            splitContainer_main.FixedPanel = FixedPanel.Panel1;

            Size sizePanel2 = splitContainer_main.Panel2.Bounds.Size;

            controlsPanel1.AddRange(splitContainer_main.Panel1.Controls);
            controlsPanel2.AddRange(splitContainer_main.Panel2.Controls);

            AddRange(splitContainer_main.Panel1, controlsPanel2);
            AddRange(splitContainer_main.Panel2, controlsPanel1);

            if (splitContainer_main.Orientation == Orientation.Horizontal)
            {
                splitContainer_main.SplitterDistance = sizePanel2.Height;
            }
            else
            {
                splitContainer_main.SplitterDistance = sizePanel2.Width;
            }
        }

        /// <summary>
        /// Clears the panel, then adds the given controls in list order.
        /// </summary>
        private void AddRange(SplitterPanel container, ArrayList list)
        {
            container.Controls.Clear();

            foreach (Control control in list)
            {
                container.Controls.Add(control);
            }
        }

        #region Tools

        // Images
        protected Image getImage()
        {
            return Global.Instance.LoadImage();
        }

        protected List<Image> getImages()
        {
            return Global.Instance.LoadImages();
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        public MetroSplitContainer splitContainer_main;
        public MetroGrid lw_elements;
        protected MetroPanel panel_control;
        protected MetroToolStrip toolStrip_statusBar;
        private ToolStripSeparator toolStripSeparator4;
        protected ToolStripButton btClose;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel_elementNumber;
        private MetroFlowLayoutPanel ts_menuBar;
        private MetroToolTip metroToolTip;
        protected MetroButton btNew;
        protected MetroButton btUndo;
        protected MetroButton btRedo;
        protected MetroButton btSave;
        protected MetroButton btLockPointWindows;
        /// <summary>
        /// Column 0 receives the row number that AddElement inserts. CH_Description's index is
        /// where AddElement appends the extra text.
        /// </summary>
        private MetroGrid.DataGridViewNumericBoxColumn CH_nElement;
        private DataGridViewTextBoxColumn CH_Description;
        private MetroContextMenu contextMenuStrip;
        private ToolStripMenuItem btCopy;
        private ToolStripMenuItem btPaste;
        protected MetroButton btDelete;
        private ToolStripMenuItem btMoveBefore;
        private ToolStripMenuItem btMoveAfter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only, single-select and full-row-select, which
        /// GetSelectRow and the move methods rely on, and all grid, toolbar and menu events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle numberCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBaseList));
            this.splitContainer_main = new MetroSplitContainer();
            this.lw_elements = new MetroGrid();
            this.CH_nElement = new MetroGrid.DataGridViewNumericBoxColumn();
            this.CH_Description = new DataGridViewTextBoxColumn();
            this.contextMenuStrip = new MetroContextMenu(this.components);
            this.btCopy = new ToolStripMenuItem();
            this.btPaste = new ToolStripMenuItem();
            this.btMoveBefore = new ToolStripMenuItem();
            this.btMoveAfter = new ToolStripMenuItem();
            this.panel_control = new MetroPanel();
            this.ts_menuBar = new MetroFlowLayoutPanel();
            this.btNew = new MetroButton();
            this.btUndo = new MetroButton();
            this.btRedo = new MetroButton();
            this.btSave = new MetroButton();
            this.btDelete = new MetroButton();
            this.btLockPointWindows = new MetroButton();
            this.toolStrip_statusBar = new MetroToolStrip();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.btClose = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel_elementNumber = new ToolStripLabel();
            this.metroToolTip = new MetroToolTip();
            ((ISupportInitialize)(this.metroStyleManager)).BeginInit();
            ((ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel1.SuspendLayout();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            ((ISupportInitialize)(this.lw_elements)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.ts_menuBar.SuspendLayout();
            this.toolStrip_statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.BackColor = Color.FromArgb(255, 255, 255);
            this.splitContainer_main.Dock = DockStyle.Fill;
            this.splitContainer_main.FixedPanel = FixedPanel.Panel1;
            this.splitContainer_main.ForeColor = Color.FromArgb(0, 0, 0);
            this.splitContainer_main.Location = new Point(5, 40);
            this.splitContainer_main.Name = "splitContainer_main";
            // 
            // splitContainer_main.Panel1
            // 
            this.splitContainer_main.Panel1.BackColor = SystemColors.Control;
            this.splitContainer_main.Panel1.Controls.Add(this.lw_elements);
            // 
            // splitContainer_main.Panel2
            // 
            this.splitContainer_main.Panel2.BackColor = SystemColors.Control;
            this.splitContainer_main.Panel2.Controls.Add(this.panel_control);
            this.splitContainer_main.Panel2.Controls.Add(this.ts_menuBar);
            this.splitContainer_main.Size = new Size(691, 366);
            this.splitContainer_main.SplitterDistance = 263;
            this.splitContainer_main.TabIndex = 128;
            this.splitContainer_main.UseSelectable = true;
            // 
            // lw_elements
            // 
            this.lw_elements.AllowUserToAddRows = false;
            this.lw_elements.AllowUserToDeleteRows = false;
            this.lw_elements.AllowUserToResizeRows = false;
            this.lw_elements.BackgroundColor = Color.FromArgb(238, 238, 238);
            this.lw_elements.BorderStyle = BorderStyle.None;
            this.lw_elements.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.lw_elements.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            columnHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            columnHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.lw_elements.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.lw_elements.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lw_elements.Columns.AddRange(new DataGridViewColumn[] {
                this.CH_nElement,
                this.CH_Description});
            this.lw_elements.ContextMenuStrip = this.contextMenuStrip;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(238, 238, 238);
            defaultCellStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            defaultCellStyle.ForeColor = Color.FromArgb(136, 136, 136);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.lw_elements.DefaultCellStyle = defaultCellStyle;
            this.lw_elements.Dock = DockStyle.Fill;
            this.lw_elements.EnableHeadersVisualStyles = false;
            this.lw_elements.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lw_elements.GridColor = Color.FromArgb(255, 255, 255);
            this.lw_elements.Location = new Point(0, 0);
            this.lw_elements.MultiSelect = false;
            this.lw_elements.Name = "lw_elements";
            this.lw_elements.ReadOnly = true;
            this.lw_elements.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            rowHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.lw_elements.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.lw_elements.RowHeadersVisible = false;
            this.lw_elements.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.lw_elements.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.lw_elements.Size = new Size(263, 366);
            this.lw_elements.TabIndex = 1;
            this.lw_elements.CellMouseDown += new DataGridViewCellMouseEventHandler(this.lw_elements_CellMouseDown);
            this.lw_elements.SelectionChanged += new EventHandler(this.lw_elements_SelectionChanged);
            // 
            // CH_nElement
            // 
            this.CH_nElement.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            numberCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            numberCellStyle.Format = "F0";
            this.CH_nElement.DefaultCellStyle = numberCellStyle;
            this.CH_nElement.HeaderText = "n°";
            this.CH_nElement.Name = "CH_nElement";
            this.CH_nElement.ReadOnly = true;
            this.CH_nElement.Resizable = DataGridViewTriState.False;
            this.CH_nElement.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CH_nElement.Width = 22;
            // 
            // CH_Description
            // 
            this.CH_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.CH_Description.HeaderText = "Elements";
            this.CH_Description.MinimumWidth = 50;
            this.CH_Description.Name = "CH_Description";
            this.CH_Description.ReadOnly = true;
            this.CH_Description.Resizable = DataGridViewTriState.False;
            this.CH_Description.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.BackColor = Color.FromArgb(255, 255, 255);
            this.contextMenuStrip.ForeColor = Color.FromArgb(0, 0, 0);
            this.contextMenuStrip.ImageScalingSize = new Size(30, 30);
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.btCopy,
                this.btPaste,
                this.btMoveBefore,
                this.btMoveAfter});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(156, 148);
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // btCopy
            // 
            this.btCopy.Image = Properties.Resources.Copy_50;
            this.btCopy.Name = "btCopy";
            this.btCopy.Size = new Size(155, 36);
            this.btCopy.Text = "Copy";
            this.btCopy.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // btPaste
            // 
            this.btPaste.Image = Properties.Resources.Paste_50;
            this.btPaste.Name = "btPaste";
            this.btPaste.Size = new Size(155, 36);
            this.btPaste.Text = "Paste";
            this.btPaste.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // btMoveBefore
            // 
            this.btMoveBefore.Image = Properties.Resources.Sort_Up_48;
            this.btMoveBefore.Name = "btMoveBefore";
            this.btMoveBefore.Size = new Size(155, 36);
            this.btMoveBefore.Text = "Move before";
            this.btMoveBefore.Click += new EventHandler(this.btMoveBefore_Click);
            // 
            // btMoveAfter
            // 
            this.btMoveAfter.Image = Properties.Resources.Sort_Down_48;
            this.btMoveAfter.Name = "btMoveAfter";
            this.btMoveAfter.Size = new Size(155, 36);
            this.btMoveAfter.Text = "Move after";
            this.btMoveAfter.Click += new EventHandler(this.btMoveAfterDown_Click);
            // 
            // panel_control
            // 
            this.panel_control.BackColor = Color.FromArgb(255, 255, 255);
            this.panel_control.Dock = DockStyle.Fill;
            this.panel_control.ForeColor = Color.FromArgb(0, 0, 0);
            this.panel_control.HideScrollBar = false;
            this.panel_control.Location = new Point(0, 31);
            this.panel_control.Name = "panel_control";
            this.panel_control.Size = new Size(424, 335);
            this.panel_control.TabIndex = 196;
            // 
            // ts_menuBar
            // 
            this.ts_menuBar.BackColor = Color.FromArgb(255, 255, 255);
            this.ts_menuBar.Controls.Add(this.btNew);
            this.ts_menuBar.Controls.Add(this.btUndo);
            this.ts_menuBar.Controls.Add(this.btRedo);
            this.ts_menuBar.Controls.Add(this.btSave);
            this.ts_menuBar.Controls.Add(this.btDelete);
            this.ts_menuBar.Controls.Add(this.btLockPointWindows);
            this.ts_menuBar.Dock = DockStyle.Top;
            this.ts_menuBar.FillControl = true;
            this.ts_menuBar.FillControlSquare = true;
            this.ts_menuBar.ForeColor = Color.FromArgb(0, 0, 0);
            this.ts_menuBar.HideScrollBar = false;
            this.ts_menuBar.Location = new Point(0, 0);
            this.ts_menuBar.Name = "ts_menuBar";
            this.ts_menuBar.ResizeControl = true;
            this.ts_menuBar.Size = new Size(424, 31);
            this.ts_menuBar.TabIndex = 129;
            // 
            // btNew
            // 
            this.btNew.BackColor = Color.FromArgb(0, 192, 0);
            this.btNew.BackgroundImage = Properties.Resources.Plus_50;
            this.btNew.BackgroundImageAlign = ContentAlignment.MiddleCenter;
            this.btNew.BackgroundImageInverted = false;
            this.btNew.BackgroundImageLayout = ImageLayout.Zoom;
            this.btNew.BackgroundImageShift = new Point(0, 0);
            this.btNew.BackgroundImageZoom = 100;
            this.btNew.Location = new Point(0, 0);
            this.btNew.Margin = new Padding(0, 0, 3, 3);
            this.btNew.Name = "btNew";
            this.btNew.Size = new Size(28, 28);
            this.btNew.TabIndex = 0;
            this.metroToolTip.SetToolTip(this.btNew, "New Element");
            this.btNew.UseSelectable = true;
            this.btNew.Click += new EventHandler(this.toolBarButton_new_Click);
            // 
            // btUndo
            // 
            this.btUndo.BackColor = SystemColors.ActiveCaption;
            this.btUndo.BackgroundImageAlign = ContentAlignment.MiddleCenter;
            this.btUndo.BackgroundImageInverted = false;
            this.btUndo.BackgroundImageLayout = ImageLayout.Zoom;
            this.btUndo.BackgroundImageShift = new Point(0, 0);
            this.btUndo.BackgroundImageZoom = 100;
            this.btUndo.Location = new Point(31, 0);
            this.btUndo.Margin = new Padding(0, 0, 3, 3);
            this.btUndo.Name = "btUndo";
            this.btUndo.Size = new Size(28, 28);
            this.btUndo.TabIndex = 1;
            this.metroToolTip.SetToolTip(this.btUndo, "Undo");
            this.btUndo.UseSelectable = true;
            this.btUndo.Click += new EventHandler(this.toolBarButton_undo_Click);
            // 
            // btRedo
            // 
            this.btRedo.BackColor = SystemColors.ActiveCaption;
            this.btRedo.BackgroundImageAlign = ContentAlignment.MiddleCenter;
            this.btRedo.BackgroundImageInverted = false;
            this.btRedo.BackgroundImageLayout = ImageLayout.Zoom;
            this.btRedo.BackgroundImageShift = new Point(0, 0);
            this.btRedo.BackgroundImageZoom = 100;
            this.btRedo.Location = new Point(62, 0);
            this.btRedo.Margin = new Padding(0, 0, 3, 3);
            this.btRedo.Name = "btRedo";
            this.btRedo.Size = new Size(28, 28);
            this.btRedo.TabIndex = 2;
            this.metroToolTip.SetToolTip(this.btRedo, "Redo");
            this.btRedo.UseSelectable = true;
            this.btRedo.Click += new EventHandler(this.toolBarButton_redo_Click);
            // 
            // btSave
            // 
            this.btSave.BackColor = Color.FromArgb(128, 128, 255);
            this.btSave.BackgroundImage = Properties.Resources.Save_50;
            this.btSave.BackgroundImageAlign = ContentAlignment.MiddleCenter;
            this.btSave.BackgroundImageInverted = false;
            this.btSave.BackgroundImageLayout = ImageLayout.Zoom;
            this.btSave.BackgroundImageShift = new Point(0, 0);
            this.btSave.BackgroundImageZoom = 100;
            this.btSave.Location = new Point(93, 0);
            this.btSave.Margin = new Padding(0, 0, 3, 3);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(28, 28);
            this.btSave.TabIndex = 3;
            this.metroToolTip.SetToolTip(this.btSave, "Save Element");
            this.btSave.UseSelectable = true;
            this.btSave.Click += new EventHandler(this.toolBarButton_save_Click);
            // 
            // btDelete
            // 
            this.btDelete.BackColor = Color.Red;
            this.btDelete.BackgroundImage = Properties.Resources.Delete_Sign_50;
            this.btDelete.BackgroundImageAlign = ContentAlignment.MiddleCenter;
            this.btDelete.BackgroundImageInverted = false;
            this.btDelete.BackgroundImageLayout = ImageLayout.Zoom;
            this.btDelete.BackgroundImageShift = new Point(0, 0);
            this.btDelete.BackgroundImageZoom = 100;
            this.btDelete.Location = new Point(124, 0);
            this.btDelete.Margin = new Padding(0, 0, 3, 3);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(28, 28);
            this.btDelete.TabIndex = 4;
            this.metroToolTip.SetToolTip(this.btDelete, "Delete Element");
            this.btDelete.UseSelectable = true;
            this.btDelete.Click += new EventHandler(this.toolBarButton_delete_Click);
            // 
            // btLockPointWindows
            // 
            this.btLockPointWindows.BackColor = Color.FromArgb(192, 192, 255);
            this.btLockPointWindows.BackgroundImage = Properties.Resources.Pin_50;
            this.btLockPointWindows.BackgroundImageAlign = ContentAlignment.MiddleCenter;
            this.btLockPointWindows.BackgroundImageInverted = false;
            this.btLockPointWindows.BackgroundImageLayout = ImageLayout.Zoom;
            this.btLockPointWindows.BackgroundImageShift = new Point(0, 0);
            this.btLockPointWindows.BackgroundImageZoom = 100;
            this.btLockPointWindows.Location = new Point(155, 0);
            this.btLockPointWindows.Margin = new Padding(0, 0, 3, 3);
            this.btLockPointWindows.Name = "btLockPointWindows";
            this.btLockPointWindows.Size = new Size(28, 28);
            this.btLockPointWindows.TabIndex = 5;
            this.metroToolTip.SetToolTip(this.btLockPointWindows, "Lock Windows");
            this.btLockPointWindows.UseSelectable = true;
            this.btLockPointWindows.Click += new EventHandler(this.toolBarButton_pointWindow_Click);
            // 
            // toolStrip_statusBar
            // 
            this.toolStrip_statusBar.BackColor = Color.FromArgb(255, 255, 255);
            this.toolStrip_statusBar.Dock = DockStyle.Bottom;
            this.toolStrip_statusBar.ForeColor = Color.FromArgb(0, 0, 0);
            this.toolStrip_statusBar.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip_statusBar.Items.AddRange(new ToolStripItem[] {
                this.toolStripSeparator4,
                this.btClose,
                this.toolStripSeparator2,
                this.toolStripLabel_elementNumber});
            this.toolStrip_statusBar.Location = new Point(5, 406);
            this.toolStrip_statusBar.Name = "toolStrip_statusBar";
            this.toolStrip_statusBar.RenderMode = ToolStripRenderMode.System;
            this.toolStrip_statusBar.Size = new Size(691, 25);
            this.toolStrip_statusBar.TabIndex = 126;
            this.toolStrip_statusBar.Text = "toolStrip1";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // btClose
            // 
            this.btClose.Alignment = ToolStripItemAlignment.Right;
            this.btClose.AutoSize = false;
            this.btClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btClose.Image = ((Image)(resources.GetObject("btClose.Image")));
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(50, 22);
            this.btClose.Text = "Close";
            this.btClose.Click += new EventHandler(this.toolStripButton_close_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripLabel_elementNumber
            // 
            this.toolStripLabel_elementNumber.Name = "toolStripLabel_elementNumber";
            this.toolStripLabel_elementNumber.Size = new Size(12, 22);
            this.toolStripLabel_elementNumber.Text = "-";
            // 
            // metroToolTip
            // 
            this.metroToolTip.Name = "toolTip";
            this.metroToolTip.Style = MetroColorStyle.Blue;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroThemeStyle.Light;
            // 
            // FormBaseList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(701, 436);
            this.Controls.Add(this.splitContainer_main);
            this.Controls.Add(this.toolStrip_statusBar);
            this.FontSize = (MetroFormSize)1;
            this.FontSizeCustom = 20F;
            this.MaximizeBox = false;
            this.Name = "FormBaseList";
            this.Padding = new Padding(5, 40, 5, 5);
            this.Resizable = false;
            this.Text = "Form List";
            this.Controls.SetChildIndex(this.toolStrip_statusBar, 0);
            this.Controls.SetChildIndex(this.splitContainer_main, 0);
            ((ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.splitContainer_main.Panel1.ResumeLayout(false);
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            ((ISupportInitialize)(this.lw_elements)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ts_menuBar.ResumeLayout(false);
            this.toolStrip_statusBar.ResumeLayout(false);
            this.toolStrip_statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
