/*
 * Handler signature that receives the sender and a ListenerStateChangedEventArgs instance.
 */
namespace GALTENEX.UI.Utils
{
    public delegate void ListenerStateChangedHandler(
        object sender,
        ListenerStateChangedEventArgs args);
}
