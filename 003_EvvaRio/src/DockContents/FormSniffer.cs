/*
 * Hosts a docked sniffer page that captures packets through a SnifferManager, lists them in a log
 * grid and shows a selected packet's details in a side grid. Listening runs on a BackgroundWorker
 * that connects, polls for packet lists until cancelled, stamps each packet with elapsed time, and
 * appends it to m_listPacket and the grid through UI-thread marshalling. m_isRun and m_autoScroll
 * hold the button state, and UpDateStatusControls mirrors them onto the toolbar. The shared
 * CommLibrary IsBusy flag is raised while a capture runs and cleared when the worker completes.
 * Logs can be saved to a binary file plus a CSV copy, and loaded back to rebuild the grid.
 */
#region USING_DIRECTIVES

using EvvaRio.CustomControls;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using RendaLia;
using RendaLia.Base;
using RendaLia.Data;
using MetroFramework.Controls;
using MetroFramework.Forms;

using DataSourceChange.Data;

#region Priletix

using DataSourceChange;

using static Priletix.CommLibrary.CommLibraryEngine;
using ObvaRo.Tools;
using Language.Data;

#endregion

#endregion

namespace EvvaRio.DockContents
{
    public partial class FormSniffer : FormBaseDockContent
    {
        #region CONSTRUCTORS

        public FormSniffer()
        {
            this.InitializeComponent();

            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && this.DesignMode)
                return;
        }

        #endregion

        #region FIELDS

        /// <summary>
        /// Filter for the save and open dialogs; export also writes a .csv file next to the chosen
        /// file.
        /// </summary>
        public const string FILTER_IO = "File Log (*.snifferLog)|*.snifferLog";

        /// <summary>
        /// m_listPacket keeps every captured or imported packet in arrival order; export writes it
        /// out, and import replaces it.
        /// </summary>
        private SnifferManager m_snifferManager = new SnifferManager();
        private List<Packet> m_listPacket = new List<Packet>();
        bool m_isRun;
        bool m_autoScroll;

        #endregion
        #region METHODS

        /// <summary>
        /// These fourteen controls and columns are handed to the base class; lbName, numericUpDown1
        /// and btGetVariables are not in the list.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                (LanguageElement)this.lbProject,
                (LanguageElement)this.btLoad,
                (LanguageElement)this.btListen,
                (LanguageElement)this.btAutoScroll,
                (LanguageElement)this.btClear,
                (LanguageElement)this.btExport,
                (LanguageElement)this.btImport,
                (LanguageElement)this.CH_Time,
                (LanguageElement)this.CH_Command,
                (LanguageElement)this.CH_DataLen,
                (LanguageElement)this.CH_CRC,
                (LanguageElement)this.CH_TXRX,
                (LanguageElement)this.CH_Desc,
                (LanguageElement)this.CH_Value
            };
        }

        protected override void OnRefreshElementStatus(object sender, Context context, params object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.UpDateStatusControls();
        }

        protected override void OnClosed(EventArgs e)
        {
            // CancelAsync only requests a stop, so the worker's finally block still disconnects
            // after the page closes.
            if (this.m_isRun)
                this.ListenOff();

            base.OnClosed(e);
        }

        private void LoadPrj()
        {
            // Nothing changes unless the load dialog returns OK; the project is then read from
            // Global.Instance.
            if (Global.Instance.ShowFormLoadPrj(null) != DialogResult.OK)
                return;

            var prj = Global.Instance.Project;
            this.m_snifferManager.SetProject(prj);
            // Shows the project name and user on two lines of the label.
            this.lbName.Text = string.Format("Name: {0}\nUser: {1}", prj.Name, prj.User);
        }

        private void UpDateStatusControls()
        {
            // Called from the worker thread in bgwListen_DoWork, so the call is re-run on the UI
            // thread through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.UpDateStatusControls();
                }));
            }
            else
            {
                this.btListen.Highlight = this.m_isRun;
                this.btListen.Invalidate();
                this.btAutoScroll.Highlight = this.m_autoScroll;
                this.btAutoScroll.Invalidate();
                // Import and export are blocked during capture, and export also needs at least one
                // packet in the list.
                this.btImport.Enabled = !this.m_isRun;
                this.btExport.Enabled = !this.m_isRun && this.m_listPacket.Count > 0;
            }
        }

        #region EVENTS

        private void btLoad_Click(object sender, EventArgs e)
        {
            this.LoadPrj();
        }

        private void btListen_Click(object sender, EventArgs e)
        {
            if (this.m_isRun)
                this.ListenOff();
            else
                this.ListenOn();
        }

        private void btAutoScroll_Click(object sender, EventArgs e)
        {
            this.m_autoScroll = !this.m_autoScroll;
            this.UpDateStatusControls();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // The list and the grid are cleared together so that export and the grid show the same
            // packets.
            this.m_listPacket.Clear();
            this.ClearTXRXLog();
        }

        private void gridLogTXRX_SelectionChanged(object sender, EventArgs e)
        {
            if (this.gridLogTXRX.SelectedRows.Count == 0)
                return;

            var row = this.gridLogTXRX.SelectedRows[0];
            // The row's Tag holds the Packet that AddTXRXLog stored for it.
            this.PopInfoRow(row.Tag);
        }
        #endregion

        private void bgwListen_DoWork(object sender, DoWorkEventArgs e)
        {
            // Raised before connecting so that ListenOn refuses a second start; it is cleared only
            // in bgwListen_RunWorkerCompleted.
            BaseManager.CommLibrary.IsBusy = true;

            this.m_snifferManager.Initialize(this);

            // On a failed connection the worker returns early, and RunWorkerCompleted still runs
            // to reset IsBusy and the buttons.
            if (!this.m_snifferManager.Connection())
            {
                Global.Instance.ShowMessageTaskWindows(this.StyleManager,
                    eContext.Communication_Error);
                return;
            }

            this.m_isRun = true;
            this.UpDateStatusControls();
            // Packet times are measured from this moment, so a packet read 2.5 s after connecting
            // gets a Time of 00:00:02.5.
            DateTime startTime = DateTime.Now;
            try
            {
            // Polls the manager repeatedly until ListenOff calls CancelAsync; the finally block
            // disconnects even if a call throws.
            do
            {
                List<Packet> list = this.m_snifferManager.GetMessageCommandList();
                foreach (var packet in list)
                {
                    packet.Time = DateTime.Now - startTime;
                    this.m_listPacket.Add(packet);
                    // The grid cells come from the same ToArrayString that the CSV export joins
                    // with semicolons.
                    this.AddTXRXLog(packet, packet.ToArrayString());
                }
            }
            while (!this.bgwListen.CancellationPending);
            }
            finally
            {
                this.m_snifferManager.Disconnect();
            }
        }

        private void bgwListen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BaseManager.CommLibrary.IsBusy = false;
            this.m_isRun = false;
            this.UpDateStatusControls();
            Cursor.Current = Cursors.Default;
        }

        private void ListenOn()
        {
            // While the shared comm library is busy, the click does nothing and gives no message.
            if (BaseManager.CommLibrary.IsBusy)
                return;

            this.bgwListen.RunWorkerAsync();
        }

        private void ListenOff()
        {
            // The wait cursor stays until bgwListen_RunWorkerCompleted resets it after the worker
            // has stopped.
            Cursor.Current = Cursors.WaitCursor;
            this.bgwListen.CancelAsync();
        }

        private void AddTXRXLog(object tag, params string[] textList)
        {
            if (this.InvokeRequired)
            {
                // Re-runs on the UI thread with the same arguments, because the worker thread adds
                // rows.
                this.Invoke(new MethodInvoker(() => { this.AddTXRXLog(tag, textList); }));
                return;
            }

            // An empty cell list adds no row.
            if (textList.Length == 0)
                return;

            this.gridLogTXRX.SuspendLayout();

            int index = this.gridLogTXRX.Rows.Add(textList);
            // Keeping the packet on the row lets a selection look up its details later without
            // searching the list.
            this.gridLogTXRX.Rows[index].Tag = tag;

            // With auto scroll on, each new row is scrolled into view, so the grid follows the
            // newest packet.
            if (this.m_autoScroll)
                this.gridLogTXRX.FirstDisplayedScrollingRowIndex = index;

            this.gridLogTXRX.ResumeLayout();
        }

        private void ClearTXRXLog()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.ClearTXRXLog(); }));
                return;
            }

            this.gridLogTXRX.SuspendLayout();
            this.gridLogTXRX.Rows.Clear();
            this.gridLogTXRX.ResumeLayout();
        }

        private void PopInfoRow(object tag)
        {
            var packet = tag as Packet;
            this.gridInfoRaw.SuspendLayout();
            // The detail grid is cleared first, so a row without a Packet tag leaves it empty.
            this.gridInfoRaw.Rows.Clear();

            if (packet != null)
            {
                // Each string array becomes one row of the Description and Value columns.
                List<string[]> list = this.m_snifferManager.GetInfo(packet);
                foreach (string[] text in list)
                {
                    this.gridInfoRaw.Rows.Add(text);
                }
            }

            this.gridInfoRaw.ResumeLayout();
        }

        private void gridInfoRaw_StyleGridChanged(object sender, EventArgs e)
        {
            // Puts back the single header border and vertical cell lines whenever the grid style
            // changes, since the designer sets both to None.
            this.gridInfoRaw.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.gridInfoRaw.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
        }

        private void gridLogTXRX_StyleGridChanged(object sender, EventArgs e)
        {
            this.gridLogTXRX.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.gridLogTXRX.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
        }
        #endregion

        private void btExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                sf.Filter = FILTER_IO;
                if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FileInfo fi = new FileInfo(sf.FileName);
                    // The CSV path swaps the extension, so run.snifferLog becomes run.csv in the
                    // same folder.
                    var savePathNoTypeFile = sf.FileName.Replace(fi.Extension, ".csv");

                    SharedMethods.Binary.Serialize(sf.FileName, this.m_listPacket, false);
                    using (StreamWriter sw = new StreamWriter(savePathNoTypeFile))
                    {
                        // The header matches the five log-grid columns; each later line is one
                        // packet's cells joined with semicolons.
                        sw.WriteLine("Time;Command;Len;Control Field;Raw");
                        foreach (Packet packet in this.m_listPacket)
                        {
                            var txload_Packet = string.Join(";", packet.ToArrayString());
                            sw.WriteLine(txload_Packet);
                            sw.Flush();
                        }
                        sw.Close();
                    }
                }
            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog of = new OpenFileDialog())
            {
                of.Filter = FILTER_IO;
                if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Only a successful load rebuilds the grid from the loaded packets; their Time
                    // values come from the file.
                    if (SharedMethods.Binary.Deserialize(of.FileName, ref this.m_listPacket, false))
                    {
                        this.ClearTXRXLog();
                        foreach (Packet packet in this.m_listPacket)
                        {
                            this.AddTXRXLog(packet, packet.ToArrayString());
                        }
                    }
                }
            }
        }

        private void btGetVariables_Click(object sender, EventArgs e)
        {
            // The numeric box value is converted to an unsigned integer and passed to the
            // manager's get-variables request.
            this.m_snifferManager.Send_GetVariables(Convert.ToUInt32(this.numericUpDown1.Value));
        }
    }
}
