/*
 * Wraps a native library that reads a call-log database into marshalled structs and frees them
 * afterwards. The static constructor points the native log at the configured log path before any
 * call is made. A caller fills a CallLogData through GetCallLogInfo and reads CallInfoNum entries
 * from CallInfoList. It then hands the same struct to FreeCallLogInfo. Numeric results map to
 * CallLogErrorCode names for logging.
 */
using System;
using System.Runtime.InteropServices;

namespace ZALRELIN.Device.Android.Recovery
{
    internal static class WSCallLogLib
    {
        /// <summary>
        /// The runtime runs a static constructor before the first use of any static member, so the
        /// native log is set up before any imported function here is called.
        /// </summary>
        static WSCallLogLib()
        {
            var logPath = Configuration.BaseConfig.Instance.Logger.LogPath;
            WSDBAssembleInitLog(logPath);
        }

        private const string DBDataAssembleDll = "DBDataAssemble.dll";

        /// <summary>
        /// ExactSpelling stops the runtime from also trying a W-suffixed entry point, so the export
        /// must carry exactly this name.
        /// </summary>
        [DllImport(DBDataAssembleDll, EntryPoint = "WSDBAssembleInitLog", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern void WSDBAssembleInitLog([MarshalAs(UnmanagedType.LPTStr)] string logPath);

        /// <summary>
        /// Returns a CallLogErrorCode value as an int and writes its results into the caller's
        /// struct through the ref parameter.
        /// </summary>
        [DllImport(DBDataAssembleDll, EntryPoint = "WSGetCallHistoryInfo", CharSet = CharSet.Unicode)]
        public static extern int WSGetCallHistoryInfo([MarshalAs(UnmanagedType.LPTStr)] string szCallLogDBPath, ref CallLogData pCallLogDataOutput, CallLogCallback callback);

        /// <summary>
        /// Takes the struct by ref so the native side gets the same pointers that
        /// WSGetCallHistoryInfo wrote.
        /// </summary>
        [DllImport(DBDataAssembleDll, EntryPoint="WSReleaseCallHistoryInfo", CharSet = CharSet.Unicode)]
        public static extern void WSReleaseCallHistoryInfo(ref CallLogData pCallLogDataOutput);

        /// <summary>
        /// 将返回值转换为错误信息字符串
        /// </summary>
        public static string CheckShowErrorInf(int ret)
        {
            // Any non-negative code becomes its enum name, so 0 gives "CheckShowErrorInf success"
            // and 2 gives "CheckShowErrorInf file_not_found". A code with no member, such as 30,
            // prints as its number, and a negative code gives an empty string.
            if (ret >= 0)
            {
                var errorCode = (CallLogErrorCode)ret;
                return "CheckShowErrorInf " + errorCode;
            }
            return string.Empty;
        }

        /// <summary>
        /// 调用底层接口获取通话记录信息
        /// </summary>
        public static bool GetCallLogInfo(string DBResultPath, ref CallLogData callLogData)
        {
            // No progress callback is passed, and only code 0 counts as success, so every other
            // code returns false.
            var ret = WSGetCallHistoryInfo(DBResultPath, ref callLogData, null);
            return ret == (int) CallLogErrorCode.success;
        }

        /// <summary>
        /// 释放通话记录信息申请的内存
        /// </summary>
        public static void FreeCallLogInfo(ref CallLogData callLogData)
        {
             // Call this only with the struct that GetCallLogInfo filled, after its data has been
             // read.
             WSReleaseCallHistoryInfo(ref callLogData);
        }

        /// <summary>
        /// These are the native return codes, starting with 0 for success.
        /// </summary>
        public enum CallLogErrorCode
        {
            success = 0,
            invalid_param = 1,
            file_not_found = 2,
            fail_to_readfile = 3,
            invalid_format = 4,
            not_init = 5,
            object_null = 6,
            db_open_failed = 7,
            db_prepare_failed = 8,
            db_bind_failed = 9,
            point_null = 10,
            invalid_sql = 11,
            fail_to_find_tablesql = 12,
            exec_fail = 13,
            removedb_fail = 14,
            fail_to_stop_scan = 15,
            not_expect_version = 16,
            fail_to_commite = 17,
            operator_interrupt = 18,
            fail_to_create_temp_file = 19,
            record_exist = 20,
            wal_no_match_db = 21
        };

        /// <summary>
        /// Here invalid is -1, and num comes after fail, so it equals the count of real states (2).
        /// </summary>
        public enum CallLogStatus
        {
            invalid = -1,			//无效状态
            success	= 0,			//成功
            fail,					//失败
            num						//个数
        };

        public enum CallLogType
        {
            invalid = 0,		// 无效
            callmiss,			// 未接
            callout,			// 已拨
            callin,				// 已接
            callrefuse			// 拒接
        }

        
        /// <summary>
        /// C# 端解析时间格式结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        public struct TimeInfo
        {
            public short Year;
            public short Month;
            public short Day;
            public short Hour;
            public short Minute;
            public short Second;

            /// <summary>
            /// A Year of 3000 maps to DateTime.MinValue. Other values go to the DateTime
            /// constructor, which throws ArgumentOutOfRangeException on fields out of range, such
            /// as Month 0.
            /// </summary>
            public static implicit operator DateTime(TimeInfo value)
            {
                if (value.Year == 3000)
                {
                    return DateTime.MinValue;
                }
                return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Local);
            }

            /// <summary>
            /// Milliseconds and Kind are dropped, and each part is narrowed to a short.
            /// </summary>
            public static implicit operator TimeInfo(DateTime value)
            {
                return new TimeInfo
                {
                    Year = (short) value.Year,
                    Month = (short) value.Month,
                    Day = (short) value.Day,
                    Hour = (short) value.Hour,
                    Minute = (short) value.Minute,
                    Second = (short) value.Second
                };
            }
        }

        /// <summary>
        /// C# 解析字节结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BytesInfo
        {
            public IntPtr Data;
            public int Size;

            public byte[] GetBytes()
            {
                // A null pointer or a Size of zero or less yields an empty array. Otherwise Size
                // bytes are copied into a new managed array, so Size 4 gives a 4-byte copy.
                if (Data == IntPtr.Zero || Size <= 0)
                {
                    return new byte[0];
                }

                var dst = new byte[Size];
                Marshal.Copy(Data, dst, 0, Size);
                return dst;
            }
        }

        

        /// <summary>
        /// c++  通话记录列表单条记录
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CallLog
        {
            /// <summary>
            /// I1 marshals the flag as a single byte rather than a 4-byte Win32 BOOL, so the layout
            /// matches a one-byte native bool.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool IsDeleted;
            public TimeInfo CallTime;
            public CallLogStatus Status;
        }

        /// <summary>
        /// C# 基本的通话记录信息结构体 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CallLogBaseInfo
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool IsDeleted;
            /// <summary>
            /// With CharSet.Unicode, LPTStr marshals these as pointers to UTF-16 strings.
            /// </summary>
            [MarshalAs(UnmanagedType.LPTStr)]
            public string Name;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string Phone;
            public TimeInfo CallDate;
            public CallLogType CallType;
            public int CallDuration;
        }

        /// <summary>
        /// C# 通话信息结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CallLogInfo
        {
            public CallLogBaseInfo baseInfo;
            /// <summary>
            /// Gives the number of entries behind ContactsList.
            /// </summary>
            public int ContactsNum;
            public IntPtr ContactsList;				// CallLogContactInfo *
            public int CallsNum;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CallLogData
        {
            /// <summary>
            /// Gives the number of entries that can be read from CallInfoList.
            /// </summary>
            public int CallInfoNum;
            public IntPtr CallInfoList;				//CallLogInfo *
        }

        /// <summary>
        /// This is the shape of the native progress callback that WSGetCallHistoryInfo accepts.
        /// </summary>
        public delegate int CallLogCallback(IntPtr param);
    }
}
