/*
 * Holds the numeric codes of a command protocol: a start marker, one-byte command codes, the
 * ordered receiver states, and code sets for errors, scan steps, modes, I/O kinds, faults,
 * identity fields and data positions. These are values only, with no behavior attached.
 */
namespace Priletix.CommLibrary
{
    /// <summary>
    /// STB is an int-based enum, so it must be cast to byte before it is compared with a received
    /// byte.
    /// </summary>
    public enum eConst
    {
        STB = 0xA5
    }

    /// <summary>
    /// Backed by byte, so each code fits in one byte. The codes are grouped by high nibble, for
    /// example 0x2x for configuration and 0x4x for I/O.
    /// </summary>
    public enum eTypeCommand : byte
    {
        NULL = 0x00,
        ACK = 0x01,
        NACK = 0x02,

        KEEP_ALIVE = 0x10,
        RESET = 0x11,
        SET_SPECIAL_MODE = 0x12,

        GET_IDENTITY = 0x13,
        REPORT_SCAN = 0x14,
        DETECTED_Board = 0x15,
        FAULT = 0x16,
        GET_FAULT = 0x17,

        BURN_ID = 0x20,
        SET_CONFIGURATION_DATA = 0x21,
        GET_CONFIGURATION_DATA = 0x22,
        CLEAR_CNF = 0x23,
        CHECK_CONFIGURATION_DATA = 0x24,
        MAKE_DEFAULT_PARAMETERS = 0x25,

        READ_MEMORY = 0x30,
        SEND_VARIABLE = 0x32,
        SET_PARAMETER = 0x33,
        GET_VARIABLEs = 0x34,

        CONFIGURE_IO = 0x40,
        PILOT_LOAD = 0x41,
        GET_RAW_INPUT = 0x42,
        SHOW_ONESELF = 0x43,

        TOT = 0x44,
    }

    /// <summary>
    /// The states run from 0 to 5 in order. IN_LAST equals IN_CHK_L, so it marks the final state
    /// rather than adding a separate one.
    /// </summary>
    public enum eReceiveStatus : byte
    {
        IN_STB = 0,
        IN_CMD,
        IN_LEN,
        IN_DATA,
        IN_CHK_H,
        IN_CHK_L,
        IN_LAST = IN_CHK_L
    }

    public enum eErrorCode
    {
        CMD = 0x00,
        OUT_of_RANGE = 0x01,
        PARAM = 0x02,
        SAFETY = 0x03,
        NO_INFO = 0x04,
        BUSY = 0x05,
        TOO_MANY_DATA = 0x06,
        TOO_FEW_DATA = 0x07,
        STORAGE_ERROR = 0x08,
        TOO_MANY_ATTEMPTS = 0x09,
        REMOTE_ERROR = 0xff
    }

    public enum eScanParam
    {
        Start = 0,
        Continue = 1,
        Stop = 2
    }

    public enum eModality
    {
        SETUP_CNF = 0,
        MUTE = 1,
        TEST = 2,
        SCAN = 3,
        SNIFFER = 4
    }

    public enum eTypeIO
    {
        Digital = 0,
        Analog = 1,
        PWM = 2
    }

    public enum eFaultCode
    {
        Scan_Report = 0,
        No_PRILETIX_Code_Board = 1,
        Model_Board_Not_Supported = 2,
        No_File_Setting = 3,
        File_Setting_Not_Supported = 4,
        File_Setting_Exceeds_System_Resources = 5,
        Saved_Param_Problem_In_Flash_Areas = 6
    }

    public enum eIdIdentity
    {
        /// <summary>
        /// None is -1, outside the 0 to 6 range of real fields, so it can mark that no field is
        /// selected.
        /// </summary>
        None = -1,
        Fw_Version = 0,
        Protocol_Version = 1,
        Setting_Version = 2,
        Fw_Code = 3,
        App_Code = 4,
        Hw_ID_Board = 5,
        Additional_Info = 6
    }

    public enum eData
    {
        D0 = 0,
        D1 = 1,
        D2 = 2,
        D3 = 3,
        D4 = 4,
        D5 = 5
    }
}
