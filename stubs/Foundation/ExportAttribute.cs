// Replacement for the Mac host's Foundation.ExportAttribute: names the Objective-C selector a member binds; nothing exports it here.
using System;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector)
        {
            Selector = selector;
        }

        public string Selector { get; private set; }
    }
}
