/*
 * Tags the feature that a purchase is started from. None is zero, and the features take explicit
 * values one through nine.
 */
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Utils
{
    internal enum WAFBuyFromKind
    {
        None = 0,
        iOSEraseAll = 1,
        AndroidEraseAll = 2,
        EraseDeleted = 3,
        ErasePrivate = 4,
        iOSOptimizer = 5,
        PhotoCompress = 6,
        PhotoExport = 7,
        LargeFile = 8,
        AppUninstall = 9,
    }
}
