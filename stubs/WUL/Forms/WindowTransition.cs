// Replacement for the outside WUL.Forms window transition settings (SkinForm.DefaultTransition) and WindowAnimateType.
namespace WUL.Forms
{
    public enum WindowAnimateType
    {
        None = 0,
        Fade = 1,
    }

    /// <summary>How windows appear and disappear; kept only, windows are not animated.</summary>
    public class WindowTransition
    {
        public WindowAnimateType AnimateType { get; set; }
    }
}
