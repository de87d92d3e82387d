namespace ZALRELIN.Device.Android
{
	/// <summary>
	/// ADB的异常基类
	/// </summary>
	public class ADBException : MobileException
	{
        /// <summary>
		/// 构造函数
		/// </summary>
		public ADBException(string err, int errorCode)
			: base(err, errorCode)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ADBException(string err)
			: base(err)
		{
		}
	}

	/// <summary>
	/// Thrown by Forward and UnForward when adb reports "device offline".
	/// </summary>
	public class AdbDeviceOfflineException : ADBException
	{
		public AdbDeviceOfflineException()
			: base("adb device offline")
		{
		}
	}

    /// <summary>
	/// ADB不能被找到
	/// </summary>
	public class ADBNotExistException : ADBException
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ADBNotExistException()
			: base("error:adb.exe can not be found")
		{
		}
	}

    /// <summary>
    /// ADB输出超过100行
    /// </summary>
    internal class ADBProblemException : ADBException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ADBProblemException()
            : base("error:adb.exe wrote more than 100 lines")
        {
        }
    }

	/// <summary>
	/// ADB当超出指定时间还未执行完毕时抛出
	/// </summary>
	public class ADBTimeOutException : ADBException
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ADBTimeOutException()
			: base("error:adb.exe time out")
		{
		}
	}

	/// <summary>
	/// 错误的ADB指令异常
	/// </summary>
	public class BadADBCommandException : ADBException
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public BadADBCommandException(string cmd)
			: base("error:the command can not be executed:" + cmd)
		{
		}
	}

	/// <summary>
	/// 设备离线异常
	/// </summary>
	public class DeviceOffLineException : ADBException
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public DeviceOffLineException()
			: base("error:the device is offline")
		{
		}
	}

	/// <summary>
	/// 设备未找到异常
	/// </summary>
	public class DeviceNotFoundException : ADBException
	{
		/// <summary>
		/// Thrown when adb output contains "device not found".
		/// </summary>
		public DeviceNotFoundException()
			: base("error: device not found")
		{
		}
	}
    /// <summary>
    /// 服务器无应答异常
    /// </summary>
    public class ADBServerNoAckException : ADBException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ADBServerNoAckException()
            : base("error: ADB server didn't ACK")
        {
        }
    }
    /// <summary>
    /// 设备未验证
    /// </summary>
    public class DeviceNeedAuthException : ADBException
    {
        /// <summary>
        /// Thrown when adb reports "device unauthorized" or "device offline auth"; the phone must
        /// accept the USB debugging prompt.
        /// </summary>
        public DeviceNeedAuthException()
                : base("error: device need auth")
        {
        }
    }

    /// <summary>
    /// adb报 error:closed
    /// </summary>
    public class ADBErrorClosedException : ADBException
    {
        /// <summary>
        /// Used when adb reports "error:closed".
        /// </summary>
        public ADBErrorClosedException()
            : base("error:closed")
        {
        }
    }
	/// <summary>
	/// Daemon服务未启动异常
	/// </summary>
	public class DaemonNotExistsException : ADBException
	{
		/// <summary>
		/// Thrown when the command output contains "does not exist".
		/// </summary>
		public DaemonNotExistsException()
			: base("Daemon does not exist")
		{
		}
	}

	/// <summary>
	/// 错误的指令
	/// </summary>
	public class UnknownCommandException : ADBException
	{
		/// <summary>
		/// Thrown by Stop when adb reports "unknown command".
		/// </summary>
		public UnknownCommandException()
			: base("error: unknown command")
		{
		}
	}

	/// <summary>
	/// Thrown by StartUp when the output contains "protocol fault".
	/// </summary>
	public class ADBProtocolFaultException : ADBException
	{
		public ADBProtocolFaultException() 
			: base("error: protocol fault (status FAIL!)")
		{
		}
	}
}
