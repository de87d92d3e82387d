/*
 * Builds one row of a large-file list from an ICleanFile, filling name, upper-cased extension,
 * formatted size and full path cells and picking a type icon from the extension. The constructor
 * lays out the designer controls first, then LoadFileInfo fills them and sets Extension and
 * FileType. LoadImageThumb is called separately; it relies on Extension already being set, copies
 * the file from the current device to a local thumb path and swaps the icon for a 40-pixel-high or
 * 40-pixel-wide preview. Failures in either step are only traced, so the row keeps its text and
 * type icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

using WUL.Ctrls;
using ZALRELIN.Device;
using WUL.Localization;

using GALTENEX.UI.Utils;
using GALTENEX.UI.Main;
using IO = System.IO;

namespace GALTENEX.UI.iOS.SpaceClean
{
    [ToolboxItem(false)]
    internal class LargeFileListItem : GCustomListViewItem
    {
        private ICleanFile file;
        private IContainer components;
        private GCustomListViewSubItem fileNameItem;
        private GCustomListViewSubItem fileFormatItem;
        private GCustomListViewSubItem fileSizeItem;
        private GCheckBox checkBoxSelect;
        private GImage imgFileIcon;
        private GLabel lbFileName;
        private GCustomListViewSubItem filePathItem;

        /// <summary>
        /// InitializeComponent must run first because LoadFileInfo writes into the sub-items, label
        /// and image it creates.
        /// </summary>
        public LargeFileListItem(ICleanFile file)
        {
            this.InitializeComponent();
            this.file = file;
            LoadFileInfo();
        }

        private void LoadFileInfo()
        {
            try
            {
                this.lbFileName.Text = file.Name;
                // The extension keeps its dot and is upper-cased, so "clip.mov" gives ".MOV"; an
                // empty FullName gives an empty Extension, which GetFileType maps to the generic
                // icon.
                if (!string.IsNullOrEmpty(file.FullName))
                    Extension = IO.Path.GetExtension(file.FullName).ToUpper();
                else
                    Extension = string.Empty;

                this.fileFormatItem.Text = Extension;
                this.fileSizeItem.Text = CommonNewUtil.GetFileSizeStr(file.FileSize);
                this.filePathItem.Text = file.FullName;
                GetFileType(Extension);
            }
            catch (Exception ex)
            {
                // Any failure here only writes a trace line, so the row is still created with
                // whatever cells were already filled.
                Trace.WriteLine("[CalendarListUIItem] - Expetion: " + ex.Message);
            }
        }

        /// <summary>
        /// Requires LoadFileInfo to have set Extension; it does a device copy and image decode, and
        /// any exception is traced and the type icon stays.
        /// </summary>
        public void LoadImageThumb()
        {
            try
            {
                // Substring tests on the upper-cased extension skip these formats, so such files
                // keep their type icon and are never copied.
                if (Extension.Contains("HEIC") || Extension.Contains("HEIF") || Extension.Contains("CR2") || Extension.Contains("CRW") || Extension.Contains("NEF"))
                {
                    return;
                }

                string tempFilePath = CommonNewUtil.GetThumbPath(file.Name);
                // The file is copied from the device into the local thumb path and the result is
                // waited on before the file is opened as a Bitmap.
                MainForm.CurrentDevice.FileManager.GetFile(file.FullName, tempFilePath, null, null).WaitDone();
                Bitmap originalImg = new Bitmap(tempFilePath);

                // Rotation runs before the sizes are read, so the width and height below are taken
                // after it.
                CommonNewUtil.RotateImg(originalImg);

                int originalWidth = originalImg.Width;
                int originalHeight = originalImg.Height;
                int wantedHeight = 40;
                Bitmap destImg = null;

                // The shorter side becomes 40 and the other keeps the ratio with integer division:
                // 4000x3000 gives 160000/3000 = 53, so 53x40; 3000x4000 gives 40x53.
                if (originalWidth > originalHeight)
                {
                    destImg = new Bitmap(originalImg, originalWidth * wantedHeight / originalHeight, wantedHeight);
                }
                else
                {
                    destImg = new Bitmap(originalImg, wantedHeight, originalHeight * wantedHeight / originalWidth);
                }

                // Only the full-size image is disposed; the scaled copy is handed to imgFileIcon.
                originalImg.Dispose();
                imgFileIcon.Image = destImg;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Load thumb Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets FileType and the matching skin; the music, movie and image lists are checked in
        /// that order, so the first list holding the extension wins.
        /// </summary>
        private void GetFileType(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                FileType = MediaType.None;
                imgFileIcon.SkinName = "LargeFileTypeIcons(3)";
                return;
            }

            if (MainConstant.MusicFormats.Contains(extension.ToUpper()))
            {
                FileType = MediaType.Music;
                imgFileIcon.SkinName = "LargeFileTypeIcons(2)";
            }
            else if (MainConstant.MovieFormats.Contains(extension.ToUpper()))
            {
                FileType = MediaType.Movie;
                imgFileIcon.SkinName = "LargeFileTypeIcons(1)";
            }
            else if (MainConstant.ImageFormats.Contains(extension.ToUpper()))
            {
                FileType = MediaType.Photo;
                imgFileIcon.SkinName = "LargeFileTypeIcons(0)";
            }
            else if (extension.ToUpper().Contains("IPA") || extension.ToUpper().Contains("APK"))
            {
                FileType = MediaType.Applications;
                imgFileIcon.SkinName = "LargeFileTypeIcons(4)";
            }
            else
            {
                FileType = MediaType.None;
                imgFileIcon.SkinName = "LargeFileTypeIcons(3)";
            }
        }

        /// <summary>
        /// Hands the designer-made checkbox to the base list item as this row's selection box.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }


        public ICleanFile File
        {
            get { return file; }
        }


        public bool IsValidImage
        {
            get
            {
                // Compares the stored upper-cased extension, dot included, against the supported
                // image list.
                return MainConstant.SupportedImgFormats.Contains(Extension);
            }
        }

        public string Extension { get; private set; }

        public MediaType FileType { get; private set; }


        #region Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileNameItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.imgFileIcon = new WUL.Ctrls.GImage();
            this.lbFileName = new WUL.Ctrls.GLabel();
            this.fileFormatItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.fileSizeItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.filePathItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.fileNameItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgFileIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // fileNameItem
            // 
            this.fileNameItem.GControls.Add(this.checkBoxSelect);
            this.fileNameItem.GControls.Add(this.imgFileIcon);
            this.fileNameItem.GControls.Add(this.lbFileName);
            this.fileNameItem.Name = "fileNameItem";
            this.fileNameItem.Width = 400;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new System.Drawing.Point(0, 12);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(36, 36);
            this.checkBoxSelect.Spacing = 0;
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            // 
            // imgFileIcon
            // 
            this.imgFileIcon.Location = new System.Drawing.Point(56, 10);
            this.imgFileIcon.Name = "imgFileIcon";
            this.imgFileIcon.Size = new System.Drawing.Size(40, 40);
            this.imgFileIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgFileIcon.SkinName = "AppDefaultIcon";
            // 
            // lbFileName
            // 
            this.lbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFileName.AutoEllipsis = true;
            this.lbFileName.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbFileName.Location = new System.Drawing.Point(108, 18);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(286, 25);
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fileFormatItem
            // 
            this.fileFormatItem.Name = "fileFormatItem";
            this.fileFormatItem.Width = 150;
            // 
            // fileSizeItem
            // 
            this.fileSizeItem.Name = "fileSizeItem";
            this.fileSizeItem.Width = 150;
            // 
            // filePathItem
            // 
            this.filePathItem.Name = "filePathItem";
            this.filePathItem.Width = 325;
            // 
            // LargeFileListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.GControls.Add(this.fileNameItem);
            this.GControls.Add(this.fileFormatItem);
            this.GControls.Add(this.fileSizeItem);
            this.GControls.Add(this.filePathItem);
            this.Name = "LargeFileListItem";
            this.Size = new System.Drawing.Size(1045, 60);
            this.SubItems.Add(this.fileNameItem);
            this.SubItems.Add(this.fileFormatItem);
            this.SubItems.Add(this.fileSizeItem);
            this.SubItems.Add(this.filePathItem);
            this.View = System.Windows.Forms.View.Details;
            this.fileNameItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgFileIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
