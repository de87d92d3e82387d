/*
 * Shows one installed app as a row in a checkable details list, with the name, version and size
 * taken from the device app item given to the constructor. OnLoad fills only the text fields. A
 * separate call with loadIcon set fetches the thumbnail and swaps it in on the UI thread.
 * InitCheckBox gives the base list item this row's checkbox.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WUL.Ctrls;
using ZALRELIN.Device;
using System.IO;
using System.Diagnostics;
using GALTENEX.UI.Utils;
using System.Drawing;

namespace GALTENEX.UI.iOS.SpaceClean
{
    [ToolboxItem(false)]
    public partial class AppUninstallListItem : GCustomListViewItem
    {
        IDeviceAppItem      appItem = null;

        public AppUninstallListItem(IDeviceAppItem appItem)
        {
            InitializeComponent();
            this.appItem = appItem;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadAppInfo(false);
        }

        /// <summary>
        /// Load app detail and icon. if loadIcon==true, load app icon only;  if loadIcon==false, load app infomations.
        /// </summary>
        public void LoadAppInfo(bool loadIcon)
        {
            try
            {
                Bitmap appBitmap = null;
                if (!loadIcon)
                {
                    // The size column shows the app size plus its data size, formatted by
                    // GetFileSizeStr, and the icon goes back to the default skin.
                    lbAppName.Text = appItem.DisplayName;
                    ApkVersionItem.Text = appItem.Version;
                    imgAppIcon.SkinName = "AppDefaultIcon";
                    AppSizeItem.Text = CommonNewUtil.GetFileSizeStr(appItem.Size + appItem.DataSize);
                }
                else
                {
                    using (Stream stream = new MemoryStream(32000))
                    {
                        // WaitDone blocks the calling thread until the thumbnail has been written;
                        // the icon changes only when that succeeds and the stream holds bytes.
                        if (IFileMediaHelper.GetThumbnail(appItem, stream, Size.Empty, null, null).WaitDone())
                        {
                            if (stream.Length > 0)
                            {
                                stream.Position = 0;
                                // The decoded bitmap is copied so the result does not depend on
                                // the stream, which is disposed when the using block ends; the UI
                                // update then sets a copy scaled to the icon control's size.
                                using (Bitmap decoded = new Bitmap(stream))
                                {
                                    appBitmap = new Bitmap(decoded);
                                }
                                SafeBeginInvoke(new MethodInvoker(delegate ()
                                {
                                    imgAppIcon.SkinName = string.Empty;
                                    imgAppIcon.Image = new Bitmap(appBitmap.Clone() as Bitmap, imgAppIcon.Size);
                                }));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in either pass is only written to the trace output, and the row keeps
                // what it already shows.
                Trace.WriteLine("[CalendarListUIItem] - Expetion: " + ex.Message);
            }
        }
        public IDeviceAppItem App
        {
            get { return appItem; }
        }
        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }
    }
}
