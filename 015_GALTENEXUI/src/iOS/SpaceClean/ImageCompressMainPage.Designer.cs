namespace GALTENEX.UI.iOS.SpaceClean
{
    partial class ImageCompressMainPage
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.mainWizardControl = new WUL.Ctrls.GWizardControl();
            this.exportAndDeletePage = new WUL.Ctrls.GWizardPage();
            this.btnExportDeleteBack = new WUL.Ctrls.GButton();
            this.gPanel6 = new WUL.Ctrls.GPanel();
            this.gImage5 = new WUL.Ctrls.GImage();
            this.gFlowLayoutPanel4 = new WUL.Ctrls.GFlowLayoutPanel();
            this.lbExportOrDeleteTitle = new WUL.Ctrls.GLabel();
            this.lkExportDeleteResult = new WUL.Ctrls.GLinkLabel();
            this.progressBarExportDelete = new WUL.Ctrls.GProgressBar();
            this.lbEDPath = new WUL.Ctrls.GLabel();
            this.gFlowLayoutPanel3 = new WUL.Ctrls.GFlowLayoutPanel();
            this.btnExportDeleteStop = new WUL.Ctrls.GButton();
            this.btnExportDeleteRetry = new WUL.Ctrls.GButton();
            this.btnExportOpenFolder = new WUL.Ctrls.GButton();
            this.btnPhotoDelete = new WUL.Ctrls.GButton();
            this.btnDeleteSuccess = new WUL.Ctrls.GButton();
            this.readyScanPage = new WUL.Ctrls.GWizardPage();
            this.pnlLeft = new WUL.Ctrls.GPanel();
            this.imgStartDelete = new WUL.Ctrls.GImage();
            this.lbDeleteTitle = new WUL.Ctrls.GLabel();
            this.btnStartDelete = new WUL.Ctrls.GButton();
            this.btnStartScan = new WUL.Ctrls.GButton();
            this.imgBefore = new WUL.Ctrls.GImage();
            this.imgAfter = new WUL.Ctrls.GImage();
            this.lbBefore = new WUL.Ctrls.GSkinLabel();
            this.lbAfter = new WUL.Ctrls.GSkinLabel();
            this.lkCompressIntroduce = new WUL.Ctrls.GLinkLabel();
            this.btnHome = new WUL.Ctrls.GButton();
            this.scaningPage = new WUL.Ctrls.GWizardPage();
            this.lbScaningWarn = new WUL.Ctrls.GLabel();
            this.lbScaningPath = new WUL.Ctrls.GLabel();
            this.btnScanStop = new WUL.Ctrls.GButton();
            this.progressBarScan = new WUL.Ctrls.GProgressBar();
            this.lbScanTitle = new WUL.Ctrls.GLabel();
            this.gPanel1 = new WUL.Ctrls.GPanel();
            this.gImage3 = new WUL.Ctrls.GImage();
            this.scanSuccessPage = new WUL.Ctrls.GWizardPage();
            this.pnlScanSuccessBottom = new WUL.Ctrls.GPanel();
            this.imgLine1 = new WUL.Ctrls.GImage();
            this.btnScanSuccessBack = new WUL.Ctrls.GButton();
            this.btnStartCompress = new WUL.Ctrls.GButton();
            this.checkBoxSelectDelete = new WUL.Ctrls.GCheckBox();
            this.pnlPhotoControlList = new WUL.Ctrls.GFlowLayoutPanel();
            this.checkboxDateListControl = new GALTENEX.UI.iOSErase.CheckboxDateListControl();
            this.pnlTop = new WUL.Ctrls.GPanel();
            this.lkControlResultChecked = new WUL.Ctrls.GLinkLabel();
            this.lKControlResultTitle = new WUL.Ctrls.GLinkLabel();
            this.imgScanIcon = new WUL.Ctrls.GImage();
            this.gImage1 = new WUL.Ctrls.GImage();
            this.pnlTotalInfo = new WUL.Ctrls.GPanel();
            this.checkboxSelectAll = new WUL.Ctrls.GCheckBox();
            this.lkTotalCount = new WUL.Ctrls.GLinkLabel();
            this.compressingPage = new WUL.Ctrls.GWizardPage();
            this.btnCompressBack = new WUL.Ctrls.GButton();
            this.gPanel5 = new WUL.Ctrls.GPanel();
            this.gImage2 = new WUL.Ctrls.GImage();
            this.lkWhyCompressFailed = new WUL.Ctrls.GLinkLabel();
            this.pnlCompressContent = new WUL.Ctrls.GFlowLayoutPanel();
            this.lbCompressTitle = new WUL.Ctrls.GLabel();
            this.lkCompressResult = new WUL.Ctrls.GLinkLabel();
            this.lbCompressWarn = new WUL.Ctrls.GLabel();
            this.progressBarCompress = new WUL.Ctrls.GProgressBar();
            this.gFlowLayoutPanel2 = new WUL.Ctrls.GFlowLayoutPanel();
            this.btnCompressStop = new WUL.Ctrls.GButton();
            this.btnCompressRetry = new WUL.Ctrls.GButton();
            this.NoPhotoPage = new WUL.Ctrls.GWizardPage();
            this.gImage8 = new WUL.Ctrls.GImage();
            this.lbNoDeletingPhoto = new WUL.Ctrls.GLabel();
            this.lbScanComplete = new WUL.Ctrls.GLabel();
            this.pnlNoDataBottom = new WUL.Ctrls.GPanel();
            this.gImage9 = new WUL.Ctrls.GImage();
            this.btnHome2 = new WUL.Ctrls.GButton();
            ((System.ComponentModel.ISupportInitialize)(this.mainWizardControl)).BeginInit();
            this.mainWizardControl.SuspendLayout();
            this.exportAndDeletePage.SuspendLayout();
            this.gPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).BeginInit();
            this.gFlowLayoutPanel4.SuspendLayout();
            this.gFlowLayoutPanel3.SuspendLayout();
            this.readyScanPage.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStartDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAfter)).BeginInit();
            this.scaningPage.SuspendLayout();
            this.gPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).BeginInit();
            this.scanSuccessPage.SuspendLayout();
            this.pnlScanSuccessBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine1)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgScanIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
            this.pnlTotalInfo.SuspendLayout();
            this.compressingPage.SuspendLayout();
            this.gPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            this.pnlCompressContent.SuspendLayout();
            this.gFlowLayoutPanel2.SuspendLayout();
            this.NoPhotoPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage8)).BeginInit();
            this.pnlNoDataBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage9)).BeginInit();
            this.SuspendLayout();
            // 
            // mainWizardControl
            // 
            this.mainWizardControl.ActivePage = this.readyScanPage;
            this.mainWizardControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mainWizardControl.Location = new System.Drawing.Point(0, 0);
            this.mainWizardControl.Name = "mainWizardControl";
            this.mainWizardControl.Pages.Add(this.readyScanPage);
            this.mainWizardControl.Pages.Add(this.scaningPage);
            this.mainWizardControl.Pages.Add(this.scanSuccessPage);
            this.mainWizardControl.Pages.Add(this.compressingPage);
            this.mainWizardControl.Pages.Add(this.NoPhotoPage);
            this.mainWizardControl.Pages.Add(this.exportAndDeletePage);
            this.mainWizardControl.Size = new System.Drawing.Size(1070, 625);
            this.mainWizardControl.TabStop = true;
            // 
            // exportAndDeletePage
            // 
            this.exportAndDeletePage.GControls.Add(this.btnExportDeleteBack);
            this.exportAndDeletePage.GControls.Add(this.gPanel6);
            this.exportAndDeletePage.GControls.Add(this.gFlowLayoutPanel4);
            this.exportAndDeletePage.Location = new System.Drawing.Point(0, 0);
            this.exportAndDeletePage.Name = "exportAndDeletePage";
            this.exportAndDeletePage.Size = new System.Drawing.Size(1070, 625);
            this.exportAndDeletePage.TabStop = false;
            // 
            // btnExportDeleteBack
            // 
            this.btnExportDeleteBack.BackgroundSkin = "BackButton";
            this.btnExportDeleteBack.Location = new System.Drawing.Point(20, 582);
            this.btnExportDeleteBack.Name = "btnExportDeleteBack";
            this.btnExportDeleteBack.Size = new System.Drawing.Size(32, 32);
            this.btnExportDeleteBack.TabIndex = 8;
            this.btnExportDeleteBack.Visible = false;
            this.btnExportDeleteBack.Click += new System.EventHandler(this.btnBackHome_Click);
            // 
            // gPanel6
            // 
            this.gPanel6.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.gPanel6.GControls.Add(this.gImage5);
            this.gPanel6.Location = new System.Drawing.Point(620, 0);
            this.gPanel6.Name = "gPanel6";
            this.gPanel6.Size = new System.Drawing.Size(450, 625);
            this.gPanel6.TabIndex = 10;
            // 
            // gImage5
            // 
            this.gImage5.Location = new System.Drawing.Point(100, 90);
            this.gImage5.Name = "gImage5";
            this.gImage5.Size = new System.Drawing.Size(250, 535);
            this.gImage5.SkinName = "imgPhoneConnected";
            // 
            // gFlowLayoutPanel4
            // 
            this.gFlowLayoutPanel4.AutoScrollMinSize = new System.Drawing.Size(0, 270);
            this.gFlowLayoutPanel4.GControls.Add(this.lbExportOrDeleteTitle);
            this.gFlowLayoutPanel4.GControls.Add(this.lkExportDeleteResult);
            this.gFlowLayoutPanel4.GControls.Add(this.progressBarExportDelete);
            this.gFlowLayoutPanel4.GControls.Add(this.lbEDPath);
            this.gFlowLayoutPanel4.GControls.Add(this.gFlowLayoutPanel3);
            this.gFlowLayoutPanel4.Location = new System.Drawing.Point(67, 191);
            this.gFlowLayoutPanel4.Name = "gFlowLayoutPanel4";
            this.gFlowLayoutPanel4.Size = new System.Drawing.Size(571, 429);
            // 
            // lbExportOrDeleteTitle
            // 
            this.lbExportOrDeleteTitle.Font = new System.Drawing.Font("Tahoma", 13.5F, System.Drawing.FontStyle.Bold);
            this.lbExportOrDeleteTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbExportOrDeleteTitle.Location = new System.Drawing.Point(3, 3);
            this.lbExportOrDeleteTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.lbExportOrDeleteTitle.Name = "lbExportOrDeleteTitle";
            this.lbExportOrDeleteTitle.Size = new System.Drawing.Size(480, 50);
            this.lbExportOrDeleteTitle.TabIndex = 11;
            this.lbExportOrDeleteTitle.Text = "Exporting or Deleting your device...";
            this.lbExportOrDeleteTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkExportDeleteResult
            // 
            this.lkExportDeleteResult.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkExportDeleteResult.AutoHeight = true;
            this.lkExportDeleteResult.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lkExportDeleteResult.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkExportDeleteResult.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkExportDeleteResult.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkExportDeleteResult.Location = new System.Drawing.Point(3, 71);
            this.lkExportDeleteResult.Name = "lkExportDeleteResult";
            this.lkExportDeleteResult.Size = new System.Drawing.Size(480, 17);
            this.lkExportDeleteResult.TabIndex = 13;
            this.lkExportDeleteResult.TabStop = true;
            this.lkExportDeleteResult.Text = "11111";
            this.lkExportDeleteResult.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            // 
            // progressBarExportDelete
            // 
            this.progressBarExportDelete.Location = new System.Drawing.Point(3, 94);
            this.progressBarExportDelete.Name = "progressBarExportDelete";
            this.progressBarExportDelete.Size = new System.Drawing.Size(480, 16);
            this.progressBarExportDelete.TabIndex = 9;
            this.progressBarExportDelete.TabStop = false;
            // 
            // lbEDPath
            // 
            this.lbEDPath.AutoHeight = true;
            this.lbEDPath.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbEDPath.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbEDPath.Location = new System.Drawing.Point(3, 123);
            this.lbEDPath.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.lbEDPath.Name = "lbEDPath";
            this.lbEDPath.Size = new System.Drawing.Size(479, 14);
            this.lbEDPath.Text = "11111";
            // 
            // gFlowLayoutPanel3
            // 
            this.gFlowLayoutPanel3.AutoScrollMinSize = new System.Drawing.Size(0, 76);
            this.gFlowLayoutPanel3.GControls.Add(this.btnExportDeleteStop);
            this.gFlowLayoutPanel3.GControls.Add(this.btnExportDeleteRetry);
            this.gFlowLayoutPanel3.GControls.Add(this.btnExportOpenFolder);
            this.gFlowLayoutPanel3.GControls.Add(this.btnPhotoDelete);
            this.gFlowLayoutPanel3.GControls.Add(this.btnDeleteSuccess);
            this.gFlowLayoutPanel3.Location = new System.Drawing.Point(3, 160);
            this.gFlowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.gFlowLayoutPanel3.Name = "gFlowLayoutPanel3";
            this.gFlowLayoutPanel3.Size = new System.Drawing.Size(476, 107);
            this.gFlowLayoutPanel3.TabIndex = 12;
            // 
            // btnExportDeleteStop
            // 
            this.btnExportDeleteStop.AutoSize = true;
            this.btnExportDeleteStop.Location = new System.Drawing.Point(3, 3);
            this.btnExportDeleteStop.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.btnExportDeleteStop.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnExportDeleteStop.Name = "btnExportDeleteStop";
            this.btnExportDeleteStop.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnExportDeleteStop.Size = new System.Drawing.Size(120, 32);
            this.btnExportDeleteStop.Text = "Stop";
            this.btnExportDeleteStop.Click += new System.EventHandler(this.progressTimeControlExport_ButtonClick);
            // 
            // btnExportDeleteRetry
            // 
            this.btnExportDeleteRetry.AutoSize = true;
            this.btnExportDeleteRetry.Location = new System.Drawing.Point(132, 3);
            this.btnExportDeleteRetry.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.btnExportDeleteRetry.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnExportDeleteRetry.Name = "btnExportDeleteRetry";
            this.btnExportDeleteRetry.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnExportDeleteRetry.Size = new System.Drawing.Size(120, 32);
            this.btnExportDeleteRetry.Text = "Try Again";
            this.btnExportDeleteRetry.Click += new System.EventHandler(this.btnStartDelete_Click);
            // 
            // btnExportOpenFolder
            // 
            this.btnExportOpenFolder.AutoSize = true;
            this.btnExportOpenFolder.BackgroundSkin = "BlueButton";
            this.btnExportOpenFolder.Location = new System.Drawing.Point(261, 3);
            this.btnExportOpenFolder.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.btnExportOpenFolder.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnExportOpenFolder.Name = "btnExportOpenFolder";
            this.btnExportOpenFolder.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnExportOpenFolder.Size = new System.Drawing.Size(120, 32);
            this.btnExportOpenFolder.Text = "Open Folder";
            this.btnExportOpenFolder.Visible = false;
            this.btnExportOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnPhotoDelete
            // 
            this.btnPhotoDelete.AutoSize = true;
            this.btnPhotoDelete.BackgroundSkin = "BlueButton";
            this.btnPhotoDelete.Location = new System.Drawing.Point(3, 41);
            this.btnPhotoDelete.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.btnPhotoDelete.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnPhotoDelete.Name = "btnPhotoDelete";
            this.btnPhotoDelete.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnPhotoDelete.Size = new System.Drawing.Size(120, 32);
            this.btnPhotoDelete.Text = "Delete";
            this.btnPhotoDelete.Visible = false;
            this.btnPhotoDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteSuccess
            // 
            this.btnDeleteSuccess.AutoSize = true;
            this.btnDeleteSuccess.Location = new System.Drawing.Point(132, 41);
            this.btnDeleteSuccess.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.btnDeleteSuccess.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnDeleteSuccess.Name = "btnDeleteSuccess";
            this.btnDeleteSuccess.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnDeleteSuccess.Size = new System.Drawing.Size(120, 32);
            this.btnDeleteSuccess.Text = "OK";
            this.btnDeleteSuccess.Click += new System.EventHandler(this.btnBackHome_Click);
            // 
            // readyScanPage
            // 
            this.readyScanPage.GControls.Add(this.pnlLeft);
            this.readyScanPage.GControls.Add(this.btnHome);
            this.readyScanPage.Location = new System.Drawing.Point(0, 0);
            this.readyScanPage.Name = "readyScanPage";
            this.readyScanPage.Size = new System.Drawing.Size(1070, 625);
            this.readyScanPage.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.GControls.Add(this.imgStartDelete);
            this.pnlLeft.GControls.Add(this.lbDeleteTitle);
            this.pnlLeft.GControls.Add(this.btnStartDelete);
            this.pnlLeft.GControls.Add(this.btnStartScan);
            this.pnlLeft.GControls.Add(this.imgBefore);
            this.pnlLeft.GControls.Add(this.imgAfter);
            this.pnlLeft.GControls.Add(this.lbBefore);
            this.pnlLeft.GControls.Add(this.lbAfter);
            this.pnlLeft.GControls.Add(this.lkCompressIntroduce);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(1070, 625);
            // 
            // imgStartDelete
            // 
            this.imgStartDelete.Location = new System.Drawing.Point(597, 324);
            this.imgStartDelete.Name = "imgStartDelete";
            this.imgStartDelete.Size = new System.Drawing.Size(472, 277);
            this.imgStartDelete.SkinName = "DeleteStartBkg";
            // 
            // lbDeleteTitle
            // 
            this.lbDeleteTitle.Font = new System.Drawing.Font("Tahoma", 13.5F, System.Drawing.FontStyle.Bold);
            this.lbDeleteTitle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbDeleteTitle.Location = new System.Drawing.Point(70, 378);
            this.lbDeleteTitle.Name = "lbDeleteTitle";
            this.lbDeleteTitle.Size = new System.Drawing.Size(480, 102);
            this.lbDeleteTitle.Text = "将充满回忆的图片保存在您的电脑上浏览。释放更多空间记录新的故事。";
            // 
            // btnStartDelete
            // 
            this.btnStartDelete.Location = new System.Drawing.Point(70, 486);
            this.btnStartDelete.Name = "btnStartDelete";
            this.btnStartDelete.Size = new System.Drawing.Size(140, 32);
            this.btnStartDelete.Text = "Export";
            this.btnStartDelete.Click += new System.EventHandler(this.btnStartDelete_Click);
            // 
            // btnStartScan
            // 
            this.btnStartScan.AutoSize = true;
            this.btnStartScan.Location = new System.Drawing.Point(70, 225);
            this.btnStartScan.MinimumSize = new System.Drawing.Size(140, 32);
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnStartScan.Size = new System.Drawing.Size(140, 32);
            this.btnStartScan.Text = "Start";
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // imgBefore
            // 
            this.imgBefore.Location = new System.Drawing.Point(615, 78);
            this.imgBefore.Name = "imgBefore";
            this.imgBefore.Size = new System.Drawing.Size(400, 218);
            this.imgBefore.SkinName = "CompressSampleImg";
            // 
            // imgAfter
            // 
            this.imgAfter.Location = new System.Drawing.Point(249, 133);
            this.imgAfter.Name = "imgAfter";
            this.imgAfter.Size = new System.Drawing.Size(1, 300);
            this.imgAfter.SkinName = "CompressLineImg";
            // 
            // lbBefore
            // 
            this.lbBefore.AutoSize = true;
            this.lbBefore.BackgroundSkin = "CompressSampleImg(1)";
            this.lbBefore.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBefore.ForeColor = System.Drawing.Color.White;
            this.lbBefore.Location = new System.Drawing.Point(623, 89);
            this.lbBefore.MinimumSize = new System.Drawing.Size(0, 24);
            this.lbBefore.Name = "lbBefore";
            this.lbBefore.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbBefore.Size = new System.Drawing.Size(93, 24);
            this.lbBefore.Text = "Before: 10MB";
            this.lbBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAfter
            // 
            this.lbAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAfter.AutoSize = true;
            this.lbAfter.BackgroundSkin = "CompressSampleImg(1)";
            this.lbAfter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbAfter.ForeColor = System.Drawing.Color.FromArgb(247, 113, 38);
            this.lbAfter.Location = new System.Drawing.Point(910, 89);
            this.lbAfter.MinimumSize = new System.Drawing.Size(0, 24);
            this.lbAfter.Name = "lbAfter";
            this.lbAfter.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbAfter.Size = new System.Drawing.Size(98, 24);
            this.lbAfter.Text = "After: 1.5MB";
            this.lbAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lkCompressIntroduce
            // 
            this.lkCompressIntroduce.Font = new System.Drawing.Font("Tahoma", 13.5F, System.Drawing.FontStyle.Bold);
            this.lkCompressIntroduce.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lkCompressIntroduce.Location = new System.Drawing.Point(70, 114);
            this.lkCompressIntroduce.Name = "lkCompressIntroduce";
            this.lkCompressIntroduce.Size = new System.Drawing.Size(480, 84);
            this.lkCompressIntroduce.TabStop = true;
            this.lkCompressIntroduce.Text = "<font color='#00A2EA'>Lossless</font> compression to free up almost\r\n<font color='#00A2EA'>75%</font> space of your camera photos' space";
            this.lkCompressIntroduce.UseCompatibleTextRendering = true;
            // 
            // btnHome
            // 
            this.btnHome.BackgroundSkin = "BackButton";
            this.btnHome.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnHome.Location = new System.Drawing.Point(20, 582);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(32, 32);
            this.btnHome.Click += new System.EventHandler(this.btnBackHome_Click);
            // 
            // scaningPage
            // 
            this.scaningPage.GControls.Add(this.lbScaningWarn);
            this.scaningPage.GControls.Add(this.lbScaningPath);
            this.scaningPage.GControls.Add(this.btnScanStop);
            this.scaningPage.GControls.Add(this.progressBarScan);
            this.scaningPage.GControls.Add(this.lbScanTitle);
            this.scaningPage.GControls.Add(this.gPanel1);
            this.scaningPage.Location = new System.Drawing.Point(0, 0);
            this.scaningPage.Name = "scaningPage";
            this.scaningPage.Size = new System.Drawing.Size(1070, 625);
            this.scaningPage.TabStop = false;
            // 
            // lbScaningWarn
            // 
            this.lbScaningWarn.AutoEllipsis = true;
            this.lbScaningWarn.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbScaningWarn.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbScaningWarn.Location = new System.Drawing.Point(70, 250);
            this.lbScaningWarn.MaximumSize = new System.Drawing.Size(750, 0);
            this.lbScaningWarn.Name = "lbScaningWarn";
            this.lbScaningWarn.Size = new System.Drawing.Size(480, 40);
            this.lbScaningWarn.Text = "正在扫描你设备中的图片，请不要开你的手机哦。";
            // 
            // lbScaningPath
            // 
            this.lbScaningPath.AutoEllipsis = true;
            this.lbScaningPath.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbScaningPath.Location = new System.Drawing.Point(70, 332);
            this.lbScaningPath.Name = "lbScaningPath";
            this.lbScaningPath.Size = new System.Drawing.Size(480, 23);
            // 
            // btnScanStop
            // 
            this.btnScanStop.Location = new System.Drawing.Point(70, 373);
            this.btnScanStop.Name = "btnScanStop";
            this.btnScanStop.Size = new System.Drawing.Size(120, 32);
            this.btnScanStop.TabIndex = 7;
            this.btnScanStop.Text = "Stop";
            this.btnScanStop.Click += new System.EventHandler(this.progressTimeControlScan_ButtonClick);
            // 
            // progressBarScan
            // 
            this.progressBarScan.Location = new System.Drawing.Point(70, 297);
            this.progressBarScan.Name = "progressBarScan";
            this.progressBarScan.Size = new System.Drawing.Size(480, 16);
            this.progressBarScan.TabIndex = 6;
            this.progressBarScan.TabStop = false;
            // 
            // lbScanTitle
            // 
            this.lbScanTitle.Font = new System.Drawing.Font("Tahoma", 13.5F, System.Drawing.FontStyle.Bold);
            this.lbScanTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbScanTitle.Location = new System.Drawing.Point(70, 192);
            this.lbScanTitle.Name = "lbScanTitle";
            this.lbScanTitle.Size = new System.Drawing.Size(480, 50);
            this.lbScanTitle.TabIndex = 9;
            this.lbScanTitle.Text = "Analying your device...";
            this.lbScanTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // gPanel1
            // 
            this.gPanel1.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.gPanel1.GControls.Add(this.gImage3);
            this.gPanel1.Location = new System.Drawing.Point(620, 0);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(450, 625);
            this.gPanel1.TabIndex = 8;
            // 
            // gImage3
            // 
            this.gImage3.Location = new System.Drawing.Point(100, 90);
            this.gImage3.Name = "gImage3";
            this.gImage3.Size = new System.Drawing.Size(250, 535);
            this.gImage3.SkinName = "imgPhoneConnected";
            // 
            // scanSuccessPage
            // 
            this.scanSuccessPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.scanSuccessPage.GControls.Add(this.pnlScanSuccessBottom);
            this.scanSuccessPage.GControls.Add(this.pnlPhotoControlList);
            this.scanSuccessPage.GControls.Add(this.checkboxDateListControl);
            this.scanSuccessPage.GControls.Add(this.pnlTop);
            this.scanSuccessPage.GControls.Add(this.pnlTotalInfo);
            this.scanSuccessPage.Location = new System.Drawing.Point(0, 0);
            this.scanSuccessPage.Name = "scanSuccessPage";
            this.scanSuccessPage.Size = new System.Drawing.Size(1070, 625);
            this.scanSuccessPage.TabStop = false;
            // 
            // pnlScanSuccessBottom
            // 
            this.pnlScanSuccessBottom.BackColor = System.Drawing.Color.White;
            this.pnlScanSuccessBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlScanSuccessBottom.GControls.Add(this.imgLine1);
            this.pnlScanSuccessBottom.GControls.Add(this.btnScanSuccessBack);
            this.pnlScanSuccessBottom.GControls.Add(this.btnStartCompress);
            this.pnlScanSuccessBottom.GControls.Add(this.checkBoxSelectDelete);
            this.pnlScanSuccessBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlScanSuccessBottom.Name = "pnlScanSuccessBottom";
            this.pnlScanSuccessBottom.Size = new System.Drawing.Size(1070, 54);
            // 
            // imgLine1
            // 
            this.imgLine1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imgLine1.Location = new System.Drawing.Point(0, 0);
            this.imgLine1.Name = "imgLine1";
            this.imgLine1.Size = new System.Drawing.Size(1070, 1);
            // 
            // btnScanSuccessBack
            // 
            this.btnScanSuccessBack.BackgroundSkin = "BackButton";
            this.btnScanSuccessBack.Location = new System.Drawing.Point(20, 11);
            this.btnScanSuccessBack.Name = "btnScanSuccessBack";
            this.btnScanSuccessBack.Size = new System.Drawing.Size(32, 32);
            this.btnScanSuccessBack.Click += new System.EventHandler(this.btnBackHome_Click);
            // 
            // btnStartCompress
            // 
            this.btnStartCompress.Location = new System.Drawing.Point(910, 11);
            this.btnStartCompress.Name = "btnStartCompress";
            this.btnStartCompress.Size = new System.Drawing.Size(140, 32);
            this.btnStartCompress.Text = "Start";
            this.btnStartCompress.Click += new System.EventHandler(this.btnStartCompress_Click);
            // 
            // checkBoxSelectDelete
            // 
            this.checkBoxSelectDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSelectDelete.AutoSize = true;
            this.checkBoxSelectDelete.ContentLayout = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSelectDelete.Font = new System.Drawing.Font("Tahoma", 9F);
            this.checkBoxSelectDelete.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.checkBoxSelectDelete.Location = new System.Drawing.Point(725, 18);
            this.checkBoxSelectDelete.Name = "checkBoxSelectDelete";
            this.checkBoxSelectDelete.Size = new System.Drawing.Size(134, 18);
            this.checkBoxSelectDelete.Spacing = 6;
            this.checkBoxSelectDelete.TabStop = true;
            this.checkBoxSelectDelete.Text = "Export then Delete";
            // 
            // pnlPhotoControlList
            // 
            this.pnlPhotoControlList.Location = new System.Drawing.Point(20, 98);
            this.pnlPhotoControlList.Name = "pnlPhotoControlList";
            this.pnlPhotoControlList.Size = new System.Drawing.Size(1050, 472);
            this.pnlPhotoControlList.Scrolling += new System.Windows.Forms.ScrollEventHandler(this.pnlPhotoControlList_Scrolling);
            this.pnlPhotoControlList.MouseEnter += new System.EventHandler(this.pnlPhotoControlList_MouseEnter);
            this.pnlPhotoControlList.MouseLeave += new System.EventHandler(this.pnlPhotoControlList_MouseLeave);
            // 
            // checkboxDateListControl
            // 
            this.checkboxDateListControl.CheckBoxVisible = true;
            this.checkboxDateListControl.Checked = false;
            this.checkboxDateListControl.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.checkboxDateListControl.Location = new System.Drawing.Point(20, 98);
            this.checkboxDateListControl.Name = "checkboxDateListControl";
            this.checkboxDateListControl.PhotoCountInfo = "gLabel1";
            this.checkboxDateListControl.RelatedPhotoListControl = null;
            this.checkboxDateListControl.SelectedIndex = -1;
            this.checkboxDateListControl.Size = new System.Drawing.Size(1030, 40);
            this.checkboxDateListControl.TabStop = true;
            this.checkboxDateListControl.ReportShowingControlIndex += new GALTENEX.UI.iOSErase.PhotoListSubControl.UpdateShowingChildByIndexHandler(this.curSubListControl_RequestMyShown);
            // 
            // pnlTop
            // 
            this.pnlTop.GControls.Add(this.lkControlResultChecked);
            this.pnlTop.GControls.Add(this.lKControlResultTitle);
            this.pnlTop.GControls.Add(this.imgScanIcon);
            this.pnlTop.GControls.Add(this.gImage1);
            this.pnlTop.Location = new System.Drawing.Point(20, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1030, 65);
            // 
            // lkControlResultChecked
            // 
            this.lkControlResultChecked.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkControlResultChecked.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lkControlResultChecked.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkControlResultChecked.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkControlResultChecked.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkControlResultChecked.Location = new System.Drawing.Point(41, 34);
            this.lkControlResultChecked.Name = "lkControlResultChecked";
            this.lkControlResultChecked.Size = new System.Drawing.Size(741, 28);
            this.lkControlResultChecked.TabStop = true;
            this.lkControlResultChecked.Text = "可压缩：1000张，试用版剩余张数：10张";
            this.lkControlResultChecked.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            // 
            // lKControlResultTitle
            // 
            this.lKControlResultTitle.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lKControlResultTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lKControlResultTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lKControlResultTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lKControlResultTitle.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lKControlResultTitle.Location = new System.Drawing.Point(41, 3);
            this.lKControlResultTitle.Name = "lKControlResultTitle";
            this.lKControlResultTitle.Size = new System.Drawing.Size(741, 25);
            this.lKControlResultTitle.TabStop = true;
            this.lKControlResultTitle.Text = "可压缩：1000张，试用版剩余张数：10张";
            this.lKControlResultTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lKControlResultTitle.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            // 
            // imgScanIcon
            // 
            this.imgScanIcon.Location = new System.Drawing.Point(-3, 12);
            this.imgScanIcon.Name = "imgScanIcon";
            this.imgScanIcon.Size = new System.Drawing.Size(40, 40);
            this.imgScanIcon.SkinName = "CompressScanImg";
            // 
            // gImage1
            // 
            this.gImage1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.gImage1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gImage1.Location = new System.Drawing.Point(0, 64);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new System.Drawing.Size(1030, 1);
            this.gImage1.TabIndex = 1;
            // 
            // pnlTotalInfo
            // 
            this.pnlTotalInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTotalInfo.GControls.Add(this.checkboxSelectAll);
            this.pnlTotalInfo.GControls.Add(this.lkTotalCount);
            this.pnlTotalInfo.Location = new System.Drawing.Point(20, 66);
            this.pnlTotalInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTotalInfo.Name = "pnlTotalInfo";
            this.pnlTotalInfo.Size = new System.Drawing.Size(1030, 32);
            // 
            // checkboxSelectAll
            // 
            this.checkboxSelectAll.AutoSize = true;
            this.checkboxSelectAll.Checked = true;
            this.checkboxSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxSelectAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.checkboxSelectAll.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.checkboxSelectAll.Location = new System.Drawing.Point(2, 7);
            this.checkboxSelectAll.Name = "checkboxSelectAll";
            this.checkboxSelectAll.Size = new System.Drawing.Size(98, 18);
            this.checkboxSelectAll.TabStop = true;
            this.checkboxSelectAll.Text = "Camera Roll";
            this.checkboxSelectAll.CheckedChanged += new System.EventHandler(this.checkboxSelectAll_CheckedChanged);
            // 
            // lkTotalCount
            // 
            this.lkTotalCount.ActiveLinkColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkTotalCount.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lkTotalCount.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkTotalCount.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkTotalCount.LinkColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkTotalCount.Location = new System.Drawing.Point(728, 4);
            this.lkTotalCount.Name = "lkTotalCount";
            this.lkTotalCount.Size = new System.Drawing.Size(300, 24);
            this.lkTotalCount.TabStop = true;
            this.lkTotalCount.Text = "可压缩：1000张";
            this.lkTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lkTotalCount.Visible = false;
            this.lkTotalCount.VisitedLinkColor = System.Drawing.Color.FromArgb(74, 74, 74);
            // 
            // compressingPage
            // 
            this.compressingPage.GControls.Add(this.btnCompressBack);
            this.compressingPage.GControls.Add(this.gPanel5);
            this.compressingPage.GControls.Add(this.lkWhyCompressFailed);
            this.compressingPage.GControls.Add(this.pnlCompressContent);
            this.compressingPage.Location = new System.Drawing.Point(0, 0);
            this.compressingPage.Name = "compressingPage";
            this.compressingPage.Size = new System.Drawing.Size(1070, 625);
            this.compressingPage.TabStop = false;
            // 
            // btnCompressBack
            // 
            this.btnCompressBack.BackgroundSkin = "BackButton";
            this.btnCompressBack.Location = new System.Drawing.Point(20, 582);
            this.btnCompressBack.Name = "btnCompressBack";
            this.btnCompressBack.Size = new System.Drawing.Size(32, 32);
            this.btnCompressBack.TabIndex = 6;
            this.btnCompressBack.Visible = false;
            this.btnCompressBack.Click += new System.EventHandler(this.btnBackHome_Click);
            // 
            // gPanel5
            // 
            this.gPanel5.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.gPanel5.GControls.Add(this.gImage2);
            this.gPanel5.Location = new System.Drawing.Point(620, 0);
            this.gPanel5.Name = "gPanel5";
            this.gPanel5.Size = new System.Drawing.Size(450, 625);
            this.gPanel5.TabIndex = 9;
            // 
            // gImage2
            // 
            this.gImage2.Location = new System.Drawing.Point(100, 90);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(250, 535);
            this.gImage2.SkinName = "imgPhoneConnected";
            // 
            // lkWhyCompressFailed
            // 
            this.lkWhyCompressFailed.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkWhyCompressFailed.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lkWhyCompressFailed.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkWhyCompressFailed.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkWhyCompressFailed.Location = new System.Drawing.Point(104, 582);
            this.lkWhyCompressFailed.Name = "lkWhyCompressFailed";
            this.lkWhyCompressFailed.Size = new System.Drawing.Size(448, 31);
            this.lkWhyCompressFailed.TabIndex = 11;
            this.lkWhyCompressFailed.TabStop = true;
            this.lkWhyCompressFailed.Text = " why Failed?";
            this.lkWhyCompressFailed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lkWhyCompressFailed.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkWhyCompressFailed.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkCompressFailFAQ_LinkClicked);
            // 
            // pnlCompressContent
            // 
            this.pnlCompressContent.AutoScrollMinSize = new System.Drawing.Size(0, 230);
            this.pnlCompressContent.GControls.Add(this.lbCompressTitle);
            this.pnlCompressContent.GControls.Add(this.lkCompressResult);
            this.pnlCompressContent.GControls.Add(this.lbCompressWarn);
            this.pnlCompressContent.GControls.Add(this.progressBarCompress);
            this.pnlCompressContent.GControls.Add(this.gFlowLayoutPanel2);
            this.pnlCompressContent.Location = new System.Drawing.Point(67, 201);
            this.pnlCompressContent.Name = "pnlCompressContent";
            this.pnlCompressContent.Size = new System.Drawing.Size(574, 330);
            // 
            // lbCompressTitle
            // 
            this.lbCompressTitle.Font = new System.Drawing.Font("Tahoma", 13.5F, System.Drawing.FontStyle.Bold);
            this.lbCompressTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbCompressTitle.Location = new System.Drawing.Point(3, 3);
            this.lbCompressTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.lbCompressTitle.Name = "lbCompressTitle";
            this.lbCompressTitle.Size = new System.Drawing.Size(480, 50);
            this.lbCompressTitle.TabIndex = 10;
            this.lbCompressTitle.Text = "Compressing your device...";
            this.lbCompressTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkCompressResult
            // 
            this.lkCompressResult.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkCompressResult.AutoHeight = true;
            this.lkCompressResult.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lkCompressResult.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkCompressResult.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkCompressResult.Location = new System.Drawing.Point(3, 66);
            this.lkCompressResult.Name = "lkCompressResult";
            this.lkCompressResult.Size = new System.Drawing.Size(480, 17);
            this.lkCompressResult.TabIndex = 11;
            this.lkCompressResult.TabStop = true;
            this.lkCompressResult.Text = " why Failed?";
            this.lkCompressResult.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkCompressResult.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkCompressFailFAQ_LinkClicked);
            // 
            // lbCompressWarn
            // 
            this.lbCompressWarn.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCompressWarn.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbCompressWarn.Location = new System.Drawing.Point(3, 89);
            this.lbCompressWarn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.lbCompressWarn.Name = "lbCompressWarn";
            this.lbCompressWarn.Size = new System.Drawing.Size(479, 30);
            this.lbCompressWarn.Text = "请不要断开你的手机，避免瘦身失败。";
            // 
            // progressBarCompress
            // 
            this.progressBarCompress.Location = new System.Drawing.Point(3, 128);
            this.progressBarCompress.Name = "progressBarCompress";
            this.progressBarCompress.Size = new System.Drawing.Size(480, 16);
            this.progressBarCompress.TabIndex = 8;
            this.progressBarCompress.TabStop = false;
            // 
            // gFlowLayoutPanel2
            // 
            this.gFlowLayoutPanel2.AutoScrollMinSize = new System.Drawing.Size(0, 38);
            this.gFlowLayoutPanel2.GControls.Add(this.btnCompressStop);
            this.gFlowLayoutPanel2.GControls.Add(this.btnCompressRetry);
            this.gFlowLayoutPanel2.Location = new System.Drawing.Point(3, 167);
            this.gFlowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.gFlowLayoutPanel2.Name = "gFlowLayoutPanel2";
            this.gFlowLayoutPanel2.Size = new System.Drawing.Size(480, 60);
            // 
            // btnCompressStop
            // 
            this.btnCompressStop.AutoSize = true;
            this.btnCompressStop.Location = new System.Drawing.Point(3, 3);
            this.btnCompressStop.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnCompressStop.Name = "btnCompressStop";
            this.btnCompressStop.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnCompressStop.Size = new System.Drawing.Size(120, 32);
            this.btnCompressStop.TabIndex = 7;
            this.btnCompressStop.Text = "Stop";
            this.btnCompressStop.Click += new System.EventHandler(this.progressTimeControlCompress_ButtonClick);
            // 
            // btnCompressRetry
            // 
            this.btnCompressRetry.AutoSize = true;
            this.btnCompressRetry.Location = new System.Drawing.Point(129, 3);
            this.btnCompressRetry.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnCompressRetry.Name = "btnCompressRetry";
            this.btnCompressRetry.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnCompressRetry.Size = new System.Drawing.Size(120, 32);
            this.btnCompressRetry.Text = "Try Again";
            this.btnCompressRetry.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // NoPhotoPage
            // 
            this.NoPhotoPage.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.NoPhotoPage.GControls.Add(this.gImage8);
            this.NoPhotoPage.GControls.Add(this.lbNoDeletingPhoto);
            this.NoPhotoPage.GControls.Add(this.lbScanComplete);
            this.NoPhotoPage.GControls.Add(this.pnlNoDataBottom);
            this.NoPhotoPage.Location = new System.Drawing.Point(0, 0);
            this.NoPhotoPage.Name = "NoPhotoPage";
            this.NoPhotoPage.Size = new System.Drawing.Size(1070, 625);
            this.NoPhotoPage.TabStop = false;
            // 
            // gImage8
            // 
            this.gImage8.Location = new System.Drawing.Point(360, 203);
            this.gImage8.Name = "gImage8";
            this.gImage8.Size = new System.Drawing.Size(350, 240);
            this.gImage8.SkinName = "NoExportingPhotoImg";
            // 
            // lbNoDeletingPhoto
            // 
            this.lbNoDeletingPhoto.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbNoDeletingPhoto.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbNoDeletingPhoto.Location = new System.Drawing.Point(235, 80);
            this.lbNoDeletingPhoto.Name = "lbNoDeletingPhoto";
            this.lbNoDeletingPhoto.Size = new System.Drawing.Size(600, 90);
            this.lbNoDeletingPhoto.Text = "No photos can be deteted. \r\nPlease confirm you have such data in your device.";
            this.lbNoDeletingPhoto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbScanComplete
            // 
            this.lbScanComplete.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbScanComplete.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbScanComplete.Location = new System.Drawing.Point(235, 80);
            this.lbScanComplete.Name = "lbScanComplete";
            this.lbScanComplete.Size = new System.Drawing.Size(600, 90);
            this.lbScanComplete.Text = "你的图片占用的空间已经很小的哦！";
            this.lbScanComplete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlNoDataBottom
            // 
            this.pnlNoDataBottom.BackColor = System.Drawing.Color.White;
            this.pnlNoDataBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNoDataBottom.GControls.Add(this.gImage9);
            this.pnlNoDataBottom.GControls.Add(this.btnHome2);
            this.pnlNoDataBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlNoDataBottom.Name = "pnlNoDataBottom";
            this.pnlNoDataBottom.Size = new System.Drawing.Size(1070, 54);
            // 
            // gImage9
            // 
            this.gImage9.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.gImage9.Dock = System.Windows.Forms.DockStyle.Top;
            this.gImage9.Location = new System.Drawing.Point(0, 0);
            this.gImage9.Name = "gImage9";
            this.gImage9.Size = new System.Drawing.Size(1070, 1);
            // 
            // btnHome2
            // 
            this.btnHome2.BackgroundSkin = "BackButton";
            this.btnHome2.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnHome2.Location = new System.Drawing.Point(20, 11);
            this.btnHome2.Name = "btnHome2";
            this.btnHome2.Size = new System.Drawing.Size(32, 32);
            this.btnHome2.Click += new System.EventHandler(this.btnBackHome_Click);
            // 
            // ImageCompressMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.mainWizardControl);
            this.Name = "ImageCompressMainPage";
            this.Size = new System.Drawing.Size(1070, 625);
            ((System.ComponentModel.ISupportInitialize)(this.mainWizardControl)).EndInit();
            this.mainWizardControl.ResumeLayout(false);
            this.exportAndDeletePage.ResumeLayout(false);
            this.exportAndDeletePage.PerformLayout();
            this.gPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).EndInit();
            this.gFlowLayoutPanel4.ResumeLayout(false);
            this.gFlowLayoutPanel3.ResumeLayout(false);
            this.gFlowLayoutPanel3.PerformLayout();
            this.readyScanPage.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStartDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAfter)).EndInit();
            this.scaningPage.ResumeLayout(false);
            this.gPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).EndInit();
            this.scanSuccessPage.ResumeLayout(false);
            this.pnlScanSuccessBottom.ResumeLayout(false);
            this.pnlScanSuccessBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine1)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgScanIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
            this.pnlTotalInfo.ResumeLayout(false);
            this.pnlTotalInfo.PerformLayout();
            this.compressingPage.ResumeLayout(false);
            this.compressingPage.PerformLayout();
            this.gPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            this.pnlCompressContent.ResumeLayout(false);
            this.gFlowLayoutPanel2.ResumeLayout(false);
            this.gFlowLayoutPanel2.PerformLayout();
            this.NoPhotoPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage8)).EndInit();
            this.pnlNoDataBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage9)).EndInit();
            this.ResumeLayout(false);
        }

        private WUL.Ctrls.GButton btnStartScan;
        private WUL.Ctrls.GWizardControl mainWizardControl;
        private WUL.Ctrls.GWizardPage readyScanPage;
        private WUL.Ctrls.GWizardPage scaningPage;
        private WUL.Ctrls.GLabel lbScaningPath;
        private WUL.Ctrls.GLabel lbScaningWarn;
        private WUL.Ctrls.GLabel lbScanComplete;
        private WUL.Ctrls.GWizardPage scanSuccessPage;
        private WUL.Ctrls.GPanel pnlScanSuccessBottom;
        private WUL.Ctrls.GImage imgLine1;
        private WUL.Ctrls.GButton btnScanSuccessBack;
        private WUL.Ctrls.GButton btnStartCompress;
        private WUL.Ctrls.GFlowLayoutPanel pnlPhotoControlList;
        private WUL.Ctrls.GPanel pnlTotalInfo;
        private WUL.Ctrls.GCheckBox checkboxSelectAll;
        private WUL.Ctrls.GLinkLabel lkTotalCount;
        private WUL.Ctrls.GWizardPage compressingPage;
        private WUL.Ctrls.GLabel lbCompressWarn;
        private WUL.Ctrls.GImage imgAfter;
        private WUL.Ctrls.GImage imgBefore;
        private WUL.Ctrls.GButton btnHome;
        private GALTENEX.UI.iOSErase.CheckboxDateListControl checkboxDateListControl;
        private WUL.Ctrls.GButton btnStartDelete;
        private WUL.Ctrls.GWizardPage NoPhotoPage;
        private WUL.Ctrls.GImage gImage8;
        private WUL.Ctrls.GLabel lbNoDeletingPhoto;
        private WUL.Ctrls.GPanel pnlNoDataBottom;
        private WUL.Ctrls.GImage gImage9;
        private WUL.Ctrls.GButton btnHome2;
        private WUL.Ctrls.GPanel pnlLeft;
        private WUL.Ctrls.GSkinLabel lbBefore;
        private WUL.Ctrls.GSkinLabel lbAfter;
        private WUL.Ctrls.GLabel lbDeleteTitle;
        private WUL.Ctrls.GImage imgStartDelete;
        private WUL.Ctrls.GWizardPage exportAndDeletePage;
        private WUL.Ctrls.GLabel lbEDPath;
        private WUL.Ctrls.GLinkLabel lkCompressIntroduce;
        private WUL.Ctrls.GButton btnScanStop;
        private WUL.Ctrls.GProgressBar progressBarScan;
        private WUL.Ctrls.GLabel lbScanTitle;
        private WUL.Ctrls.GPanel gPanel1;
        private WUL.Ctrls.GImage gImage3;
        private WUL.Ctrls.GPanel pnlTop;
        private WUL.Ctrls.GImage imgScanIcon;
        private WUL.Ctrls.GLinkLabel lkControlResultChecked;
        private WUL.Ctrls.GLinkLabel lKControlResultTitle;
        private WUL.Ctrls.GImage gImage1;
        private WUL.Ctrls.GCheckBox checkBoxSelectDelete;
        private WUL.Ctrls.GButton btnCompressBack;
        private WUL.Ctrls.GButton btnCompressStop;
        private WUL.Ctrls.GProgressBar progressBarCompress;
        private WUL.Ctrls.GLabel lbCompressTitle;
        private WUL.Ctrls.GPanel gPanel5;
        private WUL.Ctrls.GImage gImage2;
        private WUL.Ctrls.GLinkLabel lkWhyCompressFailed;
        private WUL.Ctrls.GButton btnCompressRetry;
        private WUL.Ctrls.GFlowLayoutPanel gFlowLayoutPanel2;
        private WUL.Ctrls.GButton btnExportDeleteBack;
        private WUL.Ctrls.GProgressBar progressBarExportDelete;
        private WUL.Ctrls.GLabel lbExportOrDeleteTitle;
        private WUL.Ctrls.GPanel gPanel6;
        private WUL.Ctrls.GImage gImage5;
        private WUL.Ctrls.GFlowLayoutPanel gFlowLayoutPanel3;
        private WUL.Ctrls.GButton btnExportDeleteStop;
        private WUL.Ctrls.GButton btnExportDeleteRetry;
        private WUL.Ctrls.GButton btnExportOpenFolder;
        private WUL.Ctrls.GFlowLayoutPanel pnlCompressContent;
        private WUL.Ctrls.GFlowLayoutPanel gFlowLayoutPanel4;
        private WUL.Ctrls.GLinkLabel lkCompressResult;
        private WUL.Ctrls.GLinkLabel lkExportDeleteResult;
        private WUL.Ctrls.GButton btnDeleteSuccess;
        private WUL.Ctrls.GButton btnPhotoDelete;
    }
}
