// Replacement for the outside WUL.Ctrls.GSkinLabel: a GLabel drawn over a background skin (skins are not shipped, so it draws as a plain label).
namespace WUL.Ctrls
{
    /// <summary>A label with a BackgroundSkin behind its text; drawn plainly.</summary>
    public class GSkinLabel : GLabel
    {
    }
}
