/*
 * A cleanable entry of one CleanKind. It carries a total size and checkbox flags, and has a
 * Complete call that takes a clean flag.
 */
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.SpaceClean
{
    public interface ISysJungleItem
    {
        long ItemTotalSize { get; set; }
        bool CheckboxEnable { get; set; }
        bool Checked { get; set; }
        bool CheckboxVisible { get; set; }
        void Complete(bool isClean);
        CleanKind Kind { get; set; }
    }
}
