namespace ZALRELIN.Device.Android
{
    using ZALRELIN.Device;

    /// <summary>
    /// All values except Read mean the exchange has ended. After Read the connection stays open.
    /// </summary>
    public enum AdbResponseStatus
    {
        /// <summary>
        /// 成功，已结束.
        /// Success.
        /// </summary>
        OKAY,
        /// <summary>
        /// 失败，已结束.
        /// Failure.
        /// </summary>
        Failure,
        /// <summary>
        /// 取消，已结束.
        /// Cancelled.
        /// </summary>
        Cancelled,
        /// <summary>
        /// 成功读取, 连接未断开.
        /// Success to read.
        /// </summary>
        Read,
        /// <summary>
        /// 响应无效, 已结束.
        /// Response invalid.
        /// </summary>
        ResponseInvalid,
        /// <summary>
        /// 读取失败, 已结束.
        /// Fail to read.
        /// </summary>
        ReadResponseError,
    }
}
