using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.Connection;
using ZALRELIN.Device.Management;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// DeviceManager lists and announces the phones the sources report; a connection's
    /// BeginConnect raises its events in order with the steps the subclass announces.
    /// </summary>
    [Collection("DeviceManager")]
    public class DeviceManagerTests
    {
        /// <summary>
        /// A phone that only has a connection
        /// </summary>
        private class FakePhone : RealProxy
        {
            private readonly IDeviceConnection connection;

            public FakePhone(IDeviceConnection connection) : base(typeof(IMobileDevice))
            {
                this.connection = connection;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                object result = call.MethodName == "get_Connection" ? connection
                    : call.MethodName == "Equals" ? (object)(call.InArgs[0] == GetTransparentProxy())
                    : call.MethodName == "GetHashCode" ? (object)connection.GetHashCode() : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Waiting for the device asks for authorisation, then for USB debugging, under the
        /// names the Android part uses.
        /// </summary>
        private class StepConnection : VirtualDeviceConnection
        {
            public StepConnection(string id)
                : base(new DeviceBaseInfo(id, id, string.Empty, "Maker", string.Empty, "Model", MobilePlatformID.Android, string.Empty, string.Empty, false), DeviceConnectionMode.ADB)
            {
            }

            protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
            {
                task.OnStepChanging("NeedAuth", TaskStep.Authenticate);
                task.OnStepChanging("Ready", TaskStep.Ready);
                return task.ExecuteTask(new AsyncTask(), "NeedDebuggingMode", ConnectionStep.EnableDebugMode, 1);
            }
        }

        private static IMobileDevice NewPhone(string id)
        {
            return (IMobileDevice)new FakePhone(new StepConnection(id)).GetTransparentProxy();
        }

        [Fact]
        public void ReportedPhoneIsListedAndAnnouncedOnceAndRemovedOneLeaves()
        {
            List<string> seen = new List<string>();
            List<IDeviceConnection> hubRemoved = new List<IDeviceConnection>();
            DeviceListChangedEventHandler inserted = d => seen.Add("in " + d.Connection.DeviceInfo.Id);
            DeviceListChangedEventHandler removed = d => seen.Add("out " + d.Connection.DeviceInfo.Id);
            DeviceConnectionChangedEventHandler hub = c => hubRemoved.Add(c);
            DeviceManager.DeviceInserted += inserted;
            DeviceManager.DeviceRemoved += removed;
            ConnectionHub.ConnectionRemoved += hub;
            IMobileDevice phone = NewPhone("dm-1");
            try
            {
                Assert.True(DeviceManager.AddDevice(phone));
                Assert.False(DeviceManager.AddDevice(phone));
                Assert.False(DeviceManager.AddDevice(NewPhone("dm-1")));
                Assert.Contains(phone, DeviceManager.Devices);

                Assert.True(DeviceManager.RemoveDevice(phone));
                Assert.False(DeviceManager.RemoveDevice(phone));
                Assert.DoesNotContain(phone, DeviceManager.Devices);
                Assert.Equal(new[] { "in dm-1", "out dm-1" }, seen);
                Assert.Equal(new[] { phone.Connection }, hubRemoved);
            }
            finally
            {
                DeviceManager.DeviceInserted -= inserted;
                DeviceManager.DeviceRemoved -= removed;
                ConnectionHub.ConnectionRemoved -= hub;
                DeviceManager.RemoveDevice(phone);
            }
        }

        [Fact]
        public void ScanWithNoPhoneCompletesEmpty()
        {
            IAsyncTask task = DeviceManager.ScanDevices(true, null, null);
            Assert.True(task.WaitDone(5000));
            Assert.Empty((IMobileDevice[])task.Result);
        }

        [Fact]
        public void BeginConnectRaisesEventsInOrderWithTheSubclassSteps()
        {
            StepConnection connection = new StepConnection("dm-2");
            List<object> seen = new List<object>();
            connection.BeginConnected += (s, e) => seen.Add("begin");
            connection.ConnectStepChanged += (s, e) => seen.Add(e.Step);
            connection.Connected += (s, e) => seen.Add("connected");
            connection.EndConnected += (s, e) => seen.Add(e.Status);

            Assert.True(connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone(5000));
            Assert.True(connection.IsOnline);
            // Steps are compared by value: the Android names (NeedAuth ...) are aliases.
            Assert.Equal(new object[] { "begin", ConnectionStep.StartConnect, ConnectionStep.EnsureAuthorization,
                ConnectionStep.SetupUsbDebugMode, "connected", DeviceConnectionStatus.Online }, seen);
        }
    }
}
