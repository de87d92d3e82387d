using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// Erases an Android phone through adb: fills its free space with filler files (up to a small
    /// limit, once per wipe level) and deletes them, deletes the files of its shared storage,
    /// uninstalls its third-party apps (not the program's helper), clears its card, then opens
    /// its factory-reset screen, which the user goes through on the phone. The private-data erase
    /// is the iPhone's; an Android phone has none.
    /// </summary>
    public class AndroidWipeDevice : IWipeManager
    {
        private const string StorageRoot = "/sdcard";
        private const string CardRoot = "/storage/sdcard1";
        private const string FillerFolder = StorageRoot + "/.eraser_filler";
        private const long FillLimit = 8L << 20;
        private const int FillerFileSize = 1 << 20;
        private const string FactoryResetScreen = "com.android.settings/.Settings$FactoryResetActivity";

        private readonly string serial;
        private WipeLevel level = WipeLevel.Low;

        public AndroidWipeDevice(string serial)
        {
            this.serial = serial;
        }

        public void SetWipeLevel(WipeLevel level)
        {
            this.level = level;
        }

        /// <summary>
        /// The rows FillDataToDevice, SecurityDeleteFile, ClearApplications, ClearSDCard,
        /// FactoryReset and Complete, in that order; each does its work when category asks for it.
        /// A cancel stops before the next row.
        /// </summary>
        public IEraserTask WipeFull(FullWipeCategory category, SyncCompletedHandler completed, object userState)
        {
            EraserTask task = new EraserTask("WipeFull", t =>
            {
                EraserTask eraser = (EraserTask)t;
                if ((category & FullWipeCategory.FillData) != 0 && !Fill(eraser))
                {
                    return false;
                }
                if (!NextStep(eraser, WipePrivatedStep.SecurityDeleteFile)
                    || (category & (FullWipeCategory.Files | FullWipeCategory.ClearMedia)) != 0 && !DeleteAll(eraser, StorageRoot))
                {
                    return false;
                }
                if (!NextStep(eraser, WipePrivatedStep.ClearApplications)
                    || (category & FullWipeCategory.AppData) != 0 && !UninstallApps(eraser))
                {
                    return false;
                }
                if (!NextStep(eraser, WipePrivatedStep.ClearSDCard)
                    || (category & FullWipeCategory.ClearMedia) != 0 && ADBFileHelper.FileExists(serial, CardRoot) && !DeleteAll(eraser, CardRoot))
                {
                    return false;
                }
                if (!NextStep(eraser, WipePrivatedStep.FactoryReset)
                    || (category & FullWipeCategory.FactoryReset) != 0 && !OpenFactoryResetScreen(eraser))
                {
                    return false;
                }
                return NextStep(eraser, WipePrivatedStep.Complete);
            }, WipePrivatedStep.FillDataToDevice, completed, userState);
            task.Start();
            return task;
        }

        private static bool NextStep(EraserTask task, WipePrivatedStep step)
        {
            if (!task.CanContinue)
            {
                return false;
            }
            task.OnEraserStep(step);
            return true;
        }

        /// <summary>
        /// Pushes filler files into the free space the phone reports (up to FillLimit), once per
        /// wipe level, each time deleting them again.
        /// </summary>
        private bool Fill(EraserTask task)
        {
            ADBStorageInfoTask df = new ADBStorageInfoTask(serial, StorageRoot, null, null);
            long size = task.ExecuteTask(df) ? Math.Min(FillLimit, (long)df.Free) : 0;
            int files = (int)(size / FillerFileSize);
            int passes = (int)level;
            string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fill");
            try
            {
                byte[] filler = new byte[FillerFileSize];
                new Random().NextBytes(filler);
                File.WriteAllBytes(local, filler);
                for (int pass = 0; pass < passes; pass++)
                {
                    for (int i = 0; i < files; i++)
                    {
                        string remote = string.Format("{0}/fill{1}.dat", FillerFolder, i);
                        if (!task.CanContinue || !task.ExecuteTask(new ADBPushFileTask(serial, local, remote, false, null, null)))
                        {
                            break;
                        }
                        task.OnStepProgress((pass * files + i + 1) * 100 / (passes * files));
                    }
                    task.ExecuteTask(new ADBDeleteFileTask(serial, FillerFolder, true, null, null));
                }
            }
            finally
            {
                File.Delete(local);
            }
            task.OnStepProgress(100);
            return task.CanContinue;
        }

        /// <summary>
        /// Deletes every file and folder in root.
        /// </summary>
        private bool DeleteAll(EraserTask task, string root)
        {
            ADBListDirTask list = new ADBListDirTask(serial, root, null, null);
            if (!task.ExecuteTask(list))
            {
                return false;
            }
            List<ADBFileListNode> entries = ((List<ADBFileListNode>)list.Result).FindAll(node => node.Name != "." && node.Name != "..");
            for (int i = 0; i < entries.Count && task.CanContinue; i++)
            {
                if (!task.ExecuteTask(new ADBDeleteFileTask(serial, System.IO.UnixPath.Combine(root, entries[i].Name), true, null, null)))
                {
                    return false;
                }
                task.OnStepProgress((i + 1) * 100 / entries.Count);
            }
            task.OnStepProgress(100);
            return task.CanContinue;
        }

        /// <summary>
        /// Uninstalls the third-party apps, all but the program's helper.
        /// </summary>
        private bool UninstallApps(EraserTask task)
        {
            string output;
            if (!AdbHelper.Execute(task, "shell pm list packages -3", serial, out output))
            {
                return false;
            }
            List<string> packages = new List<string>();
            foreach (string line in output.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith("package:") && line.Substring("package:".Length) != AndroidConnection.HelperPackageName)
                {
                    packages.Add(line.Substring("package:".Length).Trim());
                }
            }
            for (int i = 0; i < packages.Count && task.CanContinue; i++)
            {
                if (!task.ExecuteTask(new AppUninstallTask(serial, packages[i], AndroidAppUninstallOptions.None, null, null)))
                {
                    return false;
                }
                task.OnStepProgress((i + 1) * 100 / packages.Count);
            }
            task.OnStepProgress(100);
            return task.CanContinue;
        }

        /// <summary>
        /// Opens the phone's factory-reset screen; the user resets the phone there.
        /// </summary>
        private bool OpenFactoryResetScreen(EraserTask task)
        {
            string output;
            return AdbHelper.Execute(task, "shell am start -n '" + FactoryResetScreen + "'", serial, out output)
                && output.StartsWith("Starting");
        }

        public IAsyncTask BackupCustomPrivate(PrivateCategory category, PrivateBackupItemFinishedHandler itemFinished, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        public IAsyncTask LoadCustomPrivate(PrivateCategory category, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        public IEraserTask EraserCustomPrivate(PrivateCategory category, ICollection checkedList, SyncCompletedHandler completed)
        {
            throw new NotSupportedException();
        }

        public IAsyncTask RestoreCustomPrivate(PrivateCategory category, SyncCompletedHandler completed)
        {
            throw new NotSupportedException();
        }

        public IContactManager ContactManager { get { return null; } }
        public ISmsManager SmsManager { get { return null; } }
        public ICalendarManager CalendarManager { get { return null; } }
        public IReminderManager ReminderManager { get { return null; } }
        public ICallManager CallManager { get { return null; } }
        public IPhotoManager PhotoManager { get { return null; } }
        public IBrowserMarkManager BrowserMarkManager { get { return null; } }
        public IBrowserHistoryManager BrowserHistoryManager { get { return null; } }
        public IRecordingManager RecordingManager { get { return null; } }
        public INotesManager NotesManager { get { return null; } }

        public void Dispose()
        {
        }
    }
}
