/*
 * Client for the local adb server's TCP protocol: a request is a four-digit hex length plus
 * payload, and a reply starts with a four-byte status. Connect opens the socket and can check the
 * server version, killing and relaunching the server when needed. It can also switch the socket to
 * one device, after which SendRequest, ReadResponse and ReadAndDump talk to that device's
 * services. Cancel and Close set shared fields that every read and write checks.
 * ADBShellInstallTask uses this path, connecting, sending one shell request and reading its
 * output.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{	
	internal class ADBTransport: IDisposable
	{
		/// <summary>
		/// Lowest server version Connect accepts. The reply is parsed as hex, so a reply of "001f"
		/// gives 31 and passes, while "001e" gives 30 and triggers a kill.
		/// </summary>
		private const int expertAdbServerVersion = 31;
		private static readonly Encoding DefaultEncoding = Encoding.UTF8;
		/// <summary>
		/// Static, so it holds the last version parsed by any transport in the process.
		/// </summary>
		internal static int AdbServerVersion = 0;
        /// <summary>
        /// Status bytes that mark a successful reply; InternalReadResponse compares the first four
        /// bytes read against them.
        /// </summary>
        private static readonly byte[] OKAY = new byte[] {79, 75, 65, 89};
		
		/// <summary>
		/// By default the server is reached on loopback port 5037; the second constructor can
		/// replace the endpoint.
		/// </summary>
		private IPEndPoint host = new IPEndPoint(IPAddress.Loopback, 5037);
		private Socket socket;
		private string deviceSn;
		private bool isCancelled;
		private bool isConnected;
		private NetworkStream stream;
		private StringBuilder output;
		private AdbResponse response;
		/// <summary>
		/// Used both to encode requests and, through the Encoding property, to decode status and
		/// message bytes.
		/// </summary>
		private System.Text.Encoding encoding = DefaultEncoding;
		
		public ADBTransport(string deviceSn)
		{
			this.deviceSn = deviceSn;
			this.output = new StringBuilder();
		}

		public ADBTransport(string deviceSn, IPEndPoint host): this(deviceSn)
		{	
			this.host = host;
		}
		
		/// <summary>
		/// The finalizer only closes the socket and stream; Dispose suppresses it once they are
		/// closed explicitly.
		/// </summary>
		~ADBTransport()
		{
			this.Dispose(false);
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		public void Dispose(bool disposing)
		{
			this.Close();
		}

		/// <summary>
		/// Each field is cleared before it is closed, so repeated or concurrent calls close each
		/// object at most once. Socket close errors are swallowed.
		/// </summary>
		public void Close()
		{
            NetworkStream temp = stream;
            if (temp != null)
            {
                this.stream = null;
                temp.Close();
            }
            Socket temp2 = this.socket;
            if (temp2 != null)
            {
                this.socket = null;
                try
                {
                    temp2.Close();
                }
                catch { }
            }
        }
		
		/// <summary>
		/// The flag stays set for this instance, so every later SendRequest, ReadAndDump and
		/// Connect loop stops.
		/// </summary>
		public void Cancel()
		{
			this.isCancelled = true;
			this.Close();
		}
		
		/// <summary>
		/// Drops any earlier connection and opens a fresh one. It returns true or throws; a
		/// SocketException is logged and rethrown so Connect can launch the server.
		/// </summary>
		private bool ConnectInternal()
		{
			try {
				Close();
				this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				this.socket.Connect(host);
				this.stream = new NetworkStream(socket);
				// Reads block for at most 60 seconds before the stream throws.
				this.stream.ReadTimeout = 60000;
				return true;
			}
			catch(SocketException ex) {
				Loger.Write("cannot connect to daemon", ex);
				throw;
			}
		}

        /// <summary>
        /// Logs at Debug when adb logging is configured, otherwise at Trace only if that level is
        /// enabled. Nothing is logged until Connect has set isConnected, so the version exchange is
        /// not traced.
        /// </summary>
        public void AdbTrace(string message, bool send)
		{
            bool contain;
            LogLevel level;
            if (BaseConfig.Instance.Logger.AdbLog)
            {
                contain = true;
                level = LogLevel.Debug;
            }
            else
            {
                contain = Loger.Contain(LogLevel.Trace);
                level = LogLevel.Trace;
            }
			if(contain && isConnected)
			{
                Loger.Write("adb:", level);
				if(send)
					Loger.Write("> ", level);
				else
					Loger.Write("< ", level);
                Loger.WriteLine(message, level);
			}
		}
		
		/// <summary>
		/// Besides logging, appends to the output buffer, so Output gathers every protocol error
		/// this transport has reported.
		/// </summary>
		public void ErrorTrace(string message)
		{
			output.AppendLine(message);
            Loger.WriteLine(message, LogLevel.LogFileOnly | LogLevel.Error);
		}

        /// <summary> 
        /// Connect to and ADBD socket. 
        /// \param checkVersion If false, do not request the server's version number; 
        /// just leave the transport connected to it, so it can be a 
        /// pass-through to a given device. 
        /// </summary>
        public bool Connect(bool checkVersion, bool needSwitch)
        {
            bool conn = false;
            this.isConnected = false;

            // Switches to "false" after we launch it once. 
            bool firstTry = true;
            bool killed = false;
            // Retries until connected or cancelled. A version that is too low or does not parse
            // sends a kill and loops again. The next connect then fails, and that failure launches
            // the server once. A second socket failure leaves the loop with conn false.
            // The kill is sent once: a bad version after it, or a FAIL to the version request,
            // ends the loop with conn false too.
            while (!this.isCancelled && !AsyncTask.RunningIsCancelled && !conn)
            {
                try
                {
                    if (this.ConnectInternal())
                    {
                        if (checkVersion)
                        {
                            // The reply message is requested because the version number follows
                            // the status.
                            AdbResponse resp = RequestAndGetResponse("host:version", true);
                            // The connection used for the version request is closed, and a fresh
                            // one is opened below for the caller.
                            Close();

                            // Any status other than success ends the loop with conn false.
                            if (resp.Status == AdbResponseStatus.OKAY)
                            {
                                int version;
                                if (int.TryParse(resp.Message, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out version))
                                {
                                    AdbServerVersion = version;

                                    if (version >= expertAdbServerVersion)
                                    {
                                        isConnected = conn = this.ConnectInternal();
                                        if (!conn)
                                        {
                                            continue;
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        Loger.WriteLine("adb server is out of date.  killing...", LogLevel.Debug);
                                        // The kill is attempted only while killed is false. A
                                        // failed kill, or a second bad version, returns false at
                                        // once without the switch step.
                                        if (!killed && (killed = this.SendHostKillRequests()))
                                        {
                                            AsyncTask.ThreadSleep(1000);
                                        }
                                        else
                                            return false;
                                    }
                                }
                                else
                                {
                                    Loger.WriteLine("Invalid adb server version. killing...", LogLevel.Debug);
                                    if (!killed && (killed = this.SendHostKillRequests()))
                                    {
                                        AsyncTask.ThreadSleep(1000);
                                    }
                                    else
                                        return false;
                                }
                            }
                            else
                                break;
                        }
                        else
                        {
                            // Without a version check, the first successful socket counts as
                            // connected.
                            isConnected = conn = true;
                            break;
                        }
                    }
                }
                catch (SocketException ex)
                {
                    ErrorTrace("connect to daemon error. " + ex.Message);
                    Loger.WriteLine(String.Format("* daemon not running. starting it now on port {0}", this.host.Port), LogLevel.Debug);
                    // Only the first socket failure kills any running adb process, starts the
                    // server and waits two seconds before the next try.
                    if (firstTry)
                    {
                        AdbHelper.KillADBProcess();
                        firstTry = false;
                        LaunchServer();
                        AsyncTask.ThreadSleep(2000);
                    }
                    else
                        break;
                }
            }

            if (conn)
            {
                // A failed switch closes the socket, so the caller never gets a half-set-up
                // connection.
                if (needSwitch && !this.SwitchSocketTransport())
                {
                    Close();
                    conn = false;
                }
            }

            return conn;
        }
		
        /// <summary>
        /// Connects with the version check and switches the connection to the device.
        /// </summary>
        public bool Connect()
        {
            return Connect(true, true);
        }

		/// <summary>
		/// Falls back to the bare file name when the configured adb path does not exist.
		/// </summary>
		public static bool LaunchServer()
        {
            string filePath = BaseConfig.Instance.Drivers.ADBPath;
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                filePath = file.Name;
            }

			bool success = LaunchServer(filePath);
			return success;
		}
		
		/// <summary>
		/// Logs the outcome and returns the result of running the start-server task.
		/// </summary>
		public static bool LaunchServer(string adbPath)
		{
            LaunchAdbServerTask task = new LaunchAdbServerTask(adbPath, null, null);
            bool success = false;
            success = task.Run();
			
			if(success)
				Loger.WriteLine("* daemon started successfully", LogLevel.Debug);
			else
				Loger.WriteLine("* failed to start daemon *", LogLevel.Error);
			return success;
		}

        /// <summary>
        /// Tries each kill command in turn on its own connection and stops at the first that
        /// succeeds. A SocketException from connecting escapes to the caller, which Connect
        /// catches.
        /// </summary>
        public bool SendHostKillRequests()
        {
            bool success = false;
            string[] commands = new string[]
            {
                "host:kill"					//Kill the adb daemon//
				,"host:sjk-kill"			//Kill the SJK daemon and the adb daemon//
                ,"host:wdj-kill"			//Kill the wandoujia daemon, the old one//
                ,"host:kill_wdj"			//Kill the wandoujia daemon//
                ,"host:close"
                ,"host:exit"
                ,"host:nd-kill"
            };
            foreach (string cmd in commands)
            {
                success = HostKillInternal(cmd);
                if (success)
                    break;
            }

            return success;
        }

        private bool HostKillInternal(string cmd)
        {
            bool success = false;
            if (this.ConnectInternal())
            {
                if (SendRequest(cmd))
                {
                    try
                    {
                        // An IOException while reading the reply counts as success, because a
                        // server that is shutting down may drop the connection.
                        AdbResponse resp = ReadResponse(false, true);
                        success = resp.Status == AdbResponseStatus.OKAY;
                    }
                    catch (IOException) { success = true; }
                }
                Close();
            }

            return success;
        }


        /// <summary>
        /// After an OKAY reply, the same socket is forwarded to the device, so later requests are
        /// device services rather than host commands.
        /// </summary>
        public bool SwitchSocketTransport()
        {
            bool success = false;
            string cmd;
            // With no serial, the server picks any device.
            if (!String.IsNullOrEmpty(deviceSn))
            {
                cmd = String.Format("host:transport:{0}", this.deviceSn);
            }
            else
            {
                cmd = "host:transport-any";
            }

            if (this.SendRequest(cmd))
            {
                AdbResponse resp = this.ReadResponse(false, true);
                if (resp.Status == AdbResponseStatus.OKAY)
                {
                    success = resp.Status == AdbResponseStatus.OKAY;
                }
            }

            return success;
        }

        private AdbResponse RequestAndGetResponse(string cmd, bool hasResponseMsg) 
        {
            if (SendRequest(cmd)) 
            {
                AdbResponse resp = ReadResponse(hasResponseMsg, true);
                return resp;
            }

            // A write failure is reported as a Failure response instead of a null.
            return new AdbResponse(AdbResponseStatus.Failure, "write failure during connection.");
        }
		
		/// <summary>
		/// 向adb服务发送请求
		/// </summary>
		/// <param name='cmd'>
		/// 命令
		/// </param>
		public bool SendRequest(string cmd) 
		{
			// A cancelled transport sends nothing and reports failure.
			if (isCancelled)
				return false;

            bool success = false;
			AdbTrace(cmd, true);
			byte[] reqBytes = FormAdbRequest(cmd);

			try {
				success = this.writex(reqBytes, 0, reqBytes.Length);
				this.Flush();
			} catch (SocketException) {
				ErrorTrace("write failure during connection");
			}
            return success;
		}
		
		
		/// <summary>
		///返回值除了本身的类型外还判断socket io是否有读取过
		/// </summary>
		/// <param name='hasResponseMsg'>
		/// true:有附加的返回信息，例如版本之类的
		/// </param>
		public AdbResponse ReadResponse(bool hasResponseMsg, bool trace = true)
		{
            var readResp = InternalReadResponse(hasResponseMsg, trace);
			return readResp;
		}
		
		public void ClearOutput()
        {
            this.output.Length = 0;
        }
        /// <summary>
        /// Reads the status, then every line until the server closes the stream or the transport is
        /// cancelled. Each line goes to the handler and is traced.
        /// </summary>
        public bool ReadAndDump(NewLineHandler newlineHandler)
        {
            if (isCancelled)
                return false;

            this.response = ReadResponse(false, true);
            bool success = response.Status == AdbResponseStatus.OKAY;

            StringBuilder message = new StringBuilder();
			StreamReader reader = new StreamReader(this.stream);
            string line;
			while( !IsCancelled && (line=reader.ReadLine()) != null )
			{
                // Lines are joined without separators into response.Message.
                message.Append(line);
                if (newlineHandler != null)
                {
                    newlineHandler(line);
                }
                // let's trace here
                AdbTrace(line, false);
			}
            response.Message = message.ToString();

            // Only an OKAY status is checked further: output containing "error", "failed",
            // "failure" or "invalid option", in any case, turns success into false. For example,
            // "Failure [X]" yields false.
            if (success && !String.IsNullOrEmpty(response.Message))
            {
                if (response.Message.IndexOf("error", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    success = false;
                }
                else if (response.Message.IndexOf("failed", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    success = false;
                }
                else if (response.Message.IndexOf("failure", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    success = false;
                }
                else if (response.Message.IndexOf("invalid option", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Each call replaces the stored response, so the Response property always shows the latest
        /// reply.
        /// </summary>
        private AdbResponse InternalReadResponse(bool readDiagString, bool trace)
        {
            AdbResponse resp = this.response = new AdbResponse();
            resp.Message = null;

            if (isCancelled)
                return resp;

            byte[] reply = new byte[4];
            if (this.Read(reply))
            {
                // A full four-byte read that differs from the success bytes becomes Failure, and
                // the reason text is always read after it.
                if (reply.ContentEquals(OKAY))
                {
                    resp.Status = AdbResponseStatus.OKAY;
                }
                else
                {
                    string replyString = Encoding.GetString(reply);
                    if (trace)
                    {
                        AdbTrace(replyString, false);
                        ErrorTrace(string.Format("protocol fault (status {0}!) psn:{1} port:{2}", replyString, this.deviceSn, this.host.Port));
                    }
                    resp.Status = AdbResponseStatus.Failure;
                    readDiagString = true; // look for a reason after the FAIL
                }
            }
            else
            {
                // If the return value != 4, we didn't get enough bytes. This
                // can happen for encoding errors as well as IO errors.
                readDiagString = false;
                // A short read marks the reply as Read and skips the message, since the stream can
                // no longer be trusted.
                resp.Status = AdbResponseStatus.Read;
                if (trace)
                {
                    ErrorTrace("protocol fault (no status)");
                }
            }

            if (!isCancelled)
            {
                if (readDiagString)
                {
                    byte[] lenBuf = new byte[4];
                    if (this.Read(lenBuf))
                    {
                        string lenBufStr = Encoding.GetString(lenBuf);
                        int len;
                        // The message length is four hex digits; "000c" gives 12, and then exactly
                        // 12 bytes are read.
                        if (Int32.TryParse(lenBufStr, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out len))
                        {
                            // Zero length gives an empty message rather than null.
                            if (len > 0)
                            {
                                byte[] msg = new byte[len];
                                if (this.Read(msg))
                                {
                                    resp.Message = Encoding.GetString(msg);
                                    AdbTrace(resp.Message, false);
                                }
                                else
                                {
                                    resp.Status = AdbResponseStatus.ResponseInvalid;
                                    ErrorTrace("protocol fault (status read)");
                                }
                            }
                            else
                            {
                                // The response is empty, but we should use it instead of 
                                // trying to report a generic error. 
                                resp.Message = String.Empty;
                            }
                        }
                        else
                        {
                            AdbTrace(lenBufStr, false);
                            // Four bytes that are not hex are taken as a status word: matching
                            // "OKAY" counts as success, anything else as Failure.
                            resp.Status = (lenBufStr == "OKAY") ? AdbResponseStatus.OKAY : AdbResponseStatus.Failure;
                            resp.Message = lenBufStr;
                        }
                    }
                    else
                    {
                        resp.Status = AdbResponseStatus.ReadResponseError;
                        ErrorTrace("protocol fault (status len)");
                    }


                    // Cancellation during the message read overrides whatever status was reached.
                    if (isCancelled)
                        resp.Status = AdbResponseStatus.Cancelled;
                }
            }

            return resp;
        }
		
		/// <summary>
		/// True only when the whole buffer was filled.
		/// </summary>
		internal bool Read(byte[] msg)
		{
			return SocketHelper.FixSizeReceive(this.stream, msg, 0, msg.Length) == msg.Length;
		}
		


        /// <summary> 
        /// Create the data to go out on the socket. 
        /// 
        /// 
        /// A request to the ADB daemon is made of two 
        /// messages that are concatenated in this order: 
        /// 
        /// 4-bytes.ascii-encoded-hexadecimal payload-length 
        /// n-bytes payload (as sent by client) 
        /// 
        /// For every request, the ADB daemon will answer either 'OKAY' (4 
        /// bytes) or 'FAIL' (4 bytes), a 4-bytes ascii-encoded-hexadecimal 
        /// length = 1 + n, followed by an answer message text of n bytes. 
        /// </summary> 
        private byte[] FormAdbRequest(string req)
        {
            byte[] result;
            try
            {
                int reqByteCount = this.encoding.GetByteCount(req);
                result = new byte[reqByteCount + 4];

                // The length header uses four lowercase hex digits of the byte count.
                // "host:version" has 12 bytes, so it becomes "000c" plus the payload, 16 bytes in
                // all.
                string reqLen = reqByteCount.ToString("x4");
                this.encoding.GetBytes(reqLen, 0, reqLen.Length, result, 0);
                this.encoding.GetBytes(req, 0, req.Length, result, 4);
            }
            catch (EncoderFallbackException)
            {
                // Returns null when the text cannot be encoded.
                return null;
            }

            return result;
        }
		
		
		/**
		 * Flush the streams.
		 */
		public void Flush() 
        {
			if(this.stream != null)
				this.stream.Flush();
		}
		
		/// <summary>
		/// Reads straight from the stream, so it may return fewer bytes than count.
		/// </summary>
		internal int Read(byte[] buffer, int offset, int count)
		{
			return this.stream.Read(buffer, offset, count);
		}
		
		/// <summary>
		/// 向stream里写入一个object
		/// object 可以是 [StructLayout(LayoutKind.Sequential)] 或者 [Serializable]
		/// </summary>
		/// <returns>
		/// true: 写入成功
		/// </returns>
		public bool writex(object structure)
		{
			return SocketHelper.Send(this.stream, structure);
		}
		
		/// <summary>
		/// True only when all count bytes were sent.
		/// </summary>
		public bool writex(byte[] buffer, int offset, int count)
		{
			return SocketHelper.FixSizeSend(this.stream, buffer, offset, count) == count;
		}

        public int readx(byte[] buffer, int offset, int count)
        {
            return SocketHelper.FixSizeReceive(this.stream, buffer, offset, count);
        }
		
		/// <summary>
		/// 阻塞函数，将会禁止UI操作
		/// 明确在线程中调用，或者存在继续执行机会。
		/// </summary>
		public bool readx<T>(out T structure)
		{
			return SocketHelper.Receive<T>(this.stream, out structure);
		}
		
		public int FixSizeReceive(byte[] buffer, int offset, int count)
		{
			return SocketHelper.FixSizeReceive(this.stream, buffer, offset, count);
		}
		
		public Stream GetStream()
		{
			return this.stream;
		}
		
		/// <summary>
		/// 这个socket是否请求放弃？
		/// </summary>
		public bool IsCancelled {
			get {
				return this.isCancelled;
			}
		}
		
		public string DeviceSn {
			get {
				return deviceSn;
			}
            set
            {
                deviceSn = value;
            }
		}
		
		public AdbResponse Response {
			get {
				return this.response;
			}
		}
		
		public Socket Socket {
			get {
				return this.socket;
			}
		}
        /// <summary>
        /// Built from the buffer that ErrorTrace fills; ClearOutput empties it.
        /// </summary>
        public string Output
        {
            get
            {
                return output.ToString();
            }
        }
        public System.Text.Encoding Encoding
        {
            get
            {
                return encoding;
            }
            set
            {
                this.encoding = value;
            }
        }
	}
	
	/// <summary>
	/// Message stays null until a reply text is read; Status starts at the enum default.
	/// </summary>
	internal class AdbResponse
	{
		public string Message;
		
		public AdbResponseStatus Status;
		
		public AdbResponse(){}
		
		public AdbResponse(AdbResponseStatus status, string message)
		{
			this.Status = status;
			this.Message = message;
		}
	}
}
