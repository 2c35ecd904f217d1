/*
 * Wraps FtpWebRequest to list, delete, upload and download files in one folder of an FTP server,
 * and creates that folder path on the server when it is missing. Initialize stores the server
 * prefix and credentials, Directory picks the remote folder, and the private Initialize overload
 * builds every request from these. Building a request URL first checks the remote folder and
 * creates each missing level, so one list or transfer can send several extra FTP commands.
 * Failures are caught and passed to ErrorEvent as a method name and message, then turned into
 * false or an empty collection. FileInfoCollection parses listings by guessing Unix or Windows
 * format from the text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Priletix.CommLibrary ;



namespace EvdaRo.Web
{
    public class Gateway_FTP
    {

        /// <summary>
        /// Both transfer loops raise this once per buffer with that buffer's byte count, not a
        /// running total, so a handler must add the counts up itself.
        /// </summary>
        public delegate void ProgressChangedEventHandler(long count, long size);
        /// <summary>
        /// Receives the name of the failing operation and the exception's Message text, not the
        /// exception object.
        /// </summary>
        public delegate void ErrorEventHandler(string message, string exception);

        private string m_ftpServerIP;
        private string m_ftpUserID;
        private string m_ftpPassword;
        private string m_directory;


        /// <summary>
        /// Get Set  FTP ProgressChangedEvent
        /// </summary>
        public ProgressChangedEventHandler ProgressChangedEvent { get; set; }

        /// <summary>
        /// Get SetFTP ErrorEvent
        /// </summary>
        public ErrorEventHandler ErrorEvent { get; set; }


        /// <summary>
        /// Does nothing when no handler is attached, so transfers work without a listener.
        /// </summary>
        private void OnProgressChanged(long count, long size)
        {
            if (ProgressChangedEvent == null)
                return;

            ProgressChangedEvent(count, size);
        }

        private void OnError(string message, string exception)
        {
            if (ErrorEvent == null)
                return;

            ErrorEvent(message, exception);
        }

        /// <summary>
        /// Must be called before any request, because the URL and credential members read these
        /// fields. Nothing is checked here, so bad values only fail later when a request is sent.
        /// </summary>
        public void Initialize(string ftpServerIP, string ftpUserID, string ftpPassword)
        {
            m_ftpServerIP = ftpServerIP;
            m_ftpUserID = ftpUserID;
            m_ftpPassword = ftpPassword;
        }


        /// <summary>
        /// Get Set 상대 디렉토리 경로
        /// </summary>
        public string Directory
        {
            get { return m_directory; }
            set { m_directory = value; }
        }

        /// <summary>
        /// Drops one trailing slash so the URL formats below never make a double slash. For
        /// example, "a/b/" becomes "a/b". A null Directory throws here, but callers test for empty
        /// first.
        /// </summary>
        private string GetDirectory()
        {
            if (Directory.EndsWith("/"))
            {
                return Directory.Substring(0, m_directory.Length - 1);
            }
            else
            {
                return Directory;
            }

        }

        /// <summary>
        /// Reading this property has a side effect: with a directory set, it checks the remote
        /// folder and creates any missing levels before returning "server/dir/". The trailing slash
        /// makes the URI name a folder for listing.
        /// </summary>
        private Uri Url
        {
            get
            {
                if (string.IsNullOrEmpty(m_directory))
                    return new Uri(string.Format("{0}/", m_ftpServerIP));

                var url = new Uri(string.Format("{0}/{1}/", m_ftpServerIP, GetDirectory()));
                CheckOrCreateDirectoryRoot(url, GetDirectory());
                return url;


            }
        }

        /// <summary>
        /// Same as Url, but appends a file name, giving for example "server/dir/name.txt". It also
        /// creates the remote folder, so an upload into a new directory succeeds.
        /// </summary>
        private Uri Url_Combine(string text)
        {
            if (string.IsNullOrEmpty(m_directory))
                return new Uri(string.Format("{0}/{1}", m_ftpServerIP, text));

            var url = new Uri(string.Format("{0}/{1}/{2}", m_ftpServerIP, GetDirectory(), text));
            CheckOrCreateDirectoryRoot(url, GetDirectory());
            return url;
        }
        private NetworkCredential Credentials
        {
            get
            {
                return new NetworkCredential(m_ftpUserID, m_ftpPassword);
            }
        }

        public bool IsBusy { get; set; }

        /// <summary>
        /// Picks the target in three cases: no file name and no URL uses the folder Url, a file
        /// name uses Url_Combine, and an explicit url is used as given. The directory helpers pass
        /// a url, so building their requests never sets off another existence check.
        /// </summary>
        private void Initialize(out FtpWebRequest ftpRequest, string method, string fileName = null, bool keepAlive = false, Uri url = null)
        {
            if (string.IsNullOrEmpty(fileName) && url == null)
                ftpRequest = (FtpWebRequest)WebRequest.Create(Url);
            else if (!string.IsNullOrEmpty(fileName) && url == null) 
                ftpRequest = (FtpWebRequest)WebRequest.Create(Url_Combine(fileName));
            else
                ftpRequest = (FtpWebRequest)WebRequest.Create(url);
            ftpRequest.Credentials = Credentials;
            ftpRequest.KeepAlive = keepAlive;
            ftpRequest.Method = method;
        }

        /// <summary>
        /// Returns an empty collection on any failure, so callers can't tell an empty folder from
        /// an error except through ErrorEvent.
        /// </summary>
        public FileInfoCollection GetListDirectoryDetails()
        {
            var collection = new FileInfoCollection();

            try
            {
                FtpWebRequest ftpRequest;
                Initialize(out ftpRequest, WebRequestMethods.Ftp.ListDirectoryDetails);
                using (var response = ftpRequest.GetResponse())
                using (var responseStream = response.GetResponseStream())
                using (var reader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    var result = reader.ReadToEnd();
                    reader.Close();
                    // The listing is read as UTF-8, the same encoding used for file names in
                    // requests.
                    collection = new FileInfoCollection(result);
                    responseStream.Close();
                    response.Close();
                }
            }
            catch (Exception ex)
            {
                OnError("GetFilesDetailList", ex.Message);
            }
            return collection;
        }

        /// <summary>
        /// Deletes by file name inside the current Directory; the item's Path is not used. The
        /// response body is read only to finish the command.
        /// </summary>
        public bool DeleteFile(FileInfo item)
        {
            try
            {
                FtpWebRequest ftpRequest;
                Initialize(out ftpRequest, WebRequestMethods.Ftp.DeleteFile, item.Name);
                using (var response = ftpRequest.GetResponse())
                using (var responseStream = response.GetResponseStream())
                using (var reader = new StreamReader(responseStream))
                {
                    reader.ReadToEnd();
                    reader.Close();
                    responseStream.Close();
                    response.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                OnError("DeleteFile", ex.Message);
                return false;
            }
        }

        private int m_buffLength = 4096;
        /// <summary>
        /// Only the local file's name is sent, so the remote file always lands in the current
        /// Directory whatever local folder it came from.
        /// </summary>
        public bool UploadFile(string filename)
        {
            var fileInfo = new System.IO.FileInfo(filename);
            try
            {
                // Max File Name Length : 72
                string upLoadFileName = System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
                // A base name longer than 68 characters keeps its first 67 and gets "~", so it is
                // exactly 68 characters before the extension. An 80-character "report…" plus
                // ".txt" becomes 67 characters + "~" + ".txt".
                if (upLoadFileName.Length > 68)
                {
                    upLoadFileName = upLoadFileName.Substring(0, 67) + "~";
                }
                filename = upLoadFileName + fileInfo.Extension;

                FtpWebRequest ftpRequest;
                Initialize(out ftpRequest, WebRequestMethods.Ftp.UploadFile, filename);
                ftpRequest.UseBinary = true;
                // The content length is set from the local file size before the request stream is
                // opened, and that size is also passed as the total in progress events.
                ftpRequest.ContentLength = fileInfo.Length;

                var buffer = new byte[m_buffLength];
                int readBytes;
                using (var fileStream = fileInfo.OpenRead())
                using (var requestStream = ftpRequest.GetRequestStream())
                {
                    // Reads up to 4096 bytes at a time until Read returns 0, writing each chunk to
                    // the server before reading the next.
                    readBytes = fileStream.Read(buffer, 0, m_buffLength);
                    while (readBytes != 0)
                    {
                        requestStream.Write(buffer, 0, readBytes);
                        OnProgressChanged(readBytes, fileInfo.Length);
                        readBytes = fileStream.Read(buffer, 0, m_buffLength);
                    }
                    requestStream.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                OnError("UploadFile", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// item.Path is set to the local target before any check, so it holds the intended path
        /// even when the download then fails.
        /// </summary>
        public bool DownloadFile(string pathDestination, FileInfo item)
        {

            string fileDestination = Path.Combine(pathDestination, item.Name);
            item.Path = fileDestination;// FileDestination에 실제 향한 File path를 넣어준다.

            try
            {
                // Rejects server names such as "../x" that would resolve outside pathDestination,
                // before any local file is created or truncated.
                if (!IsInsideFolder(pathDestination, fileDestination))
                    throw new IOException("File name leads outside the destination folder: " + item.Name);

                // FileMode.Create truncates any existing file, so the stream is opened only after
                // the server has answered, inside a using block.
                FtpWebRequest ftpRequest;
                Initialize(out ftpRequest, WebRequestMethods.Ftp.DownloadFile, item.Name);
                ftpRequest.UseBinary = true;
                using (var response = ftpRequest.GetResponse())
                using (var responseStream = response.GetResponseStream())
                using (var fileStream = new FileStream(fileDestination, FileMode.Create))
                {
                    var length = response.ContentLength;
                    int readCount;
                    var buffer = new byte[m_buffLength];
                    readCount = responseStream.Read(buffer, 0, m_buffLength);


                    while (readCount > 0)
                    {
                        fileStream.Write(buffer, 0, readCount);
                        fileStream.Flush();
                        // No total size is known here, so progress events carry 0 as the size.
                        OnProgressChanged(readCount, 0);
                        readCount = responseStream.Read(buffer, 0, m_buffLength);


                    }
                    responseStream.Close();
                    response.Close();
                    fileStream.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                OnError("DownloadFile", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds a trailing separator before the prefix test so that a folder "C:\data" does not
        /// accept "C:\data2\f". The test ignores case, and an empty folder means the current
        /// directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Stops at the first failed file and returns false. Files already downloaded stay on disk,
        /// and later items are not tried.
        /// </summary>
        public bool DownloadFiles(string pathDestination, FileInfoCollection collection)
        {
            foreach (var item in collection)
            {


                if (!DownloadFile(pathDestination, item))
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Callers ignore the result, and every path returns true. Only DirectoryMaker's work
        /// matters.
        /// </summary>
        private bool CheckOrCreateDirectoryRoot(Uri url, string directoryFull)
        {
            if (DirectoryExists(url))
            {
                return true;
            }

            if (DirectoryMaker(directoryFull))
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Walks the path one level at a time and creates each missing one in turn, because FTP
        /// creates only one level per command. "a/b" checks "a/" and then "a/b/". Empty pieces from
        /// leading or doubled slashes are skipped.
        /// </summary>
        private bool DirectoryMaker(string directoryFull)
        {
            string [] directoryNames = directoryFull.Split('/');

            var totalDirectryName = new List<string>();

            foreach (var item in directoryNames)
            {
                if(!string.IsNullOrEmpty(item))
                {
                    totalDirectryName.Add(item);

                    var url = new Uri(string.Format("{0}/{1}/", m_ftpServerIP, string.Join("/", totalDirectryName.ToArray())));

                    if (!DirectoryExists(url))
                    {

                        // The result of MakeDirectory is not checked. A failure here shows up only
                        // when the later request fails.
                        MakeDirectory(url);

                    }
                }
            }


            return true;
        }
  
   

        /// <summary>
        /// Check that a directory exists
        /// </summary>
        /// <param name="url"></param>
        /// <returns>true if it exists, or false if not!</returns>
        private bool DirectoryExists(Uri url)
        {


            try
            {

                // create a request for the specific directory
                FtpWebRequest listRequest;
                Initialize(out listRequest, WebRequestMethods.Ftp.ListDirectory, null, false, url);

                

                // issue a command and collect the response
                using (FtpWebResponse listResponse = (FtpWebResponse)listRequest.GetResponse())
                    listResponse.Close();

                // Directory exists
                return true;
            }
            catch (WebException)
            {

                // Directory doesn't exist
                return false;
            }
            catch (Exception ex)
            {

                OnError("DirectoryExists",ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Explicitly create a directory in the remote server:
        /// need this if we want to upload a file and the directories it's specified in
        /// don't exist
        /// </summary>
        /// <param name="url"></param>
        private bool MakeDirectory(Uri url)
        {
            try
            {
                // create a request to make a directory
                FtpWebRequest makeRequest;
                Initialize(out makeRequest, WebRequestMethods.Ftp.MakeDirectory, null, false, url);

                makeRequest.UseBinary = true;
                using (WebResponse response = makeRequest.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                {
                    responseStream.Close();
                    response.Close();
                }

                return true;
            }
            catch (Exception)
            {
                //Directory already exists - don't need to do anything
                
                return false;
            }
        }

        /// <summary>
        /// One entry from a parsed listing. Windows-style records leave Flags, Owner and Group
        /// null.
        /// </summary>
        public class FileInfo
        {
            public string Flags { get; set; }
            public string Owner { get; set; }
            public string Group { get; set; }
            public bool IsDirectory { get; set; }
            public string CreateTime { get; set; }
            public long Size { get; set; }
            public string Name { get; set; }
            public string Path { get; set; }

            public object[] ToRow()
            {
                return new object[] { Name, CreateTime, ToSize() };
            }

            /// <summary>
            /// Under 1024 it gives "N byte". Under 1024 KB it gives whole kilobytes, for example
            /// 2048 → "2 kb". Larger sizes return the raw byte count with no unit.
            /// </summary>
            private string ToSize()
            {
                if (Size < 1024)
                {
                    return string.Format("{0} byte", Size);
                }
                else
                {
                    decimal size = decimal.Divide(Size, 1024);
                    if (size < 1024)
                    {
                        return string.Format("{0} kb", size.ToString("0"));
                    }
                    else
                    {
                        return Size.ToString();
                    }
                }
            }

            /// <summary>
            /// A null filter accepts every entry. Otherwise it is a plain suffix match on Name,
            /// such as ".txt".
            /// </summary>
            public bool CanUse(string filter)
            {
                if (filter == null)
                    return true;
                else
                    return this.Name.EndsWith(filter);
            }
        }
        public class FileInfoCollection : List<FileInfo>
        {
            public FileInfoCollection() { }
            public FileInfoCollection(string dataString)
            {
                this.AddRange(this.GetList(dataString));
            }

            #region 파일 리스트 가져오기

            public enum FileListStyle
            {
                UnixStyle,
                WindowsStyle,
                Unknown
            }

            /// <summary>
            /// Splits on '\n' only. A trailing '\r' on each record is removed by the Trim calls in
            /// the parsers. Empty records are skipped, an Unknown style gives an empty result, and
            /// "." and ".." entries are dropped.
            /// </summary>
            private FileInfo[] GetList(string datastring)
            {
                var myListArray = new List<FileInfo>();
                var dataRecords = datastring.Split('\n');
                var style = this.GuessFileListStyle(dataRecords);
                foreach (var s in dataRecords)
                {
                    if (style != FileListStyle.Unknown && s != string.Empty)
                    {
                        FileInfo f = new FileInfo();
                        f.Name = "..";
                        switch (style)
                        {
                            case FileListStyle.UnixStyle:
                                f = this.ParseFileStructFromUnixStyleRecord(s);
                                break;
                            case FileListStyle.WindowsStyle:
                                f = this.ParseFileStructFromWindowsStyleRecord(s);
                                break;
                        }
                        if (f.Name != "." && f.Name != "..")
                            myListArray.Add(f);
                    }
                }
                return myListArray.ToArray();
            }

            /// <summary>
            /// The first record that matches either pattern decides the style for the whole
            /// listing. A Unix record needs ten permission characters such as "drwxr-xr-x"; a
            /// Windows record needs a date like "09-13-12" in its first eight.
            /// </summary>
            private FileListStyle GuessFileListStyle(string[] recordList)
            {
                foreach (var s in recordList)
                {
                    if (s.Length > 10
                     && Regex.IsMatch(s.Substring(0, 10), "(-|d)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)"))
                    {
                        return FileListStyle.UnixStyle;
                    }
                    else if (s.Length > 8
                     && Regex.IsMatch(s.Substring(0, 8), "[0-9][0-9]-[0-9][0-9]-[0-9][0-9]"))
                    {
                        return FileListStyle.WindowsStyle;
                    }
                }
                return FileListStyle.Unknown;
            }

            /*
            06-09-12  07:01PM       <DIR>          aspnet_client
            09-02-12  06:57PM       <DIR>          bin
            09-13-12  09:56PM                  153 fff.txt
            09-11-12  10:56PM                   34 scsss.txt
            */
            private FileInfo ParseFileStructFromWindowsStyleRecord(string Record)
            {
                FileInfo f = new FileInfo();

                string processstr = Record.Trim();

                //日付の抽出
                var dateStr = processstr.Substring(0, 8);
                processstr = processstr.Substring(8, processstr.Length - 8).Trim();

                //時刻の抽出
                var timeStr = processstr.Substring(0, 7);
                processstr = processstr.Substring(7, processstr.Length - 7).Trim();

                //日時の設定
                f.CreateTime = dateStr + " " + timeStr;

                //フォルダかどうかを判断
                if (processstr.Substring(0, 5) == "<DIR>")
                {
                    f.IsDirectory = true;
                    processstr = processstr.Substring(5, processstr.Length - 5).Trim();
                }
                else
                {
                    var lstElements = processstr.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Everything after the size is taken as the name, so spaces in it are kept.
                    processstr = processstr.Substring(lstElements[0].Length).Trim();

                    f.IsDirectory = false;
                }

                f.Name = processstr;

                return f;
            }

            /*
            dr-xr-xr-x   2 nuxeo nuxeo       512 Apr  8  2003 .
            dr-xr-xr-x   2 nuxeo nuxeo       512 Apr  8  2003 ..
             */
            private FileInfo ParseFileStructFromUnixStyleRecord(string Record)
            {
                FileInfo f = new FileInfo();
                string processstr = Record.Trim();
                f.Flags = processstr.Substring(0, 9);
                f.IsDirectory = (f.Flags[0] == 'd');
                processstr = (processstr.Substring(11)).Trim();
                CutSubstringFromStringWithTrim(ref processstr, ' ', 0); //and cut it from input string
                f.Owner = CutSubstringFromStringWithTrim(ref processstr, ' ', 0);
                f.Group = CutSubstringFromStringWithTrim(ref processstr, ' ', 0);
                f.Size = Convert.ToInt64(CutSubstringFromStringWithTrim(ref processstr, ' ', 0));
                f.CreateTime = CutSubstringFromStringWithTrim(ref processstr, ' ', 8);
                f.Name = processstr;
                return f;
            }

            /// <summary>
            /// Returns the text before the first c at or after startIndex and leaves the trimmed
            /// remainder in s. If c is not found, IndexOf gives -1 and Substring throws, which
            /// GetListDirectoryDetails catches and reports.
            /// </summary>
            private String CutSubstringFromStringWithTrim(ref String s, char c, int startIndex)
            {
                int pos1 = s.IndexOf(c, startIndex);
                String retString = s.Substring(0, pos1);
                s = (s.Substring(pos1)).Trim();
                return retString;
            }
            #endregion

            #region 합치기
            public string ToStringJoin(string separator)
            {
                List<string> names = new List<string>();
                foreach (var item in this)
                {
                    names.Add(item.Name);
                }
                return string.Join(separator, names.ToArray());
            }
            #endregion

            #region 합쳐지기
            /// <summary>
            /// Sums Size over all entries. Windows-style entries add 0.
            /// </summary>
            public long GetSize()
            {
                long result = 0;
                foreach (var item in this)
                {
                    result = result + item.Size;
                }
                return result;
            }
            #endregion
        }
    }
}
