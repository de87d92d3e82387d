using System;
using System.IO;
using System.Linq;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// The backup archive (019): what a device in backup mode writes, a new device over the same
    /// file reads back; deletions stay deleted after save.
    /// </summary>
    public class BackupArchiveTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "archive-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        private static void Done(IAsyncTask task)
        {
            Assert.True(task.WaitDone());
        }

        private string WriteArchive()
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "phone.bak");
            string picture = Path.Combine(folder, "a.jpg");
            File.WriteAllBytes(picture, new byte[] { 1, 2, 3, 4 });

            using (var device = new BackupDevice(path, string.Empty, BackupRestoreMode.Backup))
            {
                Assert.True(device.Connect());
                device.DeviceInfo.DisplayName = "Ann's phone";
                Done(device.DeviceInfo.Save(null, null));

                var contacts = (ContactList)device.ContactManager.Contacts;
                contacts.Add("Ann", "", "Lee").PhoneNumbers.Add("mobile", "5551234");
                contacts.Add("Bob", "", "Ray");
                Done(contacts.Save(null, null));

                var threads = device.SmsManager.Threads;
                ISmsThread thread = threads.Add(0, new[] { "5551234" }, DateTime.Now);
                ISmsItem message = thread.Items.Add(SmsType.MMS, "5551234", "see this");
                IAttachment attachment = message.Attachments.Add("a.jpg", "a.jpg", "image/jpeg", MediaType.Photo);
                Done(((IFileMedia)attachment).Put(new FileProvider(picture), null, null));
                Done(threads.Save(null, null));

                var calls = device.CallManager.CallLog;
                calls.Add("5551234", DateTime.Now, TimeSpan.FromSeconds(30), CallType.Incoming);
                Done(((IMobileWriteSync)calls).Save(null, null));

                IPhotoFolder album = device.PhotoManager.Folders.Add("/DCIM/100APPLE", MediaFolderCategory.Camera);
                IPhoto photo = album.Items.Add("IMG_0001.JPG");
                Done(photo.Put(new FileProvider(picture), null, null));
                Done(device.PhotoManager.Save(null, null));
            }
            return path;
        }

        [Fact]
        public void WrittenArchiveReadsBackWithContactsMessagesCallsAndPhotos()
        {
            string path = WriteArchive();
            using (var device = new BackupDevice(path, string.Empty, BackupRestoreMode.Restore))
            {
                Assert.True(device.Connect());
                Assert.Equal("Ann's phone", device.DeviceInfo.DisplayName);

                Done(device.ContactManager.Load(null, null));
                IContact ann = device.ContactManager.Contacts.FindByNumber("5551234");
                Assert.Equal("Ann", ann.GivenName);
                Assert.Equal(2, device.ContactManager.Contacts.Count);

                Done(device.SmsManager.Threads.Load(null, null));
                ISmsThread thread = device.SmsManager.Threads.Find(new[] { "5551234" });
                IMsgItem message = thread.Items.Cast<IMsgItem>().Single();
                Assert.Equal("see this", message.Body);
                IAttachment attachment = message.Attachments.Cast<IAttachment>().Single();
                using (var copy = new MemoryStream())
                {
                    Done(attachment.Read(copy, null, null));
                    Assert.Equal(new byte[] { 1, 2, 3, 4 }, copy.ToArray());
                }

                Done(((IMobileReadSync)device.CallManager.CallLog).Load(null, null));
                Assert.Equal("5551234", device.CallManager.CallLog.Cast<ICallItem>().Single().Number);

                Done(device.PhotoManager.Load(null, null));
                IPhoto photo = device.PhotoManager.Folders.Cast<IPhotoFolder>().Single().Items.Cast<IPhoto>().Single();
                using (var copy = new MemoryStream())
                {
                    Done(photo.Read(copy, null, null));
                    Assert.Equal(4, copy.Length);
                }
            }
        }

        [Fact]
        public void DeletedItemsAreGoneAfterSaveAndReopen()
        {
            string path = WriteArchive();
            // Backup mode opens the archive for writing; connecting is for a new archive only.
            using (var device = new BackupDevice(path, string.Empty, BackupRestoreMode.Backup))
            {
                Done(device.ContactManager.Load(null, null));
                device.ContactManager.Contacts.FindByNumber("5551234").Delete();
                Done(((ContactList)device.ContactManager.Contacts).Save(null, null));

                Done(device.SmsManager.Threads.Load(null, null));
                device.SmsManager.Threads[0].Items[0].Delete();
                Done(device.SmsManager.Threads.Save(null, null));
            }
            using (var device = new BackupDevice(path, string.Empty, BackupRestoreMode.Restore))
            {
                Assert.True(device.Connect());
                Done(device.ContactManager.Load(null, null));
                Assert.Equal("Bob", device.ContactManager.Contacts.Cast<IContact>().Single().GivenName);
                Done(device.SmsManager.Threads.Load(null, null));
                Assert.Empty(device.SmsManager.Threads[0].Items.Cast<IMsgItem>());
            }
        }

        [Fact]
        public void FileThatIsNoArchiveDoesNotConnect()
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "notes.bak");
            File.WriteAllText(path, "not a zip file");
            using (var device = new BackupDevice(path, string.Empty, BackupRestoreMode.Restore))
            {
                Assert.False(device.Connect());
                Assert.Equal(DeviceConnectionStatus.Offline, device.Connection.Status);
            }
        }
    }
}
