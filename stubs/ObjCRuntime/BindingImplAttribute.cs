// Replacement for the Mac host's ObjCRuntime.BindingImplAttribute: marks generated binding code; nothing reads it here.
using System;

namespace ObjCRuntime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class BindingImplAttribute : Attribute
    {
        public BindingImplAttribute(BindingImplOptions options)
        {
            Options = options;
        }

        public BindingImplOptions Options { get; private set; }
    }
}
