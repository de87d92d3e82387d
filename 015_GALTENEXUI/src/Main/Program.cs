/*
 * Starts the desktop application and keeps all startup and shutdown wiring in static methods. Main
 * makes sure a native helper library exists and is loaded. It returns early when AppMutex.Enter
 * reports true, and otherwise runs an ordered chain of init steps before blocking in the main
 * form's message loop. The static currentLan carries the UI language through that chain: the
 * toolkit ini sets it, then the OS language, configuration, tracking and WAF receive it, and
 * InitApp may replace it before loading language resources. On exit, caches and a temp backup
 * folder are deleted. Trace output goes to a time-stamped, filtered log file.
 */
using BugSplatDotNet;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Syromex.AppFramework.Foundation;
using Syromex.CBS;
using Syromex.DrFone.Common;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.USBDebugGuide;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.Device.Management;
using ZALRELIN.Device;
using SyroMex.DrFoneBackpMac;
using GALTENEX.UI.Configs;
using GALTENEX.UI.USBDebugGuide;
using GALTENEX.UI.Utils;
using WUL.Configuration;
using WUL.Engine;
using WUL.Localization;
using GALTENEX.UI.iOS.PrivacyErase;
namespace GALTENEX.UI.Main
{
    internal class Program
    {
        /// <summary>
        /// Assigned only in RunProgram just before the message loop starts, so the MainForm
        /// property returns null until then.
        /// </summary>
        private static MainForm mainForm;
        private const string googleTrackingID = "GA_TRACKING_ID_PLACEHOLDER";
        /// <summary>
        /// Three-letter language code shared by the init steps. Its value changes as InitCustomize
        /// and InitApp run, so each consumer sees the value it held at its own point in the chain.
        /// </summary>
        private static string currentLan = "ENG";

        /// <summary>
        /// Marked STAThread because Windows Forms and its dialogs need a single-threaded apartment
        /// on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // If the .dylib is missing beside the executable, it is created by copying the
            // .png-named file that sits next to it. An existing .dylib is never overwritten.
            string destFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "libMonoPosixHelper.dylib");
            if (!File.Exists(destFilePath))
            {
                string srcFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "libMonoPosixHelper.png");
                if (File.Exists(srcFilePath))
                {
                    File.Copy(srcFilePath, destFilePath);
                }
            }
            // dlopen is called on the destination path whether or not either file was found.
            ObjCRuntime.Dlfcn.dlopen(destFilePath, 0);

            currentLan = "ENG";
            // When Enter returns true, Main returns without running anything or calling
            // AppMutex.Exit.
            if (AppMutex.Enter("Syromex_DrFone_Eraser"))
            {
                return;
            }
            RunProgram();
            // RunProgram reads IsFirstStart before this point, so the flag stays true for the
            // whole first session. It is cleared only after the main form's message loop has
            // ended.
            ZalrelinConfig.AppConfig.SESystem.IsFirstStart = false;
            AppMutex.Exit();
        }

        public static MainForm MainForm
        {
            get { return mainForm; }
        }

        /// <summary>
        /// The order matters. Logging comes first so later Trace lines reach the file.
        /// InitCustomize sets currentLan before InitConfig stores it as the default language.
        /// StartWAF runs before InitBugsplat because that step reads WAF.LogonMember. InitApp loads
        /// language and skin resources before MainForm is built.
        /// </summary>
        private static void RunProgram()
        {
            InitLog();
            Trace.WriteLine("<SE>: Init Log Complete");
            InitCustomize();
            Trace.WriteLine("<SE>: Init Customize Complete");
            InitConfig();
            Trace.WriteLine("<SE>: Init Config Complete!");
            InitGA();
            StartWAF();
            Trace.WriteLine("<SE>: Init RegisterModule Complete");
            InitBugsplat();
            Trace.WriteLine("<SE>: Init Bugsplat Complete!");
            InitApp();
            Trace.WriteLine("<SE>: Init App Complete");
            Syromex.DrFone.USBDebugGuide.USBDebugResUpdateHelper.Check();

            string downloadType = ZalrelinConfig.AppConfig.InstallInfo.IsPreset ? "Preset" : "Download";
            // Both branches send the same event with the same keys and differ only in
            // IfFirstStart. Only a first start also calls CommonNewUtil.DeleteAdbKey.
            if (ZalrelinConfig.AppConfig.SESystem.IsFirstStart)
            {
                Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Do_Erase", "Start", new Dictionary<string, string>()
                {
                    { "IfFirstStart", "First" },
                    { "IfDownloaded", downloadType },
                    { "VersionCode", Application.ProductVersion }
                });
                CommonNewUtil.DeleteAdbKey();
            }
            else
            {
                Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Do_Erase", "Start", new Dictionary<string, string>()
                {
                    { "IfFirstStart", "Other" },
                    { "IfDownloaded", downloadType },
                    { "VersionCode", Application.ProductVersion }
                });
            }

            mainForm = new MainForm();
            Trace.WriteLine("<SE>: Start MainForm");
            // Application.Run blocks until the main form closes. The final Trace.Flush runs only
            // after that.
            Application.Run(mainForm);
            Trace.Flush();
        }

        /// <summary>
        /// Creates the per-user config folder and ini, then builds the shared ZalrelinConfig. It
        /// also seeds the ignore-list database, registers the iOS and Android device sources, and
        /// prepares a per-executable extra ini. Failures in the extra-config part are swallowed, so
        /// UserDataConfig.DataCollectConfig is left unset when that part throws.
        /// </summary>
        private static void InitConfig()
        {
            ZalrelinConfig.IsDrFone = true;
            string configFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName), "Dr.Fone");
            if (!Directory.Exists(configFolder))
            {
                Directory.CreateDirectory(configFolder);
            }
            string configFileName = "DrFoneEraser.ini";
            string configFilePath = Path.Combine(configFolder, configFileName);
            // The shipped ini beside the executable is copied only when the user has none, so user
            // edits survive restarts. Attributes are then set to Normal, which clears flags such
            // as read-only that the copy may carry over.
            if (!File.Exists(configFilePath))
            {
                string defaultConfigPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), configFileName);
                if (File.Exists(defaultConfigPath))
                {
                    File.Copy(defaultConfigPath, configFilePath, false);
                    File.SetAttributes(configFilePath, FileAttributes.Normal);
                }
            }
            // Every later ZalrelinConfig.AppConfig access, including the ignore-list paths below,
            // depends on this instance.
            ZalrelinConfig.AppConfig = new ZalrelinConfig(configFilePath, 3361, "dr.fone", "dr.fone");
            ZalrelinConfig.AppConfig.SESystem.DefaultLanguage = currentLan;

            // The ignore-list database is seeded from its temp copy only when the real file is
            // missing. An existing database is never replaced.
            string ignoreListDbPath = ZalrelinConfig.AppConfig.SEDrivers.UserIgnoreListDbPath;
            string ignoreListDbPathTemp = ZalrelinConfig.AppConfig.SEDrivers.UserIgnoreListDBPathTemp;
            string ignoreListFolder = Path.GetDirectoryName(ignoreListDbPath);
            if (!Directory.Exists(ignoreListFolder))
            {
                Directory.CreateDirectory(ignoreListFolder);
            }
            if (!File.Exists(ignoreListDbPath) && File.Exists(ignoreListDbPathTemp))
            {
                File.Copy(ignoreListDbPathTemp, ignoreListDbPath);
            }

            // Sources are registered after the filter is set to all platforms, so both iOS and
            // Android devices can pass the connection filter.
            ConnectionFilter.PlatformFilter = MobilePlatformID.All;
            DeviceManager.RegisterSource(new ZALRELIN.Device.IOS.IOSDeviceSource());
            DeviceManager.RegisterSource(new ZALRELIN.Device.Android.AndroidDeviceSource());

            try
            {
                string extraConfigFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "dr.extra.config");
                DirectoryInfo extraConfigDir = new DirectoryInfo(extraConfigFolder);
                if (!extraConfigDir.Exists)
                {
                    extraConfigDir.Create();
                }
                string extraConfigFileName = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini";
                string extraConfigPath = Path.Combine(extraConfigFolder, extraConfigFileName);
                // A missing extra ini is created empty and given Normal attributes. An existing
                // one is rewritten as UTF-16 before UserDataConfig opens it.
                if (!File.Exists(extraConfigPath))
                {
                    File.Create(extraConfigPath).Dispose();
                    File.SetAttributes(extraConfigPath, FileAttributes.Normal);
                }
                else
                {
                    ConvertToUnicode(extraConfigPath);
                }
                UserDataConfig.DataCollectConfig = new UserDataConfig(extraConfigPath, true);
            }
            catch
            {
            }
        }

        private static void InitGA()
        {
            try
            {
                string dataPath = PathUtils.Combine(BaseConfig.MyAppDataPath, "Sparrow", "erase", "data");
                if (!Directory.Exists(dataPath))
                {
                    Directory.CreateDirectory(dataPath);
                }
                // Falls back to the fixed default when CustomizeClient.PID is null, empty or not
                // an integer. For example, "1234" gives 1234 and "abc" keeps the default.
                int pid = 3360;
                int parsedPid;
                if (int.TryParse(CustomizeClient.PID, out parsedPid))
                {
                    pid = parsedPid;
                }
                // Exceptions from creating the data folder or from Init are only traced, so
                // startup continues without tracking.
                Syromex.DrFone.Common.GATracker.GATracker.Init(googleTrackingID, string.Empty, "erase", Application.ProductVersion, currentLan, pid, dataPath, Application.CompanyName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites a text file in place as UTF-16 LE (Encoding.Unicode) when its detected encoding
        /// is single-byte, UTF-8 or the system default. A file already detected as UTF-16 or UTF-32
        /// by its byte-order mark is left alone, so repeated calls are harmless. Any I/O or
        /// decoding error is swallowed and the file is left as it was.
        /// </summary>
        public static void ConvertToUnicode(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return;
            }
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    StreamReader reader = new StreamReader(stream, true);
                    // The StreamReader detects the encoding from the byte-order mark only once it
                    // reads. Peek forces that read, so CurrentEncoding is meaningful on the next
                    // line.
                    reader.Peek();
                    Encoding encoding = reader.CurrentEncoding;
                    if (encoding.IsSingleByte || encoding == Encoding.UTF8 || encoding == Encoding.Default)
                    {
                        string content = reader.ReadToEnd();
                        // The stream is rewound and truncated before writing, so no bytes of the
                        // old content remain past the end of the new text.
                        stream.Position = 0;
                        stream.SetLength(0);
                        StreamWriter writer = new StreamWriter(stream, Encoding.Unicode);
                        writer.Write(content);
                        writer.Flush();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs go to a per-user file under the application-data folder. The file is checked for
        /// size before the listener opens it, and AutoFlush writes every trace line to disk at
        /// once.
        /// </summary>
        private static void InitLog()
        {
            string logFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName + "/Dr.Fone/log"), "DrFoneEraser.log");
            // Runs before the listener is added, so the file is not yet held open and can be
            // deleted. The Trace line inside this call therefore never reaches the file.
            AutoTruncLogFile(logFile, 5 * 1024 * 1024);
            Directory.CreateDirectory(Path.GetDirectoryName(logFile));
            TextWriterTraceListener listener = new TimeTextWriterTraceListener(logFile);
            listener.TraceOutputOptions |= TraceOptions.DateTime;
            Trace.Listeners.Add(listener);
            Trace.AutoFlush = true;
            Trace.WriteLine(string.Format("======================Program.Start Product={0}, Version={1}", "dr.fone - eraser", Application.ProductVersion));
            Trace.WriteLine("Program.InitLog");
        }

        /// <summary>
        /// Deletes the file instead of trimming it once it exceeds fileSize. With 5*1024*1024 =
        /// 5,242,880 bytes, a 6 MB log is removed and a fresh one starts, while a 4 MB log keeps
        /// growing. Errors are ignored.
        /// </summary>
        private static void AutoTruncLogFile(string fileName, long fileSize)
        {
            if (!File.Exists(fileName))
            {
                return;
            }
            try
            {
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Length > fileSize)
                {
                    Trace.WriteLine("Program.AutoTruncLogFile");
                    File.Delete(fileName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets visual styles and text rendering before any form is created, then hooks exit
        /// cleanup, loads languages and applies the skin.
        /// </summary>
        private static void InitApp()
        {
            Trace.WriteLine("Program.InitApp");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            WUL.Forms.SkinForm.DefaultTransition.AnimateType = WUL.Forms.WindowAnimateType.Fade;
            WUL.Forms.SkinForm.DefaultTextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            Application.ApplicationExit += Application_ApplicationExit;
            ML.LoadDefaultLanguages("*.dat");
            // A Arabic or Dutch system maps to ARA or NLD in SetLanWithSystem and falls back to
            // ENG here. Only the language resources see the fallback. InitConfig, InitGA, StartWAF
            // and CustomizeClient already received the earlier value.
            if (currentLan == "ARA" || currentLan == "NLD")
            {
                currentLan = "ENG";
            }
            ML.LoadLangResById(currentLan);
            SkinEngine.ChangeSkin("Default");
        }

        /// <summary>
        /// The outer catch logs failures of SkinEngine.Clear or WAF.OnExit. The inner catch
        /// silently drops failures of the cache and temp-folder deletes, so one failed delete skips
        /// the deletes that follow it.
        /// </summary>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            try
            {
                SkinEngine.Clear();
                WAF.OnExit();
                try
                {
                    string cachePath = ZalrelinConfig.AppConfig.SEWorkingDirectory.ThumbnailCachePath;
                    if (Directory.Exists(cachePath))
                    {
                        Directory.Delete(cachePath, true);
                    }
                    cachePath = ZalrelinConfig.AppConfig.SEWorkingDirectory.ImageCachePath;
                    if (Directory.Exists(cachePath))
                    {
                        Directory.Delete(cachePath, true);
                    }
                    EraserUtils.DeleteDirectory(EraserUtils.GetBackupTempFolder(false));
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// The toolkit ini in the machine-wide data folder is read first, and SetLanWithSystem can
        /// then override that value. Any exception leaves currentLan at whatever it had reached and
        /// skips CustomizeClient.Init.
        /// </summary>
        private static void InitCustomize()
        {
            Trace.WriteLine("Program.InitCustomize");
            try
            {
                string toolkitConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.CompanyName + "\\Dr.Fone\\DrFoneToolKit.ini");
                if (File.Exists(toolkitConfigPath))
                {
                    // ENG is used when the ini has no System/DefaultLanguage entry.
                    currentLan = new IniConfig(toolkitConfigPath).ReadValue("System", "DefaultLanguage", "ENG");
                }
                SetLanWithSystem();

                string customizeFileName = "Customization.xml";
                string appFolder = Path.GetDirectoryName(Application.ExecutablePath);
                string customizeFilePath = Path.Combine(appFolder, customizeFileName);
                string resourceFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(appFolder), "Resources"), customizeFileName);
                // Customization.xml is copied from the Resources folder beside the application
                // folder only when the application folder lacks its own copy.
                if (File.Exists(resourceFilePath) && !File.Exists(customizeFilePath))
                {
                    File.Copy(resourceFilePath, customizeFilePath, true);
                }
                CustomizeClient.Init(customizeFilePath, currentLan);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the OS language string exactly, using the dictionary's case-sensitive keys. For
        /// example, "zh-Hans" gives CHS and "de" gives DEU. A null, empty or unlisted value such as
        /// "fr-CA" leaves currentLan unchanged.
        /// </summary>
        private static void SetLanWithSystem()
        {
            Dictionary<string, string> languageMap = new Dictionary<string, string>()
            {
                { "en", "ENG" },
                { "fr", "FRA" },
                { "de", "DEU" },
                { "it", "ITA" },
                { "nl", "NLD" },
                { "pt", "PTG" },
                { "ar", "ARA" },
                { "es", "ESP" },
                { "zh-Hans", "CHS" },
                { "zh-Hant", "CHT" },
                { "ja", "JPN" },
                { "ko", "KOR" }
            };
            string systemLan = DrFoneConKit.getSystemLan();
            if (!string.IsNullOrEmpty(systemLan) && languageMap.ContainsKey(systemLan))
            {
                currentLan = languageMap[systemLan];
            }
        }

        /// <summary>
        /// Starts WAF with the current language and sets its color, log folder and auto-launch
        /// list. Errors are traced, and startup carries on.
        /// </summary>
        private static void StartWAF()
        {
            try
            {
                WAF.OnStart(WafUtils.DrFonePackageName, currentLan);
                WAF.Color = System.Drawing.Color.FromArgb(29, 173, 230);
                WAF.LogPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName), "Dr.Fone/log");
                WAF.AutoLaunches = new string[] { Application.ExecutablePath };
            }
            catch (Exception ex)
            {
                Trace.WriteLine("StartWAF:" + ex.Message);
            }
        }

        /// <summary>
        /// Routes unhandled AppDomain and UI-thread exceptions to the crash reporter and echoes
        /// handled ones into the trace log. It needs StartWAF to have run, because it reads
        /// WAF.LogonMember. Any exception here leaves crash reporting partly or wholly unset,
        /// silently.
        /// </summary>
        private static void InitBugsplat()
        {
            try
            {
                string database = "BUGSPLAT_DATABASE_PLACEHOLDER";
                string appName = Assembly.GetExecutingAssembly().GetName().Name;
                string appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                CrashReporter.Init(database, appName, appVersion, Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "BsSndRpt.exe"));
                CrashReporter.QuietMode = true;
                CrashReporter.LegacyMode = true;
                CrashReporter.User = WAF.LogonMember.Email;
                CrashReporter.UserDescription = WAF.LogonMember.Email;
                AppDomain.CurrentDomain.UnhandledException += CrashReporter.AppDomainUnhandledExceptionHandler;
                Application.ThreadException += CrashReporter.ApplicationThreadException;
                CrashReporter.ExceptionHandled += OnBugSplatEvent;
                string logFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.CompanyName + "\\Dr.Fone\\log"), "DrFoneEraser.log");
                CrashReporter.AdditionalFiles.Add(logFile);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the stack trace and then the message. Only one level of inner exception is
        /// followed, and only its stack trace is written.
        /// </summary>
        public static void OnBugSplatEvent(Exception e)
        {
            Trace.WriteLine(e.StackTrace);
            Trace.WriteLine(e.Message);
            if (e.InnerException != null)
            {
                Trace.WriteLine(e.InnerException.StackTrace);
            }
            Trace.Flush();
        }

        /// <summary>
        /// First looks for another process with this process's name and the same main module name.
        /// It then looks for another process with the given name. Returns the first match, or null
        /// when there is none.
        /// </summary>
        private static Process GetExistProcess(string processName)
        {
            Process current = Process.GetCurrentProcess();

            Process[] processesByName = Process.GetProcessesByName(current.ProcessName);

            foreach (Process process in processesByName)
            {
                if (process.Id != current.Id && IsTheSameMainModule(current, process))
                {
                    return process;
                }
            }

            Process[] processesByName1 = Process.GetProcessesByName(processName);

            foreach (Process process in processesByName1)
            {
                if (process.Id != current.Id && processName == process.ProcessName)
                {
                    return process;
                }
            }

            return null;
        }

        /// <summary>
        /// Reading MainModule of another process can throw Win32Exception, for example without
        /// access rights. In that case the process is counted as the same module.
        /// </summary>
        private static bool IsTheSameMainModule(Process currentProcess, Process process)
        {
            try
            {
                return string.Equals(currentProcess.MainModule.ModuleName, process.MainModule.ModuleName);
            }
            catch (Win32Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// Does nothing when the process has no main window handle yet. HandleRef keeps the Process
        /// object reachable while the native calls use the handle.
        /// </summary>
        private static void SetForegroundWindow(Process instance)
        {
            IntPtr mainWindowHandle = instance.MainWindowHandle;

            if (mainWindowHandle != IntPtr.Zero)
            {
                HandleRef hWnd = new HandleRef(instance, mainWindowHandle);

                Win32NativeMethods.ShowWindowAsync(hWnd, 1);
                Win32NativeMethods.SetForegroundWindow(hWnd);
            }
        }

        /// <summary>
        /// Starts the executable from the startup folder without waiting for it, and only if the
        /// file exists. Start failures are traced.
        /// </summary>
        private static void StartWSIDService()
        {
            try
            {
                string appPath = Application.StartupPath;
                string wsidServicePath = PathUtils.Combine(appPath, "WsidService.exe");

                if (File.Exists(wsidServicePath))
                {
                    Process wsidProcess = new Process();

                    wsidProcess.StartInfo.FileName = wsidServicePath;
                    wsidProcess.StartInfo.WorkingDirectory = appPath;
                    wsidProcess.StartInfo.CreateNoWindow = true;
                    wsidProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    bool isOpened = wsidProcess.Start();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Start AppleService failed " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Filters log lines before writing them. Empty messages and any message containing the two
    /// listed phrases, in any letter case, are dropped. The rest get a local-time prefix when the
    /// DateTime option is set, and InitLog always sets it.
    /// </summary>
    internal class TimeTextWriterTraceListener : TextWriterTraceListener
    {
        public TimeTextWriterTraceListener(string fileName)
            : base(fileName)
        {
        }

        public override void WriteLine(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            if (message.ToLower().Contains("processdownloadfile"))
            {
                return;
            }

            if (message.ToLower().Contains("stream copied"))
            {
                return;
            }

            // The prefix goes through Write so that it and the message end up on the same line.
            if ((TraceOutputOptions & TraceOptions.DateTime) == TraceOptions.DateTime)
            {
                Write(DateTime.Now.ToString() + " ");
            }

            base.WriteLine(message);
        }
    }
}
