/*
 * Copies a list of device files into a new timestamped folder under the chosen export path while
 * showing progress, then opens that folder. When the form is shown, a thread-pool worker builds
 * the destination path and exports the files one after another through IFileManagerHelper.GetFile,
 * blocking on each task. Each task's progress is posted to the UI thread to drive the bar. The
 * isCancel flag and the exportTask field are shared between the worker and the cancel button. When
 * the loop ends the form closes, opening the folder first unless the export was cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Syromex.DrFone.Common;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;

using ZALRELIN.Device;

using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;

using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.SpaceClean
{
    public partial class LargeFileExportingForm : GHostForm
    {
        private List<ZALRELIN.Device.ICleanFile> fileList;
        private bool isCancel = false;
        /// <summary>
        /// Task for the file now being exported; null until the worker starts the first one.
        /// </summary>
        private IAsyncTask exportTask;
        private string exportPath;
        /// <summary>
        /// Files finished so far; written only by the worker and read by the progress handler.
        /// </summary>
        private int exportedCount;

        public LargeFileExportingForm(List<ZALRELIN.Device.ICleanFile> fileList, string exportPath)
        {
            InitializeComponent();

            this.fileList = fileList;
            this.exportPath = exportPath;
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            lbExporting.Text = ML.GetText("DR_ExportingLargeFile_Status", "Exporting, Please wait...");
            btnExportCancel.Text = MainConstant.CancelBtnStr;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            var threadStart = new WaitCallback(obj =>
            {
                // The destination becomes export path, then EraserFullTitle, then "Large Files",
                // then a timestamp. The time part uses dots because colons are not allowed in
                // Windows file names.
                exportPath = Path.Combine(Path.Combine(exportPath, MainConstant.EraserFullTitle), "Large Files");
                exportPath = Path.Combine(exportPath, DateTime.Now.ToString("MM-dd-yyyy HH.mm.ss"));

                foreach (var file in fileList)
                {
                    if (isCancel)
                    {
                        break;
                    }

                    // Cleans the device file's name and picks a name not yet taken in the
                    // destination.
                    string exportFilePath = this.GetUsableFilePath(exportPath, Path.GetFileName(file.FullName));
                    exportTask = IFileManagerHelper.GetFile(MainForm.CurrentDevice.FileManager, file.FullName, exportFilePath);
                    exportTask.ProgressChanged += exportTask_ProgressChanged;
                    // Blocks the worker until this file finishes, so files copy one at a time and
                    // exportedCount counts only completed files.
                    exportTask.WaitDone();
                    ++exportedCount;
                }
                // Process.Start and Close run on the UI thread; a failure to open the folder is
                // ignored.
                base.SafeBeginInvoke(new MethodInvoker(() =>
                {
                    if (!isCancel)
                    {
                        try
                        {
                            Process.Start(exportPath);
                        }
                        catch
                        { }
                    }
                    this.Close();
                }));
            });
            ThreadPool.QueueUserWorkItem(threadStart);
        }

        void exportTask_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Read now, on the event's thread, so the count matches the file this progress belongs
            // to even if the worker moves on before the UI callback runs.
            int doneCount = exportedCount;
            base.SafeBeginInvoke(new MethodInvoker(() =>
            {
                // Overall percent equals finished files plus the current file's share. With 4
                // files, 2 finished and the current one at 50%, that gives (200 + 50)/4 = 62.
                progressBarValue.Value = (doneCount * 100 + e.ProgressPercentage) / fileList.Count;

                // Reached only when the last file reports 100%; with four files that gives (3*100
                // + 100)/4 = 100.
                if (progressBarValue.Value == 100)
                {
                    GATracker.Instance.WSTrackEvent(
                                "Erase_Large_Files_Process",
                                "export_Completed",
                                new Dictionary<string, string>
                                {
                                    {"Result", "Success" }
                                });
                }
            }));
        }

        /// <summary>
        /// Appends _1, _2 and so on to the base name until no file exists. If report.pdf and
        /// report_1.pdf exist, the result is report_2.pdf. Each suffix is built from the original
        /// name, so suffixes never stack.
        /// </summary>
        private string GetUsableFilePath(string path, string fileName)
        {
            fileName = this.ReplaceFileNameInvalidChars(fileName, '_');
            string orgFileName = fileName;

            string ext = this.GetFileExt(fileName);
            string filePath = Path.Combine(path, fileName);

            int index = 1;
            while (File.Exists(filePath))
            {
                fileName = string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(orgFileName), index, ext);
                filePath = Path.Combine(path, fileName);
                ++index;
            }

            return filePath;
        }

        private string ReplaceFileNameInvalidChars(string fileName, char replaceChar)
        {
            return PathUtils.ReplaceFileNameInvalidChars(fileName, replaceChar);
        }

        /// <summary>
        /// Path.GetExtension can throw on names it rejects; the fallback takes everything from the
        /// last dot, or returns empty if there is no dot.
        /// </summary>
        private string GetFileExt(string fileName)
        {
            string ext = string.Empty;
            try
            {
                ext = Path.GetExtension(fileName);
            }
            catch
            {
                if (fileName.LastIndexOf('.') != -1)
                {
                    ext = fileName.Substring(fileName.LastIndexOf('.'));
                }
            }

            return ext;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Thread.Sleep(500);
            if (MsgBox.Show(this, MainConstant.UserAbortQeustionStr,
                MsgBoxType.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                isCancel = true;
                // If no task has started yet, only the flag is set; the worker then skips every
                // file and closes the form itself.
                if (null != exportTask)
                {
                    exportTask.Cancel();

                    this.Close();
                }
            }
        }
    }
}
