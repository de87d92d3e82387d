/*
 * Handler signature that receives the sender and a SpaceCleanStartEventArgs instance.
 */
namespace GALTENEX.UI.iOS.SpaceClean
{
    public delegate void SpaceCleanStartEventHandler(
        object sender,
        SpaceCleanStartEventArgs args);
}
