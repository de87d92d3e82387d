namespace ZALRELIN.Device
{
    /// <summary>
    /// Keeps the device connection alive for as long as the returned object is alive.
    /// </summary>
    public interface IMobileKeepAliveManager
    {
        /// <summary>
        ///  开始使设备保持连接
        /// </summary>
        /// <returns>返回保持连接对象, 此对象使用完不再需要时，调用Dispose方法</returns>
        IMobileKeepAlive Begin();
    }
}
