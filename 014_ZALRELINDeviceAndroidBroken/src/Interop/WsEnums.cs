using System;
using System.Runtime.InteropServices;

namespace ZALRELIN.Device.Android.Broken.Interop
{
    #region Android Info
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    internal struct AndroidFlashDeviceInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string serial_number;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]	
        public string manufacturer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]	
        public string model;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]	
        public string version;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]	
        public string build_dispaly_id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]	
        public string product_name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]	
        public string product_device;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]	
        public string product_board;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]	
        public string board_platform;
    }
    #endregion

    #region Rescue WSAndroidRecoveryRescue
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    internal struct BRATADEX_DeviceDetails
    {
        public UInt32 pid;
        public UInt32 vid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string serial;					// serial
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string deviceInstanceId;			// device instance id
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string hardwareIds;				// hardware hids
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string compatibleIds;			// compatible hids
    }

    /// <summary>
    /// 下载文件状态枚举
    /// </summary>
    internal enum BRATADEX_DownloadState : int
    {
        kBRATADEX_Download_Stopped = 0,   //下载线程停止或等待命令下载
        kBRATADEX_Download_Pending = 1,   //准备状态
        kBRATADEX_Download_Downloading = 2,   //正在下载
        kBRATADEX_Download_Done = 3,   //下载完成
        kBRATADEX_Download_Invalid = 4    //已修改
    }

    /// <summary>
    /// 模式切换的回调状态枚举
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int BRATADEX_EVENT_CALLBACK(int event_type, IntPtr data);
    #endregion


    #region Recovery WSAndroidRecoveryLib
    /// <summary>
    /// 手机文件恢复的回调事件定义
    /// </summary>
    internal enum Callback_Type : int
    {
        Callback_Begin = 1,
        Callback_Finish = 2,
        Callback_File = 3,
        Callback_Progress = 4,
        Callback_ConfirmOnPhone = 5,
        Callback_RestartPhoneBegin = 6,
        Callback_RestartPhoneEnd = 7,
        Callback_FramaRootBegin = 8,
        Callback_FramaRootEnd = 9,
        Callback_AdbBackupBegin = 10,
        Callback_AdbBackupEnd = 11,
        Callback_AdbRestoreBegin = 12,
        Callback_AdbRestoreEnd = 13,
        Callback_SonyRestoreBegin = 14,
        Callback_SonyRestoreEnd = 15,
        Callback_ServiceTestBegin = 16,
        Callback_ServiceTestEnd = 17,
        Callback_UnknownSourceBegin = 18,
        Callback_UnknownSourceEnd = 19,
        Callback_USBWithChargeOnlyBegin = 20,
        Callback_USBWithChargeOnlyEnd = 21,
        Callback_USBWithMTPOnlyBegin = 22,
        Callback_USBWithMTPOnlyEnd = 23,
        Callback_AdbDisconnected = 24,
        Callback_AdbReconnected = 25,
        Callback_AutoOperationBegin = 26,
        Callback_AutoOperationEnd = 27,
        Callback_WaitForDeviceAuth = 28,
        Callback_WaitForDevice = 29,
        Callback_SdCardInitDone = 30,
        Callback_GetDbErroeMessage = 31,
        Callback_VerifyAppDisplay = 32,
        Callback_VerifyAppDisappear = 33,
        Callback_VerifyAppFailure = 34,
        Callback_FileInfo = 36,
        Callback_TransferFileFail = 37,
        Callback_DbCarverError = 100,
        Callback_DbCarverCarving = 101,
        Callback_DbCarverDone = 102,
        Callback_DbCarverPause = 103,
        Callback_DeleteScan = 200,
        Callback_FormatScan = 201,
        Callback_DeepScan = 202,

    }

    internal enum RawFileScanType : int
    {
        ScanFile_None = 0,
        ScanFile_Photo = (1 << 0),
        ScanFile_Video = (1 << 1),
        ScanFile_Audio = (1 << 2),
        ScanFile_Document = (1 << 3),
    };

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int OPE_CALLBACK(Callback_Type type, int data1, IntPtr data2);
    #endregion


    #region WSAndroidDBRecovery
    public enum DBScanType : int
    {
        Contact = 0,
        SMS = 1,
        WhatsApp = 2,
        CallLog = 3,
        Calendar = 4
    }
    public delegate int ScanProgressCallback(DBCallbackType callbackType, DBScanType scanType, int current, int total);
    public enum DBCallbackType : int
    {
        Callback_Begin = 0,
        Callback_Finish = 1,
        Callback_Progress = 2,
    }

    internal enum DBRecoveryError : int
    {
        SUCCESS = 0,
        INVALID_PARAM = 1,
        FILE_NOT_FOUND = 2,
        FAIL_TO_READFILE = 3,
        INVALID_FORMAT = 4,
        NOT_INIT = 5,
        OBJECT_NULL = 6,
        DB_OPEN_FAILED = 7,
        DB_PREPARE_FAILED = 8,
        POINT_NULL = 9,
        INVALID_SQL = 10,
        FAIL_TO_FIND_TABLESQL = 11,
        EXEC_FAIL = 12,
        REMOVEDB_FAIL = 13,
        FAIL_TO_STOP_SCAN = 14,
        NO_EXPECT_VERSION = 15,
        FAIL_TO_COMMITE = 16,
        OPERATOR_INTERRUPT = 17,
        FAIL_TO_CREATE_TEMP_FILE = 18,
        RECORD_EXIST = 19,
        WAL_NO_MATCH_DB = 20
    }
    #endregion
}
