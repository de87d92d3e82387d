/*
 * Wipe progress states; NotStart shares Waiting's value, so the two compare equal.
 */
namespace GALTENEX.UI.Controls
{
    public enum WipeState
    {
        Waiting,
        Wiping,
        Success,
        Failed,
        NotStart = Waiting,
    }
}
