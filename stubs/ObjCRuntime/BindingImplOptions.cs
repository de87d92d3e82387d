// Replacement for the Mac host's ObjCRuntime.BindingImplOptions: how a binding member was made (marker flags for BindingImplAttribute).
using System;

namespace ObjCRuntime
{
    [Flags]
    public enum BindingImplOptions
    {
        GeneratedCode = 1,
        Optimizable = 2,
    }
}
