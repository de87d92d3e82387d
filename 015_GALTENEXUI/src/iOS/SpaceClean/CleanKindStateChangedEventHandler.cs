/*
 * Handler signature that receives the sender and a CleanKindStateChangedEventArgs instance.
 */
namespace GALTENEX.UI.iOS.SpaceClean
{
    public delegate void CleanKindStateChangedEventHandler(
        object sender,
        CleanKindStateChangedEventArgs args);
}
