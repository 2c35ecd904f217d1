/*
 * Discovers modules on a serial bus and reads their identity, doing the bus work on two
 * BackgroundWorkers that share one completion handler. Start clears Items and launches the scan
 * worker. It broadcasts a scan mode and collects KEEP_ALIVE packets into Items until no new module
 * has appeared for TimeoutKeepAlive seconds. It then ends the scan and may read firmware and
 * setting versions. ReadInfo runs only the version-reading step over the current Items, while the
 * show, reset and erase commands each open a connection, address one board code and disconnect.
 * Progress and results leave the class only through RaiseEvent contexts.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data;
using ObvaRo.Data.Project;
using Priletix.CommLibrary;
using System.ComponentModel;
using DataSourceChange.Data;
using ObvaRo;
using RendaLia.Data;
using ObvaRo.Enum;
using RendaLia.Base;
using SerialCommLibrary;

namespace RendaLia
{
    public class BusManager : BaseManager
    {
        /// <summary>
        /// Scan duration in seconds, sent with each scan broadcast; the scan loop re-sends the
        /// broadcast once elapsed time passes this value minus 5.
        /// </summary>
        private const byte TIME_SCAN_START = 120;
        /// <summary>
        /// Seconds without a newly seen module after which the scan loop ends.
        /// </summary>
        private const byte TIMEOUT_KEEP_ALIVE = 30;
        /// <summary>
        /// Passed both to the show-oneself command and to the Module_ShowOneSelf event.
        /// </summary>
        private const byte TIMEOUT_SHOW_ONESELF = 20;

        /// <summary>
        /// When true, BusManager_Refreshed is raised each time the scan adds a new module.
        /// </summary>
        private bool m_refreshAlways = true;
        public bool RefreshAlways { get { return m_refreshAlways; } set { m_refreshAlways = value; } }
        /// <summary>
        /// When true, BusManager_Refreshed is raised once when either worker completes.
        /// </summary>
        private bool m_refreshToEnd = false;
        public bool RefreshToEnd { get { return m_refreshToEnd; } set { m_refreshToEnd = value; } }
        private byte m_timeScan = TIME_SCAN_START;
        public byte TimeScan { get { return m_timeScan; } set { m_timeScan = value; } }
        private byte m_timeoutKeepAlive = TIMEOUT_KEEP_ALIVE;
        public byte TimeoutKeepAlive { get { return m_timeoutKeepAlive; } set { m_timeoutKeepAlive = value; } }

        private System.ComponentModel.BackgroundWorker m_workerScan = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker m_workerReadInfo = new System.ComponentModel.BackgroundWorker();
        private IdentList m_items = new IdentList();
        public IdentList Items { get { return m_items; } set { m_items = value; } }
        /// <summary>
        /// Set by Start; decides whether the scan worker reads versions after the scan ends.
        /// </summary>
        private bool m_readInfo = true;
        /// <summary>
        /// True while a worker or ShowOneSelf is talking to the bus; CanReadInfo refuses while it
        /// is set.
        /// </summary>
        private bool m_isRun;
        /// <summary>
        /// Set only at the end of a scan that got past the start broadcast; the completion handler
        /// consumes it to raise Modules_Marge once.
        /// </summary>
        private bool m_margeWithProject;

        /// <summary>
        /// Both workers use the same completion handler, so disconnection and status events are
        /// identical whichever one finished.
        /// </summary>
        public BusManager()
        {
            m_workerScan.WorkerSupportsCancellation = true;
            m_workerScan.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_worker_RunWorkerCompleted);
            m_workerScan.DoWork += new DoWorkEventHandler(m_workerScan_DoWork);

            m_workerReadInfo.WorkerSupportsCancellation = true;
            m_workerReadInfo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_worker_RunWorkerCompleted);
            m_workerReadInfo.DoWork += new DoWorkEventHandler(m_workerReadInfo_DoWork);
        }

        public void ReadInfo()
        {
            // RunWorkerAsync throws InvalidOperationException if this worker is already busy.
            m_workerReadInfo.RunWorkerAsync();
        }

        public void Clear()
        {
            Items.Clear();

            RaiseEvent(eContext.BusManager_Clear);
        }

        public void Start()
        {
            Start(true);
        }

        public void Start(bool readInfo)
        {
            m_readInfo = readInfo;

            // Clearing before the worker starts means the scan rebuilds Items from nothing, and
            // listeners receive BusManager_Clear first.
            Clear();

            m_workerScan.RunWorkerAsync();
        }

        public void Stop()
        {
            // CancelAsync only sets CancellationPending; the scan loop polls it around packet
            // reads, and the completion handler still runs after the worker returns.
            if (m_workerScan.IsBusy)
                m_workerScan.CancelAsync();

            if (m_workerReadInfo.IsBusy)
                m_workerReadInfo.CancelAsync();
        }

        /// <summary>
        /// Returns true only if the show command ran without throwing. m_isRun is held true during
        /// the command so CanReadInfo refuses meanwhile. The resulting Module_ShowOneSelf event
        /// carries the board code and the 20-second timeout.
        /// </summary>
        public bool ShowOneSelf(IdentTable ident)
        {
            byte[] code = ident.Code.ToArray();
            int codeInt = ident.Code.Int32;
            bool response = false;
            try
            {
                if (!Connection())
                {
                    RaiseEvent(eContext.Communication_Error);
                    return false;
                }
                m_isRun = true;
                response = ShowOneSelf(code);
                m_isRun = false;
                Disconnect();

                if (response)
                    RaiseEvent(eContext.Module_ShowOneSelf, codeInt, TIMEOUT_SHOW_ONESELF);
            }
            catch (Exception) { return false; }
            
            return response;
        }

        public void Reset(IdentTable ident = null)
        {
            try
            {
                if (!Connection())
                {
                    RaiseEvent(eContext.Communication_Error);
                    return;
                }

                // A null ident resets every board with one command; otherwise the board code is
                // selected first so the reset reaches only that board.
                if (ident == null)
                    CommLibrary.Command_ResetAll();
                else
                {
                    CommLibrary.SetCodeBoard(ident.Code.ToArray());
                    CommLibrary.Command_ResetBoard();
                }

                Disconnect();
            }
            catch (Exception) { }
        }

        public void Erase(IdentTable ident)
        {
            try
            {
                if (!Connection())
                {
                    RaiseEvent(eContext.Communication_Error);
                    return;
                }

                // The CNF clear is sent between two SETUP_CNF mode commands, 0xFF before it and
                // 0x00 after it, as the inline comments mark.
                CommLibrary.SetCodeBoard(ident.Code.ToArray());
                //clear
                CommLibrary.Command_SetSpecialMode(eModality.SETUP_CNF, 0xFF);
                CommLibrary.Command_ClearCNF();
                //restore
                CommLibrary.Command_SetSpecialMode(eModality.SETUP_CNF, 0x00);
                Disconnect();

                // Raised with a timeout of 0, whereas ShowOneSelf passes 20.
                RaiseEvent(eContext.Module_ShowOneSelf, ident.Code.Int32, 0);
            }
            catch (Exception) { }
        }

        public bool IsRun()
        {
            return m_isRun;
        }

        /// <summary>
        /// False while a bus operation runs or when the scan found no modules.
        /// </summary>
        public bool CanReadInfo()
        {
            if (m_isRun) return false;
            return WithModules();
        }

        public bool WithModules()
        {
            return !(Items.Count == 0);
        }

        /// <summary>
        /// An early return after a failed connection or start broadcast still lets the completion
        /// handler run, which disconnects and resets state. m_margeWithProject stays false in that
        /// case, so no merge event fires. Exceptions are swallowed and end the scan silently.
        /// </summary>
        private void m_workerScan_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Marks the communication layer busy for the whole scan; the completion handler
                // clears it.
                CommLibrary.IsBusy = true;
                if (!Connection())
                {
                    RaiseEvent(eContext.Communication_Error);
                    return;
                }

                m_isRun = true;
                RaiseEvent(eContext.BusManager_Status);
                //scan
                if (
                    !CommLibrary.Command_SetSpecialMode_Broadcast(eModality.SCAN,
                    new byte[] { 0x00, m_timeScan })
                    )
                {
                    RaiseEvent(this, eContext.BusManager_Error, "Set Special Mode - Start");
                    return;
                }
                
                // timeStart measures the whole scan for re-sending the broadcast. timeRcv moves
                // only when a new module code is added, so the loop ends after m_timeoutKeepAlive
                // seconds with no newcomer, even while known modules keep sending.
                DateTime timeStart = DateTime.Now;
                DateTime timeRcv = timeStart;
                double timeSpam = 0;
                bool canceled = false;

                // Incoming data is not discarded while packets are collected; discarding is turned
                // back on after the loop.
                SerialComLib.DiscardInBuffer = false;
                // Example with defaults: a new module at 10 s moves timeRcv, and if no other new
                // code arrives the loop exits at about 40 s.
                while (!canceled && (timeSpam = GetTimeSpan(timeRcv)) < m_timeoutKeepAlive)
                {
                    // Reports the whole seconds left before the keep-alive timeout, truncated
                    // toward zero.
                    RaiseEvent(eContext.BusManager_TimeSpam, GetTimeToEnd(timeSpam));

                    // With m_timeScan at 120 this starts after 115 s of scanning and then repeats
                    // on every pass, sending sub-code 0x01 instead of the 0x00 start code.
                    if (GetTimeSpan(timeStart) > m_timeScan - 5)
                        CommLibrary.Command_SetSpecialMode_Broadcast(eModality.SCAN,
                            new byte[] { 0x01, m_timeScan });

                    // Cancellation is checked on both sides of GetPackets, so a Stop issued while
                    // waiting for packets exits without processing them.
                    if (m_workerScan.CancellationPending) break;
                    List<CommLibraryEngine.Packet> Packets = CommLibrary.GetPackets();
                    if (m_workerScan.CancellationPending) break;
                    
                    foreach (CommLibraryEngine.Packet Packet in Packets)
                    {
                        if (Packet.Command == eTypeCommand.KEEP_ALIVE)
                        {
                            // Each KEEP_ALIVE payload becomes a fresh IdentTable; a code already
                            // in Items is not added again, but the board still receives the
                            // detected command.
                            IdentTable ident = CreateItem(Packet.Data);
                            if (m_workerScan.CancellationPending)
                            {
                                canceled = true;
                                break;
                            }

                            if (!Items.Contains(ident.Code))
                            {
                                timeRcv = DateTime.Now;
                                Items.Add(ident);
                                if (RefreshAlways)
                                    RaiseEvent(eContext.BusManager_Refreshed);
                            }
                            
                            //ShowMe
                            CommLibrary.Command_DetectedBoard(ident.Code.ToArray());
                        }
                    }
                }
                SerialComLib.DiscardInBuffer = true;

                // Sub-code 0x02 with 0x00 ends scan mode on all boards; a failure is reported, but
                // reading info and setting the merge flag still go ahead.
                if (
                    !CommLibrary.Command_SetSpecialMode_Broadcast(eModality.SCAN,
                    new byte[] { 0x02, 0x00 })
                    )
                {
                    RaiseEvent(this, eContext.BusManager_Error, "Set Special Mode - Stop");
                }

                // Versions are read here on the scan worker, before the completion handler raises
                // Modules_Marge, so the merged list already carries them.
                if (m_readInfo)
                    ReadInfoItems(m_workerScan, Items);

                m_margeWithProject = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reads versions of the current Items without scanning; it never sets m_margeWithProject,
        /// so its completion raises no merge event.
        /// </summary>
        private void m_workerReadInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                CommLibrary.IsBusy = true;
                if (!Connection())
                {
                    RaiseEvent(eContext.Communication_Error);
                    return;
                }

                m_isRun = true;
                RaiseEvent(eContext.BusManager_Status);
                ReadInfoItems(m_workerReadInfo, Items);
            }
            catch (Exception) { }
        }

        private void m_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CommLibrary.IsBusy = false;
            // Disconnect runs even when DoWork returned early after a failed connection.
            Disconnect();
            m_isRun = false;
            RaiseEvent(eContext.BusManager_Status);
            
            if (RefreshToEnd)
                RaiseEvent(eContext.BusManager_Refreshed);

            if (m_margeWithProject)
            {
                // Cleared before raising, so the event fires once per completed scan.
                m_margeWithProject = false;
                RaiseEvent(eContext.Modules_Marge, Items);
            }
        }

        /// <summary>
        /// For each module it selects the board code and asks for two identity fields. A field is
        /// set only when the command reports success. Ident_Changed_Info is raised for every
        /// module, whether or not either read succeeded.
        /// </summary>
        private void ReadInfoItems(BackgroundWorker backgraundWorker, IdentList items)
        {
            List<byte> list = new List<byte>();
            foreach (IdentTable ident in items)
            {
                list = new List<byte>();
                CommLibrary.SetCodeBoard(ident.Code.ToArray());

                if ((list = new List<byte>()) != null)
                {
                    list = new List<byte>();
                    // GetIdentifyToBuffer produces the string that System.Version parses; a string
                    // Version cannot parse throws, which ends the whole loop inside the caller's
                    // handler.
                    if (CommLibrary.Command_GetIdentity(eIdIdentity.Fw_Version, ref list))
                        ident.FwVersion = new Version(GetIdentifyToBuffer(eIdIdentity.Fw_Version, list));
                }

                if ((list = new List<byte>()) != null)
                {
                    list = new List<byte>();
                    if (CommLibrary.Command_GetIdentity(eIdIdentity.Setting_Version, ref list))
                        ident.SettingVersion = new Version(GetIdentifyToBuffer(eIdIdentity.Setting_Version, list));
                }

                RaiseEvent(eContext.Ident_Changed_Info, ident);
            }
        }

        /// <summary>
        /// Any exception from selecting the board or sending the command yields false.
        /// </summary>
        private bool ShowOneSelf(byte[] codeBoard)
        {
            try
            {
                CommLibrary.SetCodeBoard(codeBoard);
                CommLibrary.Command_ShowOneSelf(TIMEOUT_SHOW_ONESELF);
            }
            catch (Exception) { return false; }
            return true;
        }
      
        private double GetTimeSpan(DateTime timeStart)
        {
            return (DateTime.Now - timeStart).TotalSeconds;
        }

        private int GetTimeToEnd(double timeSpam)
        {
            // Example: timeout 30 and 12.7 s elapsed give 17.
            return (int)(m_timeoutKeepAlive - timeSpam);
        }

        /// <summary>
        /// Bytes 0-3 are the board code. A 5-byte payload carries the index in byte 4. Any other
        /// length is read as an 8-byte project code in bytes 4-11, stored as hyphen-separated hex
        /// pairs, with the index in byte 12, so it needs at least 13 bytes.
        /// </summary>
        private IdentTable CreateItem(List<byte> dataList)
        {
            IdentTable ident = new IdentTable ();
            ident.Code.Initialize(dataList.GetRange (0,4).ToArray ());
            if (dataList.Count == 5)
                ident.Index = dataList[4];
            else
            {
                ident.ProjectCode = BitConverter.ToString(dataList.GetRange(4, 8).ToArray(), 0);
                ident.Index = dataList[12];
            }

            ident.SetOwner();
            return ident;
        }

        /// <summary>
        /// Returns modules of the given board type whose detected state equals detected, excluding
        /// those whose Parent is moduleExclude; passing null excludes modules that have no Parent.
        /// </summary>
        public List<IdentTable> GetItems(eBoard type, bool detected, Module moduleExclude)
        {
            List<IdentTable> list = new List<IdentTable>();
            foreach (IdentTable ident in Items)
                if (ident.Parent != moduleExclude && 
                    ident.Code.Type == type && 
                    detected == ident.WasDetected())
                    list.Add(ident);

            return list;
        }

        public void DisposeAll()
        {
            // Stop only requests cancellation, so a worker may still be finishing when Disconnect
            // runs.
            this.Stop();
            this.Disconnect();
        }
    }
}
