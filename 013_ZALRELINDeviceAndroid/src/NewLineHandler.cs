namespace ZALRELIN.Device.Android
{
    using ZALRELIN.Device;
    using ZALRELIN.Device.Network;
    using ZALRELIN.Common;

    /// <summary>
    /// 新行处理程序.
    /// New line handler.
    /// </summary>
    /// <param name="line"></param>
    delegate void NewLineHandler(string line);
}
