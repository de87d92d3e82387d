/*
 * Declares interfaces: a remoting object exposes its server, which offers Lock and UnLock.
 */
namespace Syromex.Remoting
{
    public interface IRemotingObject
    {
        IRemotingServer Server { get; }
    }

    public interface IRemotingServer
    {
        void Lock();
        void UnLock();
    }
}
