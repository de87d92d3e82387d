using System;
using System.ComponentModel;
using WUL.Localization;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Shown while the iOS device is locked: asks the user to unlock it with its passcode; the
    /// connection goes on by itself once it is unlocked.
    /// </summary>
    [ToolboxItem(false)]
    public class IOSPasswordPage : IOSGuidePage
    {
        public IOSPasswordPage()
        {
            this.imgGuide.SkinName = "iOSUnlockImage";
            this.Name = "IOSPasswordPage";
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.lbTitle.Text = MainConstant.ScreenLockStr;
            this.lbContent.Text = MainConstant.ScreenLockConentStr + "\n\n" +
                ML.GetText("INF_UnlockKeepConnected", "Keep the device connected; the connection continues as soon as the screen is unlocked.");
        }
    }
}
