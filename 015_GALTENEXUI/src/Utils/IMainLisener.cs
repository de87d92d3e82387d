/*
 * A single call whose flag tells an implementer whether its listener is suspended.
 */
namespace GALTENEX.UI.Utils
{
    public interface IMainLisener
    {
        void ChangeListenerState(bool isSuspended);
    }

}
