/*
 * Builds gateway URLs from the stored configuration and exposes two lazily created clients for the
 * gateway. GatewayManager reduces hosts to a bare name, with no scheme and no port, before saving
 * them, and rebuilds full ftp or http URLs from the saved host and the configured ports.
 * GatewayHTTP turns configuration files into JSON uploads and sends command requests, keeping one
 * progress object and the last exception. GatewayFTP runs listing, upload, download and delete on
 * pool threads one at a time, guarded by IsBusy, and reports results and progress as data-source
 * events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using DataSourceChange;
using DataSourceChange.Data;
using EvdaRo.Web;
using ObvaRo.Enum;
using ObvaRo.Gateway;
using static ObvaRo.Manager;
using RendaLia.Data;
using RendaLia;

namespace RendaLia
{
    public class GatewayManager
    {
        public const string DEFAULT_PrefixUrl_FTP = "ftp://";
        public const long DEFAULT_PORT_FTP = 21;

        public const string DEFAULT_PrefixUrl_HTTP = "http://";
        public const long DEFAULT_PORT_HTTP = 8080;

        #region url

        public static string DEFAULT_IP
        {
            get 
            {
                var url = FormattingURL(Global.Instance.AppConfiguration.GetUrlGateway());
                if (string.IsNullOrEmpty(url))
                {
                    return "169.254.100.100";
                }

                return url;
            }
            set 
            {
                var url = FormattingURL(value);
                Global.Instance.AppConfiguration.SetUrlGateway(url);
            } 
        }

        /// <summary>
        /// Null or empty input becomes the default host, then the scheme and port are stripped. A
        /// result equal to the default host is returned as an empty string, so setting the default
        /// saves an empty value.
        /// </summary>
        public static string FormattingURL(string url) 
        {
            var result = string.Empty;
            if (string.IsNullOrEmpty(url))
            {
                url = "169.254.100.100";
            }
            
            result = url;
            result = RemovePrefix(result);
            result = RemovePort(result);

            if (result == "169.254.100.100")
            {
                result = string.Empty;
            }

            return result;
        }

        private static string RemovePrefix(string url)
        {
            if (!url.Contains("//"))
            {
                return url;
            }

            url = url.Replace("//", "|");
            var items = url.Split('|');
            return string.Join(string.Empty, items, 1, 1);
        }

        /// <summary>
        /// Keeps everything before the first colon, so "host:8080" gives "host"; input without a
        /// colon is returned whole.
        /// </summary>
        private static string RemovePort(string url)
        {
            var items = url.Split(':');
            return string.Join(string.Empty, items, 0, 1);
        }

        private static string GetUrl(string prefix, string url, long port) 
        {
            if (port == 0)
            {
                return string.Format("{0}{1}", prefix, url);
            }
            
            return string.Format("{0}{1}:{2}", prefix, url, port);
        }

        #endregion

        #region FTP

        /// <summary>
        /// With no url, the saved host or the default host is used. The port comes from the
        /// configuration, not from DEFAULT_PORT_FTP.
        /// </summary>
        public static string GetUrlFTP(string url = null)
        {
            if(string.IsNullOrEmpty(url)){
                url = DEFAULT_IP;
            }

            return GetUrl(DEFAULT_PrefixUrl_FTP, url, GetPortFTP());
        }

        public static long GetPortFTP()
        {
            return Global.Instance.AppConfiguration.PortGatewayFTP;
        }

        public static void SetPortFTP(long value)
        {
            Global.Instance.AppConfiguration.PortGatewayFTP = value;
        }
        #endregion

        #region HTTP

        public static string GetUrlHTTP(string url = null)
        {
            if (string.IsNullOrEmpty(url))
            {
                url = DEFAULT_IP;
            }

            return GetUrl(DEFAULT_PrefixUrl_HTTP, url, Global.Instance.AppConfiguration.PortGatewayHTTP);
        }

        public static long GetPortHTTP()
        {
            return Global.Instance.AppConfiguration.PortGatewayHTTP;
        }

        public static void SetPortHTTP(long value)
        {
            Global.Instance.AppConfiguration.PortGatewayHTTP = value;
        }
        #endregion

        #region atttibutes

        /// <summary>
        /// Created on first access and reused afterwards, so callers share one GatewayHTTP's files,
        /// progress and last error.
        /// </summary>
        public GatewayHTTP HTTP
        {
            get 
            {
                if (m_HTTP == null) 
                {
                    m_HTTP = new GatewayHTTP();
                }

                return m_HTTP;
            }
        }

        public GatewayFTP FTP
        {
            get
            {
                if (m_FTP == null)
                {
                    m_FTP = new GatewayFTP();
                }

                return m_FTP;
            }
        }

        private GatewayHTTP m_HTTP;
        private GatewayFTP m_FTP;
        #endregion
    }

    /// <summary>
    /// Used in sequence: Initialize fills Files, an upload or command method runs synchronously,
    /// and then GetResult returns null on success or the exception from the failing request.
    /// </summary>
    public class GatewayHTTP
    {
        public delegate void UpdateIndexFileEvent(int index);

        public long Port
        {
            get 
            {
                return GatewayManager.GetPortHTTP();
            }
        }

        public string GetURL()
        {
            return GatewayManager.GetUrlHTTP(null);
        }

        /// <summary>
        /// Optional callback that receives the list position of the file about to be uploaded; when
        /// it is null, uploads proceed without it.
        /// </summary>
        public UpdateIndexFileEvent UpdateIndexFile
        {
            get { return m_updateIndexFile; }
            set { m_updateIndexFile = value; }
        }

        private UpdateIndexFileEvent m_updateIndexFile;

        private void OnUpdateIndexFile(GatewayFile item) 
        {
            if (UpdateIndexFile == null) 
            {
                return;
            }

            UpdateIndexFile(Files.IndexOf(item));
        }

        #region atttibutes

        public string URL 
        {
            get
            { 
                return GetURL();
            }
        }

        /// <summary>
        /// Each command URI appends a configured command path to the current http URL, so it
        /// follows later host or port changes.
        /// </summary>
        private string URI_STORE_FILE
        {
            get
            {
                return string.Format("{0}{1}", URL, Global.Instance.GatewaySettings.Command_storeFile);
            }
        }

        private string URI_APPLY_CONFIG
        {
            get
            {
                return string.Format("{0}{1}", URL, Global.Instance.GatewaySettings.Command_applyNetConf);
            }
        }

        private string URI_EXEC_COMMAND
        {
            get
            {
                return string.Format("{0}{1}", URL, Global.Instance.GatewaySettings.Command_execCommand);
            }
        }

        public object Sender
        {
            get { return m_sender; }
            set { m_sender = value; }
        }

        /// <summary>
        /// Re-applies Sender on every access, so a Sender set after the first use still reaches the
        /// progress object.
        /// </summary>
        public Progress ProgressInfo
        {
            get
            {
                if (m_progressInfo == null)
                {
                    m_progressInfo = new Progress();
                }

                m_progressInfo.Sender = Sender;

                return m_progressInfo;
            }
        }

        public GatewayFiles Files
        {
            get { return m_files; }
            set { m_files = value; }
        }

        public Gateway_HTTP Communication
        {
            get 
            {
                if (m_communication == null) 
                {
                    m_communication = new Gateway_HTTP();
                }
                
                return m_communication;
            }
        }

        public Exception GetResult()
        {
            return m_lastError;    
        }
        #endregion
        #region methods

        /// <summary>
        /// Replaces Files. Entries that do not implement IGatewayFile are skipped. Each other entry
        /// gets a clone of the prototype configured for its file type, and its content is set on
        /// the clone, not on the prototype in GatewaySettings.
        /// </summary>
        public void Initialize(IList files)
        {
            Files.Clear();

            foreach (var item in files)
            {
                var iFile = item as IGatewayFile;
                if (iFile == null) 
                {
                    continue;
                }

                var type = Global.Instance.GatewaySettings.Items[iFile.GetGatewayFileType()];
                var file = type.Clone();
                file.Content = iFile.GetContent();
                Files.Add(file);
            }
        }

        /// <summary>
        /// Loads a single file. A non-null content, even an empty one, overrides the file's own
        /// content.
        /// </summary>
        public void Initialize(IGatewayFile iFile, string content = null)
        {
            Files.Clear();
             
            var type = Global.Instance.GatewaySettings.Items[iFile.GetGatewayFileType()];
            var clone = type.Clone();
            clone.Content = content == null ? iFile.GetContent() : content;
            Files.Add(clone);
        }

        /// <summary>
        /// Sends each file as UTF-8 JSON to the store-file URI in list order. Sended is cleared
        /// before the attempt and set only after success, so on the first failure that file stays
        /// false, its exception is kept, and the remaining files are not sent. The progress is
        /// reset once the loop ends, either way.
        /// </summary>
        public void UploadFiles()
        {
            m_lastError = null;
            ProgressInfo.Initialize(true, Files.Count);
            foreach (var item in Files)
            {
                item.Sended = false;
                OnUpdateIndexFile(item);
                var content = item.ToJson();
                var data = Encoding.UTF8.GetBytes(content);
                if (!Communication.UploadData(URI_STORE_FILE, data, null))
                {
                    m_lastError = Communication.GetLastError();
                    break;
                }
                ProgressInfo.Increase();
                item.Sended = true;
            }

            ProgressInfo.Initialize();
        }

        /// <summary>
        /// The one-step progress is advanced even when the GET fails; the failure shows only
        /// through GetResult.
        /// </summary>
        public void ApplyNetConf()
        {
            m_lastError = null;
            ProgressInfo.Initialize(true, 1);
            if (!Communication.SendCommandGET(URI_APPLY_CONFIG))
            {
                m_lastError = Communication.GetLastError();
            }
            
            ProgressInfo.Increase();
            ProgressInfo.Initialize();
        }

        public void RebootBridge()
        {
            // Fixed JSON body asking the exec-command endpoint to run reboot in /sbin with a
            // timeout of 20000.
            var content = "{\"workdir\": \"/sbin\", \"command\": \"reboot\", \"timeout\": \"20000\" }";
            m_lastError = null;
            ProgressInfo.Initialize(true, 1);
            if (!Communication.SendCommandPOST(URI_EXEC_COMMAND, content))
            {
                m_lastError = Communication.GetLastError();
            }

            ProgressInfo.Increase();
            ProgressInfo.Initialize();
        }

        /// <summary>
        /// Only cycles the progress and clears the last error. No request is sent, so GetResult
        /// returns null afterwards.
        /// </summary>
        public void InstallingUpdates()
        {
            m_lastError = null;
            ProgressInfo.Initialize(true, 1);
            ProgressInfo.Increase();
            ProgressInfo.Initialize();
        }

        public bool CanInstallUpdates()
        {
            return Files.CanInstallUpdates();
        }
        #endregion

        #region attributes

        private object m_sender;
        private Progress m_progressInfo;
        private GatewayFiles m_files = new GatewayFiles();
        private Gateway_HTTP m_communication;
        private Exception m_lastError;

        #endregion
    }

    /// <summary>
    /// Each *_Async method returns at once. When IsBusy is already true it does nothing, so a
    /// second request during a transfer is dropped rather than queued. Otherwise it sets IsBusy,
    /// and the worker clears it when done.
    /// </summary>
    public class GatewayFTP
    {
        #region atttibutes

        public object Sender { get; set; }

        public long Port
        {
            get 
            {
                return GatewayManager.GetPortFTP();    
            }
        }

        public string GetURL()
        {
            return GatewayManager.GetUrlFTP(null);
        }

        /// <summary>
        /// Writes the busy field directly, so no FTP_UpdateStatus is raised. It drops the client,
        /// so the next access builds a new one with its handlers attached.
        /// </summary>
        public void Reset()
        {
            m_appSize = 0;
            m_appSizeP = 0;
            m_IsBusy = false;
            m_communication = null;
        }

        public bool IsBusy
        {
            get 
            {
                return m_IsBusy;
            }

            // Every assignment, even to the same value, raises FTP_UpdateStatus asynchronously.
            set 
            {
                m_IsBusy = value;
                DataSourceManager.RaiseEventAsync(this, eContext.FTP_UpdateStatus) ;
            }
        }

        /// <summary>
        /// The progress and error handlers are attached once, when the client is created.
        /// </summary>
        public Gateway_FTP Communication
        {
            get 
            {
                if (m_communication == null) 
                {
                    m_communication = new Gateway_FTP();
                    m_communication.ProgressChangedEvent = new Gateway_FTP.ProgressChangedEventHandler(Communication_ProgressChangedEvent);
                    m_communication.ErrorEvent = new Gateway_FTP.ErrorEventHandler(Communication_ErrorEvent);
                }

                return m_communication;
            }
        }
        #endregion
        #region methods

        public void GetListDirectoryDetails_Async()
        {
            if (IsBusy) 
            {
                return;
            }

            IsBusy = true;

            ThreadPool.QueueUserWorkItem(GetListDirectoryDetails);
        }

        /// <summary>
        /// Public, so it can also be called directly. Exceptions are swallowed, so a failure
        /// produces no FTP_GetFiles_Done event. IsBusy is cleared on exit however the call was
        /// entered.
        /// </summary>
        public void GetListDirectoryDetails(object state = null)
        {
            try 
            {
                var result = Communication.GetListDirectoryDetails();
                DataSourceManager.RaiseEventAsync(this, eContext.FTP_GetFiles_Done, result);
            }
            catch(Exception){}
            
            IsBusy = false;
        }

        public void DeleteFile_Async(Gateway_FTP.FileInfo item)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            ThreadPool.QueueUserWorkItem(DeleteFile, item);
        }

        /// <summary>
        /// Raises FTP_Delete_Done only when the client reports success; a false result or an
        /// exception just ends the busy state.
        /// </summary>
        private void DeleteFile(object state = null)
        {
            try
            {
                var item = state as Gateway_FTP.FileInfo;
                var isOk = Communication.DeleteFile(item);
                if (isOk)
                {
                    DataSourceManager.RaiseEventAsync(this, eContext.FTP_Delete_Done, item);
                }
            }
            catch (Exception) { }

            IsBusy = false;
        }

        public void UploadFile_Async(string fileName)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            ThreadPool.QueueUserWorkItem(UploadFile, fileName);
        }

        private void UploadFile(object state = null)
        {
            try
            {
                var fullFilePath = state.ToString();
                // The busy on and off events go synchronously to Sender, while the done event is
                // raised asynchronously with this instance as sender.
                DataSourceManager.RaiseEvent(Sender, eContextDataStorage.Busy, true);
                var isOk = Communication.UploadFile(fullFilePath);
                DataSourceManager.RaiseEvent(Sender, eContextDataStorage.Busy, false);
                if (isOk)
                {
                    DataSourceManager.RaiseEventAsync(this, eContext.FTP_Upload_Done);
                }
            }
            catch (Exception) { }

            IsBusy = false;
        }

        public void DownloadFiles_Async(Gateway_FTP.FileInfoCollection list, string pathDestination)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            ThreadPool.QueueUserWorkItem(DownloadFiles, new object[]{list, pathDestination});
        }
        #endregion

        #region event

        private void DownloadFiles(object state = null)
        {
            try
            {
                // State is the two-element array built by DownloadFiles_Async: the file list, then
                // the destination path. m_appSize takes the list's total size, and m_appSizeP
                // restarts at zero for the combined progress computed in the handler.
                var param = state as object[];
                var list = (Gateway_FTP.FileInfoCollection)param[0];
                m_appSize = list.GetSize();
                m_appSizeP = 0;
                var pathDestination = param[1].ToString();
                DataSourceManager.RaiseEvent(Sender, eContextDataStorage.Busy, true);
                var isOk = Communication.DownloadFiles(pathDestination, list);
                DataSourceManager.RaiseEvent(Sender, eContextDataStorage.Busy, false);
                // Zeroing the total after the transfer ends the combined mode of the progress
                // handler.
                m_appSize = 0;
                if (isOk)
                {
                    DataSourceManager.RaiseEventAsync(this, eContext.FTP_Download_Done, list);
                }
            }
            catch (Exception) { }

            IsBusy = false;
        }

        /// <summary>
        /// With a nonzero size, count is taken against size: 300 of 1200 gives 25. With size 0,
        /// count is added to m_appSizeP and taken against the download total: for a 1000-byte list,
        /// chunks of 250 give 25, 50, 75 and 100. The result is truncated, so 1 of 3 gives 33.
        /// </summary>
        private void Communication_ProgressChangedEvent(long count, long size)
        {
            var sizeTemp = size;
            var countTemp = count;
            if (size == 0)
            {
                sizeTemp = m_appSize;
                countTemp = m_appSizeP += count;
            }

            var percent = (int)((decimal.Divide(countTemp*100, sizeTemp)));
            DataSourceManager.RaiseEvent(Sender, eContextDataStorage.Progress, percent);
        }

        /// <summary>
        /// Forwards the client's message and exception text to Sender as an FTP_Error event.
        /// </summary>
        public void Communication_ErrorEvent(string message, string exception)
        {
            DataSourceManager.RaiseEvent(Sender, eContext.FTP_Error, message, exception);
        }
        #endregion

        #region attributes

        private long m_appSize;
        private long m_appSizeP;
        private bool m_IsBusy;
        private Gateway_FTP m_communication;
        #endregion
    }
}
