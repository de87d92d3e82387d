using WUL.Ctrls;

namespace ZALRELIN.UI.AntiPiracy
{
    public partial class PiracyTipForm : GHostForm
    {
    }
}
