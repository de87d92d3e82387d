// Replacement for the Mac host's Foundation.NSObjectFlag: the marker that picks NSObject's constructor which does no native init.
namespace Foundation
{
    public sealed class NSObjectFlag
    {
        public static readonly NSObjectFlag Empty = null;

        NSObjectFlag()
        {
        }
    }
}
