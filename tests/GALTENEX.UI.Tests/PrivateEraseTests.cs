using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALTENEX.UI.Configs;
using GALTENEX.UI.iOS.PrivacyErase;
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using PhoneStandIn;
using WUL.Ctrls;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.Backup.Archive;
using ZALRELIN.Device.DataEraser;
using ZALRELIN.Device.IOS;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// The iPhone's private-data eraser, as the erase page drives it behind the purchase gate:
    /// back up, load, erase the checked items, fill, restore; and the view's pages over what was
    /// loaded (WinForms, so in the collection of the other tests that make controls).
    /// </summary>
    [Collection("DeviceManager")]
    public class PrivateEraseTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "private-" + Guid.NewGuid().ToString("N"));
        private readonly StandInPhone phone;
        private readonly IOSDevice device;

        public PrivateEraseTests()
        {
            string phoneFolder = Path.Combine(folder, "phones", "ann");
            Directory.CreateDirectory(phoneFolder);
            File.WriteAllText(Path.Combine(phoneFolder, StandInPhone.StateFileName), "platform = iOS\nserial = 0001\nstorage = 100000000\n");
            phone = new StandInPhone(phoneFolder);
            string picture = Path.Combine(folder, "a.png");
            File.WriteAllBytes(picture, new byte[] { 1, 2, 3 });
            using (var data = new BackupDevice(phone.ArchivePath, string.Empty, BackupRestoreMode.Backup))
            {
                var contacts = (ContactList)data.ContactManager.Contacts;
                contacts.Add("Ann", "", "Lee");
                contacts.Add("Bob", "", "Ray");
                Done(contacts.Save(null, null));
                ISmsThread thread = data.SmsManager.Threads.Add(0, new[] { "5550101" }, DateTime.Now);
                IAttachment attachment = thread.Items.Add(SmsType.MMS, "5550101", "hi").Attachments.Add("a.png", "a.png", "image/png", MediaType.Photo);
                Done(((IFileMedia)attachment).Put(new FileProvider(picture), null, null));
                Done(data.SmsManager.Threads.Save(null, null));
                var chats = new ChatAppManager(data, "WhatsApp");
                chats.Threads.Add(new[] { "5550102" }, DateTime.Now).Items.Add("5550102", "see you");
                Done(chats.Save(null, null));
            }
            device = new IOSDevice(phone);
        }

        public void Dispose()
        {
            device.Dispose();
            Directory.Delete(folder, true);
        }

        private static void Done(IAsyncTask task)
        {
            Assert.True(task.WaitDone());
        }

        private void SetState(string state)
        {
            File.WriteAllText(phone.StateFile, "platform = iOS\nserial = 0001\nstorage = 100000000\n" + state);
        }

        private IWipeManager Manager()
        {
            return DataEraserManager.GetWipeManager(device, Path.Combine(folder, "backup"));
        }

        [Fact]
        public void CheckedItemsAreErasedFromThePhoneAndTheRestStays()
        {
            IWipeManager manager = Manager();
            var finished = new List<PrivateCategory>();
            Done(manager.BackupCustomPrivate(PrivateCategory.Contact | PrivateCategory.Sms | PrivateCategory.WhatsApp, (kind, path) => finished.Add(kind), null, null));
            Assert.Equal(new[] { PrivateCategory.Contact, PrivateCategory.Sms, PrivateCategory.WhatsApp }, finished.ToArray());

            Done(manager.LoadCustomPrivate(PrivateCategory.Contact | PrivateCategory.Sms | PrivateCategory.WhatsApp, null, null));
            IContact bob = manager.ContactManager.Contacts.Single(c => c.GivenName == "Bob");
            Assert.Single(DeviceConnectionHelper.GetWhatsappManager(manager).Threads.Cast<IMsgThread>());

            Done(manager.EraserCustomPrivate(PrivateCategory.Contact, new[] { bob }, null));
            Done(manager.EraserCustomPrivate(PrivateCategory.Sms, manager.SmsManager.Threads.Cast<IMsgThread>().ToArray(), null));
            Done(manager.EraserCustomPrivate(PrivateCategory.Other, null, null));
            Done(manager.RestoreCustomPrivate(PrivateCategory.Contact | PrivateCategory.Sms, null));
            manager.Dispose();

            using (var archive = new ArchiveInfo(phone.ArchivePath, FileAccess.Read))
            {
                string[] names = archive.GetFiles(SearchOption.AllDirectories).Select(f => f.FullName).ToArray();
                Assert.Contains("Contacts.list", names);
                Assert.DoesNotContain(names, n => n.StartsWith("Attachments/") || n == "Filler.dat");
            }
            using (var data = new BackupDevice(phone.ArchivePath, string.Empty, BackupRestoreMode.Backup))
            {
                Done(data.ContactManager.Load(null, null));
                Assert.Equal("Ann", data.ContactManager.Contacts.Single().GivenName);
                Done(data.SmsManager.Threads.Load(null, null));
                Assert.Empty(data.SmsManager.Threads.Cast<IMsgThread>());
                var chats = new ChatAppManager(data, "WhatsApp");
                Done(chats.Load(null, null));
                Assert.Single(chats.Threads.Cast<IMsgThread>());
            }
        }

        [Fact]
        public void ATickByHandOnAFreshlyShownContactRowIsHeardByItsKind()
        {
            IWipeManager manager = Manager();
            Done(manager.BackupCustomPrivate(PrivateCategory.Contact, null, null, null));
            Done(manager.LoadCustomPrivate(PrivateCategory.Contact, null, null));
            using (var kind = new PrivacyKindListItem(manager, PrivateCategory.Contact))
            {
                kind.LoadData();
                kind.DoClick();
                var rows = (GCustomListView)Field(kind.AssociatedPage, "contactListView");
                var row = (ContactListItem)rows.Items.First(item => ((ContactListItem)item).Contact.GivenName == "Bob");

                ((GCheckBox)Field(row, "ckbSelect")).Checked = true;

                Assert.Equal(CheckState.Indeterminate, kind.CheckState);
                Assert.Equal("Bob", kind.CheckedList.Cast<IContact>().Single().GivenName);
            }
            manager.Dispose();
        }

        [Fact]
        public void ClearingAConversationPaneLeavesTheShownThreadItsMessages()
        {
            IWipeManager manager = Manager();
            Done(manager.BackupCustomPrivate(PrivateCategory.Sms | PrivateCategory.WhatsApp, null, null, null));
            Done(manager.LoadCustomPrivate(PrivateCategory.Sms | PrivateCategory.WhatsApp, null, null));
            ISmsThread thread = manager.SmsManager.Threads.Cast<ISmsThread>().Single();
            IMsgThread chat = DeviceConnectionHelper.GetWhatsappManager(manager).Threads.Cast<IMsgThread>().Single();

            // As the Messages and chat-app pages do on each search key or deleted-only change.
            using (var pane = new MsgDetailViewControl())
            {
                pane.ShowSmsItems(manager.ContactManager.Contacts, thread, "x", "x", true);
                pane.ClearSubItems();
            }
            using (var pane = new SocialAppDetailViewControl())
            {
                pane.ShowSmsItems(manager.ContactManager.Contacts, chat, true);
                pane.ClearSubItems();
            }

            Assert.Equal("hi", thread.Items.Cast<ISmsItem>().Single().Body);
            Assert.Single(chat.Items.Cast<IMsgItem>());
            manager.Dispose();
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        internal static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// The private-data view the erase page runs from, and the main window around it.
        /// </summary>
        private class ShowingPage : IShowingPageInfo, IIOSMainEraser
        {
            public bool IsBackupFinished { get; set; }
            public PrivacyDataCheckedInfo CheckedDataInfo { get; set; }
            public IWipeManager Manager { get; set; }
            public IMainLisener Listener { get { return null; } }
            public string RebootingIOSDevicePsn { get; set; }
            public void ExpandSiderbar() { }
            public void CollapseSiderbar() { }
            public void DisableSidebar() { }
            public void EnableSiderbar() { }
        }

        [Fact]
        public void APhoneUnpluggedWhileItsBackupRunsIsNotErasedWhenTheBackupEnds()
        {
            IWipeManager manager = Manager();
            Done(manager.BackupCustomPrivate(PrivateCategory.Contact, null, null, null));
            Done(manager.LoadCustomPrivate(PrivateCategory.Contact, null, null));
            var checkedInfo = new PrivacyDataCheckedInfo();
            checkedInfo.AddCheckedCategoryList(PrivateCategory.Contact, manager.ContactManager.Contacts.ToArray());
            var shown = new ShowingPage { CheckedDataInfo = checkedInfo, Manager = manager };
            ZalrelinConfig.AppConfig = new ZalrelinConfig(Path.Combine(folder, "Eraser.ini"), 0, "Eraser", "Eraser");
            MainForm.CurrentDevice = device;
            try
            {
                using (var page = new PrivacyErasingPage(shown, shown))
                {
                    // What the confirm page's Next button does; the erase waits for the backup.
                    Invoke(page, "InitWipingPage");
                    Invoke(page, "StartWipe");
                    Invoke(page, "Connection_DisConnected", null, EventArgs.Empty);
                    shown.IsBackupFinished = true;

                    var title = (Control)Field(page, "lbWipingTitle");
                    for (int i = 0; i < 30 && title.Text != MainConstant.UserCancelWipeStr; i++)
                        System.Threading.Thread.Sleep(100);
                    Assert.Equal(MainConstant.UserCancelWipeStr, title.Text);
                    Assert.Equal(2, manager.ContactManager.Contacts.Count());
                }
            }
            finally
            {
                MainForm.CurrentDevice = null;
                ZalrelinConfig.AppConfig = null;
                manager.Dispose();
            }
        }

        [Fact]
        public void AKindThePhoneDoesNotKeepFailsToLoad()
        {
            IWipeManager manager = Manager();
            Done(manager.BackupCustomPrivate(PrivateCategory.Contact, null, null, null));
            Assert.False(manager.LoadCustomPrivate(PrivateCategory.Other, null, null).WaitDone());
        }

        [Fact]
        public void DecliningToTurnOffBackupEncryptionCancelsTheBackup()
        {
            SetState("backupencrypted = yes\n");
            IAsyncTask task = Manager().BackupCustomPrivate(PrivateCategory.Contact, null, null, null);
            task.StepChanged += (sender, e) => e.Cancel = e.Value is BackupErrorCode;
            Assert.False(task.WaitDone());
            Assert.Equal(SyncResult.Cancel, ((AsyncTask)task).GetCompletedEventArgs().Result);
            Assert.False(Directory.Exists(Path.Combine(folder, "backup", "0001")));
        }

        [Fact]
        public void DecliningToTurnOffFindMyIPhoneLeavesThePhoneAsItWas()
        {
            IWipeManager manager = Manager();
            Done(manager.BackupCustomPrivate(PrivateCategory.Contact, null, null, null));
            Done(manager.LoadCustomPrivate(PrivateCategory.Contact, null, null));
            Done(manager.EraserCustomPrivate(PrivateCategory.Contact, manager.ContactManager.Contacts.ToArray(), null));
            byte[] before = File.ReadAllBytes(phone.ArchivePath);

            SetState("findmyiphone = on\n");
            IAsyncTask restore = manager.RestoreCustomPrivate(PrivateCategory.Contact, null);
            restore.StepChanged += (sender, e) => e.Cancel = e.Name == "FindMyiPhone";
            Assert.False(restore.WaitDone());
            Assert.Equal(before, File.ReadAllBytes(phone.ArchivePath));
            manager.Dispose();
        }
    }
}
