/*
 * Lets the user pick a folder to export files of a known total size, and checks that folder before
 * accepting it. The required size comes from the constructor. On load the path box is filled with
 * the last accepted path or the user's documents folder. Each change to the text recomputes free
 * space on that path's drive and enables Export only when free space exceeds the required size
 * plus 10 MiB. Export re-checks the path and then stores it for the next use before closing with
 * DialogResult.OK.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.SpaceClean
{
    public partial class LargeFileExportForm : GHostForm
    {
        /// <summary>
        /// Total bytes the export needs; shown in lbRequire and compared with free space in both
        /// space checks.
        /// </summary>
        private long requireDiskSpace=0;
        /// <summary>
        /// Export rejects folder paths longer than 248 - 23 = 225 characters.
        /// </summary>
        const int FilePath_MaxLength = 248;
        const int KeepFileNameLength = 23;

        public LargeFileExportForm(long requireDiskSpace)
        {
            InitializeComponent();

            this.requireDiskSpace = requireDiskSpace;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A path saved by an earlier successful export takes precedence. Changing the text
            // raises TextChanged, which fills the size labels and sets the Export button's state.
            if (!string.IsNullOrEmpty(CommonNewUtil.LargeFileExportPath))
            {
                editTextPath.Text = CommonNewUtil.LargeFileExportPath;
            }
            else
            {
                editTextPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            btnCancel.Text = MainConstant.CancelBtnStr;
            btnExport.Text = MainConstant.ExportBtnStr;

            pnlStart.Visible = true;
            pnlStart.Location = Point.Empty;
        }

        private void editTextPath_TextChanged(object sender, EventArgs e)
        {
            UpdateDiskSpace();
        }

        private void UpdateDiskSpace()
        {
            long freeDiskSpace = GetFreeDiskSpace(editTextPath.Text);
            lbFreeDisk.Text = CommonNewUtil.GetFileSizeStr(freeDiskSpace);
            lbRequire.Text = CommonNewUtil.GetFileSizeStr(requireDiskSpace);
            // The 10485760-byte (10 MiB) margin matters near the limit: requiring 500 MB with 505
            // MB free leaves Export disabled, because 510 MB is not below 505 MB. An unmatched
            // drive reports 0 free, which also disables it.
            btnExport.Enabled = ((requireDiskSpace + 10485760L) < freeDiskSpace);
            if (!btnExport.Enabled)
            {
                lbCaution.Text = ML.GetText("INF_NoDiskSpace", "No enough space to save the recovered data. Please select a different volume or connect an external storage media to save recovered data.");
                lbCaution.Visible = true;
            }
            else
            {
                lbCaution.Visible = false;
            }
        }

        /// <summary>
        /// Returns the available bytes of the fixed or removable drive whose name matches the
        /// path's root, compared case-insensitively. Other drive types, no match, or any exception
        /// give 0.
        /// </summary>
        private long GetFreeDiskSpace(string path)
        {
            long freeBytesAvailable = 0;
            try
            {
                string pathRoot = CommonNewUtil.GetPathRoot(path);

                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (var drive in drives)
                {
                    if (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Removable)
                    {
                        if (string.Compare(drive.Name, pathRoot, true) == 0)
                        {
                            freeBytesAvailable = drive.AvailableFreeSpace;
                        }
                    }
                }
            }
            catch
            { }

            return freeBytesAvailable;
        }

        /// <summary>
        /// Tests writability by creating and then deleting a uniquely named subfolder; any
        /// exception, including one from the delete, gives false.
        /// </summary>
        private bool IsCanWrite(string dirPath)
        {
            bool bRes = true;
            try
            {
                string tmpFolder = Path.Combine(dirPath, Guid.NewGuid().ToString());
                Directory.CreateDirectory(Path.Combine(dirPath, tmpFolder));
                Directory.Delete(tmpFolder);
            }
            catch (Exception)
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// Shared SizeChanged handler for the two caption labels and the Export button, so the row
        /// lines up again after text changes. With the path box ending at x 414 and a 55-pixel
        /// value, lbFreeDisk starts at 359 and its caption ends 2 pixels to the left of it.
        /// </summary>
        private void lblRequire_SizeChanged(object sender, EventArgs e)
        {
            lbRequire.Left = lblRequire.Right + 2;
            lbFreeDisk.Left = editTextPath.Right - lbFreeDisk.Width;
            lblFreeDiskSpace.Left = lbFreeDisk.Left - lblFreeDiskSpace.Width - 2;

            btnCancel.Left = btnExport.Left - 15 - btnCancel.Width;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = editTextPath.Text;
                dialog.ShowNewFolderButton = true;

                // Choosing OK writes the folder back to the box, which reruns UpdateDiskSpace
                // through TextChanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    editTextPath.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing its message in
        /// lbCaution: path characters, writability, free space, then length.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string dirPath = editTextPath.Text;
            if (IsInvalidDirPath(dirPath))
            {
                lbCaution.Text = ML.GetText("INF_InValidPath", "Invalid path, please re-select.");
                lbCaution.Visible = true;
                return;
            }

            if (!IsCanWrite(dirPath))
            {
                lbCaution.Text = ML.GetText("INF_DiskWriteProtection", "The files can’t be saved because the partition is write-protected or read-only. Please select another partition or connect external disk to save the recovered files.");
                lbCaution.Visible = true;
                return;
            }
            
            // The length check runs only after space is confirmed; for example, a 226-character
            // path is rejected here.
            if (CheckExportDiskSpace(dirPath, requireDiskSpace))
            {
                if (dirPath.Length > (FilePath_MaxLength - KeepFileNameLength))
                {
                    lbCaution.Text = ML.GetText("INF_InValidPath", "Invalid path, please re-select.");
                    lbCaution.Visible = true;
                    return;
                }
            }
            else
            {
                lbCaution.Text = ML.GetText("INF_NoDiskSpace", "No enough space to save the recovered data. Please select a different volume or connect an external storage media to save recovered data.");
                lbCaution.Visible = true;
                return;
            }

            // Saved only after every check passes; OnLoad reads it back to prefill the next
            // dialog.
            CommonNewUtil.LargeFileExportPath = editTextPath.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns false only when the drive's free space minus the 10 MiB margin is below
        /// totalSize. If the drive cannot be queried, the error is traced and the check passes.
        /// </summary>
        private bool CheckExportDiskSpace(string destPath, long totalSize)
        {
            try
            {
                DriveInfo driveInfo = new DriveInfo(CommonNewUtil.GetPathRoot(destPath));
                if (driveInfo.AvailableFreeSpace - 10485760L < totalSize)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("<SE> CheckExportDiskSpace Error: " + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// True for null or empty text, or when any character from Path.GetInvalidPathChars appears
        /// in it.
        /// </summary>
        private bool IsInvalidDirPath(string dirPath)
        {
            if (string.IsNullOrEmpty(dirPath))
                return true;

            var invalidFilenameChars = Path.GetInvalidPathChars();
            foreach (var invalidChar in invalidFilenameChars)
            {
                if (dirPath.Contains(invalidChar.ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
