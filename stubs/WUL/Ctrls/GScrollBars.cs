// Replacement for the outside WUL.Ctrls.GScrollBars enum: which scroll bars a scrollable G control shows.
namespace WUL.Ctrls
{
    public enum GScrollBars
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3,
    }
}
