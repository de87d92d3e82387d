using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GALTENEX.UI.iOS.SpaceClean;
using PhoneStandIn;
using WUL.Ctrls;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.Backup;
using ZALRELIN.Device.Backup.Archive;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.DataEraser;
using ZALRELIN.Device.IOS;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// Space clean on the iPhone, through the manager DataEraserManager hands out, as the pages
    /// drive it behind their purchase gates; and the scan page's rows (WinForms, so in the
    /// collection of the other tests that make controls).
    /// </summary>
    [Collection("DeviceManager")]
    public class SpaceCleanTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "spaceclean-" + Guid.NewGuid().ToString("N"));
        private readonly StandInPhone phone;
        private readonly IOSDevice device;
        private readonly ISpaceCleanManager manager;
        private readonly byte[] movie = Enumerable.Range(0, 4 << 20).Select(i => (byte)(i % 253)).ToArray();

        public SpaceCleanTests()
        {
            string phoneFolder = Path.Combine(folder, "ann");
            Directory.CreateDirectory(phoneFolder);
            File.WriteAllText(Path.Combine(phoneFolder, StandInPhone.StateFileName), "platform = iOS\nserial = 0001\n");
            phone = new StandInPhone(phoneFolder);
            string picture = Path.Combine(folder, "p.jpg");
            using (var bmp = new Bitmap(200, 150))
            {
                using (var g = Graphics.FromImage(bmp))
                    for (int i = 0; i < 150; i += 3)
                        g.DrawLine(new Pen(Color.FromArgb(i, 255 - i, (i * 7) % 255)), 0, i, 200, 149 - i);
                var jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                using (var quality = new EncoderParameters(1))
                {
                    quality.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                    bmp.Save(picture, jpeg, quality);
                }
            }
            using (var data = new BackupDevice(phone.ArchivePath, string.Empty, BackupRestoreMode.Backup))
            {
                Write(data, "tmp/upload.tmp", new byte[300]);
                Write(data, "Logs/crash.ips", new byte[200]);
                Write(data, "Movies/holiday.mov", movie);
                Write(data, "Card/Apps/Trip.ipa", new byte[100]);
                data.FileManager.SavePList("Apps.list", new AppContent { Applications = new[] {
                    new AppRecord { Id = 1, PackageName = "com.example.trip", DisplayName = "Trip", Path = "Card/Apps/Trip.ipa", Size = 100 } } });
                IPhotoFolder album = data.PhotoManager.Folders.Add("/DCIM/100APPLE", MediaFolderCategory.Camera);
                foreach (string name in new[] { "IMG_1.JPG", "IMG_2.JPG" })
                    Assert.True(album.Items.Add(name).Put(new FileProvider(picture), null, null).WaitDone());
                Assert.True(data.PhotoManager.Save(null, null).WaitDone());
            }
            device = new IOSDevice(phone);
            manager = DataEraserManager.GetSpaceCleanManager(device);
        }

        public void Dispose()
        {
            device.Dispose();
            Directory.Delete(folder, true);
        }

        private static void Write(BackupDevice data, string name, byte[] bytes)
        {
            using (Stream stream = data.Archive.Create(name))
                stream.Write(bytes, 0, bytes.Length);
        }

        private static void Done(IAsyncTask task)
        {
            Assert.True(task.WaitDone());
        }

        private string[] PhoneFiles()
        {
            device.CloseStore();
            using (var archive = new ArchiveInfo(phone.ArchivePath, FileAccess.Read))
                return archive.GetFiles(SearchOption.AllDirectories).Select(f => f.FullName).ToArray();
        }

        [Fact]
        public void CleanedJunkLeavesThePhoneAndItsSizesDropToNothing()
        {
            Done(manager.ScanSpace(CleanKind.IOSTempFile | CleanKind.IOSLogsFile | CleanKind.IOSCache | CleanKind.UseLess, null, null));
            Assert.Equal(300, manager.JunkFilesManager.TempFileManager.TotalSize);
            Assert.Equal(500, manager.JunkFilesManager.TotalSize);

            Done(manager.JunkFilesManager.Clean(CleanKind.IOSTempFile | CleanKind.IOSLogsFile, null, null));
            Assert.Equal(0, manager.JunkFilesManager.TotalSize);
            Assert.DoesNotContain(PhoneFiles(), f => f.StartsWith("tmp/") || f.StartsWith("Logs/"));
        }

        [Fact]
        public void AnUninstalledAppLeavesThePhonesList()
        {
            Done(manager.AppManager.Load(CleanKind.Apps, null, null));
            IDeviceAppItem app = manager.AppManager.Applications.Single();
            app.Delete();
            Done(app.Save(null, null));

            Done(manager.AppManager.Load(CleanKind.Apps, null, null));
            Assert.Empty(manager.AppManager.Applications);
            Assert.DoesNotContain("Card/Apps/Trip.ipa", PhoneFiles());
        }

        [Fact]
        public void ALargeFileIsExportedByteForByteThenDeleted()
        {
            var found = new List<ICleanFile>();
            manager.ChangeHandle += (sender, e) => { if (e.CleanItem != null) found.Add(e.CleanItem); };
            Done(((ISpaceCleanSync)manager.LargeFileManager).Load(CleanKind.LargeFile, null, null));
            ICleanFile file = found.Single(f => f.FileSize >= 3 << 20);
            Assert.Equal(movie.Length, file.FileSize);

            string exported = Path.Combine(folder, "holiday.mov");
            Done(device.FileManager.GetFile(file.FullName, exported));
            Assert.Equal(movie, File.ReadAllBytes(exported));

            Done(manager.LargeFileManager.CleanLargeFiles(new LargeFileCheckedList(new List<ICleanFile> { file }), null, null));
            Assert.DoesNotContain("Movies/holiday.mov", PhoneFiles());
        }

        [Fact]
        public void ACompressedPhotoIsSmallerAndStillAnImageAndItsOriginalIsKept()
        {
            Done(manager.ScanSpace(CleanKind.Photo, null, null));
            IPhoto photo = manager.PhotoManager.Photos[0];
            long before = photo.Size;
            string backup = Path.Combine(folder, "backup");
            Directory.CreateDirectory(backup);

            Done(manager.PhotoManager.Compress(new CheckedPhotoList(new List<IPhoto> { photo }), backup, null, null));
            Assert.Equal(before, new FileInfo(Path.Combine(backup, photo.FileName)).Length);
            using (var stream = new MemoryStream())
            {
                Done(photo.Read(stream, null, null));
                Assert.True(stream.Length < before);
                stream.Position = 0;
                using (Image image = Image.FromStream(stream))
                    Assert.Equal(200, image.Width);
            }
        }

        [Fact]
        public void ExportedPhotosAreInTheFolderAndGoneFromThePhoneWhenAskedThenThePhoneRestarts()
        {
            Done(manager.ScanSpace(CleanKind.Photo, null, null));
            var photos = manager.PhotoManager.Photos.Cast<IPhoto>().ToList();
            string export = Path.Combine(folder, "export");
            var restarted = new ManualResetEventSlim();
            device.Connection.DisConnected += (sender, e) => restarted.Set();

            Done(manager.PhotoManager.Export(new CheckedPhotoList(photos.ToList()), export, true, null, null));
            // The photo page waits for the restart that follows a delete.
            Assert.True(restarted.Wait(5000));
            Assert.Equal(new[] { "IMG_1.JPG", "IMG_2.JPG" }, Directory.GetFiles(export).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.DoesNotContain(PhoneFiles(), f => f.StartsWith("DCIM/"));
            Done(device.PhotoManager.Load(null, null));
            Assert.Equal(0, device.PhotoManager.PhotoCount);
        }

        [Fact]
        public void EachRowOfTheScanPageOpensItsKind()
        {
            using (var page = new SpaceScanPage())
            {
                var opened = new List<CleanKind>();
                page.ItemStartClick += (sender, e) => opened.Add(e.Kind);
                page.StartScan();
                page.ScanAllComplete();
                var rows = (GFlowLayoutPanel)typeof(SpaceScanPage).GetField("pnlCleanKinds", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                // What each row's Clean button does.
                foreach (CleanKindItem row in rows.GControls)
                    typeof(CleanKindItem).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, null);

                Assert.Equal(new[] { CleanKind.TempFile, CleanKind.App, CleanKind.LargeFile, CleanKind.Photo }, opened.ToArray());
            }
        }

        [Fact]
        public void TheCancelButtonOfTheUninstallingAndDeletingFormsAsksWhetherToStop()
        {
            foreach (GHostForm form in new GHostForm[] { new AppUninstallingForm(new List<AppUninstallListItem>()), new LargeFileCleaningForm(manager, new List<ICleanFile>()) })
                using (form)
                using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    int asked = 0;
                    // Answers No to the question the button asks.
                    answer.Tick += (sender, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        {
                            asked++;
                            box.DialogResult = DialogResult.Cancel;
                        }
                    };
                    answer.Start();
                    object cancel = form.GetType().GetField("btnExportCancel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cancel, new object[] { EventArgs.Empty });

                    Assert.Equal(1, asked);
                }
        }

        [Fact]
        public void AnExportFolderThatCannotBeWrittenFailsAndKeepsThePhotos()
        {
            Done(manager.ScanSpace(CleanKind.Photo, null, null));
            string notAFolder = Path.Combine(folder, "file");
            File.WriteAllText(notAFolder, "x");

            Assert.False(manager.PhotoManager.Export(new CheckedPhotoList(manager.PhotoManager.Photos.Cast<IPhoto>().ToList()), notAFolder, true, null, null).WaitDone());
            Assert.Equal(2, PhoneFiles().Count(f => f.StartsWith("DCIM/")));
        }
    }
}
