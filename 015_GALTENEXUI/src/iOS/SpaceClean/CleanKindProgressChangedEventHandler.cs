/*
 * Handler signature that receives the sender and a CleanKindProgressChangedEventArgs instance.
 */
namespace GALTENEX.UI.iOS.SpaceClean
{
    public delegate void CleanKindProgressChangedEventHandler(
        object sender,
        CleanKindProgressChangedEventArgs args);
}
