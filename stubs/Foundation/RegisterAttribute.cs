// Replacement for the Mac host's Foundation.RegisterAttribute: names the Objective-C class a managed class binds; nothing registers it here.
using System;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name, bool isWrapper)
        {
            Name = name;
            IsWrapper = isWrapper;
        }

        public string Name { get; private set; }

        public bool IsWrapper { get; private set; }
    }
}
