using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PhoneStandIn;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.Backup.Archive;
using ZALRELIN.Device.DataEraser;
using ZALRELIN.Device.IOS;
using ZALRELIN.Device.Management;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// Erase all data on the iPhone its source found, through the wipe manager DataEraserManager
    /// hands out, as the wiping page drives it behind the purchase gate.
    /// </summary>
    [Collection("DeviceManager")]
    public class FullEraseTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fullerase-" + Guid.NewGuid().ToString("N"));
        private readonly StandInPhone phone;
        private readonly IOSDeviceSource source = new IOSDeviceSource();

        public FullEraseTests()
        {
            string phoneFolder = Path.Combine(folder, "ann");
            Directory.CreateDirectory(phoneFolder);
            File.WriteAllText(Path.Combine(phoneFolder, StandInPhone.StateFileName), "platform = iOS\nserial = 0001\ntrusted = yes\nstorage = 2000000\n");
            phone = new StandInPhone(phoneFolder);
            using (var data = new BackupDevice(phone.ArchivePath, string.Empty, BackupRestoreMode.Backup))
            {
                Assert.True(data.DeviceInfo.Save(null, null).WaitDone());
                var contacts = (ContactList)data.ContactManager.Contacts;
                contacts.Add("Ann", "", "Lee");
                Assert.True(contacts.Save(null, null).WaitDone());
                using (Stream photo = data.Archive.Create("DCIM/100APPLE/IMG_0001.JPG"))
                    photo.Write(new byte[] { 1, 2, 3 }, 0, 3);
                using (Stream backup = data.Archive.Create("Backup/old.bak"))
                    backup.Write(new byte[] { 4 }, 0, 1);
            }
            UsbPorts.Folder = folder;
            source.Scan(null);
        }

        public void Dispose()
        {
            foreach (IMobileDevice listed in DeviceManager.Devices.ToArray())
                DeviceManager.RemoveDevice(listed);
            source.Dispose();
            UsbPorts.Folder = null;
            Directory.Delete(folder, true);
        }

        private static string[] Entries(string path)
        {
            using (var archive = new ArchiveInfo(path, FileAccess.Read))
                return archive.GetFiles(SearchOption.AllDirectories).Select(f => f.FullName).ToArray();
        }

        [Fact]
        public void TheWipeLeavesOnlyTheDeviceInfoAndThePhoneComesBack()
        {
            IMobileDevice device = DeviceManager.Devices.Single();
            Assert.True(device.Connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());
            bool offline = false;
            device.Connection.DisConnected += (sender, e) => offline = true;

            IWipeManager manager = DataEraserManager.GetWipeManager(device, "");
            manager.SetWipeLevel(WipeLevel.High);
            IEraserTask task = manager.WipeFull(FullWipeCategory.MaxWipe, null, null);
            var left = new List<WipePrivatedStep>();
            var begun = new List<WipePrivatedStep>();
            task.EraserStep += (oldStep, newStep) => { left.Add(oldStep); begun.Add(newStep); };
            Assert.True(task.WaitDone());

            Assert.Equal(new[] { "DeviceInfo.list" }, Entries(phone.ArchivePath));
            // Each step follows the one before, from the first the wiping page shows.
            var order = new[] { WipePrivatedStep.CheckDeviceStatus, WipePrivatedStep.WipingIDevice, WipePrivatedStep.FormatStorage,
                WipePrivatedStep.WipingMobileBackup, WipePrivatedStep.WhiteFilling, WipePrivatedStep.RevertWipeOptions };
            Assert.Equal(order.Take(5), left);
            Assert.Equal(order.Skip(1), begun);
            Assert.True(offline);
            Assert.True(device.Connection.BeginConnect(DeviceConnectionToStatus.Connected, IntPtr.Zero).WaitDone());
        }

        [Fact]
        public void DecliningToTurnOffFindMyIPhoneErasesNothing()
        {
            File.AppendAllText(phone.StateFile, "findmyiphone = on\n");
            byte[] before = File.ReadAllBytes(phone.ArchivePath);
            IWipeManager manager = DataEraserManager.GetWipeManager(DeviceManager.Devices.Single(), "");
            IEraserTask task = manager.WipeFull(FullWipeCategory.MaxWipe, null, null);
            task.StepChanged += (sender, e) => e.Cancel = e.Name == "FindMyiPhone";
            Assert.False(task.WaitDone());
            Assert.Equal(before, File.ReadAllBytes(phone.ArchivePath));
        }
    }
}
