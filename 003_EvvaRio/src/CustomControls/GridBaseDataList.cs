/*
 * Shows a list of data items in a read-only grid with one row per item; rows are selected whole,
 * one at a time. Each row's cells come from the item's array form, or from a formatter set with
 * OverrideToArray, and the item itself is kept in the row's Tag. Initialiaze fills the grid,
 * AddElement rebuilds the columns whenever the number of values changes, and RefreshValues
 * recomputes every row from its Tag. When AutoSizeHeight is on, the control's height follows the
 * row count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using EvvaRio.Tools;
using MetroFramework.Controls;
using ObvaRo.Delegate; 
using ObvaRo.Interface;

namespace EvvaRio.CustomControls
{
    public class GridBaseDataList : MetroGrid
    {
        private bool m_autoSizeHeight;
        private bool m_autoAddColumn = true;
        private bool m_useToString;
        protected BaseDataArrayFormat m_arrayFormat;

        public GridBaseDataList() {
            InitializeComponent();
        }

        public bool AutoAddColumn {
            get {
                return m_autoAddColumn;
            }
            set {
                m_autoAddColumn = value;
            }
        }

        public bool AutoSizeHeight {
            get { return m_autoSizeHeight; }
            set {
                m_autoSizeHeight = value;
                // Setting the flag resizes at once, so turning it on fits the height to the rows
                // already present.
                UpDateSizeGrid();
            }
        }

        public void OverrideToArray(BaseDataArrayFormat arrayFormat){
            m_arrayFormat = arrayFormat;
        }

        /// <summary>
        /// Returns before building anything at design time, so CH_Description stays null in the
        /// designer.
        /// </summary>
        private void InitializeComponent()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

            this.CH_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH_Description.HeaderText = "Elements";
            this.CH_Description.Name = "CH_Description";
            ControlTools.InitialiazeColumn(this.CH_Description, DataGridViewContentAlignment.MiddleLeft);

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ColumnHeadersVisible = false;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.CH_Description });
            
            this.EnableHeadersVisualStyles = false;
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MultiSelect = false;
            this.Name = "lw_elements";
            this.ReadOnly = true;
            this.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.RowHeadersVisible = false;
            this.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout();

        }

        private bool m_filter;
        public bool Filter
        {
            get { return m_filter; }
            set { m_filter = value; }
        }

        public void Initialiaze(BaseDataList list, bool useToString = false, DataGridViewContentAlignment alingment = System.Windows.Forms.DataGridViewContentAlignment.NotSet, bool addEmpty = true)
        {
            this.ShowCellToolTips = true;
            m_alingment = alingment;
            m_useToString = useToString;
            // Old rows are removed first, so calling this again replaces the contents rather than
            // appending to them.
            this.Rows.Clear();
            foreach (BaseData item in list) {
                // UseToString is set on each item before its values are read in AddElement.
                item.UseToString = useToString;
                // The height update is skipped per row and done once after the loop.
                AddElement(item,false);
            }
            if(list.Count == 0) {
                // With an empty list the grid gets a single BaseData.Empty row instead of staying
                // blank, unless addEmpty is false.
                if(addEmpty) AddElement(BaseData.Empty,false);
            }
            this.ClearSelection();
            UpDateSizeGrid();
        }

        public void RefreshValues() {
            for (int idx = 0; idx < Rows.Count; idx++) {
                Rows[idx].SetValues(GetDataSet(Rows[idx].Tag as IBaseData).ToArray());
            }
        }

        private DataGridViewContentAlignment m_alingment;

        protected void AddElement(IBaseData item, bool checkAutoSize = true) {
            List<object> set = GetDataSet(item);
            CheckColumns(set);
            object[] obj = set.ToArray();
            int idx = Rows.Add(obj);
            Rows[idx].Tag = item;
            if (checkAutoSize)UpDateSizeGrid();
        }

        private void CheckColumns(List<object> collection) {
            if (!AutoAddColumn) return;
            // Example: if the grid has one column and an item yields 2 values, all columns are
            // dropped and 2 are rebuilt. A Bitmap value gets an image column sized to
            // RowTemplate.Height, and any other value gets a text column using the alignment from
            // Initialiaze.
            if(this.ColumnCount != collection.Count) {
                this.Columns.Clear();
                foreach (var item in collection) {
                    if (item is System.Drawing.Bitmap) {
                        this.Columns.Add(ControlTools.CreateColumnImage(this.RowTemplate.Height));
                    } else {
                        this.Columns.Add(ControlTools.CreateColumnText(m_alingment));
                    }
                }
            }
        }

        protected virtual List<object> GetDataSet(IBaseData item) {
            if (m_arrayFormat == null) return new List<object>(item.ToArray());
            return new List<object>(m_arrayFormat(item as BaseData));
        }

        private void UpDateSizeGrid()
        {
            if (!AutoSizeHeight) return;
            if (Rows.Count == 0) {
                // Example: with 5 rows of height 22 the grid becomes 110 pixels tall. Every row is
                // assumed to be as tall as the first.
                this.Height = 0;
                return;
            }
            DataGridViewRow row = Rows[0];
            int height = row.Height;
            this.Height = height * this.RowCount;
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn CH_Description;
    }
}
