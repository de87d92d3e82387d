using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALTENEX.UI.Android.FullErase;
using GALTENEX.UI.Configs;
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using PhoneStandIn;
using Xunit;
using ZALRELIN.Configuration;
using ZALRELIN.Device;
using ZALRELIN.Device.Android;
using ZALRELIN.Device.DataEraser;
using ZALRELIN.Device.Management;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// The Android phone through 013's adb client and the stand-in adb server, which the client
    /// starts itself; each test ends the server it started.
    /// </summary>
    [Collection("DeviceManager")]
    public class AndroidPhoneTests : IDisposable
    {
        private const string Serial = "R5CR20TEST1";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "phones-" + Guid.NewGuid().ToString("N"));
        private StandInPhone phone;

        public AndroidPhoneTests()
        {
            Directory.CreateDirectory(folder);
            new BaseConfig(Path.Combine(folder, "Eraser.ini"), 0, "Eraser", "Eraser");
            AdbHelper.KillADBServer(null);
            UsbPorts.Folder = folder;
            Environment.SetEnvironmentVariable("STANDIN_PHONES_FOLDER", folder);
        }

        public void Dispose()
        {
            AdbHelper.KillADBServer(null);
            Environment.SetEnvironmentVariable("STANDIN_PHONES_FOLDER", null);
            UsbPorts.Folder = null;
            Directory.Delete(folder, true);
        }

        private void Plug(string state)
        {
            string phoneFolder = Path.Combine(folder, "cara");
            Directory.CreateDirectory(phoneFolder);
            phone = new StandInPhone(phoneFolder);
            SetState(state);
        }

        private void SetState(string state)
        {
            File.WriteAllText(phone.StateFile, "platform = Android\nserial = " + Serial + "\nname = Cara's Galaxy\nmodel = SM-G991B\n"
                + "version = 12\nstorage = 128 GB\n" + state);
        }

        [Fact]
        public void FilesGoBothWaysByteForByteAndTheShellAnswers()
        {
            Plug("usbdebugging = on\nauthorized = yes\n");
            var data = new byte[200 * 1024 + 3];
            new Random(7).NextBytes(data);
            string local = Path.Combine(folder, "photo.bin");
            File.WriteAllBytes(local, data);

            Assert.True(ADBFileHelper.PushFile(Serial, local, "/sdcard/DCIM/photo.bin", false, null, null).WaitDone());
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(phone.Folder, "storage", "DCIM", "photo.bin")));
            Assert.True(ADBFileHelper.FileExists(Serial, "/sdcard/DCIM/photo.bin"));
            Assert.False(ADBFileHelper.FileExists(Serial, "/sdcard/DCIM/other.bin"));
            // A name with both quote characters reaches the phone's shell as one word.
            string quoted = "/sdcard/DCIM/it's \"x\".bin";
            Assert.True(ADBFileHelper.PushFile(Serial, local, quoted, false, null, null).WaitDone());
            Assert.True(ADBFileHelper.DeleteFile(Serial, quoted, null, null).WaitDone());
            Assert.Equal(new[] { "photo.bin" }, Directory.GetFiles(Path.Combine(phone.Folder, "storage", "DCIM")).Select(Path.GetFileName).ToArray());

            string back = Path.Combine(folder, "back.bin");
            Assert.True(ADBFileHelper.PullFile(Serial, "/sdcard/DCIM/photo.bin", back, false, null, null).WaitDone());
            Assert.Equal(data, File.ReadAllBytes(back));
            Assert.False(ADBFileHelper.PullFile(Serial, "/sdcard/DCIM/other.bin", back, false, null, null).WaitDone());

            string model;
            Assert.True(AdbHelper.GetDeviceProp(null, Serial, "ro.product.model", -1, out model));
            Assert.Equal("SM-G991B", model);
        }

        [Fact]
        public void SourceListsThePhoneAdbCantSeeAndItsDebugInterfaceOnceAdbSeesIt()
        {
            Plug("usbdebugging = off\n");
            using (var source = new AndroidDeviceSource())
            {
                source.Scan(null);
                AndroidDevice device = (AndroidDevice)DeviceManager.Devices.Single();
                Assert.Equal(MobilePlatformID.Android, device.DeviceInfo.OSPlatform);
                Assert.Equal("Cara's Galaxy", device.DeviceInfo.DisplayName);
                Assert.False(device.AndroidConnection.DeviceInfo.ContainsExpertInterface());

                SetState("usbdebugging = on\nauthorized = no\n");
                source.Scan(null);
                Assert.True(device.AndroidConnection.DeviceInfo.ContainsExpertInterface());

                Directory.Delete(phone.Folder, true);
                source.Scan(null);
                Assert.Empty(DeviceManager.Devices);
            }
        }

        [Fact]
        public void ConnectingWaitsForDebuggingThenAuthorisationThenInstallsTheHelper()
        {
            Plug("usbdebugging = off\nauthorized = no\nhelperapp = no\n");
            var steps = new List<ConnectionStep>();
            using (var source = new AndroidDeviceSource())
            {
                source.Scan(null);
                IMobileDevice device = DeviceManager.Devices.Single();
                device.Connection.ConnectStepChanged += (sender, e) =>
                {
                    if (!steps.Contains(e.Step))
                        steps.Add(e.Step);
                    if (e.Step == ConnectionStep.SetupUsbDebugMode)
                        SetState("usbdebugging = on\nauthorized = no\nhelperapp = no\n");
                    if (e.Step == ConnectionStep.EnsureAuthorization)
                        SetState("usbdebugging = on\nauthorized = yes\nhelperapp = no\n");
                };
                Assert.True(device.Connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());

                Assert.Equal(new[] { ConnectionStep.StartConnect, ConnectionStep.SetupUsbDebugMode, ConnectionStep.EnsureAuthorization,
                    ConnectionStep.OffDaemonService, ConnectionStep.WaitForDaemonRestart }, steps.ToArray());
                Assert.True(device.Connection.IsOnline);
                Assert.True(AdbHelper.IsPackageExist(null, Serial, AndroidConnection.HelperPackageName));
                Assert.Equal("12.0", device.DeviceInfo.OSVersion);
                Assert.Equal(128L << 30, device.StorageInfos.Memory.Total);

                Directory.Delete(phone.Folder, true);
                source.Scan(null);
            }
        }

        [Fact]
        public void AnOfflinePhoneFailsTheConnectionAndARetryConnects()
        {
            Plug("usbdebugging = on\nauthorized = yes\nhelperapp = yes\nconnect = fails\n");
            using (var device = new AndroidDevice(Serial, phone))
            {
                device.AndroidConnection.SetDebugInterface(true);
                Assert.False(device.Connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());
                Assert.False(device.Connection.IsOnline);

                SetState("usbdebugging = on\nauthorized = yes\nhelperapp = yes\n");
                Assert.True(device.Connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());
                Assert.True(device.Connection.IsOnline);
            }
        }
        /// <summary>
        /// Plugs a connected phone with files, two apps and the helper, found by the source.
        /// </summary>
        private IMobileDevice PlugConnectedPhoneWithData(AndroidDeviceSource source)
        {
            Plug("usbdebugging = on\nauthorized = yes\nhelperapp = yes\n");
            Directory.CreateDirectory(Path.Combine(phone.Folder, "storage", "DCIM", "Camera"));
            File.WriteAllText(Path.Combine(phone.Folder, "storage", "DCIM", "Camera", "beach.jpg"), "jpeg");
            File.WriteAllText(Path.Combine(phone.Folder, "storage", "notes.txt"), "notes");
            File.WriteAllText(Path.Combine(phone.Folder, "apps.txt"), "com.whatsapp 2.22 1\ncom.spotify.music 8.7 2\n");
            source.Scan(null);
            IMobileDevice device = DeviceManager.Devices.Single();
            Assert.True(device.Connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());
            return device;
        }

        [Fact]
        public void EraseAllDataEmptiesThePhoneAndOpensItsResetScreenThenTheResetLosesIt()
        {
            using (var source = new AndroidDeviceSource())
            {
                IMobileDevice device = PlugConnectedPhoneWithData(source);
                var rows = new List<WipePrivatedStep>();
                IWipeManager manager = DataEraserManager.GetWipeManager(device, "");
                IEraserTask task = manager.WipeFull(FullWipeCategory.AppData | FullWipeCategory.ClearMedia | FullWipeCategory.FactoryReset
                    | FullWipeCategory.Files | FullWipeCategory.Face | FullWipeCategory.Caches | FullWipeCategory.FillData, null, null);
                task.EraserStep += (oldStep, newStep) => rows.Add(newStep);
                Assert.True(task.WaitDone());

                Assert.Equal(new[] { WipePrivatedStep.SecurityDeleteFile, WipePrivatedStep.ClearApplications, WipePrivatedStep.ClearSDCard,
                    WipePrivatedStep.FactoryReset, WipePrivatedStep.Complete }, rows.ToArray());
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(phone.Folder, "storage")));
                Assert.DoesNotContain("com.whatsapp", File.ReadAllText(Path.Combine(phone.Folder, "apps.txt")));
                Assert.Equal("yes", phone.Read("helperapp"));
                Assert.Equal("shown", phone.Read("resetscreen"));

                bool lost = false;
                device.Connection.DisConnected += (sender, e) => lost = true;
                File.AppendAllText(phone.StateFile, "resetscreen = tapped\n");
                source.Scan(null);
                Assert.True(lost);
                Assert.Equal("off", phone.Read("usbdebugging"));

                Directory.Delete(phone.Folder, true);
                source.Scan(null);
            }
        }

        [Fact]
        public void AnEraseThePhoneStopsAnsweringEndsOnTheCompletePage()
        {
            using (var source = new AndroidDeviceSource())
            using (var page = new AndroidFullWipePage(null))
            {
                ZalrelinConfig.AppConfig = new ZalrelinConfig(Path.Combine(folder, "Eraser.ini"), 0, "Eraser", "Eraser");
                MainForm.CurrentDevice = PlugConnectedPhoneWithData(source);
                // The phone takes back its USB-debugging permission, so every row's adb command fails.
                SetState("usbdebugging = on\nauthorized = no\nhelperapp = yes\n");
                try
                {
                    // What the confirm page's Next button does, besides the memory-card notice.
                    PrivateEraseTests.Invoke(page, "InitWipingPage");
                    PrivateEraseTests.Invoke(page, "StartWipe");
                    var task = (IEraserTask)typeof(AndroidFullWipePage).GetField("eraseTask", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    Assert.False(task.WaitDone());

                    var title = (Control)typeof(AndroidFullWipePage).GetField("lbWipingTitle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    for (int i = 0; i < 50 && title.Text != MainConstant.UserCancelWipeStr; i++)
                        System.Threading.Thread.Sleep(100);
                    Assert.Equal(MainConstant.UserCancelWipeStr, title.Text);
                }
                finally
                {
                    MainForm.CurrentDevice = null;
                    ZalrelinConfig.AppConfig = null;
                    Directory.Delete(phone.Folder, true);
                    source.Scan(null);
                }
            }
        }

        [Fact]
        public void ACancelStopsTheEraseBeforeTheNextRow()
        {
            using (var source = new AndroidDeviceSource())
            {
                IMobileDevice device = PlugConnectedPhoneWithData(source);
                IEraserTask task = DataEraserManager.GetWipeManager(device, "").WipeFull(FullWipeCategory.AppData | FullWipeCategory.Files, null, null);
                var rows = new List<WipePrivatedStep>();
                task.EraserStep += (oldStep, newStep) =>
                {
                    rows.Add(newStep);
                    if (newStep == WipePrivatedStep.ClearApplications)
                        task.Cancel();
                };
                Assert.False(task.WaitDone());

                Assert.Equal(new[] { WipePrivatedStep.SecurityDeleteFile, WipePrivatedStep.ClearApplications }, rows.ToArray());
                Assert.Contains("com.whatsapp", File.ReadAllText(Path.Combine(phone.Folder, "apps.txt")));

                Directory.Delete(phone.Folder, true);
                source.Scan(null);
            }
        }
    }
}
