/*
 * Drives a configuration transfer to a board over the comm library and reports each step as status
 * events. DownloadManager.Initialize binds the sender, file and board code. Start then connects,
 * pushing the board code first, runs either the block-by-block download or the erase sequence, and
 * disconnects on every return path. The nested Status object is the shared channel: every state
 * change is set on it and raised as a Download_Status event, Completed raises Download_Completed,
 * and it keeps the last error id that GetLastError reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DataSourceChange;
using DataSourceChange.Data;
using EvdaRo;
using RendaLia.Base;
using RendaLia.Data;
using static RendaLia.Tables;
using Priletix.CommLibrary;
using static ObvaRo.Manager;
using ObvaRo.Tools;

namespace RendaLia
{
    public class DownloadManager : BaseManager
    {
        #region public enum

        /// <summary>
        /// Several names share numeric values: PercentProgress equals Progress, Update equals Stop,
        /// None equals Error and End equals Log. A value therefore compares equal under either
        /// name, and a switch cannot list both names of a pair.
        /// </summary>
        public enum eStatus
        {
            Start = 0,
            Stop,
            Progress,
            Error,
            Log,
            PercentProgress = Progress, Update = Stop, None = Error, End = Log,
        }

        public enum eType
        {
            Download,
            Erase,
        }
        #endregion

        #region public class

        /// <summary>
        /// Status is both the progress and log state and the event payload: each Send raises it
        /// with the bound sender, then clears Log so a message is delivered once.
        /// </summary>
        public class Status
        {
            public Status()
            {
                m_lastError = ID_Message.MSG_NONE;
            }

            /// <summary>
            /// Gives the Progress the same sender as the Status itself.
            /// </summary>
            public Status(object sender) : this()
            {
                Sender = sender;
                Progress.Sender = sender;
            }

            #region Set Get

            public object Sender 
            {
                get { return m_sender; }
                set { m_sender = value; }
            }

            public bool Run
            {
                get { return m_run; }
                // Setting Run is itself a notification: it flips Value to Start or Stop and raises
                // a status event immediately.
                set
                {
                    m_run = value;
                    Value = m_run ? eStatus.Start : eStatus.Stop;
                    Send();
                }
            }

            public ID_Message LastError 
            {
                get { return m_lastError; }
                set { m_lastError = value; }
            
            }

            public object Tag
            {
                get { return m_Tag; }
                set { m_Tag = value; }
            }

            public eStatus Value
            {
                get { return m_value; }
                set { m_value = value; }
            }

            public Progress Progress
            {
                get { return m_progress; }
                set { m_progress = value; }
            }

            public string Log
            {
                get { return m_log; }
                set { m_log = value; }
            }
            #endregion

            #region Methods

            public void ClearLog()
            {
                Log = string.Empty;
            }
            
            public void Message(string message)
            {
                Value = eStatus.Log;
                Log = message;
                Send();
            }

            /// <summary>
            /// Unlike the id overload, this leaves LastError unchanged.
            /// </summary>
            public void Error(string message)
            {
                Value = eStatus.Error;
                Log = message;
                Send();
            }

            /// <summary>
            /// The id is recorded before sending, so a listener reacting to the event can already
            /// read it through GetLastError.
            /// </summary>
            public void Error(ID_Message message_id)
            {
                string message = DefineMessages.GetValue(message_id);
                m_lastError = message_id;
                Error(message);
            }

            /// <summary>
            /// Raises Download_Completed, not Download_Status, with the completion text in Log;
            /// afterwards Log and the progress are reset for the next run.
            /// </summary>
            public void Completed()
            {
                Log = DefineMessages.GetValue(ID_Message.MSG_DOWNLOAD_COMPLETED);

                RaiseEvent(m_sender, eContext.Download_Completed, this);

                ClearLog();
                Progress.Initialize();
            }

            public void ProgressIncrease()
            {
                Progress.Increase();
                Value = eStatus.Progress;
                Send();
            }

            /// <summary>
            /// Sets the step count and re-initializes the progress with it. Download passes 4 and
            /// the block count because it makes two increments before the blocks, one per block and
            /// two after.
            /// </summary>
            public void ProgressCount(params int[] count)
            {
                Progress.SetCount(count);
                Progress.Initialize(true, count);
            }

            public void ProgressInitialize()
            {
                Progress.Initialize();
                Value = eStatus.Progress;
                Send();
            }

            public void Send()
            {
                RaiseEvent(m_sender, eContext.Download_Status, this);
                ClearLog();
            }
            #endregion

            private object m_sender;
            private bool m_run;
            private object m_Tag;
            private eStatus m_value;
            private ID_Message m_lastError = ID_Message.MSG_NONE;
            private Progress m_progress = new Progress();
            private string m_log = string.Empty;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Must run before Start: it replaces the placeholder Status with one bound to sender, and
        /// supplies the file and board code used by Download and Connection.
        /// </summary>
        public void Initialize(object sender, FileManager file, byte[] codeBoard)
        {
            this.Initialize(sender);
            m_Status = new Status(sender);
            m_file = file;
            m_codeBoard = codeBoard;
            
        }

        /// <summary>
        /// Both parameterless forms run a download; this one drops the result, while the ref form
        /// copies it out.
        /// </summary>
        public void Start()
        {
            this.Start(eType.Download);
        }

        public void Start(ref bool result)
        {
            result = this.Start(eType.Download);
        }

        /// <summary>
        /// Run is set first, so listeners see Start before any error. On each failure the error
        /// event goes out before Run is set false, then the link is closed and false returned; an
        /// erase failure reports the same download-failure id. On success Completed is raised
        /// before the Stop event. A type outside the two cases goes straight to Completed.
        /// </summary>
        public bool Start(eType type)
        {
            m_Status.Run = true;
            if (!this.Connection())
            {
                this.m_Status.Error(ID_Message.MSG_COMMUNICATION_FAIL);
                this.m_Status.Run = false;
                this.Disconnect();
                return false;
            }

            switch (type) 
            {
                case eType.Download:
                    if (!Download())
                    {
                        this.m_Status.Error(ID_Message.MSG_DOWNLOAD_FAIL);
                        this.m_Status.Run = false;
                        this.Disconnect();
                        return false;
                    }
                    break;

                case eType.Erase:
                    if (!Erase())
                    {
                        this.m_Status.Error(ID_Message.MSG_DOWNLOAD_FAIL);
                        this.m_Status.Run = false;
                        this.Disconnect();
                        return false;
                    }
                    break;
            }

            m_Status.Completed();
            m_Status.Run = false;
            this.Disconnect();
            return true;
        }
        
        /// <summary>
        /// Replays Download's sequence without the comm library: the same split, the same step
        /// count, and one message plus one increment per step with one-second pauses. It neither
        /// connects nor raises Completed.
        /// </summary>
        public void StartDebug() 
        {
            m_Status.Run = true;
            Thread.Sleep(1000);

            m_file.Split(48);
            m_Status.ProgressInitialize();
            m_Status.ProgressCount(4, m_file.BlockList.Count);
            m_Status.Message("SET SPECIAL MODE : SETUP MODE, 0xFF");
            m_Status.ProgressIncrease();
            Thread.Sleep(1000);
            m_Status.Message("CLEAR CNF");
            m_Status.ProgressIncrease();
            Thread.Sleep(1000);

            foreach (var item in m_file.BlockList)
            {
                m_Status.Message(string.Format("SET CONFIGUTATION DATA Index:{0}|Address:{1}|Size:{2}", item.Index, item.Address, item.Count));
                m_Status.ProgressIncrease();
                Thread.Sleep(1000);
            }

            m_Status.Message("CHECK CONFIGURATION DATA, ci si attende un ack");
            m_Status.ProgressIncrease();
            Thread.Sleep(1000);
            m_Status.Message("SETUP MODE,0");
            m_Status.ProgressIncrease();

            m_Status.Run = false;
        }

        /// <summary>
        /// The board code is pushed to the comm engine before the base connects.
        /// </summary>
        public override bool Connection()
        {
            CommLibrary.SetCodeBoard(m_codeBoard);
            return base.Connection();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Splits the file into blocks and sends the configuration sequence. Any command returning
        /// false aborts with false, and Start reports the failure. Progress steps are: mode set,
        /// clear, one per block, check, mode reset.
        /// </summary>
        private bool Download()
        {
            m_file.Split(48);
            m_Status.ProgressInitialize();
            m_Status.ProgressCount(4, m_file.BlockList.Count);

            if (!CommLibrary.Command_SetSpecialMode(eModality.SETUP_CNF, 0xFF))
            {
                return false;
            }
                
            m_Status.ProgressIncrease();

            if (!CommLibrary.Command_ClearCNF())
            {
                return false;
            }
                
            m_Status.ProgressIncrease();

            foreach (var item in m_file.BlockList)
            {
                // Each frame is the block index, then the block address as three bytes from
                // ByteArray.Get, then the block data, so a block of n bytes goes out as n + 4
                // bytes.
                List<byte> data = new List<byte>(item.ToArray());
                data.Insert(0, item.Index);
                data.InsertRange(1, ObvaRo.Tools.ByteArray.Get(item.Address, 3));
                if (!CommLibrary.Command_SetConfigurationData(data.ToArray()))
                {
                    return false;
                }
                m_Status.ProgressIncrease();
            }

            if (!CommLibrary.Command_CheckConfigurationData())
            {
                return false;
            }
                
            m_Status.ProgressIncrease();

            if (!CommLibrary.Command_SetSpecialMode(eModality.SETUP_CNF, 0))
            {
                return false;
            }
                
            m_Status.ProgressIncrease();
            Thread.Sleep(1000);

            return true;
        }

        /// <summary>
        /// Uses the same entry and exit mode commands as Download but only the clear in between,
        /// hence three progress steps and no use of the file.
        /// </summary>
        private bool Erase()
        {
            m_Status.ProgressInitialize();
            m_Status.ProgressCount(3);
        
            if (!CommLibrary.Command_SetSpecialMode(eModality.SETUP_CNF, 0xFF))
            {
                return false;
            }
                
            m_Status.ProgressIncrease();

            if (!CommLibrary.Command_ClearCNF())
            {
                return false;
            }
                
            m_Status.ProgressIncrease();

            if (!CommLibrary.Command_SetSpecialMode(eModality.SETUP_CNF, 0))
            {
                return false;
            }
                
            m_Status.ProgressIncrease();

            return true;
        }

        /// <summary>
        /// Reflects the Run flag, which Start and StartDebug hold true for their whole duration.
        /// </summary>
        public bool IsRun()
        {
            return m_Status.Run;
        }
        #endregion 

        #region public methods

        /// <summary>
        /// Returns the id stored by the last Error(ID_Message) call on the current Status. Only
        /// Initialize resets it, so after a successful Start it can still hold an error from an
        /// earlier Start.
        /// </summary>
        public ID_Message GetLastError() 
        {
            return m_Status.LastError;
        }
        #endregion

        #region private attributes

        /// <summary>
        /// Placeholder until Initialize replaces it with a Status bound to the sender.
        /// </summary>
        private Status m_Status = new Status();
        private FileManager m_file = new FileManager();
        private byte[] m_codeBoard = new byte[4]; 
        #endregion
    }
}
