/*
 * Lets an object hand out its keep-alive manager, whose Begin starts a session the caller disposes
 * when finished.
 */
namespace ZALRELIN.Device
{
    /// <summary>
    /// 保持连接模式
    /// </summary>
    public interface IMobileKeepAliveMode
    {
        IMobileKeepAliveManager KeepAliveManager { get; }
    }
}
