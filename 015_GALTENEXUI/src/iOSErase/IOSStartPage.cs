/*
 * Hosts the iOS erase screen: a left sidebar of three buttons switches a page control between full
 * erase, private erase and space clean pages. OnLoad creates the full-erase page and either shows
 * it or runs the space-clean click, while the other two pages are created only on their first
 * successful click. Each click first checks through GotoFunctionPage that a device is connected
 * and online; if not, the listener is told and the page stays as it was. The IIOSMainEraser
 * members let other code collapse, expand, disable or enable the sidebar, and the panel width
 * serves as the sidebar's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Forms;
using GALTENEX.UI.Utils;
using GALTENEX.Devices;
using Syromex.DrFone.Common.GATracker;
using WUL.Localization;
using GALTENEX.UI.Main;
namespace GALTENEX.UI.iOSErase
{
    [ToolboxItem(false)]
    public class IOSStartPage:GUserControl,IIOSMainEraser
    {
       #region UI组件

        private IContainer components = null;
        private GPanel pnlLeft;
        private GPageControl mainPageControl;
        private GButton btnSpaceClean;
        private GButton btnPrivateErase;
        private GButton btnFullErase;
        #endregion

        #region 属性

        /// <summary>
        /// leftBtnArr and btnTextArr are index-aligned (full, private, clean), so labels return to
        /// the right buttons only while both keep this order.
        /// </summary>
        private GButton[] leftBtnArr;
        /// <summary>
        /// Controls moved by the drawer animation; the page control is passed separately as the
        /// other group.
        /// </summary>
        private GControl[] pullControlArr;
        private string[] btnTextArr;

        /// <summary>
        /// 左侧展开宽度
        /// </summary>
        private const int EXPAND_PANEL_SISE = 157;
        /// <summary>
        /// 左侧收起宽度
        /// </summary>
        private const int COLLAPSE_PANEL_SISE = 61;
        /// <summary>
        /// 左侧按钮宽度
        /// </summary>
        private const int LEFT_BUTTON_WIDTH = 140;

        #endregion

        #region 功能页面

        private GALTENEX.UI.iOS.FullErase.FullEraseMainPage fullMainPage;
        private GALTENEX.UI.iOS.SpaceClean.SpaceCleanMainPage cleanMainPage;
        private GALTENEX.UI.iOS.PrivacyErase.PrivacyEraseMainPage privacyMainPage;

        #endregion

        /// <summary>
        /// showDefaultPage chooses the first page shown in OnLoad; the listener is notified
        /// whenever a sidebar action runs without an online device.
        /// </summary>
        public IOSStartPage(IMainLisener listener, bool showDefaultPage)
        {
            this.InitializeComponent();
            this.listener = listener;
            this.showDefaultPage = showDefaultPage;
        }


        /// <summary>
        /// 加载完成事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The arrays are built here, after the designer controls exist; the sidebar methods
            // index into them and would fail if called before OnLoad.
            this.leftBtnArr = new GButton[] { btnFullErase, btnPrivateErase, btnSpaceClean };
            this.pullControlArr = new List<GControl>() { pnlLeft, btnFullErase, btnPrivateErase, btnSpaceClean }.ToArray();
            fullMainPage = new GALTENEX.UI.iOS.FullErase.FullEraseMainPage(this);
            this.mainPageControl.Pages.Add(fullMainPage);
            // With showDefaultPage false, the space-clean page is created only if a device is
            // online; otherwise GotoFunctionPage notifies the listener and that page is not
            // created.
            if (showDefaultPage)
            {
                this.mainPageControl.ActivePage = fullMainPage;
                btnFullErase.Checked = true;
            }
            else
            {
                btnSpaceClean.Checked = true;
                btnSpaceClean_Click(this, EventArgs.Empty);
            }
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.btnFullErase.Text = ML.GetText("DR_FullErase_Title", "Erase All Data");
            this.btnPrivateErase.Text = ML.GetText("DR_PrivateErase_Title", "Erase Private Data");
            this.btnSpaceClean.Text = ML.GetText("DR_SpaceClean_Title", "Space Clean");

            // Keeps the localized labels so ExpandSiderbar can restore them after CollapseSiderbar
            // blanks the text; ExpandSiderbar reads this array, so it expects this method to have
            // run.
            btnTextArr = new string[] { btnFullErase.Text, btnPrivateErase.Text, btnSpaceClean.Text };
        }

        #region IIOSMainEraser成员,左侧边栏控制

        /// <summary>
        /// 展出边栏
        /// </summary>
        public void ExpandSiderbar()
        {
            // Acts only when the panel is exactly at the collapsed width of 61, so any other width
            // makes the call a no-op.
            if (pnlLeft.Width != IOSStartPage.COLLAPSE_PANEL_SISE)
            {
                return;
            }
            // The panel grows by 16, from 61 to 77, before the animation starts, and the
            // completion callback sets the final width of 157.
            this.pnlLeft.Width += 16;
            this.pnlLeft.BackgroundSkin = "pnlLeft(0)";
            new DrawerAnimation(this, DrawerKind.PushInto, this.pullControlArr, new GControl[] { this.mainPageControl }, false, 4f, 80, delegate(object sender, EventArgs e)
            {
                this.pnlLeft.Width = 157;
            })
            {
                InitSpeed = 1,
                Interval = 20,
            }.Start();

            // Unchecked buttons become clickable again and every button gets its label back; the
            // checked button was never disabled.
            for (int i = 0; i < leftBtnArr.Length; i++)
            {
                if (!leftBtnArr[i].Checked)
                {
                    leftBtnArr[i].Enabled = true;
                    leftBtnArr[i].Opacity = 1;
                }
                leftBtnArr[i].Text = btnTextArr[i];
            }
        }

        /// <summary>
        /// 折叠边栏
        /// </summary>
        public void CollapseSiderbar()
        {
            if (pnlLeft.Width != EXPAND_PANEL_SISE)
            {
                return;
            }
            // While collapsed, each label becomes a single space, and unchecked buttons are
            // disabled and dimmed to 0.6; the checked button keeps its state.
            for (int i = 0; i < leftBtnArr.Length; i++)
            {
                if (!leftBtnArr[i].Checked)
                {
                    leftBtnArr[i].Enabled = false;
                    leftBtnArr[i].Opacity = 0.6f;
                }
                leftBtnArr[i].Text = " ";
            }
            // The collapsed skin is applied only when the animation finishes, whereas
            // ExpandSiderbar switches the skin before starting.
            new DrawerAnimation(this, DrawerKind.PullOut, this.pullControlArr, new GControl[] { this.mainPageControl }, false, 4f, 80, delegate(object sender, EventArgs e)
            {
                this.pnlLeft.Width = 61;
                this.pnlLeft.BackgroundSkin = "pnlLeft(1)";
            })
            {
                InitSpeed = 1,
                Interval = 20
            }.Start();
        }

        /// <summary>
        /// 禁用边栏
        /// </summary>
        public void DisableSidebar()
        {
            // Disable and enable act only on the expanded sidebar and skip the checked button, so
            // the current page's button never changes state.
            if (pnlLeft.Width != EXPAND_PANEL_SISE)
            {
                return;
            }
            for (int i = 0; i < this.leftBtnArr.Length; i++)
            {
                if (!this.leftBtnArr[i].Checked)
                {
                    this.leftBtnArr[i].Enabled = false;
                    this.leftBtnArr[i].Opacity = 0.6f;
                }
            }
        }

        /// <summary>
        /// 启用边栏
        /// </summary>
        public void EnableSiderbar()
        {
            if (this.pnlLeft.Width != EXPAND_PANEL_SISE)
            {
                return;
            }
            for (int i = 0; i < this.leftBtnArr.Length; i++)
            {
                if (!this.leftBtnArr[i].Checked)
                {
                    this.leftBtnArr[i].Enabled = true;
                    this.leftBtnArr[i].Opacity = 1.0;
                }
            }
        }
        #endregion

        #region IIOSMainEraser成员


        public WUL.Ctrls.GPageControl MainPageControl
        {
            get
            {
                return this.mainPageControl;
            }
        }
        #endregion

        #region 按钮点击事件

        /// <summary>
        /// 擦除整机
        /// </summary>
        private void btnFullErase_Click(object sender, EventArgs e)
        {
            // The tracking event and the page switch happen only after the online check passes.
            if (GotoFunctionPage())
            {
                GATracker.Instance.WSTrackEvent("Do_EraseIOS_Function", "Erase_IOS_Data");
                mainPageControl.ActivePage = fullMainPage;
            }
        }


        /// <summary>
        /// 擦除隐私
        /// </summary>
        private void btnPrivateErase_Click(object sender, EventArgs e)
        {
            if (GotoFunctionPage())
            {
                GATracker.Instance.WSTrackEvent("Do_EraseIOS_Function", "Erase_iOSPrivate_data");
                // Created on the first successful click and reused afterwards, so it is added to
                // the page control only once.
                if (privacyMainPage == null)
                {
                    privacyMainPage = new GALTENEX.UI.iOS.PrivacyErase.PrivacyEraseMainPage(this);
                    this.mainPageControl.Pages.Add(privacyMainPage);
                }
                mainPageControl.ActivePage = privacyMainPage;
            }
        }

        /// <summary>
        /// 空间清理
        /// </summary>
        private void btnSpaceClean_Click(object sender, EventArgs e)
        {
            if (GotoFunctionPage())
            {
                GATracker.Instance.WSTrackEvent("Do_EraseIOS_Function", "Free_Up_Space");
                if (cleanMainPage == null)
                {
                    cleanMainPage = new GALTENEX.UI.iOS.SpaceClean.SpaceCleanMainPage(this);
                    this.mainPageControl.Pages.Add(cleanMainPage);
                }
                mainPageControl.ActivePage = cleanMainPage;
            }
        }

        /// <summary>
        /// 跳转到功能页
        /// </summary>
        /// <returns>是否能够跳转</returns>
        private bool GotoFunctionPage()
        {
            // Needs both a current device and an online connection; a device that is present but
            // offline also fails the check.
            if (MainForm.CurrentDevice != null && MainForm.CurrentDevice.Connection.IsOnline)
            {
                return true;
            }
            // On failure the listener is told with false, and the caller leaves the active page
            // unchanged.
            listener.ChangeListenerState(false);
            return false;
        }
        #endregion

        private GALTENEX.UI.Utils.IMainLisener listener;

        private bool showDefaultPage;

       

        public string RebootingIOSDevicePsn
        {
            get;
            set;
        }

        public GALTENEX.UI.Utils.IMainLisener Listener
        {
            get
            {
                return listener;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the buttons are stacked at y 65, 250 and 435, each 140 wide, and the
        /// page control starts at x 140; the placeholder labels are replaced by OnLoadLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLeft = new WUL.Ctrls.GPanel();
            this.btnSpaceClean = new WUL.Ctrls.GButton();
            this.btnPrivateErase = new WUL.Ctrls.GButton();
            this.btnFullErase = new WUL.Ctrls.GButton();
            this.mainPageControl = new WUL.Ctrls.GPageControl();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.BackgroundSkin = "pnlLeft";
            this.pnlLeft.GControls.Add(this.btnSpaceClean);
            this.pnlLeft.GControls.Add(this.btnPrivateErase);
            this.pnlLeft.GControls.Add(this.btnFullErase);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(EXPAND_PANEL_SISE, 625);
            this.pnlLeft.TabIndex = 1;
            // 
            // btnSpaceClean
            // 
            this.btnSpaceClean.AutoCheck = true;
            this.btnSpaceClean.BackgroundSkin = "LeftTabButton2";
            this.btnSpaceClean.CheckAsPressed = false;
            this.btnSpaceClean.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnSpaceClean.GlyphSkin = "SpaceCleanIcon";
            this.btnSpaceClean.GroupIndex = 11;
            this.btnSpaceClean.Location = new System.Drawing.Point(0, 435);
            this.btnSpaceClean.Name = "btnSpaceClean";
            this.btnSpaceClean.Size = new System.Drawing.Size(LEFT_BUTTON_WIDTH, 130);
            this.btnSpaceClean.Spacing = 10;
            this.btnSpaceClean.TabStop = false;
            this.btnSpaceClean.Text = "空间清理";
            this.btnSpaceClean.TextGlyphRelation = WUL.Forms.TextGlyphRelation.GlyphAboveText;
            this.btnSpaceClean.Click += new System.EventHandler(this.btnSpaceClean_Click);
            // 
            // btnPrivateErase
            // 
            this.btnPrivateErase.AutoCheck = true;
            this.btnPrivateErase.BackgroundSkin = "LeftTabButton2";
            this.btnPrivateErase.CheckAsPressed = false;
            this.btnPrivateErase.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnPrivateErase.GlyphSkin = "PrivacyEraseIcon";
            this.btnPrivateErase.GroupIndex = 11;
            this.btnPrivateErase.Location = new System.Drawing.Point(0, 250);
            this.btnPrivateErase.Name = "btnPrivateErase";
            this.btnPrivateErase.Size = new System.Drawing.Size(LEFT_BUTTON_WIDTH, 130);
            this.btnPrivateErase.Spacing = 10;
            this.btnPrivateErase.TabStop = false;
            this.btnPrivateErase.Text = "隐私擦除";
            this.btnPrivateErase.TextGlyphRelation = WUL.Forms.TextGlyphRelation.GlyphAboveText;
            this.btnPrivateErase.Click += new System.EventHandler(this.btnPrivateErase_Click);
            // 
            // btnFullErase
            // 
            this.btnFullErase.AutoCheck = true;
            this.btnFullErase.BackgroundSkin = "LeftTabButton2";
            this.btnFullErase.CheckAsPressed = false;
            this.btnFullErase.Checked = true;
            this.btnFullErase.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnFullErase.GlyphSkin = "FullEraseIcon";
            this.btnFullErase.GroupIndex = 11;
            this.btnFullErase.Location = new System.Drawing.Point(0, 65);
            this.btnFullErase.Name = "btnFullErase";
            this.btnFullErase.Size = new System.Drawing.Size(LEFT_BUTTON_WIDTH, 130);
            this.btnFullErase.Spacing = 10;
            this.btnFullErase.TabStop = false;
            this.btnFullErase.Text = "整机擦除";
            this.btnFullErase.TextGlyphRelation = WUL.Forms.TextGlyphRelation.GlyphAboveText;
            this.btnFullErase.Click += new System.EventHandler(this.btnFullErase_Click);
            // 
            // mainPageControl
            // 
            this.mainPageControl.Location = new System.Drawing.Point(LEFT_BUTTON_WIDTH, 0);
            this.mainPageControl.Name = "mainPageControl";
            this.mainPageControl.Size = new System.Drawing.Size(1070, 625);
            this.mainPageControl.TabStop = false;
            // 
            // IOSStartPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.mainPageControl);
            this.GControls.Add(this.pnlLeft);
            this.Name = "IOSStartPage";
            this.Size = new System.Drawing.Size(1130, 625);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
