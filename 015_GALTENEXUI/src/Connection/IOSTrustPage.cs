using System;
using System.ComponentModel;
using WUL.Localization;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Shown while the iOS device waits for the user to trust this computer: asks to tap Trust on
    /// the device; the connection goes on by itself after that.
    /// </summary>
    [ToolboxItem(false)]
    public class IOSTrustPage : IOSGuidePage
    {
        public IOSTrustPage()
        {
            this.imgGuide.SkinName = "iOSTrustImage";
            this.Name = "IOSTrustPage";
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.lbTitle.Text = MainConstant.iOS7TrustStr;
            // The key holds the trust request and a failure message separated by a semicolon; only
            // the request is shown here.
            this.lbContent.Text = MainConstant.iOS7TrustContentStr.Split(new char[] { ';' }, 2)[0].Trim() + "\n\n" +
                ML.GetText("INF_TrustReplugTip", "Unlock the device and tap \"Trust\" in the \"Trust This Computer?\" alert. If you tapped \"Don't Trust\", unplug the device and connect it again.");
        }
    }
}
