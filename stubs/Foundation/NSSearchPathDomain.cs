// Replacement for the Mac host's Foundation.NSSearchPathDomain: whose standard folders NSSearchPath looks up (Apple's value).
using System;

namespace Foundation
{
    [Flags]
    public enum NSSearchPathDomain : ulong
    {
        User = 1,
    }
}
