using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using ZALRELIN.Configuration;
using ZALRELIN.Device.Android.Broken.Recovery;
using ZALRELIN.Device;
using ZALRELIN.Device.Android.Broken;

namespace ZALRELIN.Device.Android.Broken.Interop
{
    internal static class InteropBroken
    {
        public static IntPtr HWND = IntPtr.Zero;
        private static object lockhandle = new object();
        private static IntPtr FactoryModeHandler = IntPtr.Zero;

        private static bool isInitRescue = false;
        private static bool isInitDBRecovery = false;
        private static bool isUpdateConfigerDB = false;

        internal static void InitLog()
        {
            if (!isInitRescue)
            {
                isInitRescue = true;
                
                string modulelogpath = Path.Combine(BaseConfig.MyAppDataPath, "Brokenlog");
                if (!Directory.Exists(modulelogpath))
                {
                    Directory.CreateDirectory(modulelogpath);
                }                
                try
                {
                    WSAndroidDBRecovery.WSDBRecoveryInitLog(modulelogpath);
                    WsAndroidRecoveryRescue.BRATADEX_SetLogPath(Path.Combine(modulelogpath, "WsAndroidRecoveryRescue.log"));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("[AndroidRecoveryRescue] - InitLog() Exeption Expetion: " + ex.Message);
                }
            }
        }

        #region 下载配置库
        internal static void CheckDBUpdate()
        {
            AsyncTask updateConfigerDBTask = new UpdateConfigerDBTask(DownladConfigerDbFinished, null);
            updateConfigerDBTask.Start();
        }

        private static void DownladConfigerDbFinished(object sender, SyncCompletedEventArgs e)
        {
            if (((AsyncTaskCompletedEventArgs)e).IsSuccessCompleted)
            {
                isUpdateConfigerDB = true;
            }
        }
        #endregion

        internal static void Uninit()
        {
            WsAndroidRecoveryRescue.BRATADEX_ClearRescuePackage();
        }

        /// <summary>
        /// 获取支持的启动模式-机型组合条件，并返回启动机型的列表。
        /// </summary>
        /// <returns>返回的机型标签列表</returns>
        internal static List<string> BRATADEXGetSupportDevices()
        {
            CopyRescueMappingFile();
            List<string> listTag = new List<string>();
            int capacity = (1024 * 64);
            int writebuflen = 0;
            int returnValue = 0;

            IntPtr buffer = Marshal.AllocHGlobal(capacity);
            try
            {
                returnValue = WsAndroidRecoveryRescue.BRATADEX_GetSupportDevices(buffer, capacity, ref writebuflen);

                string rtnString = string.Empty;
                IntPtr Index = new IntPtr(buffer.ToInt64());
                for (int i = 0; i <= returnValue - 1; i++)
                {
                    rtnString = Marshal.PtrToStringAnsi(Index);
                    listTag.Add(rtnString);
                    Index = new IntPtr(Index.ToInt64() + rtnString.Length + 1);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("[WsAndroidRecoveryRescue] - BRATADEX_GetSupportDevices Exception: " + e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            return listTag;
        }

        private static void CopyRescueMappingFile()
        {
            string destfile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                @"Syromex\WSRoot\down\Rescue\rescue2.mapping.encrypt");
            if (File.Exists(destfile))
            {
                return;
            }
            if (!Directory.Exists(Path.GetDirectoryName(destfile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destfile));
            }
            string processFile = Process.GetCurrentProcess().MainModule.FileName;
            string sourceFile = Path.Combine(Path.GetDirectoryName(processFile), "rescue2.mapping.encrypt");
            if (File.Exists(sourceFile))
            {
                File.Copy(sourceFile, destfile);
            }
        }

        internal static bool RecoveryModeDeviceExists(out string devicePsn)
        {
            devicePsn = InteropBroken.BRATADEXGetRecoveryDeviceSerial();
            return  !string.IsNullOrEmpty(devicePsn) && InteropBroken.BRATADEXIsRecoveryDeviceReady(devicePsn);
        }

        internal static bool BRATADEXDownloadRescueEnviroment(string deviceTag, BRATADEX_EVENT_CALLBACK callback)
        {
            try
            {
                Trace.WriteLine(string.Format("Begin BRATADEX_DownloadRescueEnviroment deviceTag {0}", deviceTag));
                int Ret = WsAndroidRecoveryRescue.BRATADEX_DownloadRescueEnviroment(deviceTag, callback);
                Trace.WriteLine(string.Format("End BRATADEX_DownloadRescueEnviroment return {0}", Ret));
                return Ret == 0;
            }
            catch (Exception e)
            {
                Trace.WriteLine("[WsAndroidRecoveryRescue] - BRATADEX_DownloadRescueEnviroment Exception: " + e.Message);
                return false;
            }
        }

        internal static int BRATADEXDetectSamsungFlashableDevice()
        {
             int Ret = -1;
             try
             {
                 Trace.WriteLine(string.Format("[WsAndroidRecoveryRescue] - Begin BRATADEX_DetectSamsungFlashableDevice..."));
                 Ret = WsAndroidRecoveryRescue.BRATADEX_DetectSamsungFlashableDevice();
                 Trace.WriteLine(string.Format("[WsAndroidRecoveryRescue] - End BRATADEX_DetectSamsungFlashableDevice return {0}", Ret));
             }
             catch (Exception ex)
             {
                 Trace.WriteLine("[WsAndroidRecoveryRescue] - BRATADEX_DetectSamsungFlashableDevice Exception: " + ex.Message);
             }
             return Ret;
        }

        internal static int WSARWGetFlashDeviceInfoByModel(string model, ref AndroidFlashDeviceInfo devInfo)
        {
            int Ret = -1;
            try
            {
                Ret = WsAndroidRecoveryRescue.WSARW_GetFlashDeviceInfoByModel(model, ref devInfo);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[WsAndroidRecoveryRescue] - WSARW_GetFlashDeviceInfoByModel Exception: " + ex.Message);
            }
            return Ret;
        }
  

        internal static int BRATADEXInstallRescueEnviromentWithoutDriver(string deviceTag, BRATADEX_EVENT_CALLBACK callback, ref BRATADEX_DeviceDetails pDevice)
        {
            try
            {
                Trace.WriteLine(string.Format("Begin BRATADEX_InstallRescueEnviromentWithoutDriver deviceTag {0}", deviceTag));
                int ret = WsAndroidRecoveryRescue.BRATADEX_InstallRescueEnviromentWithoutDriver(deviceTag, callback, ref pDevice);
                Trace.WriteLine(string.Format("End BRATADEX_InstallRescueEnviromentWithoutDriver return {0}", ret));
                return ret;
            }
            catch (Exception e)
            {
                Trace.WriteLine("[WsAndroidRecoveryRescue] - BRATADEX_InstallRescueEnviromentWithoutDriver Exception: " + e.Message);
                return -1;
            }
        }

        internal static int BRATADEXInitRescueEnviroment(string deviceTag, BRATADEX_EVENT_CALLBACK callback, ref BRATADEX_DeviceDetails pDevice)
        {
            try
            {
                Trace.WriteLine(string.Format("Begin BRATADEX_InitRescueEnviroment deviceTag {0}", deviceTag));
                int Ret = WsAndroidRecoveryRescue.BRATADEX_InitRescueEnviroment(deviceTag, callback, ref pDevice);
                Trace.WriteLine(string.Format("End BRATADEX_InitRescueEnviroment return {0}", Ret)); 
                return Ret;
            }
            catch (Exception e)
            {
                Trace.WriteLine("[WsAndroidRecoveryRescue] - BRATADEX_InitRescueEnviroment Exception: " + e.Message);
                return -1;
            }
        }

        internal static string BRATADEXGetRecoveryDeviceSerial()
        {
            try
            {
                StringBuilder deviceSerial = new StringBuilder(32);
                int Ret = WsAndroidRecoveryRescue.BRATADEX_GetRecoveryDevice(deviceSerial, 32);
                Trace.WriteLine(string.Format("[WsAndroidRecoveryRescue] - BRATADEX_GetRecoveryDevice serial={0}, ret={1}", deviceSerial.ToString(), Ret));
                return Ret >= 1 ? deviceSerial.ToString() : string.Empty;
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("[WsAndroidRecoveryRescue] - BRATADEX_GetRecoveryDevice Exception: {0}", e.Message));
                return string.Empty;
            }
        }

        internal static bool BRATADEXIsRecoveryDeviceReady(string deviceSerial)
        {
            try
            {
                Trace.WriteLine(string.Format("[WsAndroidRecoveryRescue] - BRATADEX_IsRecoveryDeviceReady {0} Begin...", deviceSerial));
                int Ret = WsAndroidRecoveryRescue.BRATADEX_IsRecoveryDeviceReady(deviceSerial);
                Trace.WriteLine(string.Format("[WsAndroidRecoveryRescue] - BRATADEX_IsRecoveryDeviceReady End, ret={0}", Ret));
                return Ret != 0;
            }
            catch (Exception e)
            {
                Trace.WriteLine("[WsAndroidRecoveryRescue] - BRATADEX_IsRecoveryDeviceReady Exception: " + e.Message);
                return false;
            }
        }


        internal static int WSARWGetBrokenPhoneDbFile(string szSerial, OPE_CALLBACK callback, string savePath)
        {
            Trace.WriteLine(string.Format("...Begin WSARWGetBrokenPhoneDbFile Serial {0} savePath {1}", szSerial, savePath));
            int Ret = WsAndroidRecoveryRescue.WSARW_GetPhoneDbFile(szSerial, callback, savePath);
            Trace.WriteLine(string.Format("...End WSARWGetBrokenPhoneDbFile return {0}",Ret));
            return Ret;
        }
        
        internal static int WSARWGetPhoneFile(string szSerial, OPE_CALLBACK callback, string srcPath, string savePath)
        {
            Trace.WriteLine(string.Format("Begin WSARWGetPhoneFile srcPath: {0}, dstPath: {1}", srcPath, savePath));
            int Ret = WsAndroidRecoveryRescue.WSARW_GetPhoneFile(szSerial, callback, srcPath, savePath);
            Trace.WriteLine(string.Format("End WSARWGetPhoneFile return {0}",Ret));
            return Ret;
        }

        internal static string GetWhatsappAttachRemotePath(string serial)
        {
            int MaxPath = 256;
            string rootPath = string.Empty;
            byte[] pathBuffer = new byte[MaxPath];
            IntPtr p = Marshal.AllocHGlobal(pathBuffer.Length);
            Marshal.Copy(pathBuffer, 0, p, MaxPath);

            Trace.WriteLine("Begin GetWhatsappAttachRemotePath");  
            int Ret = WsAndroidRecoveryRescue.WSARW_SearchWhatsAppAttachPath(serial, p, pathBuffer.Length);
            if (Ret >= 0)
            {
                Marshal.Copy(p, pathBuffer, 0, pathBuffer.Length);
                rootPath = System.Text.Encoding.Default.GetString(pathBuffer).TrimEnd(new char[1] {'\0'});
            }
            Trace.WriteLine(string.Format("End GetWhatsappAttachRemotePath ret: {0} rootPath: {1}", Ret, rootPath));
            Marshal.FreeHGlobal(p);
            
            if (string.IsNullOrEmpty(rootPath))
                return "/storage/sdcard0/WhatsApp/Media/";
            else
                return rootPath + (rootPath.StartsWith("/") ? "/WhatsApp/Media/" : "WhatsApp\\Media\\");
        }

        internal static string GetWhatsappBackupDBFile(string serial)
        {
            string strMediaPath = GetWhatsappAttachRemotePath(serial);
            string strRemoteDBFile = strMediaPath.Replace("Media","Databases");
            if (strRemoteDBFile.StartsWith("/"))
            {
                int MaxPath = 1024;
			    string rootPath = string.Empty;
			    byte[] pathBuffer = new byte[MaxPath];
			    IntPtr p = Marshal.AllocHGlobal(pathBuffer.Length);
			    Marshal.Copy(pathBuffer, 0, p, MaxPath);
			   
		        Trace.WriteLine(string.Format("Begin WsAndroidRL_GetLastModifiedFile from {0}", strRemoteDBFile));  
                int Ret = WsAndroidRecoveryRescue.WSARW_GetLastModifiedFile(serial,strRemoteDBFile,".crypt7",p,MaxPath);
                if (Ret == 0)
                {
				    Marshal.Copy(p, pathBuffer, 0, pathBuffer.Length);
				    rootPath = System.Text.Encoding.Default.GetString(pathBuffer).TrimEnd(new char[1] {'\0'});
                    strRemoteDBFile = rootPath;
                }
                else
                {
                    strRemoteDBFile = string.Empty;
                }
			    Trace.WriteLine(string.Format("End WsAndroidRL_GetLastModifiedFile ret={0} file {1} ", Ret, strRemoteDBFile));
			    Marshal.FreeHGlobal(p);
		    }
            else
            {
                strRemoteDBFile=string.Empty;
            }
            return strRemoteDBFile;
        }
        #region Scan SDCard
        internal static bool InitRawRecovery(string serial)
        {
            lock (lockhandle)
            {
                if (HWND != IntPtr.Zero)
                {
                    return true;
                }
                try
                {
                    HWND = WsAndroidRecoveryRescue.WSARW_InitRawRecovery(serial);
                    FactoryModeHandler = WsSdCardRecover.WSSDREC_InitRecovery(1);
                    return (HWND != IntPtr.Zero);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("[WSAndroidRecoveryLib] - WsAndroidRL_InitRawRecovery Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// 释放搜索文件句柄。
        /// </summary>
        internal static void UnInitRawRecovery()
        {
            lock (lockhandle)
            {
                if (IntPtr.Zero == HWND)
                {
                    return;
                }
                try
                {
                    WsAndroidRecoveryRescue.WSARW_UnInitRawRecovery(HWND);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("[WSAndroidRecoveryLib] - UnInitRawRecovery Exception: {0}", e.Message));
                }
				finally{
					HWND = IntPtr.Zero;
				}
            }
        }

        internal static bool StartScanSD(string tempPath, RawFileScanType scanType)
        {
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);

            if (IntPtr.Zero != HWND)
            {
                try
                {
                    WsAndroidRecoveryRescue.WSARW_SetScanFileType(HWND, (uint)scanType);
                    int Ret = WsAndroidRecoveryRescue.WSARW_SetScanTempPath(HWND, tempPath);
                    if (Ret == 0)
                    {
                        opeRawCallBack = new OPE_CALLBACK(OpeCallBack);
                        Ret = WsAndroidRecoveryRescue.WSARW_ScanDisk(HWND, opeRawCallBack);
                        if (Ret == 0)
                        {
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("[InteropBroken] - StartScanSD Exception: {0}", e.Message));
                }
            }
            return false;
        }

        internal static void StopScanSD()
        {
            if (IntPtr.Zero != HWND)
            {
                WsAndroidRecoveryRescue.WSARW_StopScanDisk(HWND);
                WsAndroidRecoveryRescue.WSARW_ClearTransferQueue(HWND);
            }
        }

        public static OPE_CALLBACK scanSDCallBack;
        public static OPE_CALLBACK fetchSDCallBack;
        private static OPE_CALLBACK opeRawCallBack;
        private static int OpeCallBack(Callback_Type type, int data1, IntPtr data2)
        {
            Trace.WriteLine(string.Format("Scan SDCard Callback, type: {0}, data1: {1}", type, data1));
            try
            {
                if (scanSDCallBack != null)
                {
                    return scanSDCallBack(type, data1, data2);
                }
                else if (fetchSDCallBack != null)
                {
                    return fetchSDCallBack(type, data1, data2);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("OpeCallBack:" + ex.ToString());
            }
            return 0;
        }

        internal static bool FetchFileById(string fileId)
        {
            if (IntPtr.Zero != HWND && WsAndroidRecoveryRescue.WSARW_GetFileByFileID(HWND, fileId) == 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region DBRecovery
        internal static void InitDBRecovery(string configDBPath)
        {
            if (!isInitDBRecovery)
            {
                isInitDBRecovery = true;
                WSAndroidDBRecovery.WSDBRecoveryInit(configDBPath);
            }
        }

        internal static void UnInitDBRecovery()
        {
            if (isInitDBRecovery)
            {
                isInitDBRecovery = false;
                WSAndroidDBRecovery.StopScan();
                WSAndroidDBRecovery.UnInit();
            }
        }

        internal static int StartWSDBNormalScan(string srcPath, string savePath, DBScanType scanType, ScanProgressCallback callback)
        {
            Trace.WriteLine(string.Format("Begin {0} WDFDBRecoveryLib.WSDBNormalScan...", scanType.ToString()));
            int Ret = WSAndroidDBRecovery.WSDBNormalScan(srcPath, savePath, scanType, callback);
            Trace.WriteLine(string.Format("End WDFDBRecoveryLib.WSDBNormalScan type {0}, ret {1}", scanType.ToString(), Ret));
            return Ret;
        }
        #endregion
    }
}
