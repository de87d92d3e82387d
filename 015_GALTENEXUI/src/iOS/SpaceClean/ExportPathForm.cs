/*
 * A dialog that picks the destination folder for a photo export or backup and checks it before
 * accepting. On load it shows the path stored in one of two user-config keys, chosen by the
 * isExportPhoto flag. Each edit of the path recomputes free space on that drive, and Export is
 * enabled only when there is room for the required size plus a margin. Export then runs its checks
 * in order, saves the path back to the same key and closes with OK, so the caller reads
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using WUL.Ctrls;
using System.Drawing;

namespace GALTENEX.UI.iOS.SpaceClean
{
    public class ExportPathForm : GHostForm
    {
        #region const

        const int FilePath_MaxLength = 248;
        const int KeepFileNameLength = 23;
        #endregion
        #region private field

        /// <summary>
        /// Bytes the export needs; it is shown in lbRequire and used by both the live check and the
        /// click check.
        /// </summary>
        private long requireDiskSpace;
#endregion
        
        #region field

        /// <summary>
        /// Chooses between PhotoExportPath and PhotoBackupPath, both for loading and for saving the
        /// path.
        /// </summary>
        private bool isExportPhoto;
        #endregion

        #region controls

        private IContainer components;
        private GEdit editTextPath;
        private GLabel lblDes;
        private GButton btnBrowse;
        private GLabel lblFreeDiskSpace;
        private GLabel lbCaution;
        private GLabel lblRequire;
        private GLabel lbRequire;
        private GLabel lbFreeDisk;
        private GButton btnCancel;
        private GButton btnExport;
        #endregion
        
        #region ctor

        public ExportPathForm(long requireDiskSpace, bool isExportPhoto)
        {
            this.InitializeComponent();
            this.requireDiskSpace = requireDiskSpace;
            this.isExportPhoto = isExportPhoto;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (isExportPhoto)
            {
                // Setting Text raises TextChanged, so the disk-space labels and the Export state
                // are filled in as soon as the form loads.
                this.editTextPath.Text = Configs.UserDataConfig.DataCollectConfig.DefaultSection.PhotoExportPath;
            }
            else
            {
                this.editTextPath.Text = Configs.UserDataConfig.DataCollectConfig.DefaultSection.PhotoBackupPath;
            }

			//Area for language
            btnCancel.Text = Utils.MainConstant.CancelBtnStr;
            btnExport.Text = Utils.MainConstant.ExportBtnStr;
        }
       

        #region envents

        private void editTextPath_TextChanged(object sender, EventArgs e)
        {
            this.UpdateDiskSpace();
        }
        #endregion


        #region UI

        void UpdateDiskSpace()
        {
            long freeDiskSpace = GetFreeDiskSpace(editTextPath.Text);
            lbFreeDisk.Text = Utils.CommonNewUtil.GetFileSizeStr(freeDiskSpace);
            lbRequire.Text = Utils.CommonNewUtil.GetFileSizeStr(requireDiskSpace);

            // 10485760 is 10 × 1024 × 1024 bytes of headroom. For example, 50 MB required needs
            // more than 60 MB free; an unrecognised drive reports 0 free, which keeps Export
            // disabled.
            btnExport.Enabled = requireDiskSpace + 10485760L < freeDiskSpace;
            if (!btnExport.Enabled)
            {
                lbCaution.Text = Utils.MainConstant.PhotoBackupPathError;
                lbCaution.Visible = true;
            }
            else
            {
                lbCaution.Visible = false;
            }
        }
        #endregion


        #region private methods

        /// <summary>
        /// Compares the path's root, case-insensitively, with DriveInfo.Name for fixed and
        /// removable drives only. Network, optical or unmatched roots, and any exception, give 0.
        /// </summary>
        private long GetFreeDiskSpace(string path)
        {
            long freeSpace = 0L;

            try
            {
                string drive = GALTENEX.UI.Utils.CommonNewUtil.GetPathRoot(path);

                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (DriveInfo drv in drives)
                {
                    if (drv.DriveType == DriveType.Fixed || drv.DriveType == DriveType.Removable)
                    {
                        if (String.Compare(drv.Name, drive, true) == 0)
                        {
                            freeSpace = drv.AvailableFreeSpace;
                        }
                    }
                }
            }
            catch
            {
                ;
            }

            return freeSpace;
        }




        /// <summary>
        /// Probes write access by creating and then deleting a uniquely named subfolder; any
        /// exception counts as not writable.
        /// </summary>
        private bool IsCanWrite(string dirPath)
        {
            bool canWrite = true;

            try
            {
                string curDir = System.IO.Path.Combine(dirPath, Guid.NewGuid().ToString());                   
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dirPath, curDir));
                System.IO.Directory.Delete(curDir);
            }
            catch (Exception)
            {
                canWrite = false;
            }

            return canWrite;
        }

        #endregion

        /// <summary>
        /// Shared SizeChanged handler for lblRequire, lblFreeDiskSpace and btnExport. When
        /// localized text resizes them, it places lbRequire 2 px after its caption, right-aligns
        /// lbFreeDisk to the edit box with its caption 2 px before it, and keeps Cancel 15 px left
        /// of Export.
        /// </summary>
        private void lblRequire_SizeChanged(object sender, EventArgs e)
        {
            this.lbRequire.Left = this.lblRequire.Right + 2;
            this.lbFreeDisk.Left = this.editTextPath.Right - this.lbFreeDisk.Width;
            this.lblFreeDiskSpace.Left = this.lbFreeDisk.Left - this.lblFreeDiskSpace.Width - 2;
            this.btnCancel.Left = this.btnExport.Left - 15 - this.btnCancel.Width;
        }


        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog browserDlg = new FolderBrowserDialog())
            {
                // Browsing starts from the typed path; an OK result writes back into the box,
                // which retriggers the disk-space update.
                browserDlg.SelectedPath = editTextPath.Text;
                browserDlg.ShowNewFolderButton = true;

                if (browserDlg.ShowDialog() == DialogResult.OK)
                {
                    editTextPath.Text = browserDlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows its message in lbCaution
        /// and leaves the dialog open.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string dstPath = editTextPath.Text;
            if (IsInvalidDirPath(dstPath))
            {
                lbCaution.Text = Utils.MainConstant.PhotoBackupPathError;
                lbCaution.Visible = true;
                return;
            }

            if (!IsCanWrite(dstPath))
            {
                lbCaution.Text = Utils.MainConstant.DiskWriteProtectStr;
                lbCaution.Visible = true;
                return;
            }
            if (!(Utils.CommonNewUtil.CheckExportDiskSpace(dstPath, requireDiskSpace)))
            {
                lbCaution.Text = Utils.MainConstant.DiskSpaceNoEnoughStr;
                lbCaution.Visible = true;
                return;
            }
            else
            {
                // Reached only after the space check has passed.
                if (dstPath.Length > 225)
                {
                    lbCaution.Text = Utils.MainConstant.BackupPhotoPathTooLongStr;
                    lbCaution.Visible = true;
                    return;
                }
            }

            // The path is saved to the same config key it was loaded from.
            if (isExportPhoto)
            {
                Configs.UserDataConfig.DataCollectConfig.DefaultSection.PhotoExportPath = editTextPath.Text;
            }
            else
            {
                Configs.UserDataConfig.DataCollectConfig.DefaultSection.PhotoBackupPath = editTextPath.Text;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Null or empty counts as invalid, as does any character from GetInvalidPathChars; whether
        /// the folder exists is not checked here.
        /// </summary>
        private bool IsInvalidDirPath(string dirPath)
        { 
            if (String.IsNullOrEmpty(dirPath))
            {
                return true;
            }

            char[] arrInvalidPathChar = System.IO.Path.GetInvalidPathChars();
            foreach (char c in arrInvalidPathChar)
            {
                if (dirPath.Contains(c.ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lbCaution starts hidden until a check fails; Export and Cancel are anchored top-right so
        /// they stay together when the form scales.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDes = new GLabel();
            this.btnBrowse = new GButton();
            this.lblFreeDiskSpace = new GLabel();
            this.lbCaution = new GLabel();
            this.lblRequire = new GLabel();
            this.lbRequire = new GLabel();
            this.lbFreeDisk = new GLabel();
            this.btnCancel = new GButton();
            this.btnExport = new GButton();
            this.editTextPath = new GEdit();
            this.SuspendLayout();
            // 
            // lblDes
            // 
            this.lblDes.AutoSize = true;
            this.lblDes.Font = new Font("Tahoma", 10f);
            this.lblDes.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblDes.Location = new Point(30, 16);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new Size(126, 17);
            this.lblDes.Text = "Select export Path:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackgroundSkin = "btnExploreFolder";
            this.btnBrowse.Font = new Font("Open Sans", 9f);
            this.btnBrowse.ForeColor = Color.FromArgb(0, 162, 234);
            this.btnBrowse.Location = new Point(431, 45);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(20, 20);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // lblFreeDiskSpace
            // 
            this.lblFreeDiskSpace.AutoSize = true;
            this.lblFreeDiskSpace.Font = new Font("Tahoma", 9f);
            this.lblFreeDiskSpace.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblFreeDiskSpace.Location = new Point(242, 81);
            this.lblFreeDiskSpace.Name = "lblFreeDiskSpace";
            this.lblFreeDiskSpace.Size = new Size(97, 14);
            this.lblFreeDiskSpace.TabIndex = 4;
            this.lblFreeDiskSpace.Text = "Free Disk Space:";
            this.lblFreeDiskSpace.SizeChanged += new EventHandler(this.lblRequire_SizeChanged);
            // 
            // lbCaution
            // 
            this.lbCaution.AutoHeight = true;
            this.lbCaution.Font = new Font("Tahoma", 8f);
            this.lbCaution.ForeColor = Color.FromArgb(243, 80, 99);
            this.lbCaution.Location = new Point(32, 109);
            this.lbCaution.Name = "lbCaution";
            this.lbCaution.Size = new Size(423, 13);
            this.lbCaution.TabIndex = 1;
            this.lbCaution.Text = "lblCaution";
            this.lbCaution.Visible = false;
            // 
            // lblRequire
            // 
            this.lblRequire.AutoSize = true;
            this.lblRequire.Font = new Font("Tahoma", 9f);
            this.lblRequire.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblRequire.Location = new Point(32, 81);
            this.lblRequire.Name = "lblRequire";
            this.lblRequire.Size = new Size(52, 14);
            this.lblRequire.TabIndex = 2;
            this.lblRequire.Text = "Require:";
            this.lblRequire.SizeChanged += new EventHandler(this.lblRequire_SizeChanged);
            // 
            // lbRequire
            // 
            this.lbRequire.AutoSize = true;
            this.lbRequire.Font = new Font("Tahoma", 9f);
            this.lbRequire.ForeColor = Color.FromArgb(0, 163, 227);
            this.lbRequire.Location = new Point(88, 81);
            this.lbRequire.Name = "lbRequire";
            this.lbRequire.Size = new Size(34, 14);
            this.lbRequire.Text = "0 MB";
            // 
            // lbFreeDisk
            // 
            this.lbFreeDisk.AutoSize = true;
            this.lbFreeDisk.Font = new Font("Tahoma", 9f);
            this.lbFreeDisk.ForeColor = Color.FromArgb(74, 74, 74);
            this.lbFreeDisk.Location = new Point(346, 81);
            this.lbFreeDisk.Name = "lbFreeDisk";
            this.lbFreeDisk.Size = new Size(55, 14);
            this.lbFreeDisk.Text = "1000 MB";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new Point(240, 148);
            this.btnCancel.MinimumSize = new Size(100, 32);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(4, 0, 4, 0);
            this.btnCancel.Size = new Size(100, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExport.AutoSize = true;
            this.btnExport.BackgroundSkin = "BlueButton";
            this.btnExport.Location = new Point(357, 148);
            this.btnExport.MinimumSize = new Size(100, 32);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new Padding(4, 0, 4, 0);
            this.btnExport.Size = new Size(100, 32);
            this.btnExport.Text = "Export";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnExport.SizeChanged += new EventHandler(this.lblRequire_SizeChanged);
            // 
            // editTextPath
            // 
            this.editTextPath.AutoSize = false;
            this.editTextPath.Font = new Font("Tahoma", 10.5f);
            this.editTextPath.Location = new Point(30, 40);
            this.editTextPath.Name = "editTextPath";
            this.editTextPath.Padding = new Padding(0, 4, 0, 0);
            this.editTextPath.Size = new Size(390, 32);
            this.editTextPath.TabStop = true;
            this.editTextPath.TextChanged += new EventHandler(this.editTextPath_TextChanged);
            // 
            // ExportPathForm
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(480, 194);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.lbCaution);
            this.GControls.Add(this.editTextPath);
            this.GControls.Add(this.lblDes);
            this.GControls.Add(this.btnBrowse);
            this.GControls.Add(this.lblFreeDiskSpace);
            this.GControls.Add(this.lblRequire);
            this.GControls.Add(this.lbRequire);
            this.GControls.Add(this.lbFreeDisk);
            this.GControls.Add(this.btnExport);
            this.GControls.Add(this.btnCancel);
            this.Name = "ExportPathForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " ";
            this.ResumeLayout(false);
        }
    }
}
