/*
 * Shows guidance for authorizing the PC on an Android device and lets the user ask for
 * authorization again; the button hands the retry to the current device's connection.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.iOSManager;
using ZALRELIN.BinaryProcess;
using ZALRELIN.SecurityKeyManager;
using ZALRELIN.Device;
using WUL.Core;
using WUL.Config;
using WUL.Ctrls;
using WUL.Forms;
using GALTENEX.Tasks;
using ZALRELIN.DeviceTransferConnection;
using Syromex.CBS;
using Syromex.Utilities.GA;

namespace GALTENEX.UI.Connection
{
    public partial class AndroidAuthorizedPage : GUserControl
    {
        public AndroidAuthorizedPage()
        {
            InitializeComponent();
        }

        private void btnShowAgain_Click(object sender, EventArgs e)
        {
            // With no current device the click does nothing, so CurrentDevice.Connection is only
            // read once the device is known to exist.
            if (GALTENEX.UI.Main.MainForm.CurrentDevice != null)
            {
                //添加自动重试认证的逻辑
                GALTENEX.UI.Main.MainForm.CurrentDevice.Connection.RetryAuth(null, null);
            }
        }
    }
}
