using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using GALTENEX.UI.Connection;
using GALTENEX.UI.Main;
using WUL.Ctrls;
using Xunit;

namespace GALTENEX.UI.Tests {
    [Collection("DeviceManager")]
    public class StartTests {
        [Fact]
        public void MainControlWithNoPhoneShowsTheWelcomePageAfterTheScan() {
            using (var form = new Form())
            using (var main = new MainControl()) {
                form.Controls.Add(main);
                form.CreateControl();
                main.ScanDevices(false);

                // The scan's answer comes back through the UI thread's message queue.
                var watch = Stopwatch.StartNew();
                GPageControl pages = (GPageControl)typeof(MainControl)
                    .GetField("mainPageControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                while (watch.ElapsedMilliseconds < 2000) {
                    Application.DoEvents();
                }
                Assert.IsType<DeviceWelcomePage>(pages.ActivePage);
            }
        }
    }
}
