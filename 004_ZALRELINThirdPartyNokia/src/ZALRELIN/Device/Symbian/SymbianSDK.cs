/*
 * Runs one process-wide session with a native device-connectivity SDK and uses it to find a
 * connected device and its serial number. The static constructor reads the SDK install directory
 * from the registry and puts it at the front of the process Path. Init then starts the native
 * modules, opens the device-management handle and registers a native callback that raises the
 * static DeviceNotify event. All session state is static, so every PCSuitSDK instance shares one
 * handle, and an instance holds only the serial chosen by its Connect. FixPSN and Connect refresh
 * the device list, copy records out of an unmanaged buffer and match each device's connection
 * address against the caller's device ID.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

using ZALRELIN.ThirdParty.Nokia;

namespace ZALRELIN.Device.Symbian
{
    #region "Common"
    public class ErrorCode
    {
        public ErrorCode() { }
        /// <summary>
        /// unchecked lets the bit pattern 0x80180000 become a negative int, so the three codes
        /// below are 0x80180001, 0x80180002 and 0x80180003 when read as hex.
        /// </summary>
        public static int BaseCode = unchecked((int)0x80180000);
        public static int Get_Info_From_Device_Failed = BaseCode + 1;
        public static int Set_Info_To_Device_Failed = BaseCode + 2;
        public static int Connect_Device_Failed = BaseCode + 3;
    }

    /// <summary>
    /// Stores its code in Exception.HResult next to the message, so callers can tell the three
    /// failure kinds apart without parsing text.
    /// </summary>
    public class SymbianException : Exception
    {
        public SymbianException(int result, string err)
            : base(err)
        {
            this.HResult = result;
        }
    }
    public class SymbianGetInfoException : SymbianException
    {
        public SymbianGetInfoException(string err)
            : base(ErrorCode.Get_Info_From_Device_Failed, err) { }
    }

    public class SymbianSetInfoToDeviceException : SymbianException
    {
        public SymbianSetInfoToDeviceException(string err)
             : base(ErrorCode.Set_Info_To_Device_Failed, err) { }
    }
    public class SymbianConnectDeviceException : SymbianException
    {
        public SymbianConnectDeviceException(string err)
            : base(ErrorCode.Connect_Device_Failed, err) { }
    }
    #endregion

    class PCSuitSDK : IDisposable
    {
        /// <summary>
        /// Device-management handle opened by Init and closed by Close; IntPtr.Zero means no open
        /// session, and Init reports success by this value alone.
        /// </summary>
        private static IntPtr dmHandle = IntPtr.Zero;
        /// <summary>
        /// Each of these flags records that one native module was initialized, so Close terminates
        /// only those modules; IsInitialized requires all three flags and an open handle.
        /// </summary>
        private static bool initDM = false;
        private static bool initCA = false;
        private static bool initFS = false;
        /// <summary>
        /// Serial number chosen by the last Connect on this instance; DisConnect resets it to an
        /// empty string.
        /// </summary>
        private string deviceSN = null;
        /// <summary>
        /// Install directory read from the registry; it stays null or empty until a lookup
        /// succeeds, which lets InitSdkPath retry on later calls.
        /// </summary>
        private static string pcSuitPath;
        /// <summary>
        /// Kept in a static field so the delegate handed to native code stays reachable and is not
        /// collected while the SDK can still call it.
        /// </summary>
        private static DeviceNotifyCallbackDelegate deviceNotify = new DeviceNotifyCallbackDelegate(OnDeviceNotify);

        /// <summary>
        /// Runs the path lookup before any member is used, so the directory is already on the
        /// process Path when the first native call is made.
        /// </summary>
        static PCSuitSDK()
        {
            InitSdkPath();
        }

        /// <summary>
        /// Instances share the static session, so constructing one only runs Init, which does
        /// nothing more when the session is already up.
        /// </summary>
        public PCSuitSDK()
        {
            Init();
        }

        ~PCSuitSDK()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Releases nothing; the static session from Init stays open after an instance is disposed
        /// or finalized.
        /// </summary>
        private void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Does nothing and returns true when IsInitialized already holds. Otherwise it clears any
        /// partial state with Close, initializes the modules in order and opens the handle last,
        /// because the callback registration needs that handle. Any exception is traced and
        /// swallowed, so the return value, which is true only while a handle is open, is the
        /// caller's only signal.
        /// </summary>
        public static bool Init()
        {
            if (!IsInitialized)
            {
                try
                {
                    // Close runs first so that flags or a handle left by an earlier, partly failed
                    // attempt are released before the modules start again.
                    Close();
                    //install sdk not in the Environment's variable, must initialize sdk' path before calling pc suit's API 
                    InitSdkPath();
                    CONADeviceManagement.DMAPI_GetAPIVersion();
                    int result = CONADeviceManagement.DMAPI_Initialize(32, 0);
                    // Only this flag depends on a result code; the content-access and file-system
                    // flags are set once their initialize calls return without throwing.
                    initDM = result == 0;
                    result = CommonFunction.CFAPI_Initialize(10, IntPtr.Zero);
                    DAContentAccess.CAGetAPIVersion();
                    result = DAContentAccess.CAAPI_Initialize(32, 0);
                    initCA = true;

                    CONAFileSystem.FSAPI_GetAPIVersion();
                    result = CONAFileSystem.FSAPI_Initialize(32, IntPtr.Zero);
                    initFS = true;
                    // Passed by ref so the SDK writes the new handle straight into the static
                    // field.
                    CONADeviceManagement.CONAOpenDM(ref dmHandle);
                    // Registers the static delegate with option 16; from here on, native
                    // notifications reach OnDeviceNotify(int, string).
                    result = CONADeviceManagement.CONARegisterNotifyCallback(dmHandle, 16, deviceNotify);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Init PCSuitSDK Error: " + ex.Message);
                }
            }

            return dmHandle != IntPtr.Zero;
        }

        /// <summary>
        /// Undoes Init in reverse: it unregisters the callback, closes the handle, terminates the
        /// file-system, content-access and device-management modules, and finally terminates the
        /// common-function module without any flag check. Each flag is cleared before its terminate
        /// call, so a call that throws still leaves the flag false, and the catch traces the error
        /// without rethrowing.
        /// </summary>
        static void Close()
        {
            try
            {
                if (deviceNotify != null)
                {
                    // Passes the same delegate with option 32 instead of the 16 used by Init, and
                    // runs even when dmHandle is zero.
                    CONADeviceManagement.CONARegisterNotifyCallback(dmHandle, 32, deviceNotify);
                }
                if (dmHandle != IntPtr.Zero)
                {
                    CONADeviceManagement.CONACloseDM(dmHandle);
                    dmHandle = IntPtr.Zero;
                }
                if (initFS)
                {
                    initFS = false;
                    CONAFileSystem.FSAPI_Terminate(IntPtr.Zero);
                }
                if (initCA)
                {
                    initCA = false;
                    DAContentAccess.CAAPI_Terminate(0);
                }
                if (initDM)
                {
                    initDM = false;
                    CONADeviceManagement.DMAPI_Terminate(0);
                }

                CommonFunction.CFAPI_Terminate(IntPtr.Zero);
            }
            catch (Exception ex)
            {
                Trace.Write("Finalize PCSuitSDK Error:" + ex.Message);
            }
        }

        /// <summary>
        /// Native entry point for device notifications: status 32 raises DeviceNotify with arrival
        /// false, status 0x10010001 raises it with arrival true, and any other status is ignored;
        /// it returns 0 in every case.
        /// </summary>
        private static int OnDeviceNotify(int iStatus, [MarshalAs(UnmanagedType.LPWStr)]string pstrSerialNumber)
        {
            if (iStatus == 32)
            {
                OnDeviceNotify(pstrSerialNumber, false);
            }
            else
            {
                if (iStatus == 0x10010001)
                {
                    OnDeviceNotify(pstrSerialNumber, true);
                }
            }
            return 0;
        }

        /// <summary>
        /// Puts the given directories in front of this process's Path and leaves the machine and
        /// user values unchanged. For example, paths {"C:\A","C:\B"} with Path "C:\W" give
        /// "C:\A;C:\B;C:\W", and an unset Path gives "C:\A;C:\B". Placed first, they take
        /// precedence over the directories already listed; an empty argument list changes nothing.
        /// </summary>
        static void AppendEnvironmentPath(params string[] paths)
        {
            if (paths.Length > 0)
            {
                String str = String.Join(Path.PathSeparator.ToString(), paths);
                String envPath = Environment.GetEnvironmentVariable("Path", EnvironmentVariableTarget.Process);
                StringBuilder sbn = new StringBuilder(envPath);
                // Adds a separator between the new entries and the old value, unless the old value
                // is empty or already begins with one.
                if (sbn.Length > 0 && sbn[0] != Path.PathSeparator)
                    sbn.Insert(0, Path.PathSeparator);
                sbn.Insert(0, str);
                Environment.SetEnvironmentVariable("Path", sbn.ToString(), EnvironmentVariableTarget.Process);
            }
        }

        /// <summary>
        /// Reads the install directory from an HKLM registry value, with the key opened read-only,
        /// but only while pcSuitPath is null or empty. Once a non-empty path is found it is added
        /// to Path and never looked up again, so Path is not extended twice. A missing key or value
        /// leaves pcSuitPath unset, and registry errors are traced and swallowed.
        /// </summary>
        private static void InitSdkPath()
        {
            if (string.IsNullOrEmpty(pcSuitPath))
            {
                //the machine has installed SDK
                try
                {
                    using (RegistryKey hklm = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PC Connectivity Solution", false))
                    {
                        if (hklm != null)
                        {
                            //Get nokia sdk install Path in the registry
                            object ins_path = hklm.GetValue("PlatformPath");
                            if (ins_path != null)
                            {
                                pcSuitPath = ins_path.ToString();
                                if (!string.IsNullOrEmpty(pcSuitPath))
                                {
                                    //set env variables, nokia sdk dll will be used
                                    AppendEnvironmentPath(pcSuitPath);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("PC suit not Found:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Get nokia sdk installation path
        /// </summary>
        public static string SDKPath
        {
            get
            {
                // Retries the registry lookup on each read until a path is found, so the value can
                // be null when no install is registered.
                InitSdkPath();
                return pcSuitPath;
            }
        }

        public static IntPtr DMHandle
        {
            get
            {
                return dmHandle;
            }
        }

        public static bool IsInitialized
        {
            get
            {
                // Requires all three module flags and an open handle; Init uses this to decide
                // whether to start over from scratch.
                return initDM && initCA && initFS && dmHandle != IntPtr.Zero;
            }
        }

        #region "DLL Import"

        /// <summary>
        /// Finds the serial number of the connected device whose first connection address is a
        /// suffix of deviceId, ignoring case. It returns true and sets psn only for a match with a
        /// non-empty serial. A match without a serial returns false at once. No match, no devices,
        /// a failed Init or a failed list call also return false and leave psn unchanged.
        /// </summary>
        public bool FixPSN(string deviceId, ref string psn)
        {
            if (Init())
            {
                int iResult = CONADeviceManagement.CONARefreshDeviceList(dmHandle, 0);
                int pcount = 0;
                // The count is taken right after the refresh, so the buffer below is sized for the
                // refreshed list.
                iResult = CONADeviceManagement.CONAGetDeviceCount(dmHandle, out pcount);

                if ((iResult >= 0) && (pcount > 0))
                {
                    unsafe
                    {
                        CONAPI_DEVICE[] pdevices = new CONAPI_DEVICE[pcount];
                        // Unmanaged buffer for pcount CONAPI_DEVICE records that CONAGetDevices
                        // fills; pcount is passed by ref so the call can write back how many
                        // records it returned.
                        IntPtr ptr = Marshal.AllocCoTaskMem(pcount * Marshal.SizeOf(typeof(CONAPI_DEVICE)));
                        try
                        {
                            iResult = CONADeviceManagement.CONAGetDevices(dmHandle, ref pcount, ptr);
                            if (iResult >= 0)
                            {
                                void* ptrs = (void*)ptr;
                                for (int i = 0; i < pcount; i++)
                                {
                                    // Steps through the buffer by the marshaled record size, so
                                    // entry i starts i * SizeOf(CONAPI_DEVICE) bytes into the
                                    // buffer.
                                    byte* pp = ((byte*)ptrs) + i * Marshal.SizeOf(typeof(CONAPI_DEVICE));

                                    // PtrToStructure copies the LPWStr fields into managed
                                    // strings, so device stays valid after the finally block frees
                                    // the buffer.
                                    CONAPI_DEVICE device = (CONAPI_DEVICE)Marshal.PtrToStructure(new IntPtr(pp), typeof(CONAPI_DEVICE));
                                    pdevices[i] = device;

                                    if (device.iNumberOfItems > 0)
                                    {
                                        // Only the first connection entry is examined, even when a
                                        // device reports several.
                                        CONAPI_CONNECTION_INFO conninfo = (CONAPI_CONNECTION_INFO)Marshal.PtrToStructure(device.pItems, typeof(CONAPI_CONNECTION_INFO));

                                        string deviceName = conninfo.pstrAddress;

                                        // Strips a leading "0\" prefix, so "0\ABC123" becomes
                                        // "ABC123" and can then match the end of a deviceId such
                                        // as "X\Y\ABC123".
                                        if ((!string.IsNullOrEmpty(deviceName) && deviceName.StartsWith("0\\", StringComparison.CurrentCultureIgnoreCase)))
                                        {
                                            deviceName = deviceName.Remove(0, 2);
                                        }

                                        // An empty address matches every deviceId, since any
                                        // string ends with the empty string.
                                        if (deviceId.EndsWith(deviceName,StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            if (!string.IsNullOrEmpty(device.pstrSerialNumber))
                                            {
                                                psn = device.pstrSerialNumber;
                                                return true;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Runs on every exit, including the early returns: the filled entries
                            // go back to the SDK first, then the buffer itself returns to the
                            // CoTaskMem allocator.
                            if (ptr != IntPtr.Zero)
                            {
                                CONADeviceManagement.CONAFreeDeviceStructure(pcount, ptr);
                                Marshal.FreeCoTaskMem(ptr);
                            }
                        }
                    }
                }
            }

            return false;
        }
        //winmobile device on the pc suit installed in the proxyportto mode can't connect, such as win mobile device which is installed on the virtual machine or on real machine which install activesync
        public bool Connect(string deviceId, string deviceSN)
        {
            Trace.WriteLine("Current mobile's deviceSerialNumber：" + deviceSN);
            int iResult = 0;//CA_SUCCESS = 0 CA_ERROR_DEVICE_NOT_FOUND = -2146949886
            try
            {
                Init();
                //DLL：nsccdm.dll  Function：CONARefreshDeviceList
                iResult = CONADeviceManagement.CONARefreshDeviceList(dmHandle, 0);
                Trace.TraceInformation("DMHandle: {0}", dmHandle);
                // A refresh failure is only traced; the count and list calls that follow decide
                // whether Connect fails.
                if (iResult < 0)
                {
                    Trace.TraceError("{0} CONARefreshDeviceList, Error Code:0x{1:X}", MethodInfo.GetCurrentMethod(), iResult);
                }
                int pcount = 0;
                CONAPI_DEVICE[] pdevices = null;
                //Get devices number
                iResult = CONADeviceManagement.CONAGetDeviceCount(dmHandle, out pcount);
                if (iResult < 0)
                {
                    // Caught by the handler at the end of this method, so a failed count becomes a
                    // false return instead of an exception.
                    throw new NokiaPCSDKException(iResult);
                }
                if (pcount > 0)
                {
                    unsafe
                    {
                        pdevices = new CONAPI_DEVICE[pcount];
                        //Returns the list of devices (corresponding to the last call to CONARefreshDeviceList()) that are available for use.
                        IntPtr ptr = Marshal.AllocCoTaskMem(pcount * Marshal.SizeOf(typeof(CONAPI_DEVICE)));
                        try
                        {
                            //Get Devices
                            iResult = CONADeviceManagement.CONAGetDevices(dmHandle, ref pcount, ptr);
                            if (iResult < 0)
                            {
                                throw new NokiaPCSDKException(iResult);
                            }
                            void* ptrs = (void*)ptr;
                            for (int i = 0; i < pcount; i++)
                            {
                                byte* pp = ((byte*)ptrs) + i * Marshal.SizeOf(typeof(CONAPI_DEVICE));
                                CONAPI_DEVICE device = (CONAPI_DEVICE)Marshal.PtrToStructure(new IntPtr(pp), typeof(CONAPI_DEVICE));

                                pdevices[i] = device;

                                if (device.iNumberOfItems > 0)
                                {
                                    CONAPI_CONNECTION_INFO conninfo = (CONAPI_CONNECTION_INFO)Marshal.PtrToStructure(device.pItems, typeof(CONAPI_CONNECTION_INFO));
                                    string deviceName = conninfo.pstrAddress;
                                    if ((!string.IsNullOrEmpty(deviceName) && deviceName.StartsWith("0\\", StringComparison.CurrentCultureIgnoreCase)))
                                    {
                                        deviceName = deviceName.Remove(0, 2);
                                    }
                                    if (deviceId.EndsWith(deviceName, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        //use deviceSN as device's identity
                                            this.deviceSN = device.pstrSerialNumber;
                                            deviceSN = device.pstrSerialNumber;
                                            break;
                                    }
                                }
                                // Reached only when the address did not match. With no serial
                                // supplied the check passes on the first pass, so the first listed
                                // device is taken.
                                if (string.IsNullOrEmpty(deviceSN))
                                {
                                    Trace.WriteLine("deviceSerialNumber is null");
                                    this.deviceSN = device.pstrSerialNumber;
                                    break;
                                }
                                // Uses C# string equality, which is ordinal, so the serial's case
                                // must match exactly.
                                if (device.pstrSerialNumber == deviceSN)
                                {
                                    Trace.WriteLine("deviceSerialNumber isn't null, and connect successfully!");
                                    this.deviceSN = deviceSN;
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            if (ptr != IntPtr.Zero)
                            {
                                CONADeviceManagement.CONAFreeDeviceStructure(pcount, ptr);
                                Marshal.FreeCoTaskMem(ptr);
                            }
                        }
                    }

                    // Not caught by the handler below because it is not a NokiaPCSDKException, so
                    // it reaches the caller instead of becoming false.
                    if (string.IsNullOrEmpty(this.deviceSN))
                    {
                        Trace.WriteLine("Can't Find Special Device!, current deviceSerialNumber which is used to connect is wrong!");
                        throw new SymbianConnectDeviceException("Can't Find Special Device!");
                    }
                }
                else
                {
                    Trace.WriteLine("current mobile can't be recognized！ Can't Find connecting Special Device!");
                    return false;
                }
            }
            catch (NokiaPCSDKException e)
            {
                Trace.WriteLine(string.Format("Connect Device Failed! {0}", e.Message));
                return false;
            }
            // iResult here holds the CONAGetDevices result, which the check above already required
            // to be non-negative, so reaching this line returns true.
            return iResult >= 0;
        }
        /// <summary>
        /// Only forgets the stored serial; no native call is made and the shared session stays
        /// open.
        /// </summary>
        public bool DisConnect()
        {
            deviceSN = "";
            return true;
        }

        #endregion

        #region "event"
        /// <summary>
        /// Static, so subscribers hear about every device whichever instance, if any, they hold;
        /// handlers receive a null sender.
        /// </summary>
        public static event DeviceNotifyEventHandler DeviceNotify;

        private static void OnDeviceNotify(string sn, bool arrival)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            DeviceNotifyEventHandler handler = DeviceNotify;
            if (handler != null)
            {
                handler(null, new DeviceNotifyEventArgs(sn, arrival));
            }
        }
        #endregion
        #region "Test logic"

        /// <summary>
        /// Asks the SDK, with option 65536, for general info about the device with serial sn and
        /// parses its software version string; for example "1.2.3" gives Version 1.2.3. A failed
        /// call gives Version(), which is 0.0, and a string that Version cannot parse makes the
        /// constructor throw. No Init call is made; the method uses whatever handle is open.
        /// </summary>
        public Version GetDeviceVersion(string sn)
        {
            int result = CONADeviceManagement.CONAGetDeviceInfo(dmHandle, sn, 65536, out CONAPI_DEVICE_GEN_INFO info);
            if (result >= 0)
            {
                return new Version(info.pstrSWVersion);
            }
            return new Version();
        }

        /// <summary>
        /// Refreshes the list and tries to resolve psn from deviceId through FixPSN, ignoring its
        /// result, then asks the SDK for that serial; a non-negative result means the device is
        /// present. If FixPSN finds no match, the lookup uses psn as the caller passed it.
        /// </summary>
        private bool CheckDeviceExistsWorker(string deviceId, ref string psn)
        {

            if (Init())
            {
                //Refreshes the device list and updates the internal records.
                FixPSN(deviceId, ref psn);
                int result = CONADeviceManagement.CONAGetDevice(dmHandle, psn, out CONAPI_DEVICE deviceInfo);
                return result >= 0;//succeed result is zero
            }
            return false;
        }

        /// <summary>
        /// Any exception from the lookup, including one from a native call, is traced and reported
        /// as false.
        /// </summary>
        public bool CheckDeviceExists(string deviceId, ref string psn)
        {
            try
            {
                return CheckDeviceExistsWorker(deviceId, ref psn);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("CheckDeviceExists Error:" + ex.Message);
                return false;
            }
        }

        #endregion

    }

    #region event args
    /// <summary>
    /// Immutable pair of the serial number from a native notification and the arrival flag that
    /// OnDeviceNotify derived from its status code.
    /// </summary>
    class DeviceNotifyEventArgs : EventArgs
    {
        private string sn;
        private bool arrival;
        public DeviceNotifyEventArgs(string sn, bool arrival)
        {
            this.sn = sn;
            this.arrival = arrival;
        }

        public string DeviceSerialNumber
        {
            get
            {
                return sn;
            }
        }

        public bool Arrival
        {
            get
            {
                return arrival;
            }
        }
    }
    #endregion
    internal delegate void DeviceNotifyEventHandler(object sender, DeviceNotifyEventArgs e);

    /// <summary>
    /// Wraps an SDK result code: the code goes into HResult, and the one-argument form writes it in
    /// hex into the message, so -2146949886 appears as "Error Code:0x80082502".
    /// </summary>
    class NokiaPCSDKException : Exception
    {
        internal NokiaPCSDKException(int result)
            : base(string.Format("Nokia PC SDK Exception, Error Code:0x{0:X}", result))
        {
            HResult = result;
        }
        internal NokiaPCSDKException(int result, string err)
            : base(err)
        {
            HResult = result;
        }
    }

    class NokiaPCSDKNotSupport : Exception
    {
        internal NokiaPCSDKNotSupport()
            : base("Nokia PC SDK Not Support!") { }
    }
}
