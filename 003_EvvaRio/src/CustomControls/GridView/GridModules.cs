/*
 * Shows a list of modules in a grid, one row per module, with identity columns, a status text and
 * icon, a download icon and a progress column that can stand in for the status columns. Initialize
 * installs ArraFormat as the row builder and then fills the grid from Items; RefreshItems runs
 * Initialize through the data source manager's background worker. OnRefreshElement branches on
 * three contexts: SettingManager_Refresh rewrites rows, ProgressBar_Show stores a per-module total
 * and swaps the columns, and ProgressBar_Increase advances a per-module counter and writes a
 * clamped percentage. The two dictionaries keyed by module ID are the state shared between those
 * two events, so Show must come before Increase for a given module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoUpdateCore.Data;
using Priletix.Controls;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Delegate;
using ObvaRo.Enum;
using RendaLia;
using EvvaRio.Controls.GridView;
using ID_Label = RendaLia.ID_Label;

namespace EvvaRio.CustomControls.GridView
{
    public partial class GridModules : UserControlRefreshable
    {
        #region Members
        /// <summary>
        /// Transparent 30x30 bitmap used as the blank status image; it is created only at run time,
        /// so in the designer it stays null.
        /// </summary>
        private Bitmap m_imageEmpty;
        private BaseDataList m_items;
        /// <summary>
        /// Progress total per module ID, written by ProgressBar_Show and used as the divisor in
        /// ProgressBar_Increase.
        /// </summary>
        private Dictionary<object, int> m_progressModulesTot = new Dictionary<object, int>();
        /// <summary>
        /// Step counter per module ID; ProgressBar_Show sets it to 100 or 0 and each
        /// ProgressBar_Increase adds one.
        /// </summary>
        private Dictionary<object, int> m_progressModulesValue = new Dictionary<object, int>();
        #endregion Members

        #region Properties
        /// <summary>
        /// Returns an empty array; the column headers are set in OnSelectLanguage instead.
        /// </summary>
        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
            };
        }

        /// <summary>
        /// Replaces the designer header texts with labels from DefineLabels; the three image
        /// columns and the progress column keep their empty headers.
        /// </summary>
        protected override void OnSelectLanguage()
        {
            base.OnSelectLanguage();

            CH_Name.HeaderText = Global.Instance.DefineLabels.GetValue(ID_Label.Name);
            CH_Type.HeaderText = Global.Instance.DefineLabels.GetValue(ID_Label.Type);
            CH_SN.HeaderText = Global.Instance.DefineLabels.GetValue(ID_Label.SerialNumber);
            CH_Vers_Firmware.HeaderText = Global.Instance.DefineLabels.GetValue(ID_Label.VersionFW);
            CH_Vers_Setting.HeaderText = Global.Instance.DefineLabels.GetValue(ID_Label.VersionSetting);
            CH_Status.HeaderText = Global.Instance.DefineLabels.GetValue(ID_Label.Status);
        }

        /// <summary>
        /// Setting Items does not touch the grid; call Initialize or RefreshItems afterwards to
        /// rebuild the rows.
        /// </summary>
        public BaseDataList Items
        {
            set { m_items = value; }
            get { return m_items; }
        }
        #endregion Properties

        #region Contructor
        public GridModules()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it edits the columns created there.
            Initialize_GUI_GridView();

            // In the designer the constructor stops here, before the context registration, the
            // Global.Instance color lookup and the bitmap creation.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            // These three contexts are the ones OnRefreshElement branches on.
            RaiseEventAdd(eContextDataStorage.SettingManager_Refresh);
            RaiseEventAdd(eContextDataStorage.ProgressBar_Show);
            RaiseEventAdd(eContextDataStorage.ProgressBar_Increase);

            CH_Progress.ProgressBarColor = Global.Instance.GetColorStyle();
            CH_Progress.Visible = false;

            m_imageEmpty = new Bitmap(30, 30);
            m_imageEmpty.MakeTransparent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion Contructor

        protected override void OnRefreshElement(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            if (context == eContextDataStorage.SettingManager_Refresh)
            {
                // With no arguments every row is rewritten; otherwise arg[0] may be a row, a
                // Module or a Guid, as resolved by GetRow.
                if (arg.Length == 0)
                    RefreshRows();
                else
                    RefreshRow(arg[0]);
            }
            else if (context == eContextDataStorage.ProgressBar_Show)
            {
                // Expects a Module as sender, an int total in arg[0] and a bool visibility in
                // arg[1]; the casts throw on other types.
                Module module = sender as Module;
                int total = (int)arg[0];
                bool visibility = (bool)arg[1];

                // Entries are keyed by module ID and reset to the new total and start value on
                // each ProgressBar_Show event.
                if (m_progressModulesTot.ContainsKey(module.ID) == false)
                    m_progressModulesTot.Add(module.ID, 0);
                if (m_progressModulesValue.ContainsKey(module.ID) == false)
                    m_progressModulesValue.Add(module.ID, 0);

                m_progressModulesTot[module.ID] = total;
                // A module that SettingManager already holds starts at 100, so its bar shows full
                // from the start.
                m_progressModulesValue[module.ID] = Global.Instance.SettingManager.Contains(module.ID, true) ? 100 : 0;

                // Every ProgressBar_Show event updates the totals above, but the columns are
                // swapped only when the requested visibility differs from the current one.
                if (CH_Progress.Visible == visibility)  //Only execute one time.
                    return;

                // Seeds the progress cell of every row with this module's start value, except rows
                // whose module is held, which get 100.
                RefreshRows(CH_Progress, m_progressModulesValue[module.ID]);
                CH_Progress.Visible = visibility;
                CH_Status.Visible = !visibility;
                CH_ImageStatus.Visible = !visibility;
                CH_ImageDownload.Visible = !visibility;
                // On hiding, every row is rebuilt through ArraFormat so the status text and icons
                // are current again.
                if (visibility == false)
                    RefreshRows();
            }
            else if (context == eContextDataStorage.ProgressBar_Increase)
            {
                Module module = sender as Module;
                // Each ProgressBar_Increase event counts as one step toward the total stored for this
                // module.
                m_progressModulesValue[module.ID]++;
                int value = m_progressModulesValue[module.ID];
                int tot = m_progressModulesTot[module.ID];
                // Integer percent: value 3 with tot 8 gives 300 / 8 = 37. A module that started at
                // 100 exceeds the range, e.g. 101 * 100 / 8 = 1262, hence the clamp below.
                int percent = (value * 100) / tot;
                if (percent > 100)
                    percent = 100;

                RefreshRow(module.ID, percent);
            }
        }

        #region MethodsPrivate
        /// <summary>
        /// Runs once from the constructor; SetPropertyColumn overrides per-column designer
        /// settings, and AutoAddColumn is turned off after the designer set it on.
        /// </summary>
        private void Initialize_GUI_GridView()
        {
            #region Delete ColumnsDeafult

            // Removed only if present, so a grid without that column is left alone.
            if (gridBaseDataList.Columns["CH_Description"] != null)
                gridBaseDataList.Columns.RemoveAt(gridBaseDataList.Columns["CH_Description"].Index);
            #endregion Delete ColumnsDeafult

            gridBaseDataList.ColumnHeadersVisible = true;

            foreach (DataGridViewColumn column in gridBaseDataList.Columns)
                SetPropertyColumn(column);

            gridBaseDataList.ScrollBars = ScrollBars.Both;

            gridBaseDataList.AutoAddColumn = false;
            gridBaseDataList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            gridBaseDataList.CellBorderStyle = DataGridViewCellBorderStyle.Single;
        }

        /// <summary>
        /// Makes every column read-only, fixed width and sortable by header click.
        /// </summary>
        protected void SetPropertyColumn(DataGridViewColumn column)
        {
            column.ReadOnly = true;
            column.Resizable = DataGridViewTriState.False;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// Writes the progress cell only, leaving the other cells unchanged.
        /// </summary>
        private void RefreshRows(DataGridViewProgressColumn column, object value)
        {
            foreach (DataGridViewRow row in gridBaseDataList.Rows)
            {
                Module module = row.Tag as Module;
                if (Global.Instance.SettingManager.Contains(module.ID, true))
                    row.Cells[column.Index].Value = 100;
                else
                    row.Cells[column.Index].Value = value;
            }
        }

        /// <summary>
        /// Passes this control and Initialize to the background worker, which is where the grid is
        /// refilled.
        /// </summary>
        public void RefreshItems()
        {
            DataSourceChange.DataSourceManager.BackgroundWorker.DoWorkVoid(this,
                Initialize
                );
        }

        /// <summary>
        /// Rebuilds each row with a progress value of 0.
        /// </summary>
        private void RefreshRows()
        {
            foreach (DataGridViewRow row in gridBaseDataList.Rows)
            {
                RefreshRow(row, 0);
            }
        }

        /// <summary>
        /// Rebuilds the whole row from its Module, then overwrites the last value with the given
        /// progress; this relies on CH_Progress being the last column.
        /// </summary>
        private void RefreshRow(object data, int value = 0)
        {
            DataGridViewRow row = GetRow(data);
            if (row == null)
                return;
            Module module = row.Tag as Module;

            object[] obj = ArraFormat(module);
            obj[obj.Length - 1] = value;
            row.SetValues(obj);
            CheckVisibleRow(row);
        }

        /// <summary>
        /// Scrolls by the smallest amount that brings the row into view: with rows 10 to 14
        /// displayed, row 17 shifts the first row by 3 to 13, making 17 the last one shown. Any
        /// exception during scrolling is swallowed and the view stays as it was.
        /// </summary>
        public void CheckVisibleRow(DataGridViewRow row)
        {
            if (row.Displayed)
                return;

            try
            {
                GridBaseDataList grid = gridBaseDataList;
                int rows = grid.DisplayedRowCount(false);
                int firstIndex = grid.FirstDisplayedCell.RowIndex;
                int lastIndex = (firstIndex + rows) - 1;

                if (row.Index < firstIndex)
                {
                    int desp = Math.Abs(firstIndex - row.Index);
                    gridBaseDataList.FirstDisplayedScrollingRowIndex -= desp;
                }
                if (row.Index > lastIndex)
                {
                    int desp = Math.Abs(lastIndex - row.Index);
                    gridBaseDataList.FirstDisplayedScrollingRowIndex += desp;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts a row as is, otherwise matches each row's Tag against a Module or, for a Guid,
        /// against the Module's ID; returns null when nothing matches.
        /// </summary>
        private DataGridViewRow GetRow(object data)
        {
            if (data is DataGridViewRow)
                return data as DataGridViewRow;

            foreach (DataGridViewRow row in gridBaseDataList.Rows)
            {
                Module module = row.Tag as Module;

                if (Object.Equals(module, data))
                    return row;
                if ((data is Guid) && Object.Equals(module.ID, data))
                    return row;
            }
            return null;
        }

        public void Initialize()
        {
            // Must precede Initialiaze so that the rows are built with ArraFormat.
            gridBaseDataList.OverrideToArray(new BaseDataArrayFormat(ArraFormat));

            gridBaseDataList.Initialiaze(Items, false);
        }

        /// <summary>
        /// The value order must match the designer column order, ending with the progress value
        /// that RefreshRow overwrites.
        /// </summary>
        private object[] ArraFormat(BaseData data)
        {
            Module module = (data as Module);
            IdentTable ident = module.Ident;

            List<object> list = new List<object>() { 
            ident.Owner.Image,  //Image
            ident.GetName(),    //Name
            ident.GetModuleType(),
            ident.GetSerialNumber(),
            ident.GetVersionFirmware(),
            ident.GetVersionSetting(),
            GetStatusText(module),
            GetStatusImage(module),
            GetDownloadImage(module),
            Global.Instance.SettingManager.Contains(module.ID, true) ? 100 : 0
            };

            return list.ToArray();
        }

        public void ClearSelection()
        {
            gridBaseDataList.ClearSelection();
        }

        /// <summary>
        /// A right click selects the row under the cursor; a click outside any row leaves nothing
        /// selected.
        /// </summary>
        private void gridBaseDataList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = gridBaseDataList.HitTest(e.X, e.Y);
                gridBaseDataList.ClearSelection();
                if (info.RowIndex != -1)
                    gridBaseDataList.Rows[info.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Exposes the inner grid's selection, which is at most one row since MultiSelect is off.
        /// </summary>
        public DataGridViewSelectedRowCollection SelectedRows
        {
            get
            {
                return gridBaseDataList.SelectedRows;
            }
        }

        /// <summary>
        /// The text rule is this: detected and held by SettingManager gives ReadyToDownload, not held
        /// gives ToBuild or Empty depending on configuration, and anything else gives "---".
        /// GetStatusImage follows the same branches.
        /// </summary>
        private string GetStatusText(Module module)
        {
            if (module != null && module.Ident.WasDetected() && Global.Instance.SettingManager.Contains(module.ID, true))
                return Global.Instance.GetStringLanguage(ID_Label.ReadyToDownload);
            else if (Global.Instance.SettingManager.Contains(module.ID, true) == false)
            {
                if (module.IsConfigured(true))
                    return Global.Instance.DefineLabels.GetValue(ID_Label.ToBuild);
                else
                    return Global.Instance.GetStringLanguage(ObvaRo.Enum.ID_Label.Empty);
            }
            else
                return "---";
        }

        /// <summary>
        /// Follows the GetStatusText branches: Ok icon for ready, build icon for ToBuild, and the
        /// blank bitmap for Empty and for "---".
        /// </summary>
        private Bitmap GetStatusImage(Module module)
        {
            if (module != null && module.Ident.WasDetected() && Global.Instance.SettingManager.Contains(module.ID, true))
                return Properties.Resources.Ok_48;
            else if (Global.Instance.SettingManager.Contains(module.ID, true) == false)
            {
                if (module.IsConfigured(true))
                    return Properties.Resources.Build_50;
                return m_imageEmpty;
            }
            else
                return m_imageEmpty;
        }

        /// <summary>
        /// Only the ready state, detected and held by SettingManager, gets the download icon; all
        /// other states get the no-download icon.
        /// </summary>
        private Bitmap GetDownloadImage(Module module)
        {
            if (module != null && module.Ident.WasDetected() && Global.Instance.SettingManager.Contains(module.ID, true))
                return Properties.Resources.Download_50;
            return Properties.Resources.NoDownload_50;
        }
        #endregion MethodsPrivate
    }
}
