// Replacement for the outside WUL.Ctrls.GPanel skinned panel: a plain scrollable G container.
namespace WUL.Ctrls
{
    /// <summary>A plain container of G controls; scrolls as its ScrollBars say.</summary>
    public class GPanel : GScrollableControl
    {
    }
}
