/*
 * Parses a compiled binary settings file, from disk or from a byte buffer, into user, project
 * name, map and tool versions and board compatibility, then formats these with the file's size and
 * write time as label/value pairs for display. Load reads through a PointerModelConfigurationArea
 * over the first data area of a FileManager built from the buffer; the parsed fields and FileRaw
 * stay on the instance for the info and size methods. IsCorrect reports whether the latest Load
 * finished.
 */
using ObvaRo.Tools;
using RendaLia;
using LannoTro.Setting.Pointer;
using ObvaRo.Enum;
using System.Collections.Generic;
namespace RendaLia.Setting
{
    public class FileSettings
    {
        #region Members
        private PointerBase m_pointer = new PointerModelConfigurationArea();
        private string m_user = string.Empty;
        private string m_projectName = string.Empty;
        private string m_mapVersion = string.Empty;
        private string m_toolVersion = string.Empty;

        private eBoard m_boardCompatibility = eBoard.None;    
        #endregion

        #region Properties
        public System.IO.FileInfo FileInfo
        {
            get
            {
                return new System.IO.FileInfo(PathFile);
            }
        }
        private string m_pathFile = string.Empty;
        public string PathFile
        {
            get
            {
                return m_pathFile;
            }
            set
            {
                m_pathFile = value;
            }
        }

        private FileManager m_fileRaw = new FileManager();
        public FileManager FileRaw
        {
            get
            {
                return m_fileRaw;
            }
            set
            {
                m_fileRaw = value;
            }
        }

        public string User
        {
            get
            {
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return m_projectName;
            }
            set
            {
                m_projectName = value;
            }
        }

        public string MapVersion
        {
            get
            {
                return m_mapVersion;
            }
            set
            {
                m_mapVersion = value;
            }
        }

        public string ToolVersion
        {
            get
            {
                return m_toolVersion;
            }
            set
            {
                m_toolVersion = value;
            }
        }

        public eBoard BoardCompatibility
        {
            get
            {
                return m_boardCompatibility;
            }
            set
            {
                m_boardCompatibility = value;
            }
        }
        #endregion

        #region Metodi

        /// <summary>
        /// Clears IsCorrect before reading, so a missing or unreadable file leaves the instance
        /// marked not correct; the bytes read are parsed by the buffer overload.
        /// </summary>
        public bool Load()
        {
            m_IsCorrect = false;
            byte[] file = new byte[0];
            if (!LannoTro.Tools.FileMaker.ReadBinaryFile(PathFile, ref file))
            {
                return false;
            }
            return Load(file);
        }
        /// <summary>
        /// Any exception while parsing returns false with IsCorrect still false; FileRaw and any
        /// fields assigned before the failure keep their new values rather than being rolled back.
        /// </summary>
        public bool Load(byte[] buffer)
        {
            m_IsCorrect = false;
            if (buffer == null)
            {
                return false;
            }

            try
            {
                m_fileRaw = new FileManager(buffer);
                // Copies data area 0 of the raw buffer into a list, which every following SetValue
                // call reads by entry index.
                List<byte> settingRaws = new List<byte>(m_pointer.GetDataArea(0, m_fileRaw.GetBuffer()));

                m_pointer.SetValue(settingRaws, 7, 0, 2, ref m_user);
                m_pointer.SetValue(settingRaws, 7, 1, 2, ref m_projectName);


                List<byte> version = new List<byte>();
                m_pointer.SetValue(settingRaws, 0, ref version);
                // Versions are read as raw bytes and turned into text by
                // Global.Instance.GetVersion.
                this.MapVersion = Global.Instance.GetVersion(version);

                version = new List<byte>();
                m_pointer.SetValue(settingRaws, 1, ref version);
                this.ToolVersion = Global.Instance.GetVersion(version);

                // The compiler writes the board's bit in a 16-bit word, high byte first.
                List<byte> board = new List<byte>();
                m_pointer.SetValue(settingRaws, 5, ref board);
                // The 16-bit word is passed to GetBitIndex and the returned index is cast straight
                // to eBoard.
                m_boardCompatibility = (eBoard)ObvaRo.Tools.ByteArray.GetBitIndex(ObvaRo.Tools.ByteArray.GetUInt16(board, 0));
            }
            catch (System.Exception)
            {
                return false;
            }
            m_IsCorrect = true;
            return true;
        } 

        public string[] GetInfoLabels()
        {
            return Tables.DefineLabels.GetValues();
        }
        /// <summary>
        /// Fills the array by ID_Label index, so each ID_Label value must be below
        /// Tables.DefineLabels.Count and line up with the label order from GetInfoLabels. Size and
        /// write time show "-" when no path is set, and each FileInfo access builds a new FileInfo
        /// from PathFile.
        /// </summary>
        public string[] GetInfoValues()
        {
            string[] values = new string[Tables.DefineLabels.Count];
            values[(int)ID_Label.Size] = string.IsNullOrEmpty(PathFile) ? "-" : GetValueLength(FileInfo.Length);
            values[(int)ID_Label.Last_Write_Time] = string.IsNullOrEmpty(PathFile) ? "-" : string.Format("{0} {1}", FileInfo.LastWriteTime.ToShortDateString(), FileInfo.LastWriteTime.ToLongTimeString());
            values[(int)ID_Label.Project_Name] = this.ProjectName;
            values[(int)ID_Label.User] = this.User;
            values[(int)ID_Label.Map_Version] = this.MapVersion;
            values[(int)ID_Label.Tool_Version] = this.ToolVersion;
            values[(int)ID_Label.Board_Compatibility] = this.BoardCompatibility.ToString();
            return values;
        }
        /// <summary>
        /// Below 1024 gives bytes, below 1024 KiB gives whole kilobytes rounded by the "0" format,
        /// and larger sizes give the raw count with no unit. Example: 500 gives "500 byte", 3000
        /// gives 2.9296875 and so "3 kb", 2000000 gives "2000000".
        /// </summary>
        private string GetValueLength(long len)
        {
            if (len < 1024)
            {
                return string.Format("{0} byte", len);
            }
            decimal value = decimal.Divide(len, 1024);
            if (value < 1024)
            {
                return string.Format("{0} kb", value.ToString("0"));
            }
            return len.ToString();
        }

        /// <summary>
        /// Measures the loaded buffer in FileRaw, not the file on disk, so it can differ from the
        /// size shown by GetInfoValues.
        /// </summary>
        public string GetStringSize()
        {
            return GetValueLength(FileRaw.Size);
        }
        #endregion

        #region Gestione CodiceBoard
        private ObvaRo.Data.CodeBoard m_codeBoard = new ObvaRo.Data.CodeBoard();
        public ObvaRo.Data.CodeBoard CodeBoard
        {
            get
            {
                return m_codeBoard;
            }
            set
            {
                m_codeBoard = value;
            }
        }
        #endregion

        /// <summary>
        /// Set true only at the end of a successful Load(byte[]).
        /// </summary>
        bool m_IsCorrect = false;
        public bool IsCorrect()
        {
            return m_IsCorrect;
        }
    }
}
