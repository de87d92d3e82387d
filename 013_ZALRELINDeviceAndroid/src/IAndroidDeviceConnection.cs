namespace ZALRELIN.Device.Android
{
    using System;
    using ZALRELIN.Device;

    /// <summary>
    /// None is the value 0, ahead of Unknown.
    /// </summary>
    public enum AndroidDeviceStatus
    {
        None,
        /// <summary>
        /// 不存在
        /// </summary>
        Unknown,
        /// <summary>
        /// not connected
        /// </summary>
        Offline,
        /// <summary>
        /// 认证
        /// </summary>
        Auth,
        /// <summary>
        /// 正常
        /// </summary>
        Device,
        /// <summary>
        /// 恢复模式
        /// </summary>
        Recovery,
        /// <summary>
        /// fastboot
        /// </summary>
        Fastboot,
        Download
    }

    public interface IAndroidDeviceConnection : IDeviceConnection, IDisposable, System.ComponentModel.Design.IServiceContainer, System.IServiceProvider, IDeviceConnectionEvents, IDeviceConnectionEventsPreventing, IDeviceConnectionRebootPreventing
    {
        /// <summary>
        /// 想USB设备发送命令; 设备是否支持 adb.
        /// </summary>
        bool IsSupportADB { get; }
        /// <summary>
        /// 本机连接.
        /// </summary>
        bool IsLocalConnection { get; }

        /// <summary>
        /// localPort is passed by ref, so the port actually used can be written back to the caller.
        /// </summary>
        bool Forward(IAsyncTaskExecution task, ref int localPort, int remotePort);

        bool UnForward(IAsyncTaskExecution task, int localPort);
    }
}
