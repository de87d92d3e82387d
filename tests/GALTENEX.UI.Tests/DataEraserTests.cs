using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.DataEraser;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// DataEraserManager hands out the managers a phone makes through its provider interfaces.
    /// </summary>
    public class DataEraserTests
    {
        /// <summary>
        /// A phone (IMobileDevice) that may also be an IWipeManagerProvider; a made wipe manager
        /// is a phone proxy too, so the test sees which backup path it was made for.
        /// </summary>
        private class FakePhone : RealProxy, IRemotingTypeInfo
        {
            private readonly bool canWipe;
            public string MadeFor;

            public FakePhone(bool canWipe) : base(typeof(IMobileDevice))
            {
                this.canWipe = canWipe;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type type, object o)
            {
                return type == typeof(IMobileDevice) || type == typeof(IWipeManager)
                    || (canWipe && type == typeof(IWipeManagerProvider));
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                object result = null;
                if (call.MethodName == "CreateWipeManager")
                {
                    FakePhone made = new FakePhone(false) { MadeFor = (string)call.InArgs[0] };
                    result = made.GetTransparentProxy();
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void WipeManagerComesFromThePhoneAndOtherPhonesAreRefused()
        {
            IMobileDevice phone = (IMobileDevice)new FakePhone(true).GetTransparentProxy();
            IWipeManager manager = DataEraserManager.GetWipeManager(phone, "/tmp/backup");
            Assert.Equal("/tmp/backup", ((FakePhone)RemotingServices.GetRealProxy(manager)).MadeFor);

            IMobileDevice other = (IMobileDevice)new FakePhone(false).GetTransparentProxy();
            Assert.Throws<NotSupportedException>(() => DataEraserManager.GetWipeManager(other, ""));
            Assert.Throws<NotSupportedException>(() => DataEraserManager.GetSpaceCleanManager(phone));
            Assert.Throws<ArgumentNullException>(() => DataEraserManager.GetSpaceCleanManager(null));
        }
    }
}
