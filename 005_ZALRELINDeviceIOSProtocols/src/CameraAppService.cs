/*
 * Talks to a request/response service on an iOS device through a usbmuxd connection to a fixed
 * device port. Each request is a dictionary serialized as a plist and sent after a header. Each
 * reply is a header followed by a binary plist payload. The reply is accepted only when its
 * "Request" field echoes the name of the request sent, and its "Result" or "Error" string is
 * mapped to a CameraErrorCode. Connect opens the socket and performs a "Ready" handshake.
 * AutoConnect reuses an open connection, so callers such as Stop and QueryAccessPhoto can be used
 * without connecting first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ZALRELIN.Common;
using ZALRELIN.Serialization;
using ZALRELIN.IO;

namespace ZALRELIN.Device.IOS.Protocols
{
    public class CameraAppService : IDisposable
    {
        /// <summary>
        /// Device-side port passed to the mux connect in Connect.
        /// </summary>
        const int CAMERA_PORT = 21649;
        /// <summary>
        /// Used for every send, and as the receive timeout for each request this class issues
        /// itself.
        /// </summary>
        const int TIMEOUT = 2000;

        /// <summary>
        /// Checked for null before any connect attempt; its Id is used both for the mux connect and
        /// inside every outgoing header.
        /// </summary>
        private AMDeviceId deviceid;
        /// <summary>
        /// A single client shared by every request; its Connected flag is what AutoConnect uses to
        /// decide whether to reconnect.
        /// </summary>
        private USBMuxdClient connection;
        public CameraAppService(AMDeviceId id)
        {
            deviceid = id;
            connection = new USBMuxdClient(20000);
        }
        #region IDispose

        ~CameraAppService()
        {
            this.Dispose(true);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the finalizer and Dispose end up in Close, so the socket is closed whichever path
        /// runs.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Close();
            }
        }
        #endregion
        #region Connect & Close

        /// <summary>
        /// Closes the socket only when it is connected, so a repeated call does nothing.
        /// </summary>
        public CameraErrorCode Close()
        {
            CameraErrorCode result = CameraErrorCode.Undefined;
            if (connection.Connected)
                connection.Close();

            return result;
        }

        /// <summary>
        /// Connects on demand and then sends the stop request. It returns Undefined when there is
        /// no device id or the connect fails, not the specific connect error.
        /// </summary>
        public CameraErrorCode Stop()
        {
            CameraErrorCode eResult = CameraErrorCode.Undefined;
            if (deviceid != null && CameraErrorCode.Success == this.AutoConnect())
            {
                eResult = this.StopInsertPhoto();
            }

            return eResult;

        }

        /// <summary>
        /// Opens the mux connection and then sends the "Ready" request through QueryState. The
        /// socket stays open only when the reply's Result reads "Success", ignoring case; any other
        /// outcome closes it before returning.
        /// </summary>
        public CameraErrorCode Connect()
        {
            CameraErrorCode eResult = CameraErrorCode.Undefined;

            if (deviceid != null)
            {
                var usbResult = connection.Connect(deviceid.Id, CAMERA_PORT);
                if (usbResult == usbmuxd_result.SUCCESS)
                {
                    string servicetype;
                    // QueryState fails when Request does not return Success, for example on a send
                    // or receive failure or a mismatched reply. The socket is then closed and
                    // Undefined is returned.
                    if (!this.QueryState(out servicetype))
                    {
                        this.Close();
                        return eResult;
                    }

                    if (servicetype.Equals("Success", StringComparison.OrdinalIgnoreCase))
                    {
                        eResult = CameraErrorCode.Success;
                        return eResult;
                    }
                    else
                    {
                        this.Close();
                        eResult = CameraErrorCode.Failed;
                        return eResult;
                    }
                }
                else
                {
                    // Closing here leaves Connected false, so the next AutoConnect tries a fresh
                    // connect. BADDEV and unlisted mux results leave the code at Undefined.
                    connection.Close();
                    switch (usbResult)
                    {
                        case usbmuxd_result.BADDEV: break;
                        case usbmuxd_result.NotConnect: eResult = CameraErrorCode.NotConnected; break;
                        case usbmuxd_result.CONNREFUSED: eResult = CameraErrorCode.MuxConnect; break;
                        case usbmuxd_result.BADCOMMAND: eResult = CameraErrorCode.BadHeader; break;
                        case usbmuxd_result.Timeout: eResult = CameraErrorCode.TimeOut; break;
                        default: break;
                    }
                }
            }
            else
            {
                eResult = CameraErrorCode.DeviceRefNoGood;
            }

            return eResult;
        }

        #endregion
        #region Request

        /// <summary>
        /// Does not connect on demand, so Request returns NotConnected unless a connection is
        /// already open.
        /// </summary>
        public CameraErrorCode Goodbye()
        {
            NSDictionary send = new NSDictionary();
            send.Add("State", "Goodbye");

            NSDictionary _unuse;
            return this.Request(send, "Goodbye", out _unuse, TIMEOUT);
        }

        /// <summary>
        /// The reply must echo "stop" in its Request field, or CheckResult yields InvalidResponse.
        /// </summary>
        public CameraErrorCode StopInsertPhoto()
        {
            NSDictionary send = new NSDictionary();
            send.Add("Request", "stop");
            send.Add("State", "Insert_track");

            NSDictionary _unuse;
            return this.Request(send, "stop", out _unuse, TIMEOUT);
        }

        /// <summary>
        /// On success, servicetype is the reply's Result string. On failure it is empty and the
        /// method returns false.
        /// </summary>
        public bool QueryState(out string servicetype)
        {
            NSDictionary send = new NSDictionary();
            send.Add("Request", "Ready");
            send.Add("OS", "Windows");

            NSDictionary dict;
            if (CameraErrorCode.Success == this.Request(send, "Ready", out dict, TIMEOUT))
            {
                servicetype = dict.TryGetString("Result");
                return true;
            }
            servicetype = string.Empty;
            return false;
        }
        public CameraErrorCode AutoConnect()
        {
            CameraErrorCode result = CameraErrorCode.Undefined;

            if (connection.Connected)
                result = CameraErrorCode.Success;
            else
                result = this.Connect();

            return result;
        }

        /// <summary>
        /// A reply Result such as "PhotoAccessDeniedSys" is mapped through errorMap, here to
        /// NotSysAccessPhoto.
        /// </summary>
        public CameraErrorCode QueryAccessPhoto()
        {
            CameraErrorCode ret = this.AutoConnect();
            if (ret == CameraErrorCode.Success)
            {
                NSDictionary send = new NSDictionary();
                send.Add("Request", "PhotoAccess");

                NSDictionary _unuse;
                ret = this.Request(send, "PhotoAccess", out _unuse, TIMEOUT);
            }
            return ret;
        }     
        #endregion

        /// <summary>
        /// Reads a fixed-size header, then exactly payloadSize bytes, and parses them as a binary
        /// plist. It returns false with a null response when either read returns zero or less; only
        /// a failed header read logs a warning.
        /// </summary>
        private bool GuardReceive(out NSDictionary response, int timeout = 0)
        {
            GuardHead recvHead = new GuardHead();
            if (connection.Socket.FixSizeReceive(recvHead, timeout) > 0)
            {
                // The header arrives in network byte order. payloadSize must be converted before
                // it is used as the buffer length, or a little-endian host would allocate the
                // wrong size.
                recvHead.version = BitUtils.NetworkToHostOrder(recvHead.version);
                recvHead.type = BitUtils.NetworkToHostOrder(recvHead.type);
                recvHead.tag = BitUtils.NetworkToHostOrder(recvHead.tag);
                recvHead.payloadSize = BitUtils.NetworkToHostOrder(recvHead.payloadSize);


                byte[] buf = new byte[recvHead.payloadSize];
                if (connection.Socket.FixSizeReceive(buf, 0, recvHead.payloadSize, timeout) > 0)
                {
                    response = NSDictionary.FromData(buf, NSPropertyListFormat.Binary);
                    Loger.WriteLine(response.ToString(), LogLevel.Debug);
                    return true;
                }
            }
            else
            {
                Loger.WriteLine("GuardReceive failed, recv size is 0 or recv timeout!", LogLevel.Warn);
            }
            response = null;
            return false;
        }

        /// <summary>
        /// Receive-only counterpart of Request, for reading a further reply without sending. It
        /// returns ReadError when nothing could be read or parsed.
        /// </summary>
        public CameraErrorCode RequestRecv(String requestName, out NSDictionary response, int timeout = 0)
        {
            if (this.GuardReceive(out response, timeout) && response != null)
            {
                return this.CheckResult(response, requestName);
            }
            return CameraErrorCode.ReadError;
        }

        /// <summary>
        /// Sends one request and reads one reply on the shared connection. The send always uses
        /// TIMEOUT, while the receive uses the timeout argument. A null request yields BadHeader. A
        /// missing connection, a failed send or a failed receive each yield NotConnected with a
        /// null response, without closing the socket.
        /// </summary>
        public CameraErrorCode Request(NSDictionary request, string requestName, out NSDictionary response, int timeout = 0)
        {
            CameraErrorCode eResult = CameraErrorCode.Undefined;

            if (request == null)
            {
                response = null;
                Loger.WriteLine("SendPacket is null", LogLevel.Warn);
                return CameraErrorCode.BadHeader;
            }

            if (connection.Connected)
            {
                byte[] request_data = PListHelper.ToPlist(request);
                int length = request_data.Length;
                // The header carries the serialized plist length so the peer knows how many
                // payload bytes follow.
                var header = new GuardHead(length, deviceid.Id);
                if (Loger.Contain(LogLevel.Debug))
                    Loger.WriteLine("send: " + request.ToString(), LogLevel.Debug);
                if (connection.Socket.SendPacket(header, request_data, TIMEOUT))
                {
                    if (this.GuardReceive(out response, timeout) && response != null)
                    {
                        if (Loger.Contain(LogLevel.Debug))
                            Loger.WriteLine("recv: " + response.ToString(), LogLevel.Debug);

                        return this.CheckResult(response, requestName);
                    }
                    else
                    {
                        eResult = CameraErrorCode.NotConnected;
                    }
                }
                else
                {
                    eResult = CameraErrorCode.NotConnected;
                }
            }
            else
            {
                eResult = CameraErrorCode.NotConnected;
            }

            response = null;
            return eResult;
        }

        /// <summary>
        /// Worked cases with query_match "stop": {Request:"stop", Result:"Success"} gives Success.
        /// {Request:"Ready", ...} gives InvalidResponse. {Request:"stop", Error:"TimeOut"} with no
        /// Result gives TimeOut. {Request:"stop"} with neither field gives Undefined. Result takes
        /// precedence over Error when both are present.
        /// </summary>
        private CameraErrorCode CheckResult(NSDictionary dict, String query_match)
        {
            CameraErrorCode eResult = CameraErrorCode.Undefined;
            string request = dict.TryGetString("Request");

            if (request == query_match)
            {
                string error = dict.TryGetString("Result");
                if (!string.IsNullOrEmpty(error))
                {
                    eResult = CameraAppService.ErrorCodeFromString(error);
                }
                else
                {
                    error = dict.TryGetString("Error");
                    if (!string.IsNullOrEmpty(error))
                    {
                        eResult = CameraAppService.ErrorCodeFromString(error);
                    }
                    else
                    {
                        eResult = CameraErrorCode.Undefined;
                    }
                }
            }
            else
            {
                eResult = CameraErrorCode.InvalidResponse;
            }

            return eResult;
        }

        #region ErrorMap

        /// <summary>
        /// Keys use the default case-sensitive comparer, so "waiting" must arrive lowercase and
        /// "success" would not match "Success". Two different strings both map to NotAccessPhoto.
        /// </summary>
        private static readonly Dictionary<string, CameraErrorCode> errorMap = new Dictionary<string, CameraErrorCode> {
            {"Success", CameraErrorCode.Success},
            {"Undefined", CameraErrorCode.Undefined},
            {"BadHeader", CameraErrorCode.BadHeader},
            {"NoFile", CameraErrorCode.NoFile},
            {"ReadError", CameraErrorCode.ReadError},
            {"WriteError", CameraErrorCode.WriteError},
            {"UnknownPacket", CameraErrorCode.UnknownPacket},
            {"Failed", CameraErrorCode.Failed},
            {"Cancel", CameraErrorCode.Canceled},
            {"NotConnected", CameraErrorCode.WriteError},
            {"TimeOut", CameraErrorCode.TimeOut},
            {"MuxConnect", CameraErrorCode.MuxConnect},
            {"InvalidResponse", CameraErrorCode.InvalidResponse},
            {"DeviceRefNoGood", CameraErrorCode.DeviceRefNoGood},
            {"Limit", CameraErrorCode.Limit},
            {"NoInstallGuard", CameraErrorCode.NoInstallGuard},
            {"NotAccessPhoto", CameraErrorCode.NotAccessPhoto},
            { "PhotoAccessDeniedUser", CameraErrorCode.NotAccessPhoto},
            { "PhotoAccessDeniedSys", CameraErrorCode.NotSysAccessPhoto},
            { "waiting", CameraErrorCode.Waiting}
        };
        /// <summary>
        /// Any name missing from errorMap becomes Undefined.
        /// </summary>
        private static CameraErrorCode ErrorCodeFromString(string name)
        {
            CameraErrorCode eResult = CameraErrorCode.Undefined;
            if (!errorMap.TryGetValue(name, out eResult))
            {
                eResult = CameraErrorCode.Undefined;
            }

            return eResult;
        }

        #endregion
    }

    class iOSAppItem
    {
        public string appid;
        public string name;
        public string path;
        public long datasize;
        public long size;
        public string versionname;
        public string container;
        public AppAttributes attrs;
    }

    #region Enum

    /// <summary>
    /// Zero is success, and each failure has its own negative value.
    /// </summary>
    public enum CameraErrorCode
    {
        Success = 0,
        Failed = -1,
        Canceled = -2,
        NotConnected = -3,
        TimeOut = -4,
        NoFile = -5,
        InvalidResponse = -6,
        /// <summary>
        /// 未知错误
        /// </summary>
        Undefined = -7,
        ReadError = -8,
        WriteError = -9,
        MuxConnect = -10,
        /// <summary>
        /// 不正确的头，可能还没有WindowsPhoto服务
        /// </summary>
        BadHeader = -11,
        /// <summary>
        /// 设备引用失败
        /// </summary>
        DeviceRefNoGood = -12,
        /// <summary>
        /// 未知数据包
        /// </summary>
        UnknownPacket = -13,

        /// <summary>
        /// 出现余量限制
        /// </summary>
        Limit = -14,

        /// <summary>
        /// 没有安装guard包
        /// </summary>
        NoInstallGuard = -15,
        /// <summary>
        /// 不能访问相册
        /// </summary>
        NotAccessPhoto = -16,
        /// <summary>
        /// 系统拒绝访问相册
        /// </summary>
        NotSysAccessPhoto = -17,

        /// <summary>
        /// 正在等待传输
        /// </summary>
        Waiting = -18
    }

    #endregion
}
