/*
 * Runs one adb command-line string against the local ADB server by turning it into a server
 * request and handling the reply according to its kind. ParseCmd splits the text on spaces, keeps
 * the words in args, and picks a request string and a CmdType. It also sets hasResponseMsg, which
 * handlers later pass to ReadResponse. OnWork then dispatches on CmdType. Host and connect
 * requests read one response whose message lines go to OnNewOutputLine, service requests stream
 * their output, push, pull and install delegate to nested tasks, and status-window polls the
 * device state. The transport handlers connect, send, read and then close, in that order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using ZALRELIN.Common;
using ZALRELIN.Codec;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// Command line request task
    /// </summary>
    internal class ADBCmdRequestTask : ADBTransportTask, IAsyncReadLineTask
    {
        /// <summary>
        /// Selects the handler in OnWork; a value with no case there leaves the result false.
        /// </summary>
        private enum CmdType
        {
            Unknown,
            Host,
            StatusWindow,
            Service,
            FileSync,
            AppInstall,
            RetryAuth,
            Reconnect,
            HostStart,
            HostKill,
            Connect,
            Backup,
        }

        private string cmd;
        private string[] args;
        /// <summary>
        /// Set by ParseCmd and passed to ReadResponse. Commands that never set it (install, backup,
        /// restore, unrecognised words) keep the value from an earlier parse, which is false for a
        /// new task.
        /// </summary>
        private bool hasResponseMsg;
        public ADBCmdRequestTask(string deviceSn, string cmd, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.cmd = cmd;
        }

        /// <summary>
        /// Returns false only for fork-server, which launches the server directly and puts that
        /// outcome in result. Every other command returns true; an unrecognised word leaves realCmd
        /// empty and the type Unknown. The first word is matched case-insensitively, while later
        /// words are used as typed.
        /// </summary>
        private bool ParseCmd(string cmd, out string realCmd, out CmdType cmdType, ref bool result)
        {
            cmdType = CmdType.Unknown;
            realCmd = string.Empty;
            string[] tempArray = cmd.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            this.args = tempArray;
            if (tempArray.Length > 0)
            {
                string argCmd = tempArray[0].ToLower();
                switch(argCmd)
                {
                    case "version":
                        realCmd = "host:version";
                        cmdType = CmdType.Host;
                        hasResponseMsg = false;
                        break;
                    case "devices":
                        realCmd = "host:devices";
                        cmdType = CmdType.Host;
                        hasResponseMsg = true;
                        break;
                    // With serial abc this becomes "host-serial:abc:wait-for-any"; with no serial
                    // it becomes "host:wait-for-any".
                    case "wait-for-device":
                        hasResponseMsg = true;
                        cmdType = CmdType.Host;
                        realCmd = GetHostCmd("wait-for-any");
                        break;
                    case "status-window":
                        hasResponseMsg = true;
                        cmdType = CmdType.StatusWindow;
                        realCmd = GetHostCmd("get-state");
                        break;
                    // Sends the whole command text after the prefix, so "get-state" becomes
                    // "host-serial:abc:get-state" for serial abc.
                    case "get-state":
                        hasResponseMsg = true;
                        cmdType = CmdType.Host;
                        realCmd = GetHostCmd();
                        break;
                    case "retry-auth":
                        hasResponseMsg = false;
                        cmdType = CmdType.RetryAuth;
                        // Uses the host: form even when a serial is present, placing the serial
                        // after the command name.
                        realCmd = string.Format("host:retry-auth:{0}", DeviceSn);
                        break;
                    case "reconnect":
                        hasResponseMsg = false;
                        cmdType = CmdType.Reconnect;
                        // "reconnect device" becomes "reconnect-device" after the host prefix;
                        // with no second word, plain "reconnect" is sent.
                        if (tempArray.Length > 1)
                        {
                            realCmd = GetHostCmd(string.Format("reconnect-{0}", tempArray[1]));
                        }
                        else
                        {
                            realCmd = GetHostCmd("reconnect");
                        }
                        break;
                    case "fork-server":
                        hasResponseMsg = false;
                        cmdType = CmdType.Host;
                        result = ADBTransport.LaunchServer();
                        return false;
                    case "start-server":
                        realCmd = "host:start-server";
                        cmdType = CmdType.HostStart;
                        hasResponseMsg = false;
                        break;
                    case "kill-server":
                        realCmd = "host:kill";
                        cmdType = CmdType.HostKill;
                        hasResponseMsg = false;
                        break;
                    case "forward":
                    case "reverse":
                        cmdType = CmdType.Host;
                        hasResponseMsg = true;
                        // An option word needs its following words to be present: --remove reads
                        // one more word and --no-rebind reads two. A missing word throws
                        // IndexOutOfRangeException. An unrecognised option leaves realCmd empty.
                        if (tempArray.Length > 1 && tempArray[1][0] == '-')
                        {
                            switch (tempArray[1].ToLower())
                            {
                                case "--list":
                                    realCmd = GetHostCmd("list-forward");
                                    break;
                                case "--remove":
                                    realCmd = string.Format("{0}:{1}", GetHostCmd("killforward"), tempArray[2]);
                                    break;
                                case "--remove-all":
                                    realCmd = GetHostCmd("killforward-all");
                                    break;
                                case "--no-rebind":
                                    realCmd = string.Format("{0}:{1};{2}", GetHostCmd("forward:norebind"), tempArray[2], tempArray[3]);
                                    break;
                            }
                        }
                        else
                        {
                            // For serial abc, "forward tcp:5000 tcp:6000" gives
                            // "host-serial:abc:forward:tcp:5000;tcp:6000". Reverse gives
                            // "reverse:forward:tcp:5000;tcp:6000", which has no host prefix, so
                            // Connect later gets true as its second argument.
                            if (argCmd == "reverse")
                                realCmd = string.Format("reverse:forward:{0};{1}", tempArray[1], tempArray[2]);
                            else
                                realCmd = string.Format("{0}:{1};{2}", GetHostCmd("forward"), tempArray[1], tempArray[2]);
                        }
                        break;
                    case "shell":
                        hasResponseMsg = true;
                        cmdType = CmdType.Service;
                        // "shell ls -l" becomes "shell:ls -l". A bare "shell" has no second word,
                        // so indexing throws.
                        realCmd = GetServiceCmd("shell", tempArray);
                        break;
                    case "reboot-bootloader":
                        realCmd = "reboot:bootloader";
                        cmdType = CmdType.Service;
                        hasResponseMsg = true;
                        break;
                    case "reboot-recovery":
                        realCmd = "reboot:recovery";
                        cmdType = CmdType.Service;
                        hasResponseMsg = true;
                        break;
                    case "reboot":
                    case "remount":
                    case "tcpip":
                    case "usb":
                    case "root":
                    case "disable-verity":
                    case "enable-verity":
                        cmdType = CmdType.Service;
                        // "tcpip 5555" becomes "tcpip:5555" and "reboot" alone becomes "reboot:".
                        // Words after the second are dropped.
                        realCmd = string.Format("{0}:", argCmd);
                        if (tempArray.Length > 1)
                            realCmd += tempArray[1];
                        hasResponseMsg = true;
                        break;
                    case "push":
                    case "pull":
                        cmdType = CmdType.FileSync;
                        hasResponseMsg = true;
                        // This request string is never sent; HandleFileSyncCmd reparses args to
                        // choose pull or push.
                        realCmd = "sync:";
                        break;
                    case "install":
                        cmdType = CmdType.AppInstall;
                        realCmd = "";
                        break;
                    case "uninstall":
                        cmdType = CmdType.Service;
                        // Passes every word, the command name included, so "uninstall com.example"
                        // becomes "shell:pm uninstall com.example".
                        realCmd = GetShellPMCmd(tempArray); //注意参数个数
                        hasResponseMsg = true;
                        break;
                    case "disconnect":
                        cmdType = CmdType.Host;
                        realCmd = string.Format("host:{0}:", argCmd);
                        if (tempArray.Length > 1)
                            realCmd += tempArray[1];
                        hasResponseMsg = true;
                        break;
                    case "connect":
                        cmdType = CmdType.Connect;
                        realCmd = string.Format("host:{0}:", argCmd);
                        if (tempArray.Length > 1)
                            realCmd += tempArray[1];
                        hasResponseMsg = true;
                        break;
                    case "backup":
                        cmdType = CmdType.Backup;
                        // Needs a second word, which is shell-escaped; with none, indexing throws.
                        realCmd = string.Format("host:{0} {1}", tempArray[0],ShellPathEscape(tempArray[1]));
                        break;
                    case "restore":
                        cmdType = CmdType.Backup;
                        realCmd = string.Format("host:{0} {1}", tempArray[0], ShellPathEscape(tempArray[1]));
                        break;
                    default:
                        Loger.WriteLine(string.Format("Unknown adb command {0}.", cmd), LogLevel.Warn);
                        break;
                }
            }
            return true;
        }

        protected override bool OnWork(object workUserState)
        {
            bool result = false;
            string realCmd;
            CmdType cmdType;
            // When ParseCmd returns false (fork-server), the result it set is returned without
            // dispatch. A task already cancelled or completed returns false.
            if (ParseCmd(cmd, out realCmd, out cmdType,ref result) && !IsCancelled && !IsCompleted)
            {
                switch (cmdType)
                {
                    case CmdType.Host:
                        result = HandleNormalCmd(realCmd);
                        break;
                    case CmdType.StatusWindow:
                        result = HandleStatusWindow(realCmd);
                        break;
                    case CmdType.Service:
                        result = HandleServiceCmd(realCmd);
                        break;
                    case CmdType.FileSync:
                        result = HandleFileSyncCmd(realCmd);
                        break;
                    case CmdType.AppInstall:
                        result = HandleAppInstallCmd(realCmd);
                        break;
                    case CmdType.RetryAuth:
                    case CmdType.Reconnect:
                        result = HandleRetryAuthCmd(realCmd);
                        break;
                    case CmdType.HostStart:
                        result = HandleHostStartCmd(realCmd);
                        break;
                    case CmdType.HostKill:
                        result = HandleHostKillCmd(realCmd);
                        break;
                    case CmdType.Connect:
                        result = HandleConnectCmd(realCmd);
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        private bool HandleNormalCmd(string realCmd)
        {
            bool result = false;
            // The second Connect argument is true only for requests that do not start with "host"
            // (case-insensitive), so "host-serial:" requests count as host requests.
            if (transport.Connect(true, !realCmd.StartsWith("host",StringComparison.OrdinalIgnoreCase)))
            {
                // start-server needs nothing beyond a successful connection, so no request is
                // sent.
                if (string.Equals(realCmd, "host:start-server", StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                }
                else if (transport.SendRequest(realCmd))
                {
                    var response = transport.ReadResponse(hasResponseMsg, true);
                    // Message lines are output even when the status is not OKAY.
                    ParseResponse(response);
                    result = response.Status == AdbResponseStatus.OKAY;
                }
                transport.Close();
            }
            return result;
        }

        private bool HandleHostStartCmd(string realCmd)
        {
            bool result = false;
            if (transport.Connect(true, false))
            {
                result = true;
                transport.Close();
            }
            return result;
        }

        private bool HandleHostKillCmd(string realCmd)
        {
            return transport.SendHostKillRequests();
        }

        private bool HandleRetryAuthCmd(string realCmd)
        {
            bool result = false;
            if (transport.Connect(true, !realCmd.StartsWith("host", StringComparison.OrdinalIgnoreCase)))
            {
                if (string.Equals(realCmd, "host:start-server", StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                }
                else if (transport.SendRequest(realCmd))
                {
                    var response = transport.ReadResponse(hasResponseMsg, true);
                    ParseResponse(response);
                    // Also accepts a reply whose message is exactly "success", in any case, even
                    // without OKAY.
                    result = (response.Status == AdbResponseStatus.OKAY || string.Equals(response.Message,"success",StringComparison.OrdinalIgnoreCase));
                }
                transport.Close();
            }

            // On failure the server is killed and started again, and the restart outcome becomes
            // the result. A failed kill leaves the result false.
            if (!result && HandleHostKillCmd("host:kill"))
            {
                result = HandleHostStartCmd("host:start-server");
            }
            return result;
        }

        private bool HandleServiceCmd(string realCmd)
        {
            bool result = false;
            if (transport.Connect(true, !realCmd.StartsWith("host", StringComparison.OrdinalIgnoreCase)))
            {
                if (transport.SendRequest(realCmd))
                {
                    // Streams each line the service returns to OnNewOutputLine and returns
                    // whatever ReadAndDump reports.
                    result = transport.ReadAndDump(OnNewOutputLine);
                }
                transport.Close();
            }
            else
            {
                // When the connection fails, any message the transport kept from its reply is
                // still output, so the caller sees why it failed.
                if (transport.Response != null && !string.IsNullOrEmpty(transport.Response.Message))
                    OnNewOutputLine(transport.Response.Message);
            }
            return result;
        }

        private bool HandleFileSyncCmd(string realCmd)
        {
            bool result = false;
            bool isPull, isDir, sync;
            string src, dest;
            // Works from the words saved by ParseCmd, not from realCmd. Both paths must be
            // non-empty or nothing runs.
            ADBFileSyncTask.parse_push_pull_args(args, out src, out dest, out isPull, out isDir, out sync);
            if (!string.IsNullOrEmpty(src) && !string.IsNullOrEmpty(dest))
            {
                if (isPull)
                {
                    result = ExecuteTask(new ADBPullFileTask(DeviceSn, src, dest, sync, null, null));
                }
                else
                {
                    result = ExecuteTask(new ADBPushFileTask(DeviceSn, src, dest, sync, null, null));
                }
            }
            return result;
        }
        private bool HandleAppInstallCmd(string realCmd)
        {
            bool result = false;
            string localPath;
            AndroidAppInstallMedia mediaType;
            AndroidAppInstallOptions options;
            // The local path, media and options come from the saved words; without a path, nothing
            // is installed.
            ADBInstallTask.ParseCmdArgs(args, out localPath, out mediaType, out options);
            if (!string.IsNullOrEmpty(localPath))
            {
                result = ExecuteTask(new ADBInstallTask(DeviceSn, new FileProvider(localPath), mediaType, options, null, null));
            }
            return result;
        }

        private bool HandleConnectCmd(string realCmd)
        {
            bool result = false;
            if (transport.Connect(true, !realCmd.StartsWith("host", StringComparison.OrdinalIgnoreCase)))
            {
                if (transport.SendRequest(realCmd))
                {
                    var response = transport.ReadResponse(hasResponseMsg, true);
                    ParseResponse(response);
                    // OKAY alone is not enough. The message must also start with "connected to" or
                    // "already connected to", ignoring case.
                    result = (response.Status == AdbResponseStatus.OKAY &&
                        response.Message != null && (response.Message.StartsWith("connected to", StringComparison.OrdinalIgnoreCase) || response.Message.StartsWith("already connected to", StringComparison.OrdinalIgnoreCase)));
                }
                transport.Close();
            }
            return result;
        }

        /// <summary>
        /// Polls the device state every 250 ms and outputs a line each time the state changes. It
        /// stops when cancelled, completed, the connection fails, or three minutes pass without a
        /// change, since every change restarts the stopwatch. Returns IsSuccess, which becomes true
        /// once any reply is OKAY.
        /// </summary>
        private bool HandleStatusWindow(string realCmd)
        {
            bool result = true;
            string oldComString = string.Empty;
            bool sentAuth = false;
            bool canRetry = true;
            NeedOutput = false;
            var watch = Stopwatch.StartNew();
            while (!IsCancelled && !IsCompleted && watch.Elapsed.TotalMinutes <= 3)
            {
                transport.ClearOutput();
                realCmd = GetHostCmd("get-state");
                // result is true only for the first connection. It is set to false right after, so
                // later passes call Connect with false.
                if (!transport.Connect(result, !realCmd.StartsWith("host", StringComparison.OrdinalIgnoreCase)))
                    break;
                result = false;
                if (transport.SendRequest(realCmd))
                {
                    var response = transport.ReadResponse(hasResponseMsg, false);
                    switch (response.Status)
                    {
                        case AdbResponseStatus.OKAY:
                            this.IsSuccess = true;
                            break;
                        case AdbResponseStatus.Read:
                        case AdbResponseStatus.ResponseInvalid:
                        case AdbResponseStatus.ReadResponseError:
                            // A failed or invalid read kills all adb processes once and retries
                            // immediately, skipping the sleep. A second such failure just falls
                            // through with whatever message was received.
                            if (canRetry)
                            {
                                canRetry = false;
                                AdbHelper.KillAllAdbs(this);
                                continue;
                            }
                            break;
                    }
                    var msg = response.Message;
                    if (string.Equals(msg, "unknown", StringComparison.OrdinalIgnoreCase) || string.Equals(msg, "offline", StringComparison.OrdinalIgnoreCase))
                    {
                        // These two states are queried again through AdbHelper before use.
                        msg = AdbHelper.GetDeviceStateStr(this, DeviceSn);
                    }
                    // Only the first non-empty line counts, so "device" followed by another line
                    // is treated as "device".
                    var deviceState = (msg ?? "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    if (deviceState.Length > 0)
                        msg = deviceState[0];
                    if (!string.Equals(msg, oldComString))
                    {
                        watch = Stopwatch.StartNew();
                        // The first "unauthorized" is not printed and does not update
                        // oldComString, so the next "unauthorized" still differs and is then
                        // printed as "State: unauthorized". Any other new state is printed at
                        // once, and an empty state shows as unknown.
                        if (!sentAuth && msg == "unauthorized")
                        {
                            sentAuth = true;
                        }
                        else
                        {
                        oldComString = msg;

                            if (string.IsNullOrEmpty(msg))
                                msg = "unknown";
                            string txt = string.Format("State: {0}", msg);
                            OnNewOutputLine(txt);
                        }
                    }
                }
                Sleep(250);
            }
            return IsSuccess;
        }

        private string GetShellPMCmd(string[] args)
        {
            var sb = new StringBuilder();
            sb.Append("shell:pm");
            sb.Append(' ');
            for (int i = 0; i < args.Length; i++)
            {
                sb.Append(args[i]);
                if (i < args.Length - 1)
                {
                    sb.Append(' ');
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Starts at the second word and adds a space after it even when no more words follow, so
        /// "shell ls" gives "shell:ls ".
        /// </summary>
        private string GetServiceCmd(string prefix, string[] args)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}:{1}", prefix, args[1]);
            sb.Append(' ');
            for (int i = 2; i < args.Length; i++)
            {
                sb.Append(args[i]);
                if (i < args.Length - 1)
                {
                    sb.Append(' ');
                }
            }
            return sb.ToString();
        }

        private string GetHostCmd()
        {
            return GetHostCmd(cmd);
        }

        /// <summary>
        /// A null or empty serial uses the plain "host:" prefix; otherwise the request is prefixed
        /// with "host-serial:" and the serial.
        /// </summary>
        private string GetHostCmd(string cmd)
        {
            string deviceSn = DeviceSn;
            if (!string.IsNullOrEmpty(deviceSn))
            {
                return string.Format("host-serial:{0}:{1}", deviceSn, cmd);
            }
            return "host:" + cmd;
        }
        /// <summary>
        /// Splits the message into lines for OnNewOutputLine and stops early once CanContinue turns
        /// false.
        /// </summary>
        private void ParseResponse(AdbResponse response)
        {
            if (!string.IsNullOrEmpty(response.Message))
            {
                using (var reader = new StringReader(response.Message))
                {
                    string line;
                    while (this.CanContinue && (line = reader.ReadLine()) != null)
                    {
                        OnNewOutputLine(line);
                    }
                }
            }
        }
    }
}
