using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PhoneStandIn;
using Xunit;
using ZALRELIN.Configuration;
using ZALRELIN.Device;
using ZALRELIN.Device.Android;
using ZALRELIN.Device.IOS;
using ZALRELIN.Device.Management;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// The iOS phone: found by its source in the phones folder, connected through the steps the
    /// phone asks for.
    /// </summary>
    [Collection("DeviceManager")]
    public class IOSPhoneTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "phones-" + Guid.NewGuid().ToString("N"));

        public IOSPhoneTests()
        {
            Directory.CreateDirectory(folder);
            UsbPorts.Folder = folder;
        }

        public void Dispose()
        {
            UsbPorts.Folder = null;
            Directory.Delete(folder, true);
        }

        private StandInPhone Plug(string id, string state)
        {
            string phoneFolder = Path.Combine(folder, id);
            Directory.CreateDirectory(phoneFolder);
            File.WriteAllText(Path.Combine(phoneFolder, StandInPhone.StateFileName), state);
            return new StandInPhone(phoneFolder);
        }

        [Fact]
        public void SourceListsAPluggedIPhoneAndUnlistsItWhenUnplugged()
        {
            using (var source = new IOSDeviceSource())
            {
                StandInPhone ann = Plug("ann", "platform = iOS\nserial = 0001\nname = Ann's iPhone\nmodel = iPhone 11\n");
                Plug("cara", "platform = Android\nserial = 0002\n");
                source.Scan(null);

                IMobileDevice device = DeviceManager.Devices.Single();
                Assert.Equal("0001", device.Connection.DeviceInfo.PSN);
                Assert.Equal(MobilePlatformID.iOS, device.Connection.DeviceInfo.OSPlatform);
                Assert.Equal("Ann's iPhone", device.DeviceInfo.DisplayName);
                Assert.Equal("0001", device.DeviceInfo.DeviceInfoDict["UniqueDeviceID"]);

                Directory.Delete(ann.Folder, true);
                source.Scan(null);
                Assert.Empty(DeviceManager.Devices);
            }
        }

        [Theory]
        [InlineData("iOS")]
        [InlineData("Android")]
        public void PhonesPluggedOrUnpluggedAtOnceAreAllListedOrUnlistedBeforeTheFirstIsAnnounced(string platform)
        {
            Plug("ann", "platform = " + platform + "\nserial = 0001\n");
            Plug("ben", "platform = " + platform + "\nserial = 0002\n");
            var listedWhenAnnounced = new List<int>();
            DeviceListChangedEventHandler announced = device => listedWhenAnnounced.Add(DeviceManager.Devices.Count);
            DeviceManager.DeviceInserted += announced;
            DeviceManager.DeviceRemoved += announced;
            // The Android source also asks adb, which it starts; USB debugging is off, so adb lists neither.
            new BaseConfig(Path.Combine(folder, "Eraser.ini"), 0, "Eraser", "Eraser");
            IDeviceSource source = platform == "iOS" ? (IDeviceSource)new IOSDeviceSource() : new AndroidDeviceSource();
            using ((IDisposable)source)
            {
                source.Scan(null);
                Directory.Delete(Path.Combine(folder, "ann"), true);
                Directory.Delete(Path.Combine(folder, "ben"), true);
                source.Scan(null);
            }
            AdbHelper.KillADBServer(null);
            DeviceManager.DeviceInserted -= announced;
            DeviceManager.DeviceRemoved -= announced;
            foreach (IMobileDevice listed in DeviceManager.Devices.ToArray())
                DeviceManager.RemoveDevice(listed);

            // The page that asks which phone to use needs both in the list at the first announcement;
            // unplugged at once, both are gone at the first removal, so the welcome page follows.
            Assert.Equal(new[] { 2, 2, 0, 0 }, listedWhenAnnounced.ToArray());
        }

        [Fact]
        public void ConnectionWaitsForTrustThenThePasscodeAndGoesOnline()
        {
            StandInPhone phone = Plug("ann", "platform = iOS\nserial = 0001\ntrusted = no\nlocked = yes\n");
            var steps = new List<ConnectionStep>();
            using (var connection = new IOSConnection(phone))
            {
                connection.ConnectStepChanged += (sender, e) =>
                {
                    steps.Add(e.Step);
                    if (e.Step == ConnectionStep.EnsureAuthorization)
                        File.WriteAllText(phone.StateFile, "platform = iOS\nserial = 0001\ntrusted = yes\nlocked = yes\n");
                    if (e.Step == ConnectionStep.EnsurePassword)
                        File.WriteAllText(phone.StateFile, "platform = iOS\nserial = 0001\ntrusted = yes\nlocked = no\n");
                };
                Assert.True(connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());
                Assert.Equal(new[] { ConnectionStep.StartConnect, ConnectionStep.EnsureAuthorization, ConnectionStep.EnsurePassword }, steps.ToArray());
                Assert.True(connection.IsOnline);
            }
        }

        [Fact]
        public void ConnectionFailsWhenThePhoneRefuses()
        {
            StandInPhone phone = Plug("ann", "platform = iOS\nserial = 0001\ntrusted = yes\nconnect = fails\n");
            using (var connection = new IOSConnection(phone))
            {
                Assert.False(connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());
                Assert.Equal(DeviceConnectionStatus.ConnectFailed, connection.Status);
            }
        }
    }
}
